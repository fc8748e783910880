/*
 * Drives InitXml as the engine would and checks what its loaders fill. Awoken sends Awake through
 * reflection, and UseData writes chosen tables to a fresh temp folder and repoints
 * Application.dataPath at it. Dispose resets dataPath to the build folder captured in shipped, and
 * xUnit calls it after each test. Tests that skip UseData read the data copied beside the build,
 * so their expected counts follow that data.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using UnityEngine;
using Xunit;

// Application.dataPath is a static that several tests point elsewhere.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class InitXmlTests : IDisposable {

	/// <summary>
	/// Read when the class is first used, before any test repoints dataPath, so it keeps the build
	/// folder.
	/// </summary>
	static readonly string shipped = Application.dataPath;

	public void Dispose(){
		Application.dataPath = shipped;
	}

	// What the engine does: create the component and send it Awake.
	static InitXml Awoken(){
		InitXml initXml = new InitXml();
		// Awake is a non-public instance method, so both binding flags are needed; without them
		// GetMethod returns null and Invoke throws NullReferenceException.
		typeof(InitXml).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(initXml, null);
		return initXml;
	}

	// Points Application.dataPath at a new folder whose Resources/data holds the given tables.
	static string UseData(params (string name, string xml)[] tables){
		// A random name gives each call an empty folder, so tables from an earlier test cannot be
		// read.
		string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Directory.CreateDirectory(Path.Combine(dir, "Resources", "data"));
		foreach (var table in tables) {
			// The Resources.Load stub reads dataPath/Resources/<path>.xml, so a table named item
			// lands where a load of data/item looks.
			File.WriteAllText(Path.Combine(dir, "Resources", "data", table.name + ".xml"), table.xml);
		}
		Application.dataPath = dir;
		return dir;
	}

	/// <summary>
	/// extra carries the def attribute; passing an empty string leaves def out of the element.
	/// </summary>
	static string Item(int id, int color, string extra = " def=\"0\""){
		return "<item id=\"" + id + "\" color=\"" + color + "\" type=\"1\" name=\"i" + id + "\" levelper=\"1\" stageper=\"1\" atk=\"1\"" + extra + " baojilv=\"0\" baojidamage=\"0\" shanbi=\"0\" didang=\"0\"/>";
	}

	[Fact]
	public void AwakeLoadsEveryTable(){
		InitXml initXml = Awoken();

		Assert.Equal(4, initXml.item_dic.Count);
		Assert.Equal(2, initXml.map_dic.Count);
		Assert.Equal(2, initXml.roomdes_dic.Count);
		Assert.Equal(2, initXml.npcdes_dic.Count);
		Assert.Equal(2, initXml.skill_dic.Count);
		Assert.Equal(3, initXml.guanqia_dic.Count);
		Assert.Equal(2, initXml.job_dic.Count);
		Assert.Equal(2, initXml.yuanbao_dic.Count);
		Assert.Equal(2, initXml.wuhun_dic.Count);
		Assert.Equal(2, initXml.dantian_dic.Count);
		Assert.Equal(2, initXml.guanqiaaward_dic.Count);
		Assert.Equal(2, initXml.zhuxian_dic.Count);
		Assert.Equal(2, initXml.pinfei_dic.Count);

		Assert.Equal("fist", initXml.skill_dic[2].skill_name);
		Assert.Equal("后山", initXml.roomdes_dic[2].Name);
		Assert.Equal("龙泉剑", initXml.item_dic[3].itemname);
		Assert.Equal("元宝x300", initXml.yuanbao_dic[2].myname);
		List<string> mapList = initXml.map_dic[2].mapList;
		Assert.Equal(39, mapList.Count);
		Assert.Equal(new[] { "2", "0", "1" }, mapList.GetRange(0, 3));
	}

	[Fact]
	public void ItemsDropIntoThePoolOfTheirColourInXmlOrder(){
		// Colours 3,1,3,0,6,2,4,5 give drop_1 [2], drop_2 [8] and drop_3 [7,5] in XML order. Ids 9
		// (colour 0) and 4 (colour 6) join no pool but still count among the 8 items.
		UseData(("item", "<items>" + Item(7, 3) + Item(2, 1) + Item(5, 3) + Item(9, 0) + Item(4, 6) + Item(8, 2) + Item(6, 4) + Item(1, 5) + "</items>"));
		InitXml initXml = new InitXml();
		initXml.itemxml();

		Assert.Equal(new[] { 2 }, initXml.drop_1);
		Assert.Equal(new[] { 8 }, initXml.drop_2);
		Assert.Equal(new[] { 7, 5 }, initXml.drop_3);
		Assert.Equal(new[] { 6 }, initXml.drop_4);
		Assert.Equal(new[] { 1 }, initXml.drop_5);
		Assert.Equal(8, initXml.item_dic.Count);
	}

	[Fact]
	public void GuanqiaDoneMarksTheNpcsNextOpenStage(){
		InitXml initXml = Awoken();
		Dictionary<int, guanqiadic> stages = initXml.guanqia_dic;

		initXml.guanqiaDone("守卫");
		Assert.Equal(new[] { 1, 0, 0 }, new[] { stages[1].done, stages[2].done, stages[3].done });
		// Stage 2 stays 0 throughout, so the second call moves on to stage 3. A third call then
		// finds nothing open, and an unknown name changes nothing.
		initXml.guanqiaDone("守卫");
		Assert.Equal(new[] { 1, 0, 1 }, new[] { stages[1].done, stages[2].done, stages[3].done });
		initXml.guanqiaDone("守卫");
		initXml.guanqiaDone("nobody");
		Assert.Equal(new[] { 1, 0, 1 }, new[] { stages[1].done, stages[2].done, stages[3].done });
	}

	[Fact]
	public void SplitsBarSeparatedLists(){
		// Parsing 0.5 and 1.25 depends on the current culture, so invariant culture is set first.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		InitXml initXml = new InitXml();

		Assert.Equal(new[] { 3, 5, 8 }, initXml.str_split_int("3|5|8"));
		Assert.Equal(new[] { 7 }, initXml.str_split_int("7"));
		Assert.Equal(new[] { 0.5f, 1.25f }, initXml.str_split_float("0.5|1.25"));
		Assert.Equal(new[] { 2.5f }, initXml.str_split_float("2.5"));
		// Empty pieces from a trailing or doubled bar are parsed too, and parsing them throws.
		Assert.Throws<FormatException>(() => initXml.str_split_int("7|"));
		Assert.Throws<FormatException>(() => initXml.str_split_int("3||5"));
		Assert.Throws<FormatException>(() => initXml.str_split_float("0.5|"));
	}

	[Fact]
	public void GetSkillxmlReadsIdNameAndDesOfEachNpc(){
		InitXml full = new InitXml();
		full.npcdesxml();
		InitXml initXml = new InitXml();
		initXml.getSkillxml();

		Assert.Equal(full.npcdes_dic.Keys, initXml.npcdes_dic.Keys);
		foreach (npcdesdic npc in initXml.npcdes_dic.Values) {
			Assert.Equal(full.npcdes_dic[npc.id].name, npc.name);
			Assert.Equal(full.npcdes_dic[npc.id].des, npc.des);
			// getSkillxml reads the same npcs as npcdesxml but leaves skill null.
			Assert.Null(npc.skill);
		}
	}

	[Fact]
	public void TestXmlRenamesEveryChildAndSaves(){
		string dir = UseData();
		// testXml works on my.xml in the root of dataPath, so the copy keeps the build's file
		// unchanged.
		File.Copy(Path.Combine(shipped, "my.xml"), Path.Combine(dir, "my.xml"));
		new InitXml().testXml();

		XmlDocument doc = new XmlDocument();
		doc.Load(Path.Combine(dir, "my.xml"));
		Assert.Equal(2, doc.DocumentElement.ChildNodes.Count);
		foreach (XmlNode node in doc.DocumentElement.ChildNodes) {
			Assert.Equal("fffff", node.Attributes.GetNamedItem("Name").Value);
		}
	}

	[Fact]
	public void LoadersThrowOnBadData(){
		UseData(("item", "<items>" + Item(1, 2, "") + "</items>"));
		Assert.Throws<NullReferenceException>(() => new InitXml().itemxml());
		// With no pinfei table, Resources.Load returns null, and the loader throws
		// NullReferenceException.
		Assert.Throws<NullReferenceException>(() => new InitXml().pinfeixml());

		UseData(("item", "<items>" + Item(1, 2, " def=\"x\"") + "</items>"));
		Assert.Throws<FormatException>(() => new InitXml().itemxml());

		UseData(("item", "<items>" + Item(1, 2) + Item(1, 4) + "</items>"));
		InitXml initXml = new InitXml();
		Assert.Throws<ArgumentException>(() => initXml.itemxml());
		// The second item with id 1 is already in drop_4 when its dictionary add throws, while
		// item_dic keeps only the first.
		Assert.Equal(new[] { 1 }, initXml.drop_4);
		Assert.Single(initXml.item_dic);
	}

	[Fact]
	public void ALoaderCalledAgainThrowsOnTheFirstRepeatedId(){
		InitXml initXml = Awoken();
		// Awake already filled job_dic, so loading again throws on the first id, and the two
		// entries are left as they were.
		Assert.Throws<ArgumentException>(() => initXml.jobxml());
		Assert.Equal(2, initXml.job_dic.Count);
	}
}
