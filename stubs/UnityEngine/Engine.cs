// Stand-in for the Unity engine's player loop (not Unity API): the host's handle to run frames in
// simulated time, without sleeping. Awake, Start, Update, coroutines and Destroy run as the engine
// runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();
		internal static double scaledTime;
		static double realTime;

		/// <summary>Every live object of the scene, active or not, in the order made.</summary>
		public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }
		/// <summary>Exceptions the scripts threw; the engine logs them and goes on, as Unity does.</summary>
		public static readonly List<Exception> errors = new List<Exception>();

		sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double wakeAt;
		}

		/// <summary>One frame of dt seconds: Start for scripts new to it, Update, then due coroutines.</summary>
		public static void Frame(float dt = 0.02f)
		{
			realTime += dt;
			Time.deltaTime = dt * Time.timeScale;
			scaledTime += Time.deltaTime;
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (Running(mb) && !mb.started)
				{
					mb.started = true;
					Call(mb, "Start", null);
				}
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (Running(mb) && mb.started) Call(mb, "Update", null);
			foreach (Routine r in routines.ToArray())
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (scaledTime + 1e-6 >= r.wakeAt) Step(r);
			Input.EndFrame();
			foreach (var pair in doomed.ToArray())
				if (scaledTime + 1e-6 >= pair.Value)
				{
					doomed.Remove(pair);
					DestroyNow(pair.Key);
				}
		}

		/// <summary>Frames of dt until that many real seconds have passed.</summary>
		public static void Run(float seconds, float dt = 0.02f)
		{
			double end = realTime + seconds;
			while (realTime + 1e-6 < end) Frame(dt);
		}

		/// <summary>A fresh start of the program: no objects, time 0, nothing saved, the device as new.</summary>
		public static void Reset()
		{
			ClearScene();
			errors.Clear();
			scaledTime = realTime = 0;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			PlayerPrefs.DeleteAll();
			Input.Reset();
			Screen.Reset();
			SystemInfo.supportsGyroscope = true;
			QualitySettings.SetQualityLevel(0);
			Handheld.vibrations = 0;
			Application.Reset();
			Social.Active = null;
			GooglePlayGames.PlayGamesPlatform.Reset();
		}

		internal static void ClearScene()
		{
			foreach (GameObject go in objects.ToArray()) DestroyNow(go);
			routines.Clear();
			doomed.Clear();
		}

		static bool Running(MonoBehaviour mb) { return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy; }

		/// <summary>Calls a message method by name, public or private; an IEnumerator result runs as a coroutine.</summary>
		internal static void Call(MonoBehaviour mb, string name, object arg)
		{
			var key = new KeyValuePair<Type, string>(mb.GetType(), name);
			if (!methods.TryGetValue(key, out MethodInfo method))
			{
				for (Type t = mb.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (m.Name == name && m.GetParameters().Length <= 1) method = m;
				methods[key] = method;
			}
			if (method == null) return;
			object result;
			try
			{
				result = method.Invoke(mb, method.GetParameters().Length == 1 ? new[] { arg } : null);
			}
			catch (TargetInvocationException e)
			{
				Fail(mb, e.InnerException);
				return;
			}
			if (result is IEnumerator routine) StartRoutine(mb, routine);
		}

		static void Fail(MonoBehaviour mb, Exception e)
		{
			errors.Add(e);
			Console.Error.WriteLine(mb.GetType().Name + " on " + mb.name + ": " + e.GetType().Name + ": " + e.Message);
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.Log("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
			return new Coroutine();
		}

		static void Step(Routine r)
		{
			bool more;
			try
			{
				more = r.body.MoveNext();
			}
			catch (Exception e)
			{
				Fail(r.owner, e);
				more = false;
			}
			if (!more) { routines.Remove(r); return; }
			r.wakeAt = scaledTime + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
		}

		internal static void Awake(MonoBehaviour mb)
		{
			if (mb.awoken) return;
			mb.awoken = true;
			Call(mb, "Awake", null);
		}

		internal static void AwakeTree(GameObject go)
		{
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb) Awake(mb);
			foreach (Transform child in go.transform.children.ToArray()) AwakeTree(child.gameObject);
		}

		/// <summary>Ends the coroutines of an object that stopped being active, and of its children.</summary>
		internal static void StopTree(GameObject go)
		{
			routines.RemoveAll(r => r.owner.gameObject == go);
			foreach (Transform child in go.transform.children.ToArray()) StopTree(child.gameObject);
		}

		internal static void QueueDestroy(Object obj, float delay)
		{
			doomed.Add(new KeyValuePair<Object, double>(obj, scaledTime + delay));
		}

		static void DestroyNow(Object obj)
		{
			if (!obj) return;
			if (obj is Component c && !(c is Transform))
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				if (c is MonoBehaviour mb) behaviours.Remove(mb);
				return;
			}
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
			go.transform.SetParentLocal(null);
			go.destroyed = true;
			foreach (Component part in go.components)
			{
				part.destroyed = true;
				if (part is MonoBehaviour mb) behaviours.Remove(mb);
			}
			objects.Remove(go);
			routines.RemoveAll(r => r.owner.gameObject == go);
		}
	}
}
