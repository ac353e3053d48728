// Stand-in for the Unity engine (Unity does not run here): time, saved preferences, the
// application, scenes, the screen, immediate-mode GUI, input and the log.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class Time {
		public static float timeScale = 1f;

		public static float deltaTime {
			get { return Engine.FrameTime * timeScale; }
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	// Kept in the file PlayerPrefs.txt in the working directory, so values last from run to run.
	public static class PlayerPrefs {
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, object> ();
					foreach (string[] line in (File.Exists (FileName) ? File.ReadAllLines (FileName) : new string[0]).Select (l => l.Split ('\t'))) {
						values[line[0]] = line[1] == "int" ? int.Parse (line[2], CultureInfo.InvariantCulture) : line[2];
					}
				}
				return values;
			}
		}

		public static int GetInt (string key) {
			return Values.TryGetValue (key, out object value) && value is int number ? number : 0;
		}

		public static string GetString (string key) {
			return Values.TryGetValue (key, out object value) && value is string text ? text : "";
		}

		public static void SetInt (string key, int value) {
			Set (key, value);
		}

		public static void SetString (string key, string value) {
			Set (key, value);
		}

		public static void DeleteAll () {
			Values.Clear ();
			Save ();
		}

		static void Set (string key, object value) {
			// Unlike Unity, which writes on PlayerPrefs.Save or on quit, every change is written
			// to the file at once and printed.
			if (Values.TryGetValue (key, out object old) && old.Equals (value)) {
				return;
			}
			Values[key] = value;
			Save ();
			Engine.Print ("PlayerPrefs " + key + " = " + value);
		}

		static void Save () {
			File.WriteAllLines (FileName, Values.Select (v => v.Key + "\t" + (v.Value is int ? "int" : "string") + "\t" + v.Value));
		}
	}

	public static class Application {
		// No browser here: the address is printed.
		public static void OpenURL (string url) {
			Engine.Print ("Opened " + url);
		}

		public static void LoadLevel (int index) {
			SceneManagement.SceneManager.LoadScene (index);
		}
	}

	public enum ScreenOrientation { Portrait, LandscapeLeft }

	public static class Screen {
		/// <summary>
		/// A fixed 1920 by 1080 landscape screen, unlike Unity, which reports the device's.
		/// </summary>
		public static int width {
			get { return 1920; }
		}

		public static int height {
			get { return 1080; }
		}

		public static ScreenOrientation orientation {
			get { return ScreenOrientation.LandscapeLeft; }
		}
	}

	public class GUIStyle {
		public int fontSize;

		public GUIStyle () {
		}

		public GUIStyle (GUIStyle other) {
			fontSize = other.fontSize;
		}
	}

	public class GUISkin {
		public GUIStyle button = new GUIStyle ();
	}

	public static class GUI {
		public static GUISkin skin = new GUISkin ();

		// True in the OnGUI pass in which the host's tap lies inside the button.
		public static bool Button (Rect position, string text, GUIStyle style) {
			return Engine.tap.HasValue && position.Contains (Engine.tap.Value);
		}
	}

	public enum KeyCode { Escape }

	public struct Touch {
		public Vector2 position;
	}

	public static class Input {
		public static bool GetKeyUp (KeyCode key) {
			return Engine.keyUp == key;
		}

		public static int touchCount {
			get { return Engine.touch.HasValue ? 1 : 0; }
		}

		/// <summary>
		/// The index is ignored, where Unity rejects an index past touchCount.
		/// </summary>
		public static Touch GetTouch (int index) {
			return new Touch { position = Engine.touch.Value };
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Engine.Print ("" + message);
		}
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public int buildIndex;
	}

	public static class SceneManager {
		// The load takes effect at the end of the frame.
		public static void LoadScene (string sceneName) {
			Engine.LoadScene (sceneName);
		}

		public static void LoadScene (int sceneBuildIndex) {
			Engine.LoadScene (sceneBuildIndex);
		}

		public static Scene GetActiveScene () {
			return new Scene { buildIndex = Engine.activeScene };
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		string value = "";

		public string text {
			get { return value; }
			set {
				if (value != this.value) {
					this.value = value;
					Engine.Print (gameObject.name + " shows " + value);
				}
			}
		}
	}

	public class Image : Behaviour {
		float fill = 1;
		public Sprite sprite;

		public float fillAmount {
			get { return fill; }
			set { fill = System.Math.Clamp (value, 0f, 1f); }
		}
	}

	public class Button : Behaviour {
	}
}
