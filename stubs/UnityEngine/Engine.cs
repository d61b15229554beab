// Stand-in for the Unity player's loop (host side, no Unity API): the levels, the frame with its
// life cycle, Invoke and coroutines on scaled time, the plain physics step and the contacts the host gives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameStep = 0.02f;

		class Invocation { public MonoBehaviour Target; public string Method; public float Due; }
		class Routine { public MonoBehaviour Owner; public IEnumerator Steps; public float WakeAt; }
		class Contact { public GameObject Puck, Other; public bool Entered, Ending; }

		internal static List<GameObject> s_listObjects = new List<GameObject>();
		static List<string> s_listLevelNames = new List<string>();
		static List<Action> s_listLevelBuilders = new List<Action>();
		static List<Invocation> s_listInvokes = new List<Invocation>();
		static List<Routine> s_listRoutines = new List<Routine>();
		static List<Contact> s_listContacts = new List<Contact>();
		static Dictionary<string, MethodInfo> s_dicMethods = new Dictionary<string, MethodInfo>();
		static bool s_bBuilding;
		static int s_iLevelToLoad = -1;
		internal static float s_fRealTime;

		public static int LoadedLevel = -1;
		public static bool Quit;
		public static List<string> Output = new List<string>();
		public static List<string> Errors = new List<string>();

		public static void Print(string line)
		{
			Output.Add(line);
			Console.WriteLine(line);
		}

		public static void AddLevel(string name, Action build)
		{
			s_listLevelNames.Add(name);
			s_listLevelBuilders.Add(build);
		}

		public static string LevelName(int index) { return s_listLevelNames[index]; }

		// Everything back to a new start: no objects, no time, the same random numbers
		public static void Reset()
		{
			foreach (GameObject go in s_listObjects.ToArray())
				Destroy(go);
			s_listInvokes.Clear();
			s_listRoutines.Clear();
			s_listContacts.Clear();
			Output.Clear();
			Errors.Clear();
			Time.time = s_fRealTime = 0;
			Time.timeScale = 1;
			Random.s_random = new System.Random(1);
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			LoadedLevel = s_iLevelToLoad = -1;
			Quit = false;
		}

		internal static void RequestLevel(int index) { s_iLevelToLoad = index; }
		internal static void RequestLevel(string name) { s_iLevelToLoad = s_listLevelNames.IndexOf(name); }

		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= s_listLevelBuilders.Count)
			{
				Print("[Application] no level " + index);
				return;
			}
			foreach (GameObject go in s_listObjects.ToArray())
				if (!go.m_bKeep)
					Destroy(go);
			s_listContacts.Clear();
			LoadedLevel = index;
			s_bBuilding = true;
			s_listLevelBuilders[index]();
			s_bBuilding = false;
			foreach (MonoBehaviour mb in Behaviours())
				Wake(mb);
		}

		internal static void Register(GameObject go) { s_listObjects.Add(go); }

		// Host side: every object of the level, active or not, in creation order
		public static IEnumerable<GameObject> Objects { get { return s_listObjects.ToArray(); } }

		internal static void Added(Component component)
		{
			if (!s_bBuilding && component is MonoBehaviour && component.gameObject.active)
				Wake((MonoBehaviour)component);
		}

		/// <summary>
		/// This takes effect at once, OnDestroy included, unlike Unity, where an object destroyed
		/// during a frame is removed only after that frame's Update loop.
		/// </summary>
		internal static void Destroy(Object obj)
		{
			if (obj == null) return;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				obj.m_bDestroyed = true;
				((Component)obj).gameObject.m_listComponents.Remove((Component)obj);
				return;
			}
			foreach (Component c in go.m_listComponents.ToArray())
			{
				if (c is MonoBehaviour) Call((MonoBehaviour)c, "OnDestroy", null);
				c.m_bDestroyed = true;
			}
			go.m_bDestroyed = true;
			s_listObjects.Remove(go);
			go.transform.parent = null;
			foreach (Transform child in go.transform.m_listChildren.ToArray())
				Destroy(child.gameObject);
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in s_listObjects.ToArray())
				if (go.active)
					foreach (Component c in go.m_listComponents)
						if (c is MonoBehaviour)
							list.Add((MonoBehaviour)c);
			return list;
		}

		static bool Alive(MonoBehaviour mb) { return !mb.m_bDestroyed && mb.gameObject.active; }

		static void Wake(MonoBehaviour mb)
		{
			if (mb.m_bAwoken) return;
			mb.m_bAwoken = true;
			Call(mb, "Awake", null);
		}

		static void EnsureStarted(MonoBehaviour mb)
		{
			Wake(mb);
			if (mb.m_bStarted) return;
			mb.m_bStarted = true;
			Call(mb, "Start", null);
		}

		internal static MethodInfo FindMethod(Type type, string name, int iParameters)
		{
			string key = type.FullName + "." + name + "/" + iParameters;
			MethodInfo found;
			if (!s_dicMethods.TryGetValue(key, out found))
			{
				found = null;
				for (Type t = type; t != null && found == null; t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (m.Name == name && m.GetParameters().Length == iParameters)
							found = m;
				s_dicMethods[key] = found;
			}
			return found;
		}

		// A message to a script: nothing when it has no such method; an exception is printed and the frame goes on
		public static bool Call(MonoBehaviour mb, string name, object arg)
		{
			MethodInfo method = FindMethod(mb.GetType(), name, arg == null ? 0 : 1);
			if (method == null) return false;
			try
			{
				method.Invoke(mb, arg == null ? null : new object[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Report(mb, name, e.InnerException);
			}
			return true;
		}

		static void Report(MonoBehaviour mb, string name, Exception e)
		{
			string error = mb.GetType().Name + "." + name + ": " + e.GetType().Name + ": " + e.Message;
			Errors.Add(error);
			Print("[Exception] " + error);
		}

		internal static void Invoke(MonoBehaviour mb, string method, float time)
		{
			s_listInvokes.Add(new Invocation { Target = mb, Method = method, Due = Time.time + time });
		}

		internal static void StartCoroutine(MonoBehaviour mb, IEnumerator steps)
		{
			Routine routine = new Routine { Owner = mb, Steps = steps };
			if (Advance(routine))
				s_listRoutines.Add(routine);
		}

		static bool Advance(Routine routine)
		{
			try
			{
				if (!routine.Steps.MoveNext()) return false;
			}
			catch (Exception e)
			{
				Report(routine.Owner, "coroutine", e);
				return false;
			}
			WaitForSeconds wait = routine.Steps.Current as WaitForSeconds;
			// Anything yielded other than WaitForSeconds, such as a nested coroutine, only waits
			// for the next frame here, whereas Unity waits for that coroutine or download to
			// finish.
			routine.WakeAt = Time.time + (wait != null ? wait.m_fSeconds : 0);
			return true;
		}

		// The host says the active puck starts (or stops) touching an object
		public static void Touch(GameObject other, bool begin)
		{
			GameObject puck = GameObject.FindGameObjectWithTag("Puck");
			if (other.collider == null)
				Print(other.name + " has no collider");
			else if (begin)
				s_listContacts.Add(new Contact { Puck = puck, Other = other });
			else
				foreach (Contact c in s_listContacts)
					if (c.Other == other)
						c.Ending = true;
		}

		static void SendContact(GameObject a, GameObject b, string phase)
		{
			bool bTrigger = a.collider.isTrigger || b.collider.isTrigger;
			object info = bTrigger ? (object)b.collider : new Collision(b);
			a.SendMessage((bTrigger ? "OnTrigger" : "OnCollision") + phase, info);
		}

		static void PhysicsStep()
		{
			foreach (GameObject go in s_listObjects.ToArray())
			{
				Rigidbody body = go.rigidbody;
				if (!go.active || body == null) continue;
				go.transform.position += body.velocity * Time.deltaTime;
				body.velocity *= Mathf.Max(0, 1 - body.drag * Time.deltaTime);
				if (body.velocity.magnitude < Rigidbody.RestSpeed)
					body.velocity = new Vector3(0, 0, 0);
			}
			foreach (Contact c in s_listContacts.ToArray())
			{
				if (c.Puck == null || c.Other == null) { s_listContacts.Remove(c); continue; }
				if (!c.Puck.active || !c.Other.active) continue;
				string phase = c.Ending ? "Exit" : c.Entered ? "Stay" : "Enter";
				c.Entered = true;
				if (c.Ending) s_listContacts.Remove(c);
				SendContact(c.Puck, c.Other, phase);
				SendContact(c.Other, c.Puck, phase);
			}
		}

		// One frame of FrameStep seconds
		public static void Frame()
		{
			s_fRealTime += FrameStep;
			Time.time += Time.deltaTime;

			foreach (MonoBehaviour mb in Behaviours())
				if (Alive(mb)) EnsureStarted(mb);
			foreach (MonoBehaviour mb in Behaviours())
				if (Alive(mb)) { EnsureStarted(mb); Call(mb, "Update", null); }

			List<Invocation> due = s_listInvokes.FindAll(i => i.Due <= Time.time);
			due.Sort((a, b) => a.Due.CompareTo(b.Due));
			foreach (Invocation invocation in due)
			{
				s_listInvokes.Remove(invocation);
				if (!invocation.Target.m_bDestroyed)
					Call(invocation.Target, invocation.Method, null);
			}

			foreach (Routine routine in s_listRoutines.ToArray())
				if (routine.Owner.m_bDestroyed || (routine.WakeAt <= Time.time && !Advance(routine)))
					s_listRoutines.Remove(routine);

			// Unity moves bodies and sends contact messages before Update; here they come after
			// Update, Invoke and coroutines, and FixedUpdate and LateUpdate are never called.
			PhysicsStep();

			GUI.s_listDrawn.Clear();
			foreach (MonoBehaviour mb in Behaviours())
				if (Alive(mb)) Call(mb, "OnGUI", null);
			GUI.s_sPressed = null;
			Input.EndFrame();

			if (s_iLevelToLoad >= 0)
			{
				int level = s_iLevelToLoad;
				s_iLevelToLoad = -1;
				LoadLevel(level);
			}
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Mathf.Round(seconds / FrameStep) && !Quit; i++)
				Frame();
		}

		// The app goes to the background or comes back
		public static void ApplicationPause(bool pause)
		{
			foreach (MonoBehaviour mb in Behaviours())
				Call(mb, "OnApplicationPause", pause);
		}
	}
}
