// Stand-in for the Unity engine, not Unity: only what CustomTimer uses, so that its code can run
// outside the engine. Nothing is drawn; a caller plays the engine's part.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public class MonoBehaviour {
	}

	// Strings kept in one file in the program's own folder, so they outlive a restart.
	public static class PlayerPrefs {
		private static readonly string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		private static Dictionary<string, string> values;

		public static string GetString(string key, string defaultValue) {
			return Load().TryGetValue(key, out string value) ? value : defaultValue;
		}

		public static void SetString(string key, string value) {
			Load()[key] = value;
			List<string> lines = new List<string>();
			foreach(KeyValuePair<string, string> entry in values) {
				lines.Add(entry.Key + "\t" + entry.Value);
			}
			File.WriteAllLines(path, lines);
		}

		private static Dictionary<string, string> Load() {
			if(values == null) {
				values = new Dictionary<string, string>();
				if(File.Exists(path)) {
					foreach(string line in File.ReadAllLines(path)) {
						string[] parts = line.Split('\t', 2);
						values[parts[0]] = parts[1];
					}
				}
			}
			return values;
		}
	}
}

namespace UnityEngine.UI {
	public class Text {
		public string text;
	}
}

namespace UnityEngine.Events {
	public class UnityEvent {
		private Action calls;

		// Joins a callback, as Unity's inspector does
		public void AddListener(Action call) {
			calls += call;
		}

		public void Invoke() {
			calls?.Invoke();
		}
	}
}
