// Stand-in engine, the host's side: what Unity does around the scripts (scenes, frames, input).
// Used by the example and the tests only; the game's scripts do not call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Holds the scene list and the live scene, takes the next frame's input and runs frames:
	/// Start once, then Update, due Invokes and coroutines, then OnGUI, each on every enabled
	/// script of an active object.
	/// </summary>
	public static class Host
	{
		public static readonly List<Action> Scenes = new List<Action>();
		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static readonly List<GuiLine> Gui = new List<GuiLine>();
		public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
		public static bool HasQuit;

		internal static readonly HashSet<string> keys = new HashSet<string>();
		internal static Vector2? click;
		internal static bool clickUsed;
		internal static double time;
		internal static int? levelToLoad;
		internal static readonly List<(double due, MonoBehaviour target, string method)> invokes = new List<(double, MonoBehaviour, string)>();
		internal static readonly List<(double due, IEnumerator routine)> routines = new List<(double, IEnumerator)>();
		internal static readonly List<(double due, GameObject target)> destroys = new List<(double, GameObject)>();

		/// <summary>
		/// Starts afresh on a platform: time running, full volume, settings read again from the
		/// file, and scene level loaded.
		/// </summary>
		public static void Start(int level, RuntimePlatform platform)
		{
			Application.platform = platform;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			PlayerPrefs.keys = null;
			time = 0;
			HasQuit = false;
			Axes.Clear();
			Load(level);
		}

		public static GameObject Make(string name, bool inScene = true)
		{
			GameObject o = new GameObject(name);
			if (inScene)
				Objects.Add(o);
			return o;
		}

		public static Component Add(GameObject o, Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = o;
			o.components.Add(c);
			return c;
		}

		/// <summary>
		/// A key down for the next frame, by its KeyCode name.
		/// </summary>
		public static void Press(string key)
		{
			keys.Add(key);
		}

		/// <summary>
		/// A mouse click for the next frame, at a point of the screen from its top-left corner.
		/// </summary>
		public static void Click(float x, float y)
		{
			click = new Vector2(x, y);
		}

		/// <summary>
		/// Unity's SendMessage: calls the method on every script of an active object that has it.
		/// </summary>
		public static void Send(string method)
		{
			foreach (MonoBehaviour b in Scripts(false))
				Call(b, method);
		}

		public static void Frame()
		{
			Gui.Clear();
			foreach (MonoBehaviour b in Scripts(true))
				if (!b.started)
				{
					b.started = true;
					Call(b, "Start");
				}
			foreach (MonoBehaviour b in Scripts(true))
				Call(b, "Update");
			foreach (var i in invokes.FindAll(i => i.due <= time + 1e-6))
			{
				invokes.Remove(i);
				Call(i.target, i.method);
			}
			foreach (var r in routines.FindAll(r => r.due <= time + 1e-6))
			{
				routines.Remove(r);
				Continue(r.routine);
			}
			foreach (MonoBehaviour b in Scripts(true))
				Call(b, "OnGUI");
			keys.Clear();
			click = null;
			clickUsed = false;
			time += 0.02 * Time.timeScale;
			foreach (var d in destroys.FindAll(d => d.due <= time + 1e-6))
			{
				destroys.Remove(d);
				Objects.Remove(d.target);
			}
			if (levelToLoad.HasValue)
				Load(levelToLoad.Value);
		}

		internal static void Print(string message)
		{
			Console.WriteLine(message);
		}

		internal static void Continue(IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), routine));
		}

		internal static void Draw(string kind, Rect rect, string content, GUIStyle style)
		{
			Gui.Add(new GuiLine(kind, rect, content, style?.name ?? ""));
		}

		/// <summary>
		/// True for the first button or slider of the frame whose rect holds the click.
		/// </summary>
		internal static bool TakeClick(Rect r)
		{
			if (click == null || clickUsed)
				return false;
			Vector2 p = click.Value;
			clickUsed = p.x >= r.x && p.x < r.x + r.width && p.y >= r.y && p.y < r.y + r.height;
			return clickUsed;
		}

		private static void Load(int level)
		{
			levelToLoad = null;
			Objects.Clear();
			invokes.Clear();
			routines.Clear();
			destroys.Clear();
			Application.loadedLevel = level;
			Scenes[level]();
			Print("loaded level " + level);
		}

		private static List<MonoBehaviour> Scripts(bool enabledOnly)
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject o in Objects)
				if (o.activeSelf)
					foreach (Component c in o.components)
						if (c is MonoBehaviour b && (b.enabled || !enabledOnly))
							scripts.Add(b);
			return scripts;
		}

		private static void Call(MonoBehaviour b, string method)
		{
			b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
