// Stand-in for the Unity player: it holds the build's scene list, has the start lay out a scene,
// and plays frames (Start, FixedUpdate, trigger contacts, Update, coroutines, LateUpdate, then
// destroys and scene loads). What a player would see is printed, a line each, with the game time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        public const float step = 1f / 30f;
        public const float width = 800f;
        public const float height = 600f;

        /// <summary>The build list: scene names by build index.</summary>
        public static string[] scenes = new string[0];

        /// <summary>The start's part: makes the named scene's objects.</summary>
        public static Action<string> layout;

        public static TextWriter screen = Console.Out;
        public static TextWriter console = Console.Error;
        public static bool quit;

        internal static Scene active;
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<GameObject> doomed = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static bool layingOut;
        static int frame;

        /// <summary>The old scene's objects go; the new one is laid out, then its active objects wake.</summary>
        public static void Load(int index)
        {
            foreach (GameObject o in objects)
            {
                o.destroyed = true;
            }
            objects.Clear();
            loads.Clear();
            doomed.Clear();
            routines.Clear();
            contacts.Clear();
            active = new Scene(scenes[index], index);
            Time.levelStart = Time.now;
            layingOut = true;
            try
            {
                layout(active.name);
            }
            finally
            {
                layingOut = false;
            }
            Print("scene " + active.name + " (" + index + ") loaded");
            foreach (GameObject o in objects.ToArray())
            {
                Wake(o);
            }
        }

        public static void Play(float seconds)
        {
            for (int i = (int)Math.Round(seconds / step); i > 0 && !quit; i--)
            {
                Step();
            }
        }

        public static void Key(KeyCode key)
        {
            Input.keys.Add(key);
            Step();
        }

        /// <summary>Mouse (or finger) down at one screen point, then up at the other, a frame each.</summary>
        public static void Drag(Vector3 from, Vector3 to)
        {
            Input.mousePosition = from;
            Input.mouseDown = true;
            Step();
            Input.mousePosition = to;
            Input.mouseUp = true;
            Step();
        }

        public static GameObject Find(string name)
        {
            return Find(o => o.name == name);
        }

        /// <summary>Takes an object out of the scene, as a prefab to instantiate.</summary>
        public static GameObject Prefab(GameObject o)
        {
            objects.Remove(o);
            return o;
        }

        public static void Print(string text)
        {
            if (!layingOut)
            {
                screen.WriteLine(string.Format(CultureInfo.InvariantCulture, "[{0:0.00}] {1}", Time.timeSinceLevelLoad, text));
            }
        }

        public static void Step()
        {
            // deltaTime is a fixed step scaled by timeScale, 1/30 second at scale 1. In Unity it
            // is the measured time of the last frame.
            Time.deltaTime = step * Time.timeScale;
            foreach (MonoBehaviour script in Scripts())
            {
                if (!script.started && script.enabled && script.gameObject.activeSelf)
                {
                    script.started = true;
                    Call(script, "Start");
                }
            }
            if (Time.timeScale > 0f)
            {
                // Exactly one FixedUpdate runs each frame. Unity runs it on its own fixed step,
                // zero or more times a frame.
                Every("FixedUpdate");
                Contacts();
            }
            Every("Update");
            foreach (Routine routine in routines.ToArray())
            {
                if (!routine.done && frame > routine.frame && Time.now >= routine.until - 1e-4)
                {
                    Advance(routine);
                }
            }
            routines.RemoveAll(r => r.done);
            Every("LateUpdate");
            foreach (GameObject o in doomed.Distinct().ToArray())
            {
                StopCoroutines(o, null, null);
                objects.Remove(o);
                o.destroyed = true;
                Print(o.name + " gone");
            }
            doomed.Clear();
            frame++;
            Time.now += Time.deltaTime;
            Input.keys.Clear();
            Input.mouseDown = Input.mouseUp = false;
            AsyncOperation ready = loads.FirstOrDefault(op => op.progress >= 0.9f && op.allowSceneActivation);
            foreach (AsyncOperation op in loads)
            {
                op.progress = 0.9f;
            }
            if (ready != null)
            {
                loads.Remove(ready);
                ready.progress = 1f;
                ready.isDone = true;
                Load(ready.index);
            }
        }

        internal static void Register(GameObject o)
        {
            objects.Add(o);
        }

        internal static GameObject Find(Func<GameObject, bool> match)
        {
            return objects.FirstOrDefault(o => !o.destroyed && match(o));
        }

        internal static void Destroy(GameObject o)
        {
            doomed.Add(o);
        }

        /// <summary>Awake for the scripts of an active object that have not had it, outside a layout.</summary>
        internal static void Wake(GameObject o)
        {
            if (layingOut || !o.activeSelf)
            {
                return;
            }
            foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>().ToArray())
            {
                if (!script.awoken)
                {
                    script.awoken = true;
                    Call(script, "Awake");
                }
            }
        }

        internal static bool Send(GameObject o, string name, object value)
        {
            bool received = false;
            foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>().ToArray())
            {
                received |= Call(script, name, value);
            }
            return received;
        }

        internal static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo method))
            {
                method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[(type, name)] = method;
            }
            return method;
        }

        internal static Coroutine Run(MonoBehaviour owner, IEnumerator body, string name)
        {
            Routine routine = new Routine { owner = owner, body = body, name = name };
            if (Advance(routine))
            {
                routines.Add(routine);
            }
            return new Coroutine();
        }

        /// <summary>Ends the coroutines of an object, of one of its scripts, or of one name there.</summary>
        internal static void StopCoroutines(GameObject o, MonoBehaviour owner, string name)
        {
            foreach (Routine routine in routines)
            {
                if (routine.owner.gameObject == o && (owner == null || routine.owner == owner) && (name == null || routine.name == name))
                {
                    routine.done = true;
                }
            }
        }

        internal static List<BoxCollider> Colliders()
        {
            return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<BoxCollider>()).Where(c => c.enabled).ToList();
        }

        static IEnumerable<MonoBehaviour> Scripts()
        {
            return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static void Every(string message)
        {
            foreach (MonoBehaviour script in Scripts())
            {
                if (script.started && script.enabled && script.gameObject.activeSelf && !script.gameObject.destroyed)
                {
                    Call(script, message);
                }
            }
        }

        /// <summary>Calls a script's method if it has one; what it throws is printed and play goes on.</summary>
        static bool Call(MonoBehaviour script, string name, params object[] arguments)
        {
            MethodInfo method = Method(script.GetType(), name);
            if (method == null)
            {
                return false;
            }
            try
            {
                method.Invoke(script, method.GetParameters().Length == 0 ? null : arguments);
            }
            catch (TargetInvocationException e)
            {
                Error(script.GetType().Name + "." + name, e.InnerException);
            }
            return true;
        }

        static void Error(string where, Exception e)
        {
            console.WriteLine("error in " + where + ": " + e.GetType().Name + ": " + e.Message);
        }

        static bool Advance(Routine routine)
        {
            try
            {
                if (routine.body.MoveNext())
                {
                    routine.frame = frame;
                    routine.until = Time.now + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0f);
                    return true;
                }
            }
            catch (Exception e)
            {
                Error(routine.owner.GetType().Name + "." + routine.name, e);
            }
            routine.done = true;
            return false;
        }

        /// <summary>OnTriggerEnter to both objects as two boxes start to overlap, OnTriggerExit as they part.</summary>
        static void Contacts()
        {
            // Any two enabled boxes on active objects meet here, with no Rigidbody or trigger flag
            // needed. Unity sends trigger messages only when one of the two colliders is a trigger
            // and one of the two has a Rigidbody.
            List<BoxCollider> boxes = Colliders();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    if (boxes[i].Overlaps(boxes[j]))
                    {
                        now.Add((boxes[i], boxes[j]));
                    }
                }
            }
            (Collider, Collider)[] left = contacts.Where(c => !now.Contains(c) && boxes.Contains(c.Item1) && boxes.Contains(c.Item2)).ToArray();
            (Collider, Collider)[] entered = now.Where(c => !contacts.Contains(c)).ToArray();
            contacts = now;
            foreach ((Collider a, Collider b) in entered)
            {
                Send(a.gameObject, "OnTriggerEnter", b);
                Send(b.gameObject, "OnTriggerEnter", a);
            }
            foreach ((Collider a, Collider b) in left)
            {
                Send(a.gameObject, "OnTriggerExit", b);
                Send(b.gameObject, "OnTriggerExit", a);
            }
        }

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public string name;
            public int frame;
            public double until;
            public bool done;
        }
    }
}
