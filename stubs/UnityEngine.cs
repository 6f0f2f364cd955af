// Stand-in for the Unity engine (UnityEngine and UnityEngine.SceneManagement), which can't be had
// here: only the members that the scripts in src/ and the example call. Engine is no part of
// Unity's API; it is the host's handle on this stand-in, which runs the frames and swaps scenes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Num = System.Numerics;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The scenes of the build, by number; the host builds each in code.</summary>
        public static Action[] scenes = new Action[0];
        public static int scene = -1;
        internal static int? pending;
        /// <summary>The objects of the current scene, in the order they were made.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();

        /// <summary>
        /// One frame: Start once on each new behaviour (after OnEnable), then Update, then LateUpdate
        /// on each enabled behaviour of an active object. A scene loaded during the frame replaces the
        /// current one at its end; the return value tells whether that happened.
        /// </summary>
        public static bool Frame()
        {
            MonoBehaviour[] live = objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(b => b.enabled).ToArray();
            foreach (MonoBehaviour b in live.Where(b => !b.started))
            {
                b.started = true;
                Send(b, "OnEnable");
                Send(b, "Start");
            }
            foreach (MonoBehaviour b in live) Send(b, "Update");
            foreach (MonoBehaviour b in live) Send(b, "LateUpdate");
            Input.held.Clear();
            Input.axes.Clear();
            if (pending == null) return false;
            foreach (MonoBehaviour b in objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(b => b.started))
                Send(b, "OnDisable");
            objects.Clear();
            scene = pending.Value;
            pending = null;
            scenes[scene]();
            return true;
        }

        static void Send(MonoBehaviour b, string message) =>
            b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
                ?.Invoke(b, null);

        internal static string Show(float v) => (MathF.Round(v, 2) + 0f).ToString("0.00", CultureInfo.InvariantCulture);
    }

    public class Object
    {
        public virtual string name { get; set; }

        public static Object FindObjectOfType(Type type) =>
            Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<Component>())
                .FirstOrDefault(type.IsInstanceOfType);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public Transform transform { get; private set; }
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => active = value;

        /// <summary>A transform added here (such as a RectTransform) takes the place of the plain one under its parent.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            if (component is Transform t)
            {
                t.parent = transform.parent;
                transform.parent = null;
                transform = t;
            }
            else components.Add(component);
            return component;
        }

        public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.Prepend(transform).OfType<T>().ToArray();

        /// <summary>The object itself and its children, skipping those that are inactive.</summary>
        public T[] GetComponentsInChildren<T>() =>
            activeInHierarchy ? GetComponents<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray() : new T[0];

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 position => parent == null ? localPosition : parent.position + parent.rotation * localPosition;

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        /// <summary>Turns the transform so that its forward axis (z) points at the target, its up axis kept upright.</summary>
        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            float toDegrees = 180 / MathF.PI;
            rotation = Quaternion.Euler(MathF.Atan2(-d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)) * toDegrees, MathF.Atan2(d.x, d.z) * toDegrees, 0);
        }
    }

    public class RectTransform : Transform
    {
        public enum Axis { Horizontal, Vertical }

        public Rect rect { get; private set; }

        public void SetSizeWithCurrentAnchors(Axis axis, float size) =>
            rect = axis == Axis.Vertical ? new Rect { width = rect.width, height = size } : new Rect { width = size, height = rect.height };
    }

    public struct Rect
    {
        public float width, height;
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

        internal Vector3(Num.Vector3 v) : this(v.X, v.Y, v.Z) { }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({Engine.Show(x)}, {Engine.Show(y)}, {Engine.Show(z)})";
    }

    /// <summary>Rotations hand on to System.Numerics, whose yaw-pitch-roll order (z, then x, then y) is the engine's.</summary>
    public struct Quaternion
    {
        Num.Quaternion q;

        public static Quaternion identity => new Quaternion { q = Num.Quaternion.Identity };

        public static Quaternion Euler(float x, float y, float z)
        {
            float toRadians = MathF.PI / 180;
            return new Quaternion { q = Num.Quaternion.CreateFromYawPitchRoll(y * toRadians, x * toRadians, z * toRadians) };
        }

        public static Quaternion Inverse(Quaternion r) => new Quaternion { q = Num.Quaternion.Inverse(r.q) };
        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion { q = a.q * b.q };
        public static Vector3 operator *(Quaternion r, Vector3 v) => new Vector3(Num.Vector3.Transform(new Num.Vector3(v.x, v.y, v.z), r.q));
        public override string ToString() => $"({Engine.Show(q.X)}, {Engine.Show(q.Y)}, {Engine.Show(q.Z)}, {Engine.Show(q.W)})";
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
    }

    public enum KeyCode { Mouse1 }

    /// <summary>The host sets the held keys and the axes for one frame; the frame's end clears them.</summary>
    public static class Input
    {
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;
    }

    /// <summary>Keeps the state last played on each layer; there are no clips to blend.</summary>
    public class Animator : Behaviour
    {
        public readonly SortedDictionary<int, string> states = new SortedDictionary<int, string>();

        public void Play(string stateName, int layer) => states[layer] = stateName;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>As in the engine, the scene replaces the current one at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex) => Engine.pending = sceneBuildIndex;
    }
}
