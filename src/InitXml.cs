/*
 * Loads the game's fixed data tables from XML text assets under Resources/data into integer-keyed
 * dictionaries when the component wakes, and hands them to other scripts. Awake runs the loaders
 * in a fixed sequence. Each loader parses its asset, walks the root element's children, copies
 * named attributes into a new record and adds it under its id attribute. The item loader also
 * sorts item ids into five lists by color. Beyond loading, guanqiaDone changes loaded guanqia
 * records in place, and two helpers turn '|'-separated strings into int or float lists.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using System.Text.RegularExpressions;


/// <summary>
/// Must sit on a GameObject so Unity calls Awake. Every dictionary is empty until then, and Unity
/// does not fix Awake order across objects, so another script reading these tables from its own
/// Awake may find them empty.
/// </summary>
public class InitXml : MonoBehaviour {

	/// <summary>
	/// Each table is keyed by the record's id attribute. Dictionary.Add throws ArgumentException on
	/// a repeated id, which ends that loader's loop and skips every loader after it in Awake.
	/// </summary>
	public Dictionary<int,yuanbaodic> yuanbao_dic = new Dictionary<int,yuanbaodic>();
	public Dictionary<int,mapdic> map_dic = new Dictionary<int,mapdic>();
	public Dictionary<int,roomdesdic> roomdes_dic = new Dictionary<int,roomdesdic>();
	public Dictionary<int,npcdesdic> npcdes_dic = new Dictionary<int,npcdesdic>();
	public Dictionary<int,skilldic> skill_dic = new Dictionary<int,skilldic>();
	public Dictionary<int, guanqiadic> guanqia_dic = new Dictionary<int,guanqiadic> ();
	public Dictionary<int, jobdic> job_dic = new Dictionary<int,jobdic> ();
	public Dictionary<int, guanqiaawarddic> guanqiaaward_dic = new Dictionary<int,guanqiaawarddic> ();
	public Dictionary<int,wuhundic> wuhun_dic = new Dictionary<int,wuhundic> ();
	public Dictionary<int,dantiandic> dantian_dic = new Dictionary<int,dantiandic> ();
	public Dictionary<int,itemdic> item_dic = new Dictionary<int,itemdic> ();
	public Dictionary<int,zhuxiandic> zhuxian_dic = new Dictionary<int,zhuxiandic> ();
	public Dictionary<int,pinfeidic> pinfei_dic = new Dictionary<int,pinfeidic> ();

	/// <summary>
	/// Item ids grouped by color value 1 to 5, in file order. An item with any other color is still
	/// stored in item_dic but joins none of these lists.
	/// </summary>
	public List<int> drop_1 = new List<int>();
	public List<int> drop_2 = new List<int>();
	public List<int> drop_3 = new List<int>();
	public List<int> drop_4 = new List<int>();
	public List<int> drop_5 = new List<int>();









	/// <summary>
	/// Each loader runs exactly once here. Nothing clears the dictionaries, so running a loader a
	/// second time would re-add the same ids and throw.
	/// </summary>
	void Awake(){
		//加载xml。
		itemxml ();
		// No loader reads another loader's dictionary, so this order only decides which tables are
		// already filled if an earlier loader throws.
		mapxml ();
		roomdesxml ();
		npcdesxml ();
		skillxml ();
		guanqiaxml ();
		jobxml ();
		yuanbaoxml ();
		wuhunxml (); 
		dantianxml ();
		guanqiaaward ();
		zhuxianxml ();
		pinfeixml ();
	}


	/// <summary>
	/// These getters return the live dictionaries held in the public fields, so caller edits and
	/// guanqiaDone's changes are shared by everyone holding them.
	/// </summary>
	public Dictionary<int,pinfeidic> get_pinfei_dic(){
		return pinfei_dic;
	}
	public Dictionary<int,yuanbaodic> get_yuanbao_dic(){
		return yuanbao_dic;
	}
	public Dictionary<int,itemdic> get_item_dic(){
		return item_dic;
	}
	public Dictionary<int,guanqiadic> get_guanqia_dic(){
		return guanqia_dic;
	}
	public Dictionary<int,guanqiaawarddic> get_guanqiaaward_dic(){
		return guanqiaaward_dic;
	}
	public Dictionary<int,skilldic> get_skill_dic(){
		return skill_dic;
	}
	public Dictionary<int,npcdesdic> get_npcdes_dic(){
		return npcdes_dic;
	}
	public Dictionary<int,mapdic> get_map_dic(){
		return map_dic;
	}
	public Dictionary<int,roomdesdic> get_roomdes_dic(){
		return roomdes_dic;
	}
	public Dictionary<int,jobdic> get_job_dic(){
		return job_dic;
	}
	public Dictionary<int,wuhundic> get_wuhun_dic(){
		return wuhun_dic;
	}
	public Dictionary<int,dantiandic> get_dantian_dic(){
		return dantian_dic;
	}
	public Dictionary<int,zhuxiandic> get_zhuxian_dic(){
		return zhuxian_dic;
	}



	/// <summary>
	/// Builds one pinfeidic per child element of data/pinfei. All nine attributes are required.
	/// </summary>
	public void pinfeixml(){
		// Resources.Load returns null for a missing asset, and the as cast gives null for a
		// non-text asset; either way textAsset.text then throws NullReferenceException. The same
		// holds for every loader below.
		TextAsset textAsset=Resources.Load("data/pinfei")as TextAsset;
		XmlDocument doc=new XmlDocument();
		doc.LoadXml(textAsset.text);
		XmlNode root=doc.DocumentElement;

		foreach(XmlNode node in root.ChildNodes)
		{
			pinfeidic item=new pinfeidic();
			// GetNamedItem returns null when the attribute is absent, so .Value throws. int.Parse
			// throws FormatException on empty or non-numeric text. This pattern repeats in every
			// loader.
			int id=int.Parse(node.Attributes.GetNamedItem("id").Value);
			item.id=id;
			string name=node.Attributes.GetNamedItem("name").Value;
			item.name=name;
			string gongdian=node.Attributes.GetNamedItem("gongdian").Value;
			item.gongdian=gongdian;
			string gongdiandes=node.Attributes.GetNamedItem("gongdiandes").Value;
			item.gongdiandes=gongdiandes;
			int exp=int.Parse(node.Attributes.GetNamedItem("exp").Value);
			item.exp=exp;
			int pot=int.Parse(node.Attributes.GetNamedItem("pot").Value);
			item.pot=pot;
			int par=int.Parse(node.Attributes.GetNamedItem("par").Value);
			item.par=par;
			int maxneili=int.Parse(node.Attributes.GetNamedItem("maxneili").Value);
			item.maxneili=maxneili;
			int maxhp=int.Parse(node.Attributes.GetNamedItem("maxhp").Value);
			item.maxhp=maxhp;


			pinfei_dic.Add(id,item);
		}
	}

	/// <summary>
	/// Loads data/item into item_dic and also fills drop_1 to drop_5 from each item's color.
	/// </summary>
	public void itemxml(){
		TextAsset textAsset=Resources.Load("data/item")as TextAsset;
		XmlDocument doc=new XmlDocument();
		doc.LoadXml(textAsset.text);
		XmlNode root=doc.DocumentElement;
		
		foreach(XmlNode node in root.ChildNodes)
		{
			itemdic item=new itemdic();
			int id=int.Parse(node.Attributes.GetNamedItem("id").Value);
			item.id=id;
			int color=int.Parse(node.Attributes.GetNamedItem("color").Value);
			item.color=color;
			// These are separate ifs, but color holds one value, so at most one matches. For
			// example, color=3 adds the id to drop_3 only, while color=0 or 6 adds it to no list.
			if(color==1){
				drop_1.Add(id);
			}
			if(color==2){
				drop_2.Add(id);
			}
			if(color==3){
				drop_3.Add(id);
			}
			if(color==4){
				drop_4.Add(id);
			}
			if(color==5){
				drop_5.Add(id);
			}
			int type=int.Parse(node.Attributes.GetNamedItem("type").Value);
			item.type=type;
			string name=node.Attributes.GetNamedItem("name").Value;
			// The XML name attribute is stored in the field itemname, not name.
			item.itemname=name;
			int levelper=int.Parse(node.Attributes.GetNamedItem("levelper").Value);
			item.levelper=levelper;
			int stageper=int.Parse(node.Attributes.GetNamedItem("stageper").Value);
			item.stageper=stageper;
			int atk=int.Parse(node.Attributes.GetNamedItem("atk").Value);
			item.atk=atk;
			int def=int.Parse(node.Attributes.GetNamedItem("def").Value);
			item.def=def;
			int baojilv=int.Parse(node.Attributes.GetNamedItem("baojilv").Value);
			item.baojilv=baojilv;
			int baojidamage=int.Parse(node.Attributes.GetNamedItem("baojidamage").Value);
			item.baojidamage=baojidamage;
			int shanbi=int.Parse(node.Attributes.GetNamedItem("shanbi").Value);
			item.shanbi=shanbi;
			int didang=int.Parse(node.Attributes.GetNamedItem("didang").Value);
			item.didang=didang;
	
			// The id is appended to its drop list before this Add. So if Add throws on a repeated
			// id, that id is already in a drop list.
			item_dic.Add(id,item);
		}
	}

	/// <summary>
	/// Loads data/yuanbao. The name attribute goes into myname, and num and price are parsed as
	/// ints.
	/// </summary>
	public void yuanbaoxml(){
		TextAsset textAsset=Resources.Load("data/yuanbao")as TextAsset;
		XmlDocument doc=new XmlDocument();
		doc.LoadXml(textAsset.text);
		XmlNode root=doc.DocumentElement;
		
		foreach(XmlNode node in root.ChildNodes)
		{
			yuanbaodic item=new yuanbaodic();
			int id=int.Parse(node.Attributes.GetNamedItem("id").Value);
			item.id=id;
			string des=node.Attributes.GetNamedItem("des").Value;
			item.des=des;
			string name=node.Attributes.GetNamedItem("name").Value;
			item.myname=name;
			int num=int.Parse(node.Attributes.GetNamedItem("num").Value);
			item.num=num;
			int price=int.Parse(node.Attributes.GetNamedItem("price").Value);
			item.price=price;

			yuanbao_dic.Add(id,item);
		}
	}

	/// <summary>
	/// Loads data/wuhun. Each record keeps the text fields des and name plus four integer fields
	/// parsed straight from the attributes.
	/// </summary>
	public void wuhunxml(){
		TextAsset textAsset=Resources.Load("data/wuhun")as TextAsset;
		XmlDocument doc=new XmlDocument();
		doc.LoadXml(textAsset.text);
		XmlNode root=doc.DocumentElement;
		
		foreach(XmlNode node in root.ChildNodes)
		{
			wuhundic item=new wuhundic();
			int id=int.Parse(node.Attributes.GetNamedItem("id").Value);
			item.id=id;
			string des=node.Attributes.GetNamedItem("des").Value;
			item.des=des;
			string name=node.Attributes.GetNamedItem("name").Value;
			item.name=name;
			int atk=int.Parse(node.Attributes.GetNamedItem("atk").Value);
			item.atk=atk;
			int def=int.Parse(node.Attributes.GetNamedItem("def").Value);
			item.def=def;
			int costlingshi=int.Parse(node.Attributes.GetNamedItem("costlingshi").Value);
			item.costlingshi=costlingshi;
			int costcoin=int.Parse(node.Attributes.GetNamedItem("costcoin").Value);
			item.costcoin=costcoin;
			
			wuhun_dic.Add(id,item);
		}
	}

	/// <summary>
	/// Loads data/guanqiaaward. The attributes keep their guanqia_ prefix, and the record fields
	/// use the same names.
	/// </summary>
	public void guanqiaaward(){
		TextAsset textAsset=Resources.Load("data/guanqiaaward")as TextAsset;
		XmlDocument doc=new XmlDocument();
		doc.LoadXml(textAsset.text);
		XmlNode root=doc.DocumentElement;
		
		foreach(XmlNode node in root.ChildNodes)
		{
			guanqiaawarddic item=new guanqiaawarddic();
			int id=int.Parse(node.Attributes.GetNamedItem("id").Value);
			item.id=id;
			string name=node.Attributes.GetNamedItem("name").Value;
			item.name=name;
			string des=node.Attributes.GetNamedItem("des").Value;
			item.des=des;
			int guanqia_exp=int.Parse(node.Attributes.GetNamedItem("guanqia_exp").Value);
			item.guanqia_exp=guanqia_exp;
			int guanqia_pot=int.Parse(node.Attributes.GetNamedItem("guanqia_pot").Value);
			item.guanqia_pot=guanqia_pot;
			int guanqia_coin=int.Parse(node.Attributes.GetNamedItem("guanqia_coin").Value);
			item.guanqia_coin=guanqia_coin;
			int guanqia_lingshi=int.Parse(node.Attributes.GetNamedItem("guanqia_lingshi").Value);
			item.guanqia_lingshi=guanqia_lingshi;
			int guanqia_shouhe=int.Parse(node.Attributes.GetNamedItem("guanqia_shouhe").Value);
			item.guanqia_shouhe=guanqia_shouhe;


			guanqiaaward_dic.Add(id,item);
		}
	}



	/// <summary>
	/// Loads data/zhuxian. Every field except name and des is parsed as an int, so each of those
	/// attributes must hold a whole number.
	/// </summary>
	public void zhuxianxml(){
		TextAsset textAsset=Resources.Load("data/zhuxian")as TextAsset;
		XmlDocument doc=new XmlDocument();
		doc.LoadXml(textAsset.text);
		XmlNode root=doc.DocumentElement;
		
		foreach(XmlNode node in root.ChildNodes)
		{
			zhuxiandic item=new zhuxiandic();
			int id=int.Parse(node.Attributes.GetNamedItem("id").Value);
			item.id=id;
			string name=node.Attributes.GetNamedItem("name").Value;
			item.name=name;
			string des=node.Attributes.GetNamedItem("des").Value;
			item.des=des;
			int exp=int.Parse(node.Attributes.GetNamedItem("exp").Value);
			item.exp=exp;
			int pot=int.Parse(node.Attributes.GetNamedItem("pot").Value);
			item.pot=pot;
			int coin=int.Parse(node.Attributes.GetNamedItem("coin").Value);
			item.coin=coin;
			int lingshi=int.Parse(node.Attributes.GetNamedItem("lingshi").Value);
			item.lingshi=lingshi;
			int shouhe=int.Parse(node.Attributes.GetNamedItem("shouhe").Value);
			item.shouhe=shouhe;
			// index, guanqia, kill and end are read as plain ints with no range check. Any meaning
			// or link to other tables is left to the code that reads zhuxian_dic.
			int index=int.Parse(node.Attributes.GetNamedItem("index").Value);
			item.index=index;
			int guanqia=int.Parse(node.Attributes.GetNamedItem("guanqia").Value);
			item.guanqia=guanqia;
			int kill=int.Parse(node.Attributes.GetNamedItem("kill").Value);
			item.kill=kill;
			int end=int.Parse(node.Attributes.GetNamedItem("end").Value);
			item.end=end;
			zhuxian_dic.Add(id,item);
		}
	}

	/// <summary>
	/// Loads data/dantian. Each record holds des, name and a single integer neili.
	/// </summary>
	public void dantianxml(){
		TextAsset textAsset=Resources.Load("data/dantian")as TextAsset;
		XmlDocument doc=new XmlDocument();
		doc.LoadXml(textAsset.text);
		XmlNode root=doc.DocumentElement;
		
		foreach(XmlNode node in root.ChildNodes)
		{
			dantiandic item=new dantiandic();
			int id=int.Parse(node.Attributes.GetNamedItem("id").Value);
			item.id=id;
			string des=node.Attributes.GetNamedItem("des").Value;
			item.des=des;
			string name=node.Attributes.GetNamedItem("name").Value;
			item.name=name;
			int neili=int.Parse(node.Attributes.GetNamedItem("neili").Value);
			item.neili=neili;
		
			dantian_dic.Add(id,item);
		}
	}

	/// <summary>
	/// Loads data/job. The name comes from the jobname attribute, and exp, qianneng, costtime and
	/// needexp are ints.
	/// </summary>
	public void jobxml(){
		TextAsset textAsset=Resources.Load("data/job")as TextAsset;
		XmlDocument doc=new XmlDocument();
		doc.LoadXml(textAsset.text);
		XmlNode root=doc.DocumentElement;
		
		foreach(XmlNode node in root.ChildNodes)
		{
			jobdic item=new jobdic();
			int id=int.Parse(node.Attributes.GetNamedItem("id").Value);
			item.id=id;
			string des=node.Attributes.GetNamedItem("des").Value;
			item.des=des;
			string jobname=node.Attributes.GetNamedItem("jobname").Value;
			item.jobname=jobname;
			int exp=int.Parse(node.Attributes.GetNamedItem("exp").Value);
			item.exp=exp;
			int qianneng=int.Parse(node.Attributes.GetNamedItem("qianneng").Value);
			item.qianneng=qianneng;
			int costtime=int.Parse(node.Attributes.GetNamedItem("costtime").Value);
			item.costtime=costtime;
			int needexp=int.Parse(node.Attributes.GetNamedItem("needexp").Value);
			item.needexp=needexp;
		
			job_dic.Add(id,item);
		}
	}

	/// <summary>
	/// Sets done to 1 on the first record, taken in id order 1, 2, ..., Count, whose npcname equals
	/// npcName and whose done is 0, then stops. Each call therefore advances one entry. Example: if
	/// records 2 and 5 both name the same NPC with done 0, the first call marks 2, the second marks
	/// 5, and a third changes nothing.
	/// </summary>
	public void guanqiaDone(string npcName){
		// Indexing by i assumes the ids are exactly 1 to Count. A missing id in that range makes
		// guanqia_dic[i] throw KeyNotFoundException. Ids above Count are never visited.
		for (int i = 1; i <= guanqia_dic.Count; i++) {
			// The name match uses ordinal string equality, so case and whitespace must match the
			// XML npcname exactly.
			if(guanqia_dic[i].npcname==npcName&&guanqia_dic[i].done==0){
				guanqia_dic[i].done=1;
				break;
			}
		}

	}

	/// <summary>
	/// Loads data/guanqia. The done flag used by guanqiaDone is not read from the XML, so it starts
	/// at whatever guanqiadic gives it.
	/// </summary>
	public void guanqiaxml(){
		TextAsset textAsset=Resources.Load("data/guanqia")as TextAsset;
		XmlDocument doc=new XmlDocument();
		doc.LoadXml(textAsset.text);
		XmlNode root=doc.DocumentElement;
		
		foreach(XmlNode node in root.ChildNodes)
		{
			guanqiadic item=new guanqiadic();
			int id=int.Parse(node.Attributes.GetNamedItem("id").Value);
			item.id=id;
			int guanqia=int.Parse(node.Attributes.GetNamedItem("guanqia").Value);
			item.guanqia=guanqia;
			int guanqiatype=int.Parse(node.Attributes.GetNamedItem("guanqiatype").Value);
			item.guanqiatype=guanqiatype;
			string npcname=node.Attributes.GetNamedItem("npcname").Value;
			item.npcname=npcname;
			string des=node.Attributes.GetNamedItem("des").Value;
			item.des=des;
			// Here type stays a string, unlike the integer type in itemxml.
			string type=node.Attributes.GetNamedItem("type").Value;
			item.type=type;
			string talk1=node.Attributes.GetNamedItem("talk1").Value;
			item.talk1=talk1;
			string talk2=node.Attributes.GetNamedItem("talk2").Value;
			item.talk2=talk2;
			guanqia_dic.Add(id,item);
		}
	}
	/// <summary>
	/// Loads skills from the asset data/jineng. The attribute skillName maps to the field
	/// skill_name, and damage_type, name, action and pinji stay strings.
	/// </summary>
	public void skillxml(){
		TextAsset textAsset=Resources.Load("data/jineng")as TextAsset;
		XmlDocument doc=new XmlDocument();
		doc.LoadXml(textAsset.text);
		XmlNode root=doc.DocumentElement;

		foreach (XmlNode node in root.ChildNodes) {
			skilldic item=new skilldic();
			int id=int.Parse(node.Attributes.GetNamedItem("id").Value);
			item.id=id;
			int parry=int.Parse(node.Attributes.GetNamedItem("parry").Value);
			item.parry=parry;
			int force=int.Parse(node.Attributes.GetNamedItem("force").Value);
			item.force=force;
			int dodge=int.Parse(node.Attributes.GetNamedItem("dodge").Value);
			item.dodge=dodge;
			int damage=int.Parse(node.Attributes.GetNamedItem("damage").Value);
			item.damage=damage;
			int lvl=int.Parse(node.Attributes.GetNamedItem("lvl").Value);
			item.lvl=lvl;
			string damage_type=node.Attributes.GetNamedItem("damage_type").Value;
			item.damage_type=damage_type;
			string name=node.Attributes.GetNamedItem("name").Value;
			item.name=name;
			string action=node.Attributes.GetNamedItem("action").Value;
			item.action=action;
			string skill_name=node.Attributes.GetNamedItem("skillName").Value;
			item.skill_name=skill_name;
			int stage=int.Parse(node.Attributes.GetNamedItem("stage").Value);
			item.stage=stage;
			string pinji=node.Attributes.GetNamedItem("pinji").Value;
			item.pinji=pinji;
			int dantian=int.Parse(node.Attributes.GetNamedItem("dantian").Value);
			item.dantian=dantian;
			skill_dic.Add(id,item);
		}
	}

	/// <summary>
	/// Loads data/map1. Each record reads exactly the 39 attributes t1 to t39 in order, so mapList
	/// index k holds t(k+1). A node without any one of them throws.
	/// </summary>
	public void mapxml(){
		TextAsset textAsset=Resources.Load("data/map1")as TextAsset;
		XmlDocument doc=new XmlDocument();
		doc.LoadXml(textAsset.text);
		XmlNode root=doc.DocumentElement;

		foreach(XmlNode node in root.ChildNodes)
		{
			mapdic item=new mapdic();
			int id=int.Parse(node.Attributes.GetNamedItem("id").Value);
			item.id=id;
			// This relies on mapdic providing a non-null mapList, because this loader never
			// creates one.
			item.mapList.Add(node.Attributes.GetNamedItem("t1").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t2").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t3").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t4").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t5").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t6").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t7").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t8").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t9").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t10").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t11").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t12").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t13").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t14").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t15").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t16").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t17").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t18").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t19").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t20").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t21").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t22").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t23").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t24").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t25").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t26").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t27").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t28").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t29").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t30").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t31").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t32").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t33").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t34").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t35").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t36").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t37").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t38").Value);
			item.mapList.Add(node.Attributes.GetNamedItem("t39").Value);
			map_dic.Add(id,item);
		}
	}

	/// <summary>
	/// Loads data/roomdes. The name attribute goes into the capitalized field Name, and the four
	/// npc slots and dang are kept as raw strings.
	/// </summary>
	public void roomdesxml(){
		TextAsset textAsset=Resources.Load("data/roomdes")as TextAsset;
		XmlDocument doc=new XmlDocument();
		doc.LoadXml(textAsset.text);
		XmlNode root=doc.DocumentElement;
		
		foreach(XmlNode node in root.ChildNodes)
		{
			roomdesdic item=new roomdesdic();
			int id=int.Parse(node.Attributes.GetNamedItem("id").Value);
			item.id=id;
			int guanqia=int.Parse(node.Attributes.GetNamedItem("guanqia").Value);
			item.guanqia=guanqia;
			string myname=node.Attributes.GetNamedItem("name").Value;
			item.Name=myname;
			string des=node.Attributes.GetNamedItem("des").Value;
			item.des=des;
			// Each npc slot is copied as text with no lookup into npcdes_dic, so a slot's value
			// need not match any NPC name.
			string npc1=node.Attributes.GetNamedItem("npc1").Value;
			item.npc1=npc1;
			string npc2=node.Attributes.GetNamedItem("npc2").Value;
			item.npc2=npc2;
			string npc3=node.Attributes.GetNamedItem("npc3").Value;
			item.npc3=npc3;
			string npc4=node.Attributes.GetNamedItem("npc4").Value;
			item.npc4=npc4;
			string dang=node.Attributes.GetNamedItem("dang").Value;
			item.dang=dang;
			roomdes_dic.Add(id,item);
		}
	}

	/// <summary>
	/// Loads data/npcdes with 17 attributes per NPC. skill, skillequip, dongzuo and prenpc stay
	/// unparsed strings.
	/// </summary>
	public void npcdesxml(){
		TextAsset textAsset=Resources.Load("data/npcdes")as TextAsset;
		XmlDocument doc=new XmlDocument();
		doc.LoadXml(textAsset.text);
		XmlNode root=doc.DocumentElement;

		foreach(XmlNode node in root.ChildNodes)
		{
			npcdesdic item=new npcdesdic();
			int id=int.Parse(node.Attributes.GetNamedItem("id").Value);
			item.id=id;
			string myname=node.Attributes.GetNamedItem("name").Value;
			item.name=myname;
			string des=node.Attributes.GetNamedItem("des").Value;
			item.des=des;
			string skill=node.Attributes.GetNamedItem("skill").Value;
			item.skill=skill;
			string skillequip=node.Attributes.GetNamedItem("skillequip").Value;
			item.skillequip=skillequip;
			string dongzuo=node.Attributes.GetNamedItem("dongzuo").Value;
			item.dongzuo=dongzuo;
			string dongzuodes=node.Attributes.GetNamedItem("dongzuodes").Value;
			item.dongzuodes=dongzuodes;
			int if_end=int.Parse(node.Attributes.GetNamedItem("if_end").Value);
			item.if_end=if_end;
			int age=int.Parse(node.Attributes.GetNamedItem("age").Value);
			item.age=age;
			int rongmao=int.Parse(node.Attributes.GetNamedItem("rongmao").Value);
			item.rongmao=rongmao;
			int sex=int.Parse(node.Attributes.GetNamedItem("sex").Value);
			item.sex=sex;
			// prenpc is a string, while if_end, age, rongmao, sex, qingjiao, hp, atk and xulieid
			// must be integers.
			string prenpc=node.Attributes.GetNamedItem("prenpc").Value;
			item.prenpc=prenpc;
			int qingjiao=int.Parse(node.Attributes.GetNamedItem("qingjiao").Value);
			item.qingjiao=qingjiao;
			int hp=int.Parse(node.Attributes.GetNamedItem("hp").Value);
			item.hp=hp;
			int atk=int.Parse(node.Attributes.GetNamedItem("atk").Value);
			item.atk=atk;
			int xulieid=int.Parse(node.Attributes.GetNamedItem("xulieid").Value);
			item.xulieid=xulieid;

	

			npcdes_dic.Add(id,item);
		}

		Debug.LogError ("bbbbbbbbbbbbbbbbbbb npcdes_dic=="+npcdes_dic.Count);
	}
	/// <summary>
	/// Awake does not call this. It re-reads data/npcdes but keeps only id, name and des, and adds
	/// them to the same npcdes_dic that npcdesxml fills. So it can only succeed for ids not already
	/// in the dictionary.
	/// </summary>
	public void getSkillxml(){
		TextAsset textAsset=Resources.Load("data/npcdes")as TextAsset;
		XmlDocument doc=new XmlDocument();
		doc.LoadXml(textAsset.text);
		XmlNode root=doc.DocumentElement;
		
		foreach(XmlNode node in root.ChildNodes)
		{
			npcdesdic item=new npcdesdic();
			int id=int.Parse(node.Attributes.GetNamedItem("id").Value);
			item.id=id;
			string myname=node.Attributes.GetNamedItem("name").Value;
			item.name=myname;
			string des=node.Attributes.GetNamedItem("des").Value;
			item.des=des;
		


			
			npcdes_dic.Add(id,item);
		}
	}



	/// <summary>
	/// Turns "3|7|12" into [3, 7, 12] and "5" into [5]. It splits only when the first '|' is after
	/// index 0 and before the last character. A string like "|4" or "4|" goes whole to int.Parse,
	/// which throws FormatException.
	/// </summary>
	public List<int> str_split_int(string split_str)
	{
		List<int> list_int = new List<int> ();
		
		//以'|'为分割符
		if (split_str.IndexOf ("|") > 0) {
			if (split_str.IndexOf ("|") < split_str.Length - 1) {

		// An escaped pipe splits like string.Split('|'), and IgnoreCase has no effect on it. An
		// empty segment, as in "1||2" or "1|2|", reaches int.Parse as "" and throws.
		string[] str=Regex.Split(split_str,"\\|",RegexOptions.IgnoreCase);
		
		foreach (string st in str) {
						list_int.Add (int.Parse (st));
				}
					} else {
				list_int.Add(int.Parse(split_str));
			}

		}else {
			list_int.Add(int.Parse(split_str));
		}
		return list_int;
	}

	/// <summary>
	/// Follows the same branch rules as str_split_int, but parses each piece with float.Parse. For
	/// example, "0.5|1.25" gives [0.5, 1.25].
	/// </summary>
	public List<float> str_split_float(string split_str)
	{
		List<float> list_float = new List<float> ();
		
		//以'|'为分割符
		if (split_str.IndexOf ("|") > 0) {
			if (split_str.IndexOf ("|") < split_str.Length - 1) {

				string[] str=Regex.Split(split_str,"\\|",RegexOptions.IgnoreCase);
				
				foreach (string st in str) {
					// float.Parse uses the current culture, so whether "." is read as the decimal
					// separator depends on the machine's locale settings.
					list_float.Add (float.Parse (st));
				}
			} else {
				list_float.Add(float.Parse(split_str));
			}
			
		}else {
			list_float.Add(float.Parse(split_str));
		}
		return list_float;
	}


	/// <summary>
	/// Reads my.xml from Application.dataPath, logs each child element's Name attribute, replaces
	/// it with a fixed value and writes the document back over the same file.
	/// </summary>
	public void testXml(){
		
		string filePath = Application.dataPath + "/my.xml";
		XmlDocument doc = new XmlDocument(); //创建XML文档类  
		// doc.Load throws if the file is missing or is not well-formed XML. Every child element
		// also needs a Name attribute, or the loop throws.
		doc.Load(filePath); //导入xml文件  

		XmlElement root = doc.DocumentElement; //获取文件所有节点  
		XmlNodeList nodeList = root.ChildNodes; //获取根节点下所有节点

		foreach (XmlNode node in nodeList) {
			Debug.Log("We are test ="+node.Attributes.GetNamedItem("Name").Value);  
			// Assigning Value changes only the in-memory document. Nothing reaches disk until the
			// Save call below.
			node.Attributes.GetNamedItem("Name").Value="fffff";
		}
		Debug.Log("filepath == "+filePath);
		
		doc.Save(filePath); //保存
	}
}
