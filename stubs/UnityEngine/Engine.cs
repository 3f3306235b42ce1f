// Stand-in for the part of Unity that lives in the editor and player, not in scripts: the scene
// loader, the frame loop with its lifecycle calls, Invoke timers and coroutines. The example fills
// Scenes with a builder per scene and drives time with Advance.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 30f;
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		public static readonly List<GameObject> Objects = new List<GameObject>();

		internal static string activeScene = "";
		static string pendingScene;
		static double now;
		static int frame;
		static bool building;

		class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public double due;
			public float repeat;
			public int frame;
		}

		static readonly List<Timer> timers = new List<Timer>();

		#region Frames

		/// <summary>
		/// Runs frames of FrameTime until that much time has passed, at least one.
		/// </summary>
		public static void Advance(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
			for (int i = 0; i < frames; i++)
			{
				Frame();
			}
		}

		static void Frame()
		{
			if (pendingScene != null)
				LoadPending();
			frame++;
			Time.deltaTime = FrameTime * Time.timeScale;
			now += Time.deltaTime;

			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.live && !b.started)
				{
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (Timer t in timers.ToArray())
			{
				if (!timers.Contains(t) || t.frame == frame || t.due > now + 1e-6)
					continue;
				if (t.routine != null)
				{
					Resume(t);
					continue;
				}
				if (t.repeat > 0)
					t.due += t.repeat;
				else
					timers.Remove(t);
				Call(t.owner, t.method);
			}
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.live && b.started)
					Call(b, "Update");
			}
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in Objects.ToArray())
			{
				foreach (Component c in go.components.ToArray())
				{
					if (c is MonoBehaviour)
						list.Add((MonoBehaviour)c);
				}
			}
			return list;
		}

		internal static void Schedule(MonoBehaviour owner, string method, IEnumerator routine, float delay, float repeat)
		{
			timers.Add(new Timer { owner = owner, method = method, routine = routine, due = now + delay, repeat = repeat, frame = frame });
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				Schedule(owner, null, routine, wait == null ? 0 : wait.seconds, 0);
			}
		}

		static void Resume(Timer t)
		{
			timers.Remove(t);
			Resume(t.owner, t.routine);
		}

		#endregion

		#region Scenes

		internal static void Load(string name)
		{
			if (!Scenes.ContainsKey(name))
				throw new ArgumentException("No scene named " + name);
			pendingScene = name;
		}

		static void LoadPending()
		{
			string name = pendingScene;
			pendingScene = null;
			foreach (GameObject go in Objects.ToArray())
			{
				if (!go.Kept)
					Destroy(go);
			}
			activeScene = name;
			int first = Objects.Count;
			building = true;
			Scenes[name]();
			building = false;
			foreach (GameObject go in Objects.GetRange(first, Objects.Count - first))
			{
				Refresh(go);
			}
		}

		/// <summary>
		/// Clears every object, timer, pending load, stored pref and the clock.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject go in Objects.ToArray())
			{
				Destroy(go);
			}
			timers.Clear();
			pendingScene = null;
			activeScene = "";
			PlayerPrefs.DeleteAll();
			now = 0;
			Time.timeScale = 1;
		}

		#endregion

		#region Lifecycle

		/// <summary>
		/// Brings the scripts of go and its children in line with their active and enabled state:
		/// Awake the first time they are active, then OnEnable or OnDisable on each change.
		/// </summary>
		internal static void Refresh(GameObject go)
		{
			if (building || go.destroyed)
				return;
			bool active = go.activeInHierarchy;
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null)
					continue;
				if (active && !b.awakened)
				{
					b.awakened = true;
					Call(b, "Awake");
				}
				bool live = active && b.enabled && b.awakened && !b.destroyed;
				if (live != b.live)
				{
					b.live = live;
					Call(b, live ? "OnEnable" : "OnDisable");
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				Refresh(child.gameObject);
			}
		}

		internal static void Destroy(Object o)
		{
			if (o == null)
				return;
			GameObject go = o as GameObject;
			if (go != null)
			{
				foreach (Transform child in go.transform.children.ToArray())
				{
					Destroy(child.gameObject);
				}
				foreach (Component c in go.components.ToArray())
				{
					Destroy(c);
				}
				go.destroyed = true;
				Objects.Remove(go);
				return;
			}
			MonoBehaviour b = o as MonoBehaviour;
			if (b != null && b.live)
			{
				b.live = false;
				Call(b, "OnDisable");
			}
			if (b != null && b.awakened)
				Call(b, "OnDestroy");
			o.destroyed = true;
			((Component)o).gameObject.components.Remove((Component)o);
			timers.RemoveAll(t => t.owner == o);
		}

		/// <summary>
		/// Calls a method of the script by name, whatever its access and on whichever class of the
		/// script declares it, with value as its one argument when given. Returns false when the
		/// script has no such method.
		/// </summary>
		internal static bool Call(object target, string method, object value = null)
		{
			int count = value == null ? 0 : 1;
			for (Type t = target.GetType(); t != null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != method || m.GetParameters().Length != count)
						continue;
					try
					{
						m.Invoke(target, count == 0 ? null : new object[] { value });
					}
					catch (TargetInvocationException e)
					{
						ExceptionDispatchInfo.Capture(e.InnerException).Throw();
					}
					return true;
				}
			}
			return false;
		}

		#endregion
	}
}
