// Stand-in for the Unity engine: the calls through which the host's part (the example, the tests)
// plays Unity. It keeps the scene, plays its frames and delivers input, and records what the game
// asks of the host.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		static readonly List<KeyValuePair<GameObject, float>> removals = new List<KeyValuePair<GameObject, float>>();
		static float gameTime;
		internal static Vector2? click;

		// What OnGUI drew in the last frame, and what the game asked of the host.
		public static readonly List<Drawing> drawn = new List<Drawing>();
		public static readonly List<object> levelsLoaded = new List<object>();
		public static readonly List<string> urlsOpened = new List<string>();
		public static bool quitRequested;

		// Empties the scene and all recorded state.
		public static void Reset()
		{
			objects.Clear();
			scripts.Clear();
			removals.Clear();
			gameTime = 0;
			click = null;
			drawn.Clear();
			levelsLoaded.Clear();
			urlsOpened.Clear();
			quitRequested = false;
			PlayerPrefs.DeleteAll();
			Input.Reset();
			Time.deltaTime = 0;
			Time.timeScale = 1;
			Time.frameCount = 0;
			Screen.width = 800;
			Screen.height = 640;
			GUI.skin = null;
		}

		// An object outside the scene, as a prefab is: its scripts neither wake nor run; copies join the scene.
		public static GameObject Prefab(string name)
		{
			GameObject prefab = new GameObject(name);
			objects.Remove(prefab);
			prefab.inScene = false;
			return prefab;
		}

		// A click at a screen point (origin at the top left), delivered in the next frame's OnGUI.
		public static void Click(float x, float y) { click = new Vector2(x, y); }

		// Plays one frame of Unity's loop, in the order the scripts were added.
		public static void Frame(float seconds = 0.02f)
		{
			Time.deltaTime = seconds * Time.timeScale;
			foreach (MonoBehaviour script in scripts.Where(s => Runs(s, false)).ToList())
			{
				if (!Runs(script, false))
					continue;
				script.started = true;
				Call(script, "Start");
			}
			foreach (MonoBehaviour script in scripts.ToList())
				if (Runs(script, true))
					Call(script, "Update");
			// A key pressed in this frame gets an OnGUI pass of its own before the repaint pass, and
			// Input reports it in both; what the last pass drew is what is shown.
			for (int pass = Input.keysDown.Count > 0 ? 0 : 1; pass < 2; pass++)
			{
				drawn.Clear();
				foreach (MonoBehaviour script in scripts.ToList())
				{
					if (!Runs(script, true))
						continue;
					GUI.Begin();
					Call(script, "OnGUI");
				}
				click = null;
			}
			Time.frameCount++;
			gameTime += Time.deltaTime;
			foreach (KeyValuePair<GameObject, float> due in removals.Where(r => r.Value <= gameTime).ToList())
			{
				removals.Remove(due);
				Remove(due.Key);
			}
			Input.EndFrame();
		}

		static bool Runs(MonoBehaviour script, bool started)
		{
			return script.enabled && script.started == started && script.gameObject.inScene;
		}

		internal static void Remove(GameObject o)
		{
			o.inScene = false;
			o.destroyed = true;
			foreach (Component c in o.components)
				c.destroyed = true;
			objects.Remove(o);
			scripts.RemoveAll(s => s.gameObject == o);
		}

		internal static void RemoveLater(GameObject o, float seconds)
		{
			removals.Add(new KeyValuePair<GameObject, float>(o, gameTime + seconds));
		}

		// Calls the script's method of that name that takes no parameter, if it has one.
		internal static void Call(object script, string method)
		{
			MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			if (m != null)
				Invoke(m, script, null);
		}

		// A script's exception comes through as it is.
		internal static void Invoke(MethodInfo method, object script, object[] args)
		{
			method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public enum KeyCode { Escape, UpArrow, DownArrow, RightArrow, LeftArrow }

	public enum TouchPhase { Began }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	// Set by the host before a frame; what is pressed or touched lasts that one frame.
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;
		public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static bool mouseHeld;
		public static bool mouseDown;
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetKey(KeyCode key) { return keysHeld.Contains(key); }

		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }

		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }

		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float value) ? value : 0; }

		internal static void EndFrame()
		{
			touches = new Touch[0];
			keysDown.Clear();
			mouseDown = false;
		}

		internal static void Reset()
		{
			EndFrame();
			keysHeld.Clear();
			mouseHeld = false;
			acceleration = Vector3.zero;
			axes.Clear();
		}
	}
}
