// Stand-in for the Unity engine's object model (Object, GameObject, Component, MonoBehaviour,
// Transform): only what the scripts, the start and the tests call, doing the real work on the frame
// loop of Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>False when null or destroyed, as in Unity.</summary>
        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }

        /// <summary>Destroys an object; a GameObject goes with its components. Their coroutines and
        /// invokes stop.</summary>
        public static void Destroy(Object obj)
        {
            if (!obj)
                return;
            Engine.Effect(obj.name, "Destroy");
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                go.components.ForEach(c => c.destroyed = true);
                Engine.objects.Remove(go);
            }
            else if (obj is Component c)
                c.gameObject.components.Remove(c);
        }

        /// <summary>An active copy named name + "(Clone)", with the same tag and copies of the
        /// original's components, whose Start runs in the next frame.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)");
            copy.tag = original.tag;
            foreach (var c in original.components.Where(c => !(c is Transform)))
                c.CopyTo(copy);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Effect(original.name, "Instantiate " + copy.name + " at " + position);
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public void SetActive(bool value)
        {
            active = value;
            Engine.Effect(name, "SetActive " + value);
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>Calls the method of that name, private ones too, on each script of this object.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var b in components.OfType<MonoBehaviour>().ToArray())
                Engine.Call(b, methodName, value);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        /// <summary>Active objects only, as in Unity.</summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.Where(o => o.active && o.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public string tag
        {
            get { return gameObject.tag; }
        }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal void CopyTo(GameObject to)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = to;
            if (copy is MonoBehaviour m)
                m.started = false;
            to.components.Add(copy);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>Runs the routine at once up to its first yield, then on the frame loop.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            var r = new Routine { owner = this, steps = routine };
            Engine.routines.Add(r);
            r.Step();
        }

        /// <summary>Calls the method of that name, private ones too, that many seconds of scaled time later.</summary>
        public void Invoke(string methodName, float time)
        {
            StartCoroutine(Later(methodName, time));
        }

        IEnumerator Later(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            Engine.Call(this, methodName);
        }

        public void print(object message)
        {
            Engine.Effect(name, "print " + message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        /// <summary>Along the object's own axes; no script turns an object, so they are the world's.</summary>
        public void Translate(Vector3 translation)
        {
            position = position + translation;
            Engine.Effect(name, "position " + position);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public static Quaternion identity
        {
            get { return new Quaternion { w = 1 }; }
        }
    }
}
