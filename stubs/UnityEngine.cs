// Stand-in for the Unity engine, the host that loads the game's scripts; it is not rebuilt here: only the members that the scripts call.
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine {
	public class MonoBehaviour {
		public static void print(object message){
			Debug.Log(message);
		}
		
		public void Invoke(string methodName, float time){
			Task.Delay((int)(time * 1000)).ContinueWith(delay => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null));
		}
	}
	
	public static class Debug {
		public static void Log(object message){
			System.Console.WriteLine(message);
		}
	}
	
	public static class PlayerPrefs {
		private static Dictionary<string, int> ints = new Dictionary<string, int>();
		
		public static int GetInt(string key, int defaultValue){
			return ints.TryGetValue(key, out int value) ? value : defaultValue;
		}
		
		public static void SetInt(string key, int value){
			ints[key] = value;
		}
	}
	
	public static class Application {
		public static int loadedLevel;
		public static string loadedLevelName = string.Empty;
		
		public static void LoadLevel(int index){
			loadedLevel = index;
			Debug.Log("LoadLevel: " + index);
		}
	}
}
