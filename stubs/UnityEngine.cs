// Stands in for the Unity engine, which is not rebuilt here: only the members that src/ and the
// start call, enough for the scripts to run outside Unity.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class GameObject {
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(){
			transform = new Transform();
			transform.gameObject = this;
		}

		public void SetActive(bool value){
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new(){
			T component = new T();
			component.gameObject = this;
			return component;
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Transform : Component, IEnumerable {
		private List<Transform> children = new List<Transform>();

		public void SetParent(Transform parent){
			parent.children.Add(this);
		}

		public IEnumerator GetEnumerator(){
			return children.GetEnumerator();
		}
	}

	public class MonoBehaviour : Component {
	}

	// Keeps its keys in memory; Save() writes them to PlayerPrefs.txt in the working folder, one
	// key=value a line, and the first read loads that file where it exists.
	public static class PlayerPrefs {
		private const string file = "PlayerPrefs.txt";
		private static Dictionary<string, string> values;

		private static Dictionary<string, string> load(){
			if(values == null){
				values = new Dictionary<string, string>();
				if(File.Exists(file)){
					foreach(string line in File.ReadAllLines(file)){
						int split = line.IndexOf('=');
						if(split > 0){
							values[line.Substring(0, split)] = line.Substring(split + 1);
						}
					}
				}
			}
			return values;
		}

		public static int GetInt(string key, int defaultValue){
			string value;
			int number;
			return load().TryGetValue(key, out value) && int.TryParse(value, out number) ? number : defaultValue;
		}

		public static string GetString(string key, string defaultValue){
			string value;
			return load().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value){
			load()[key] = value.ToString();
		}

		public static void SetString(string key, string value){
			load()[key] = value;
		}

		public static void Save(){
			List<string> lines = new List<string>();
			foreach(KeyValuePair<string, string> pair in load()){
				lines.Add(pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines(file, lines);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component {
		public string text;
	}

	public class Image : Component {
	}
}
