using System;
using System.Reflection;

// Does the engine's part only: creates the InitXml component, sends it Awake as the engine does on
// scene load, and prints what loaded from the data copied beside the program.
class Program {

	static void Main(){
		InitXml initXml = new InitXml();
		typeof(InitXml).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(initXml, null);

		Console.WriteLine("item: " + initXml.get_item_dic().Count);
		Console.WriteLine("map1: " + initXml.get_map_dic().Count);
		Console.WriteLine("roomdes: " + initXml.get_roomdes_dic().Count);
		Console.WriteLine("npcdes: " + initXml.get_npcdes_dic().Count);
		Console.WriteLine("jineng: " + initXml.get_skill_dic().Count);
		Console.WriteLine("guanqia: " + initXml.get_guanqia_dic().Count);
		Console.WriteLine("job: " + initXml.get_job_dic().Count);
		Console.WriteLine("yuanbao: " + initXml.get_yuanbao_dic().Count);
		Console.WriteLine("wuhun: " + initXml.get_wuhun_dic().Count);
		Console.WriteLine("dantian: " + initXml.get_dantian_dic().Count);
		Console.WriteLine("guanqiaaward: " + initXml.get_guanqiaaward_dic().Count);
		Console.WriteLine("zhuxian: " + initXml.get_zhuxian_dic().Count);
		Console.WriteLine("pinfei: " + initXml.get_pinfei_dic().Count);
		Console.WriteLine("drop_1..drop_5: " + initXml.drop_1.Count + " " + initXml.drop_2.Count + " " + initXml.drop_3.Count + " " + initXml.drop_4.Count + " " + initXml.drop_5.Count);
	}
}
