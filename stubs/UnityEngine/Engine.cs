// Stand-in for the Unity player's frame loop, which cannot run here. It runs frames (Start, Update,
// coroutines and invokes on scaled time), holds a pressed key or button down for one frame, builds
// an object with a script as a scene would hold it, and writes every effect a player would see to
// standard output, one line each, kept in Log too. The start (stubs/Player) and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameLength = 0.125f;
        public static readonly List<string> Log = new List<string>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly HashSet<object> down = new HashSet<object>();
        internal static double time;
        internal static int frame;

        public static void Reset()
        {
            objects.Clear();
            routines.Clear();
            down.Clear();
            Log.Clear();
            PlayerPrefs.DeleteAll();
            time = frame = 0;
            Time.timeScale = 1;
            Application.loadedLevelName = "";
        }

        public static void Effect(string who, string what)
        {
            Log.Add(who + ": " + what);
            Console.WriteLine(who + ": " + what);
        }

        /// <summary>The key or input button is down during one frame, which runs now.</summary>
        public static void Press(object keyOrButton)
        {
            down.Add(keyOrButton);
            Frame();
        }

        /// <summary>A collider with that tag enters the target's trigger, as the physics would send it;
        /// a destroyed target is gone from the physics and gets nothing.</summary>
        public static void Enter(GameObject target, string tag)
        {
            if (!target)
                return;
            var other = new GameObject(tag);
            other.tag = tag;
            target.SendMessage("OnTriggerEnter", other.AddComponent<Collider>());
            target.SendMessage("OnTriggerEnter2D", other.AddComponent<Collider2D>());
        }

        public static void Frame()
        {
            frame++;
            Time.deltaTime = FrameLength * Time.timeScale;
            time += Time.deltaTime;
            foreach (var b in Behaviours())
                if (!b.started && b && b.gameObject.activeSelf)
                {
                    b.started = true;
                    if (Call(b, "Start") is IEnumerator routine)
                        b.StartCoroutine(routine);
                }
            foreach (var b in Behaviours())
                if (b.started && b && b.gameObject.activeSelf)
                    Call(b, "Update");
            foreach (var r in routines.ToArray())
                if (r.owner && r.frame < frame && r.resumeAt <= time)
                    r.Step();
            routines.RemoveAll(r => r.done || !r.owner);
            down.Clear();
        }

        /// <summary>Runs frames for that much time as the frames count it, before the time scale.</summary>
        public static void Run(float seconds)
        {
            for (var i = 0; i < Math.Ceiling(seconds / FrameLength); i++)
                Frame();
        }

        static MonoBehaviour[] Behaviours()
        {
            return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
        }

        /// <summary>Calls a script's method by name, private ones too, as Unity sends its messages. An
        /// exception is shown as an error line and the game goes on, as in Unity.</summary>
        internal static object Call(Component target, string method, params object[] args)
        {
            var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null || m.GetParameters().Length != args.Length)
                return null;
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Error(target, e.InnerException);
                return null;
            }
        }

        internal static void Error(Object where, Exception e)
        {
            Effect(where ? where.name : "Player", "error " + e.GetType().Name + ": " + e.Message);
        }

        static readonly Type[] Filled = { typeof(GameObject), typeof(Button), typeof(Text), typeof(Toggle), typeof(Transform), typeof(AudioSource), typeof(AudioClip) };

        /// <summary>A GameObject named after the type, with that component, as a scene holds it: each
        /// public field of an engine object type that is still empty gets a new object named after the
        /// field, an array 20 of them. Its Start runs in the next frame.</summary>
        public static Component Create(Type type, string tag = null)
        {
            var go = new GameObject(type.Name);
            go.tag = tag ?? go.tag;
            var c = go.AddComponent(type);
            foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                var t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
                if (!Filled.Contains(t) || f.GetValue(c) != null)
                    continue;
                if (!f.FieldType.IsArray)
                {
                    f.SetValue(c, Make(t, f.Name));
                    continue;
                }
                var a = Array.CreateInstance(t, 20);
                for (var i = 0; i < a.Length; i++)
                    a.SetValue(Make(t, f.Name + "[" + i + "]"), i);
                f.SetValue(c, a);
            }
            return c;
        }

        public static T Create<T>(string tag = null) where T : Component
        {
            return (T)Create(typeof(T), tag);
        }

        static Object Make(Type type, string name)
        {
            if (type == typeof(AudioClip))
                return new AudioClip { name = name };
            var go = new GameObject(name);
            return type == typeof(GameObject) ? go : go.GetComponent(type) ?? go.AddComponent(type);
        }
    }

    /// <summary>A coroutine: runs to its next yield when its wait is over, never twice in a frame.</summary>
    class Routine
    {
        public MonoBehaviour owner;
        public IEnumerator steps;
        public double resumeAt;
        public int frame;
        public bool done;

        public void Step()
        {
            frame = Engine.frame;
            try
            {
                done = !steps.MoveNext();
            }
            catch (Exception e)
            {
                done = true;
                Engine.Error(owner, e);
            }
            resumeAt = Engine.time + (steps.Current is WaitForSeconds w ? w.seconds : 0);
        }
    }
}
