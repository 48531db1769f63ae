// Stands in for the Unity engine's core: the object registry, messages, Invoke, coroutines, Destroy, Instantiate and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		// Every live object and component, in creation order.
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly List<AsyncOperation> asyncOps = new List<AsyncOperation>();
		internal static string pendingLoad;
		internal static int loads;
		internal static bool quit;
		static int nextOrder;
		static int building; // > 0 while a builder runs or a copy is made: no messages
		static long nextSeq;

		static readonly List<(Object obj, double due)> destroys = new List<(Object, double)>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<(Type, string), Object> sceneAssets = new Dictionary<(Type, string), Object>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static readonly Assembly engineAssembly = typeof(Object).Assembly;

		class Invocation { public MonoBehaviour owner; public string method; public double due; public float rate; public long seq; }

		internal static void Reset()
		{
			foreach (GameObject o in objects) o.destroyed = true;
			foreach (Component c in components) c.destroyed = true;
			objects.Clear(); components.Clear(); asyncOps.Clear(); destroys.Clear();
			invokes.Clear(); coroutines.Clear(); sceneAssets.Clear();
			pendingLoad = null; quit = false; building = 0;
		}

		// ---- registry and lifecycle ----

		internal static void Register(GameObject go) { objects.Add(go); }

		internal static Component AddComponent(GameObject go, Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = go;
			c.order = nextOrder++;
			go.components.Add(c);
			components.Add(c);
			if (building == 0 && !(c is Transform)) Wake(c);
			return c;
		}

		/// <summary>Awake once, then OnEnable if enabled, for a component on an active object.</summary>
		static void Wake(Component c)
		{
			if (c.destroyed || !c.go.activeInHierarchy) return;
			if (!c.awoken) { c.awoken = true; Send(c, "Awake"); }
			if (!c.isOn && !c.destroyed && c.go.activeInHierarchy && (!(c is Behaviour b) || b._enabled))
			{
				c.isOn = true;
				Send(c, "OnEnable");
			}
		}

		static void Sleep(Component c)
		{
			if (!c.isOn) return;
			c.isOn = false;
			Send(c, "OnDisable");
		}

		/// <summary>The object and its descendants whose own active flags are set, depth first.</summary>
		internal static IEnumerable<GameObject> ActiveTree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.children.ToArray())
				if (child.go._active)
					foreach (GameObject g in ActiveTree(child.go))
						yield return g;
		}

		static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.children.ToArray())
				foreach (GameObject g in Tree(child.go))
					yield return g;
		}

		internal static void SetActive(GameObject go, bool value)
		{
			if (go._active == value) return;
			bool was = go.activeInHierarchy;
			go._active = value;
			HierarchyChanged(go, was);
		}

		internal static void HierarchyChanged(GameObject go, bool was)
		{
			bool now = go.activeInHierarchy;
			if (building > 0 || was == now || go.destroyed) return;
			foreach (GameObject g in ActiveTree(go))
				foreach (Component c in g.components.ToArray())
				{
					if (now) { Wake(c); continue; }
					Sleep(c);
					coroutines.RemoveAll(co => ReferenceEquals(co.owner, c));
				}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (building > 0 || b.destroyed || !b.awoken || !b.go.activeInHierarchy) return;
			if (b._enabled) Wake(b);
			else Sleep(b);
		}

		/// <summary>
		/// Unity's Camera.main gives null when no enabled camera is tagged MainCamera; here the
		/// first active camera, enabled or not, is returned instead.
		/// </summary>
		internal static Camera MainCamera()
		{
			Camera first = null;
			foreach (Component c in components)
				if (c is Camera cam && !cam.destroyed && cam.go.activeInHierarchy)
				{
					if (cam._enabled && cam.go.tag == "MainCamera") return cam;
					if (first is null) first = cam;
				}
			return first;
		}

		// ---- messages (found by reflection, private ones too, walking base classes) ----

		static MethodInfo Method(Type type, string name, int args)
		{
			if (methods.TryGetValue((type, name, args), out MethodInfo found)) return found;
			for (Type t = type; found is null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == args) { found = m; break; }
			methods[(type, name, args)] = found;
			return found;
		}

		/// <summary>Calls the message if the component has it; an exception is logged and the frame goes on, as in Unity.</summary>
		static bool Send(Component c, string message, object arg = null)
		{
			if (!(c is MonoBehaviour mb)) return false;
			MethodInfo m = Method(c.GetType(), message, arg is null ? 0 : 1);
			if (m is null) return false;
			try
			{
				object result = m.Invoke(c, arg is null ? null : new[] { arg });
				if (result is IEnumerator routine) StartCoroutine(mb, routine);
			}
			catch (TargetInvocationException e) { LogException(c, message, e.InnerException); }
			return true;
		}

		static void LogException(Component c, string where, Exception e)
		{
			Console.WriteLine("Exception in " + c.GetType().Name + "." + where + " on '" + c.go._name + "': " + e);
		}

		internal static void SendToObject(GameObject go, string message, object arg)
		{
			foreach (Component c in go.components.ToArray())
				if (!c.destroyed && c.awoken) Send(c, message, arg);
		}

		internal static void RunStarts()
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && !c.started && c.isOn && !c.destroyed)
				{
					c.started = true;
					Send(c, "Start");
				}
		}

		internal static void RunMessage(string message)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && c.started && c.isOn && !c.destroyed)
					Send(c, message);
		}

		// ---- Invoke (scaled time) ----

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate)
		{
			invokes.Add(new Invocation { owner = owner, method = method, due = Time.now + time, rate = rate, seq = nextSeq++ });
		}

		internal static bool IsInvoking(MonoBehaviour owner, string method) =>
			invokes.Exists(i => ReferenceEquals(i.owner, owner) && i.method == method);

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			invokes.RemoveAll(i => ReferenceEquals(i.owner, owner) && (method is null || i.method == method));
		}

		/// <summary>Each invocation due runs at most once a frame, in order of due time.</summary>
		internal static void RunInvokes()
		{
			List<Invocation> due = invokes.FindAll(i => i.due <= Time.now + 1e-5);
			due.Sort((a, b) => a.due != b.due ? a.due.CompareTo(b.due) : a.seq.CompareTo(b.seq));
			foreach (Invocation i in due)
			{
				if (!invokes.Contains(i)) continue;
				if (i.owner.destroyed) { invokes.Remove(i); continue; }
				if (i.rate < 0f) invokes.Remove(i);
				else i.due += i.rate;
				MethodInfo m = Method(i.owner.GetType(), i.method, 0);
				if (m is null) { Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called."); invokes.Remove(i); continue; }
				try { m.Invoke(i.owner, null); }
				catch (TargetInvocationException e) { LogException(i.owner, i.method, e.InnerException); }
			}
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine is null) throw new NullReferenceException("routine is null");
			if (!owner.go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.go._name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(co);
			Step(co);
			return co;
		}

		/// <summary>Runs the routine to its next yield: null (next frame), a WWW or AsyncOperation (when done),
		/// a Coroutine or nested IEnumerator (when it ends).</summary>
		static void Step(Coroutine co)
		{
			try
			{
				if (!co.routine.MoveNext()) { co.done = true; return; }
			}
			catch (Exception e) { co.done = true; LogException(co.owner, "coroutine", e); return; }
			co.stepFrame = Time.frame;
			co.wait = co.routine.Current;
			if (co.wait is IEnumerator nested) co.wait = StartCoroutine(co.owner, nested);
		}

		static bool Ready(Coroutine co)
		{
			switch (co.wait)
			{
				case Coroutine c: return c.done;
				case WWW w: return w.isDone;
				case AsyncOperation a: return a.isDone;
				// Any other yielded value resumes the routine on the next frame, whatever it is;
				// Unity waits on its own yield instructions, such as WaitForSeconds, by their own
				// rules.
				default: return Time.frame > co.stepFrame;
			}
		}

		internal static void RunCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
				if (!co.done && !co.owner.destroyed && coroutines.Contains(co) && Ready(co))
					Step(co);
			coroutines.RemoveAll(co => co.done || co.owner.destroyed);
		}

		// ---- Destroy ----

		internal static void Destroy(Object obj, float t)
		{
			if (!Object.Dead(obj)) destroys.Add((obj, Time.now + t));
		}

		static void DestroyNow(Object o)
		{
			if (Object.Dead(o)) return;
			if (o is GameObject go)
			{
				DestroyAll(new List<GameObject>(Tree(go)));
				go.transform._parent?.children.Remove(go.transform);
			}
			else if (o is Component c)
			{
				// Destroying a Transform is ignored without a message; Unity logs an error
				// instead.
				if (c is Transform) return;
				Sleep(c);
				if (c.awoken) Send(c, "OnDestroy");
				c.destroyed = true;
				c.go.components.Remove(c);
			}
			else o.destroyed = true;
		}

		/// <summary>OnDisable, then OnDestroy, then marked destroyed, for every object given.</summary>
		static void DestroyAll(List<GameObject> list)
		{
			foreach (GameObject g in list) foreach (Component c in g.components.ToArray()) Sleep(c);
			foreach (GameObject g in list) foreach (Component c in g.components.ToArray()) if (c.awoken) Send(c, "OnDestroy");
			foreach (GameObject g in list) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }
		}

		static void Compact()
		{
			objects.RemoveAll(g => g.destroyed);
			components.RemoveAll(c => c.destroyed);
			invokes.RemoveAll(i => i.owner.destroyed);
			coroutines.RemoveAll(co => co.owner.destroyed);
		}

		internal static void EndOfFrame()
		{
			List<(Object obj, double due)> now = destroys.FindAll(d => d.due <= Time.now + 1e-5);
			destroys.RemoveAll(d => d.due <= Time.now + 1e-5);
			foreach (var d in now) DestroyNow(d.obj);
			Compact();

			foreach (AsyncOperation op in asyncOps.ToArray())
			{
				if (op.steps < 9) { op.steps++; continue; }
				if (!op.allowSceneActivation) continue;
				asyncOps.Remove(op);
				op.done = true;
				if (pendingLoad is null) pendingLoad = op.scene;
			}
			if (pendingLoad != null)
			{
				string name = pendingLoad;
				pendingLoad = null;
				LoadNow(name);
			}
		}

		// ---- scene loading ----

		/// <summary>Destroys the old scene, runs the builder, fills null serialized fields, then Awake+OnEnable in creation order.</summary>
		static void LoadNow(string name)
		{
			if (!scenes.TryGetValue(name, out Action build))
			{
				Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			// Every live object is destroyed and nothing is kept across the load; Unity spares
			// objects marked DontDestroyOnLoad.
			DestroyAll(objects.FindAll(g => !g.destroyed));
			Compact();
			sceneAssets.Clear();

			Application.loadedLevelName = name;
			loads++;
			int mark = nextOrder;
			building++;
			try
			{
				build();
				Queue<Component> queue = new Queue<Component>(components.FindAll(c => c.order >= mark));
				while (queue.Count > 0) FillFields(queue.Dequeue(), queue);
			}
			finally { building--; }
			foreach (Component c in components.FindAll(c => c.order >= mark)) Wake(c);
		}

		static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (Type t = type; t != null && t != typeof(object) && t.Assembly != engineAssembly; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && !typeof(Delegate).IsAssignableFrom(f.FieldType)
						&& (f.IsPublic || f.IsDefined(typeof(SerializeField), false)))
						yield return f;
		}

		/// <summary>Null serialized fields as a saved scene would have them: objects named after the field.</summary>
		static void FillFields(object target, Queue<Component> queue, int depth = 0)
		{
			foreach (FieldInfo f in SerializedFields(target.GetType()))
			{
				if (!(f.GetValue(target) is null)) continue;
				object v = AutoValue(f.FieldType, f.Name, queue, depth);
				if (!(v is null)) f.SetValue(target, v);
			}
		}

		static object AutoValue(Type type, string name, Queue<Component> queue, int depth)
		{
			if (typeof(Object).IsAssignableFrom(type)) return AutoObject(type, name, queue);
			if (type == typeof(string)) return "";
			if (type.IsArray)
			{
				Type e = type.GetElementType();
				if (type.GetArrayRank() != 1 || e.IsArray) return null;
				// Unity leaves a null serialized array as an empty one; this stub makes 21
				// elements and fills each as a field named with its index, for example name[0].
				Array a = Array.CreateInstance(e, 21);
				for (int i = 0; i < a.Length; i++)
				{
					object v = AutoValue(e, name + "[" + i + "]", queue, depth);
					if (!(v is null)) a.SetValue(v, i);
				}
				return a;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(type);
			if (type.IsClass && !type.IsAbstract && depth < 4 && type.IsDefined(typeof(SerializableAttribute), false)
				&& type.Assembly != typeof(object).Assembly && !(type.GetConstructor(Type.EmptyTypes) is null))
			{
				object o = Activator.CreateInstance(type);
				FillFields(o, queue, depth + 1);
				return o;
			}
			return null;
		}

		static Object AutoObject(Type type, string name, Queue<Component> queue)
		{
			if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
			{
				GameObject go = Host.Find(name);
				// Unity leaves an unassigned reference null; here, when Host.Find gives null, a
				// new zero-scale object named after the field is made, and a missing component is
				// added and queued so its own fields get filled too.
				if (go is null) { go = new GameObject(name); go.transform.localScale = Vector3.zero; }
				if (type == typeof(GameObject)) return go;
				Component c = go.GetComponent(type);
				if (c is null && !type.IsAbstract) { c = go.AddComponent(type); queue.Enqueue(c); }
				return c;
			}
			if (type.IsAbstract) return null;
			// Unity leaves an unassigned asset field null; here each type and field name gets one
			// shared blank asset, cleared at the next load.
			if (!sceneAssets.TryGetValue((type, name), out Object asset))
			{
				asset = (Object)Activator.CreateInstance(type, true);
				asset._name = name;
				sceneAssets[(type, name)] = asset;
			}
			return asset;
		}

		// ---- Instantiate ----

		/// <summary>Copies the object with its components' field values and children; references inside the copy point at the copy.</summary>
		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			if (Object.Dead(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original as Component)?.go;
			if (source is null)
			{
				Object copy = original.CloneAsset();
				copy._name = original._name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject root;
			building++;
			try
			{
				root = CopyTree(source, null, map);
				foreach (KeyValuePair<Object, Object> pair in map)
					if (pair.Key is Component c && !(c is Transform))
						CopyFields(c, (Component)pair.Value, map);
			}
			finally { building--; }
			root._name = source._name + "(Clone)";
			root.transform.localPosition = position ?? source.transform.position;
			root.transform._euler = rotation.HasValue ? rotation.Value.eulerAngles : source.transform.worldEuler;
			if (building == 0)
				foreach (GameObject g in Tree(root))
					foreach (Component c in g.components.ToArray())
						Wake(c);
			return map[original];
		}

		static GameObject CopyTree(GameObject s, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(s._name) { tag = s.tag };
			g._active = s._active;
			map[s] = g;
			map[s.transform] = g.transform;
			g.transform.localPosition = s.transform.localPosition;
			g.transform._euler = s.transform._euler;
			g.transform.localScale = s.transform.localScale;
			if (!(parent is null)) { g.transform._parent = parent; parent.children.Add(g.transform); }
			foreach (Component c in s.components)
				if (!(c is Transform) && !c.destroyed)
					map[c] = g.AddComponent(c.GetType());
			foreach (Transform child in s.transform.children)
				CopyTree(child.go, g.transform, map);
			return g;
		}

		/// <summary>Engine components: all their fields; game scripts: their serialized fields.</summary>
		static void CopyFields(Component s, Component d, Dictionary<Object, Object> map)
		{
			if (s is Behaviour sb) ((Behaviour)d)._enabled = sb._enabled;
			for (Type t = s.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
					if (t.Assembly != engineAssembly && !f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
					f.SetValue(d, CopyValue(f.GetValue(s), map));
				}
		}

		static object CopyValue(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
			if (v is Array a)
			{
				Array b = (Array)a.Clone();
				for (int i = 0; i < b.Length; i++)
					if (b.GetValue(i) is Object e && map.TryGetValue(e, out Object me)) b.SetValue(me, i);
				return b;
			}
			if (v is IList list && v.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(v.GetType());
				foreach (object x in list) copy.Add(x is Object xo && map.TryGetValue(xo, out Object mx) ? mx : x);
				return copy;
			}
			// Unity does not serialize dictionaries, so a Unity copy keeps the field's initial
			// value; here entries are copied one by one, with keys and values shared and not
			// remapped to the copy.
			if (v is IDictionary dict)
			{
				IDictionary copy = (IDictionary)Activator.CreateInstance(v.GetType());
				foreach (DictionaryEntry e in dict) copy[e.Key] = e.Value;
				return copy;
			}
			// Any other value, a Serializable class instance included, is shared by reference with
			// the original; Unity gives the copy its own deep copy of such instances.
			return v;
		}
	}
}
