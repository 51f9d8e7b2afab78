// Stand-in for the Unity engine's player loop and scene manager. The host (the example, a test)
// registers per build index the code that builds a scene, loads one and runs frames of a fixed step:
// OnEnable, Start once, FixedUpdate, Update, due coroutines and LateUpdate for each active object's
// enabled behaviours, in creation order. Messages go by reflection, private methods included. An
// exception in a message is printed and kept in Errors and the frame goes on, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Seconds of one frame at a timeScale of 1.</summary>
        public static float step = 0.02f;
        public static readonly List<Exception> Errors = new List<Exception>();

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int? pending;
        static bool building;
        static long frame;
        internal static double time;
        internal static int sceneIndex;
        internal static string sceneName = "";

        public static IEnumerable<GameObject> Objects => objects.ToList();

        public static void AddScene(int index, string name, Action build) => scenes[index] = (name, build);

        /// <summary>Ends the old scene's objects (not those kept by DontDestroyOnLoad) and builds scene index.</summary>
        public static void Load(int index)
        {
            pending = null;
            foreach (GameObject go in objects.ToList())
                if (!kept.Contains(go.transform.root.gameObject))
                    DestroyNow(go);
            sceneIndex = index;
            sceneName = scenes[index].name;
            building = true;
            try { scenes[index].build(); }
            finally { building = false; }
            foreach (GameObject go in objects.Where(o => o.transform.parent == null).ToList())
                Sync(go);
        }

        internal static void RequestLoad(int index)
        {
            if (scenes.ContainsKey(index))
                pending = index;
            else
                Report(new ArgumentException("Scene " + index + " is not in the build"));
        }

        internal static void RequestLoad(string name) => RequestLoad(scenes.FirstOrDefault(s => s.Value.name == name).Key);

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
                Frame();
        }

        static void Frame()
        {
            if (pending is int p)
                Load(p);
            frame++;
            Time.deltaTime = step * Time.timeScale;
            time += Time.deltaTime;
            List<MonoBehaviour> list = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour b in list)
                if (Live(b) && !b.started)
                {
                    b.started = true;
                    Call(b, "Start", null);
                }
            // FixedUpdate runs once per frame whenever time runs; Unity runs it as many times per
            // frame as fixed time steps have passed, which may be zero or several.
            if (Time.timeScale > 0)
                Each(list, "FixedUpdate");
            Each(list, "Update");
            foreach (Coroutine c in coroutines.ToList())
            {
                if (!Live(c.owner, false))
                    coroutines.Remove(c);
                else if (frame >= c.resumeFrame && time >= c.resumeAt - 1e-6 && !Advance(c))
                    coroutines.Remove(c);
            }
            Each(list, "LateUpdate");
            Input.EndFrame();
        }

        static void Each(List<MonoBehaviour> list, string message)
        {
            foreach (MonoBehaviour b in list)
                if (b.started && Live(b))
                    Call(b, message, null);
        }

        static bool Live(Behaviour b, bool needEnabled = true)
            => b && b.gameObject.inScene && b.gameObject.activeInHierarchy && (!needEnabled || b.enabled);

        /// <summary>Sends OnEnable to behaviours that became active and enabled; stops coroutines of deactivated objects.</summary>
        internal static void ActiveChanged(GameObject go)
        {
            if (!building)
                Sync(go);
        }

        static void Sync(GameObject go)
        {
            foreach (Component c in go.components.ToList())
                if (c is Behaviour b)
                {
                    bool live = Live(b);
                    if (live && !b.enableSent)
                    {
                        b.enableSent = true;
                        Call(b, "OnEnable", null);
                    }
                    else if (!live)
                        b.enableSent = false;
                }
            if (!go.activeInHierarchy)
                coroutines.RemoveAll(c => c.owner.gameObject == go);
            for (int i = 0; i < go.transform.childCount; i++)
                Sync(go.transform.GetChild(i).gameObject);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            if (Advance(c))
                coroutines.Add(c);
            return c;
        }

        /// <summary>Runs a coroutine to its next yield; false when it has ended.</summary>
        static bool Advance(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext())
                    return false;
            }
            catch (Exception e)
            {
                Report(e);
                return false;
            }
            c.resumeFrame = frame + 1;
            // Any other yielded value, such as a nested coroutine, WaitForEndOfFrame or
            // WaitForFixedUpdate, resumes on the next frame after Update; Unity waits for the
            // nested coroutine to end, for the frame's end or for the next physics step.
            c.resumeAt = c.routine.Current is WaitForSeconds w ? time + w.seconds : 0;
            return true;
        }

        internal static void Send(GameObject go, string message, object value)
        {
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
                Call(b, message, value);
        }

        static void Call(Behaviour b, string message, object value)
        {
            MethodInfo m = Method(b.GetType(), message);
            // A missing method is skipped silently, and Send does the same; Unity's SendMessage
            // with its default RequireReceiver option logs an error when no component has the
            // method.
            if (m == null)
                return;
            try
            {
                m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
            }
        }

        static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found))
                return found;
            MethodInfo m = null;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
            return methods[(type, name)] = m;
        }

        static void Report(Exception e)
        {
            Errors.Add(e);
            Console.WriteLine("Exception: " + e);
        }

        internal static void Register(GameObject go)
        {
            go.inScene = true;
            objects.Add(go);
        }

        /// <summary>Takes an object and its children out of the scene, to be used as a prefab for Instantiate.</summary>
        public static void MakePrefab(GameObject go)
        {
            go.inScene = false;
            objects.Remove(go);
            for (int i = 0; i < go.transform.childCount; i++)
                MakePrefab(go.transform.GetChild(i).gameObject);
        }

        internal static void Keep(Object o)
        {
            GameObject go = o as GameObject ?? (o as Component)?.gameObject;
            if (go != null)
                kept.Add(go.transform.root.gameObject);
        }

        internal static void Destroy(Object o)
        {
            if (!o)
                return;
            // A GameObject goes at once, within the calling frame; Unity destroys objects only
            // after the current Update loop, so there the object stays readable until then.
            if (o is GameObject go)
                DestroyNow(go);
            else if (o is Component c)
            {
                // A destroyed component also leaves at once and gets no OnDisable or OnDestroy,
                // unlike in Unity.
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
        }

        static void DestroyNow(GameObject go)
        {
            go.transform.Detach();
            Forget(go);
        }

        static void Forget(GameObject go)
        {
            // No OnDisable or OnDestroy is sent to the object's behaviours or its children's,
            // which Unity sends before it removes them.
            go.destroyed = true;
            go.inScene = false;
            objects.Remove(go);
            kept.Remove(go);
            coroutines.RemoveAll(c => c.owner.gameObject == go);
            foreach (Component c in go.components)
                c.destroyed = true;
            for (int i = 0; i < go.transform.childCount; i++)
                Forget(go.transform.GetChild(i).gameObject);
        }

        internal static T Clone<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            bool wasBuilding = building;
            building = true;
            GameObject copy = CloneTree(source, null);
            building = wasBuilding;
            copy.name = source.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            ActiveChanged(copy);
            return original is GameObject ? copy as T : copy.components[source.components.IndexOf(original as Component)] as T;
        }

        static GameObject CloneTree(GameObject source, Transform parent)
        {
            GameObject go = new GameObject(source.name) { layer = source.layer, tag = source.tag, active = source.active };
            go.transform.SetParent(parent, false);
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            go.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components.Skip(1))
            {
                Component k = (Component)c.ShallowCopy();
                if (k is Behaviour b)
                    b.started = b.enableSent = false;
                go.Attach(k);
            }
            for (int i = 0; i < source.transform.childCount; i++)
                CloneTree(source.transform.GetChild(i).gameObject, go.transform);
            return go;
        }

        /// <summary>The first object of that name, in creation order; activeOnly as GameObject.Find does.</summary>
        public static GameObject Find(string name, bool activeOnly = false)
            => objects.FirstOrDefault(o => o.name == name && (!activeOnly || o.activeInHierarchy));

        internal static T FindObjectOfType<T>() where T : Object
            => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().FirstOrDefault();

        internal static IEnumerable<T> Active<T>() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>();

        /// <summary>Ends every object, saved value, coroutine, input and time, for a new run.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToList())
                Forget(go);
            kept.Clear();
            coroutines.Clear();
            Errors.Clear();
            pending = null;
            time = 0;
            Time.timeScale = 1;
            Time.deltaTime = step;
            PlayerPrefs.DeleteAll();
            Input.Clear();
            Debug.logged.Clear();
            AudioListener.volume = 1;
            QualitySettings.SetQualityLevel(0);
            Application.quitRequested = false;
        }
    }
}
