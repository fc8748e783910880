// A plain stand-in for the Unity engine, which these machines lack and which is not rebuilt here.
// It holds only the members the game scripts call, doing the work the engine would.
using System;
using System.IO;

namespace UnityEngine {

	public class Object {
	}

	public class MonoBehaviour : Object {
	}

	public class TextAsset : Object {
		public string text;
	}

	public static class Resources {
		/// <summary>
		/// Loads Application.dataPath/Resources/path.xml as a TextAsset, or returns null when there
		/// is no such file, as the engine does for a missing asset.
		/// </summary>
		public static Object Load(string path){
			string file = Application.dataPath + "/Resources/" + path + ".xml";
			if(!File.Exists(file)){
				return null;
			}
			TextAsset asset = new TextAsset();
			asset.text = File.ReadAllText(file);
			return asset;
		}
	}

	public static class Debug {
		public static void Log(object message){
			Console.WriteLine(message);
		}
		public static void LogError(object message){
			Console.Error.WriteLine(message);
		}
	}

	public static class Application {
		/// <summary>
		/// The folder the running program was built to, where the build copies the data. A test may
		/// point it at another folder.
		/// </summary>
		public static string dataPath = AppContext.BaseDirectory.TrimEnd('/', '\\');
	}
}
