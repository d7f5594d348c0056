// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): only the members the game's scripts call, played by Host.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        /// <summary>The object goes at the end of the frame, with its coroutines.</summary>
        public static void Destroy(GameObject obj)
        {
            // Unity's Destroy accepts any Object, components included; this stub takes only a
            // GameObject.
            Host.Destroy(obj);
        }

        /// <summary>A copy with copies of its components, at the given place, awake if active.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.SetActive(original.activeSelf);
            // The rotation argument is ignored here, while Unity applies it to the copy; this
            // Transform holds only a position.
            copy.transform.position = position;
            foreach (Component part in original.components)
            {
                if (!(part is Transform))
                {
                    copy.components.Add(part.Copy(copy));
                }
            }
            Host.Print(copy.name + " made at " + position);
            Host.Wake(copy);
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        bool active = true;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.Register(this);
        }

        public Transform transform { get; }

        public bool activeSelf { get { return active; } }

        /// <summary>The stand-in has no parents, so this is activeSelf.</summary>
        public bool activeInHierarchy { get { return active; } }

        public void SetActive(bool value)
        {
            if (active == value)
            {
                return;
            }
            active = value;
            Host.Print(name + (value ? " shown" : " hidden"));
            if (value)
            {
                Host.Wake(this);
            }
            else
            {
                Host.StopCoroutines(this, null, null);
            }
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>() where T : Component
        {
            return components.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T part = new T { gameObject = this };
            components.Add(part);
            Host.Wake(this);
            return part;
        }

        /// <summary>Calls the method of that name, private ones too, on each script of this object.</summary>
        public void SendMessage(string methodName, object value)
        {
            if (!Host.Send(this, methodName, value))
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // Unity throws for a tag that is not defined; this stub only matches the tag string
            // against active objects.
            return Host.Find(o => o.activeSelf && o.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public override string ToString()
        {
            // Unity's ToString gives the name followed by the type in brackets; here it is only
            // the type name.
            return GetType().Name;
        }

        internal virtual Component Copy(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
    }

    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get { return on; }
            set
            {
                if (on != value)
                {
                    on = value;
                    Host.Print(name + " " + GetType().Name + (value ? " on" : " off"));
                }
            }
        }

        public override string ToString()
        {
            return GetType().Name + (on ? " on" : " off");
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        /// <summary>Starts the method of that name, with its one argument if it takes one.</summary>
        public Coroutine StartCoroutine(string methodName, object value)
        {
            System.Reflection.MethodInfo method = Host.Method(GetType(), methodName);
            if (method == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            object[] arguments = method.GetParameters().Length == 1 ? new[] { value } : null;
            return Host.Run(this, (IEnumerator)method.Invoke(this, arguments), methodName);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Host.Run(this, routine, null);
        }

        public void StopCoroutine(string methodName)
        {
            Host.StopCoroutines(gameObject, this, methodName);
        }

        public void StopAllCoroutines()
        {
            Host.StopCoroutines(gameObject, this, null);
        }

        internal override Component Copy(GameObject owner)
        {
            MonoBehaviour copy = (MonoBehaviour)base.Copy(owner);
            copy.awoken = copy.started = false;
            return copy;
        }
    }
}
