// Stand-in for the Unity engine (UnityEngine): scenes, input, saved prefs, resources, logging, IMGUI and gizmos.
// It lets the scripts run headless; what would reach a player (a quit, a URL, a scene load, a log) goes to Engine.events.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel;

		// Scenes load at the end of the frame, as in Unity; a name not in the build is an error and loads nothing.
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }

		public static void LoadLevel(string name)
		{
			int index = Engine.scenes.FindIndex(s => s.name == name);
			if (index < 0)
				Engine.events.Add("error: scene " + name + " is not in the build");
			else
				LoadLevel(index);
		}

		public static void Quit() { Engine.events.Add("quit"); }
		public static void OpenURL(string url) { Engine.events.Add("url " + url); }
	}

	public enum KeyCode { Escape = 27 }

	// A key pressed by the engine is down and up within that one frame.
	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Engine.key == key;
		public static bool GetKeyUp(KeyCode key) => Engine.key == key;
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Resources
	{
		public static Dictionary<string, Object> registered = new Dictionary<string, Object>();
		public static Object Load(string path, System.Type systemTypeInstance) => registered.TryGetValue(path, out Object found) && systemTypeInstance.IsInstanceOfType(found) ? found : null;
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.events.Add("log " + message); }
	}

	public class Texture2D : Object { }

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
	}

	// Each control is recorded for the frame; a button is pressed when the engine's click falls inside its rect as GUI.matrix maps it.
	public static class GUI
	{
		public static Matrix4x4 matrix;
		public static int depth;

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Engine.drawn.Add(("Button", position, text));
			Matrix4x4 m = matrix;
			return Engine.click is Vector3 c
				&& c.x >= position.x * m.scale.x + m.position.x && c.x < (position.x + position.width) * m.scale.x + m.position.x
				&& c.y >= position.y * m.scale.y + m.position.y && c.y < (position.y + position.height) * m.scale.y + m.position.y;
		}

		public static void Box(Rect position, string text, GUIStyle style) { Engine.drawn.Add(("Box", position, text)); }
		public static void Label(Rect position, string text, GUIStyle style) { Engine.drawn.Add(("Label", position, text)); }
		public static void DrawTexture(Rect position, Texture2D image) { Engine.drawn.Add(("Texture", position, image?.name)); }
	}

	public static class Gizmos
	{
		public static Color color;
		public static List<(Color color, Vector3 center, float radius)> spheres = new List<(Color, Vector3, float)>();
		public static void DrawSphere(Vector3 center, float radius) { spheres.Add((color, center, radius)); }
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
