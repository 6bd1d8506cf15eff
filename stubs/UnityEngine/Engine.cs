// A stand-in for the Unity engine, not the engine: the objects, behaviours and frames that the game's
// scripts use, and the few members (Engine) that a host needs to build scenes and run frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		// The oldest live object of type T.
		public static T FindObjectOfType<T>() where T : Object => Engine.live.OfType<T>().FirstOrDefault();
		// Takes effect at the end of the frame.
		public static void Destroy(Object obj) => Engine.doomed.Add(obj);
		public static void DontDestroyOnLoad(Object target) => Engine.kept.Add(target as GameObject ?? ((Component)target).gameObject);
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			Engine.live.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			Engine.live.Add(component);
			return component;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
		// Objects here have no children, so the object itself is all there is to search.
		public T GetComponentInChildren<T>() => GetComponent<T>();
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public static void print(object message) => Console.WriteLine(message);
		// Runs the routine up to its first yield at once, as the engine does.
		public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);
	}

	public class WaitForSeconds {
		internal readonly int frames;

		public WaitForSeconds(float seconds) {
			frames = (int)Math.Ceiling(seconds * Engine.FramesPerSecond);
		}
	}

	// The host's side of the stand-in: game time is counted in frames of a fixed 1/60 s.
	public static class Engine {
		public const int FramesPerSecond = 60;
		internal static readonly List<Object> live = new List<Object>();
		internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, long due)> waiting = new List<(MonoBehaviour, IEnumerator, long)>();
		static long frame;
		internal static string pending;

		// Builds the named scene's objects; the host sets it.
		public static Action<string> BuildScene;
		public static string Scene { get; private set; }
		public static bool Quit { get; internal set; }

		public static void Reset() {
			live.Clear();
			kept.Clear();
			doomed.Clear();
			waiting.Clear();
			frame = 0;
			pending = Scene = null;
			Quit = false;
		}

		// One frame: Start on new behaviours, Update on all, then the coroutines that are due; then
		// the destroys and the scene load take effect.
		public static void Frame() {
			frame++;
			foreach (var behaviour in live.OfType<MonoBehaviour>().Where(b => !b.started).ToList()) {
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			foreach (var behaviour in live.OfType<MonoBehaviour>().ToList())
				Call(behaviour, "Update");
			var due = waiting.Where(w => w.due <= frame).ToList();
			waiting.RemoveAll(w => w.due <= frame);
			foreach (var w in due)
				Step(w.owner, w.routine);

			doomed.ForEach(Remove);
			doomed.Clear();
			if (pending != null) {
				Scene = pending;
				pending = null;
				live.OfType<GameObject>().Where(g => !kept.Contains(g)).ToList().ForEach(Remove);
				BuildScene(Scene);
			}
			waiting.RemoveAll(w => !live.Contains(w.owner));
		}

		internal static void Step(MonoBehaviour owner, IEnumerator routine) {
			if (routine.MoveNext())
				waiting.Add((owner, routine, frame + ((WaitForSeconds)routine.Current).frames));
		}

		static void Call(MonoBehaviour behaviour, string method) =>
			behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);

		static void Remove(Object obj) {
			live.Remove(obj);
			if (obj is GameObject gameObject) {
				kept.Remove(gameObject);
				gameObject.components.ForEach(c => live.Remove(c));
			}
		}
	}
}
