// Stand-in for the Unity engine: UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement, and the EventSystems and
// Advertisements namespaces that the scripts only import. Unity does not run here. This plays the scripts' messages
// frame by frame (1/60 s) on a 1280x720 screen, with only the members the scripts call and the host's own calls:
// Engine.Reset, Engine.Run and Input.SetTouches.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 right { get { return new Vector3(1, 0, 0); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        public Vector3 normalized { get { return magnitude > 1e-6f ? this / magnitude : zero; } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator *(float d, Vector3 a) { return a * d; }
        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        internal static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
        internal static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
        public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        internal static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        internal static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            Vector3 a = axis.normalized;
            double h = angle * Math.PI / 360;
            float s = (float)Math.Sin(h);
            return new Quaternion(a.x * s, a.y * s, a.z * s, (float)Math.Cos(h));
        }

        // Unity's order: z, then x, then y.
        internal static Quaternion Euler(Vector3 e)
        {
            return AngleAxis(e.y, Vector3.up) * AngleAxis(e.x, Vector3.right) * AngleAxis(e.z, Vector3.forward);
        }

        internal Vector3 eulerAngles
        {
            get
            {
                double ex = Math.Asin(Math.Max(-1, Math.Min(1, 2 * (w * x - y * z))));
                double ey = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
                double ez = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
                return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
            }
        }

        static float Degrees(double radians)
        {
            double d = Math.Round(radians * 180 / Math.PI, 4) % 360;
            return (float)(d < 0 ? d + 360 : d);
        }

        internal static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 u = new Vector3(q.x, q.y, q.z);
            Vector3 t = 2 * Vector3.Cross(u, v);
            return v + q.w * t + Vector3.Cross(u, t);
        }

        // The rotation whose +z faces forward, with y as near to up as it can be.
        internal static Quaternion LookRotation(Vector3 forward, Vector3 up)
        {
            Vector3 f = forward.normalized;
            Vector3 r = Vector3.Cross(up, f).normalized;
            if (r.magnitude < 0.5f) r = Vector3.right;
            Vector3 u = Vector3.Cross(f, r);
            float trace = r.x + u.y + f.z;
            if (trace > 0)
            {
                float s = (float)Math.Sqrt(trace + 1) * 2;
                return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
            }
            if (r.x > u.y && r.x > f.z)
            {
                float s = (float)Math.Sqrt(1 + r.x - u.y - f.z) * 2;
                return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
            }
            if (u.y > f.z)
            {
                float s = (float)Math.Sqrt(1 + u.y - r.x - f.z) * 2;
                return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
            }
            float t = (float)Math.Sqrt(1 + f.z - r.x - u.y) * 2;
            return new Quaternion((f.x + r.z) / t, (f.y + u.z) / t, t / 4, (r.y - u.x) / t);
        }

        /// <summary>
        /// t is used unclamped here, whereas Unity's Slerp clamps it to 0..1.
        /// </summary>
        internal static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            double dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
            if (dot < 0) { b = new Quaternion(-b.x, -b.y, -b.z, -b.w); dot = -dot; }
            double ka = 1 - t, kb = t;
            if (dot < 0.9995)
            {
                double angle = Math.Acos(dot);
                ka = Math.Sin((1 - t) * angle) / Math.Sin(angle);
                kb = Math.Sin(t * angle) / Math.Sin(angle);
            }
            Quaternion q = new Quaternion((float)(ka * a.x + kb * b.x), (float)(ka * a.y + kb * b.y), (float)(ka * a.z + kb * b.z), (float)(ka * a.w + kb * b.w));
            float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public static Color red { get { return new Color { r = 1, a = 1 }; } }
    }

    public enum Space { World, Self }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public static class Mathf
    {
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }
        public static float Max(float a, float b) { return Math.Max(a, b); }
        public static float Clamp(float value, float min, float max) { return Math.Max(min, Math.Min(max, value)); }
        /// <summary>The shortest turn from current to target, in degrees from -180 to 180.</summary>
        public static float DeltaAngle(float current, float target) { return ((target - current) % 360 + 540) % 360 - 180; }
    }

    public static class Time
    {
        internal static double now;
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        /// <summary>
        /// Draws nothing, where Unity draws the line in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    public static class Input
    {
        static Touch[] touches = new Touch[0];
        /// <summary>
        /// The same touches, their Began phase included, are read every frame until the host
        /// replaces them, whereas Unity moves a touch on to Moved or Stationary after its first
        /// frame.
        /// </summary>
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        /// <summary>Host call: the touches on the screen from now on, until set again.</summary>
        public static void SetTouches(params Touch[] now) { touches = now; }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory only and cleared by Engine.Reset, whereas Unity saves PlayerPrefs to
        /// disk.
        /// </summary>
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue) { int v; return ints.TryGetValue(key, out v) ? v : defaultValue; }
        public static void SetInt(string key, int value) { ints[key] = value; }
    }

    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// Only this conversion sees a destroyed object as gone; == compares references here, while
        /// Unity overloads == so that a destroyed object equals null.
        /// </summary>
        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

        /// <summary>
        /// Takes effect at once, where Unity delays destruction until the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go == null)
            {
                Component c = (Component)obj;
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                return;
            }
            foreach (GameObject o in Engine.objects.Where(o => o.Under(go)).ToList())
            {
                o.destroyed = true;
                o.components.ForEach(c => c.destroyed = true);
                Engine.objects.Remove(o);
            }
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.Active<T>().FirstOrDefault();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        /// <summary>
        /// Any string is taken, while Unity throws when the tag is not defined in the project.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        internal bool Under(GameObject root)
        {
            for (Transform t = transform; t != null; t = t.parent)
                if (t.gameObject == root) return true;
            return false;
        }

        /// <summary>
        /// No OnEnable or OnDisable is sent; activation only gives Awake to scripts that have not
        /// had it yet.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (value) Engine.Wake();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour) Engine.Wake();
            return c;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;
        /// <summary>
        /// Setting this keeps localPosition, so the world position moves with the new parent;
        /// Unity's parent setter keeps the world position instead.
        /// </summary>
        public Transform parent;

        Vector3 lossyScale { get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); } }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + parent.rotation * Vector3.Scale(parent.lossyScale, localPosition); }
            set
            {
                if (parent == null) { localPosition = value; return; }
                Vector3 p = Quaternion.Inverse(parent.rotation) * (value - parent.position), s = parent.lossyScale;
                localPosition = new Vector3(p.x / s.x, p.y / s.y, p.z / s.z);
            }
        }

        public Quaternion rotation
        {
            get { return parent == null ? localRotation : parent.rotation * localRotation; }
            set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
        }

        /// <summary>Degrees, each 0 to 360.</summary>
        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public void Translate(Vector3 translation) { position += rotation * translation; }
        public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }

        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            if (relativeTo == Space.World) rotation = Quaternion.AngleAxis(angle, axis) * rotation;
            else localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
        }

        /// <summary>Turns +z to face the target; a target at its own position leaves it as it is.</summary>
        public void LookAt(Transform target)
        {
            Vector3 to = target.position - position;
            if (to.magnitude > 1e-5f) rotation = Quaternion.LookRotation(to, Vector3.up);
        }
    }

    /// <summary>
    /// AddComponent makes it a second component with its own position and no parent, and
    /// gameObject.transform stays the first Transform; in Unity a RectTransform replaces the
    /// Transform.
    /// </summary>
    public class RectTransform : Transform { }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    /// <summary>An axis-aligned box of size around its object's position plus center.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        public Vector3 center;
        /// <summary>
        /// Only position and center count: the box does not turn or scale with its object, unlike a
        /// Unity BoxCollider.
        /// </summary>
        internal Vector3 min { get { return transform.position + center - size / 2; } }
        internal Vector3 max { get { return transform.position + center + size / 2; } }
    }

    public class Rigidbody : Component
    {
        public float angularDrag;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
        /// <summary>
        /// Triggers stay set and no states play, whereas Unity clears a trigger when a transition
        /// uses it.
        /// </summary>
        public void SetTrigger(string name) { parameters[name] = true; }
        public void SetBool(string name, bool value) { parameters[name] = value; }
        /// <summary>A trigger reads true once it has been set.</summary>
        public bool GetBool(string name) { bool v; return parameters.TryGetValue(name, out v) && v; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public readonly List<AudioClip> played = new List<AudioClip>();
        public void PlayOneShot(AudioClip clip) { played.Add(clip); }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public static class Physics
    {
        /// <summary>The nearest enabled box on an active object that the ray enters.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            // A ray that starts inside a box hits it at distance 0, while Unity's Raycast does not
            // detect a collider that contains its origin.
            hitInfo = new RaycastHit { distance = float.MaxValue };
            foreach (BoxCollider box in Engine.Boxes())
            {
                float near = 0, far = float.MaxValue;
                float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
                float[] lo = { box.min.x, box.min.y, box.min.z }, hi = { box.max.x, box.max.y, box.max.z };
                for (int i = 0; i < 3 && near <= far; i++)
                {
                    if (Math.Abs(d[i]) < 1e-9f) { if (o[i] < lo[i] || o[i] > hi[i]) near = float.MaxValue; continue; }
                    float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (near <= far && near < hitInfo.distance) hitInfo = new RaycastHit { collider = box, distance = near };
            }
            return hitInfo.collider != null;
        }
    }

    public class Camera : Behaviour
    {
        const float Width = 1280, Height = 720;
        public float fieldOfView = 60;
        public bool orthographic;
        public float orthographicSize = 5;

        /// <summary>The active camera tagged "MainCamera".</summary>
        public static Camera main
        {
            // The Camera component's enabled flag is not checked, where Unity takes the first
            // enabled camera with the tag.
            get { return Engine.objects.Where(o => o.activeInHierarchy && o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c); }
        }

        float halfHeight { get { return (float)Math.Tan(fieldOfView * Math.PI / 360); } }

        /// <summary>
        /// Always a perspective ray from the camera's position: orthographic is ignored here, and
        /// Unity starts the ray on the near plane.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 pos)
        {
            Vector3 local = new Vector3((pos.x / Width * 2 - 1) * halfHeight * Width / Height, (pos.y / Height * 2 - 1) * halfHeight, 1);
            return new Ray(transform.position, transform.rotation * local);
        }

        public Vector3 WorldToScreenPoint(Vector3 pos)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (pos - transform.position);
            return new Vector3((l.x / l.z / (halfHeight * Width / Height) + 1) / 2 * Width, (l.y / l.z / halfHeight + 1) / 2 * Height, l.z);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine { }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0); }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.calls.Add(new Engine.Call { target = this, method = methodName, due = Time.now + time, repeat = repeatRate });
        }

        public void CancelInvoke(string methodName) { Engine.calls.RemoveAll(c => c.target == this && c.method == methodName); }

        /// <summary>Runs the routine up to its first yield now, and the rest in later frames.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Engine.Routine r = new Engine.Routine { owner = this, steps = routine };
            if (r.Step()) Engine.routines.Add(r);
            return new Coroutine();
        }

        public static void print(object message) { Debug.Log(message); }

        /// <summary>Calls the named method of the script, private ones too, if it has one.</summary>
        internal void Send(string message, params object[] args)
        {
            MethodInfo m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                args.Select(a => a.GetType()).Select(t => t.IsSubclassOf(typeof(Collider)) ? typeof(Collider) : t).ToArray(), null);
            if (m == null) return;
            try { m.Invoke(this, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }
    }

    /// <summary>The host's side of the stand-in: it holds the scene and plays its frames.</summary>
    public static class Engine
    {
        internal class Call { public MonoBehaviour target; public string method; public double due; public float repeat; }

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public int frame;
            public double until;

            public bool Step()
            {
                if (!steps.MoveNext()) return false;
                // Only WaitForSeconds waits; any other yielded value, a Coroutine included,
                // resumes next frame, whereas Unity waits for a yielded Coroutine to finish.
                WaitForSeconds wait = steps.Current as WaitForSeconds;
                frame = Engine.frame;
                until = wait == null ? 0 : Time.now + wait.seconds;
                return true;
            }
        }

        const double Epsilon = 1e-9;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Call> calls = new List<Call>();
        internal static readonly List<Routine> routines = new List<Routine>();
        /// <summary>Value changes that run each frame until they return false.</summary>
        internal static readonly List<Func<bool>> tweens = new List<Func<bool>>();
        static List<Tuple<BoxCollider, BoxCollider>> touching = new List<Tuple<BoxCollider, BoxCollider>>();
        static int frame;

        /// <summary>An empty scene: no objects, time 0, time scale 1, no touches, axes 0, nothing saved.</summary>
        public static void Reset()
        {
            objects.Clear(); calls.Clear(); routines.Clear(); tweens.Clear(); touching.Clear();
            PlayerPrefs.ints.Clear();
            ControlFreak2.CF2Input.axes.Clear();
            SceneManagement.SceneManager.active = default(SceneManagement.Scene);
            Input.SetTouches();
            Time.now = 0;
            Time.timeScale = 1;
            frame = 0;
        }

        /// <summary>Plays the frames of this many seconds of real time.</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds * 60); i > 0; i--) Frame();
        }

        static void Frame()
        {
            frame++;
            // Every frame lasts exactly 1/60 s scaled by timeScale, whereas Unity's frame time
            // varies.
            Time.deltaTime = Time.timeScale / 60f;
            Time.now += Time.timeScale / 60.0;
            List<MonoBehaviour> starting;
            while ((starting = Scripts().Where(b => !b.started).ToList()).Count > 0)
                foreach (MonoBehaviour b in starting.Where(b => Runs(b) && !b.started))
                {
                    b.started = true;
                    b.Send("Start");
                }
            // FixedUpdate runs once per frame here, where Unity runs it on its own fixed step,
            // 0.02 s by default, zero or more times a frame.
            foreach (MonoBehaviour b in Scripts().ToList()) if (Runs(b)) b.Send("FixedUpdate");
            Triggers();
            foreach (MonoBehaviour b in Scripts().ToList()) if (Runs(b)) b.Send("Update");
            tweens.RemoveAll(t => !t());
            Call due;
            while ((due = calls.Where(c => c.due <= Time.now + Epsilon).OrderBy(c => c.due).FirstOrDefault()) != null)
            {
                if (due.repeat > 0) due.due += due.repeat; else calls.Remove(due);
                if (!due.target.destroyed) due.target.Send(due.method);
            }
            foreach (Routine r in routines.ToList())
            {
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
                else if (frame > r.frame && Time.now + Epsilon >= r.until && !r.Step()) routines.Remove(r);
            }
        }

        /// <summary>The components of type T on active objects.</summary>
        internal static IEnumerable<T> Active<T>()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>();
        }

        static bool Runs(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

        static IEnumerable<MonoBehaviour> Scripts()
        {
            return Active<MonoBehaviour>().Where(b => b.enabled);
        }

        internal static IEnumerable<BoxCollider> Boxes()
        {
            return Active<BoxCollider>().Where(c => c.enabled);
        }

        /// <summary>Awake for the scripts of objects that have become active.</summary>
        internal static void Wake()
        {
            foreach (MonoBehaviour b in Active<MonoBehaviour>().Where(b => !b.awoken).ToList())
            {
                b.awoken = true;
                b.Send("Awake");
            }
        }

        /// <summary>
        /// Any two enabled overlapping boxes on different active objects get OnTriggerEnter, and
        /// OnTriggerExit on parting; Unity also needs isTrigger and a Rigidbody, and sends
        /// OnTriggerStay, which never comes here.
        /// </summary>
        static void Triggers()
        {
            List<BoxCollider> boxes = Boxes().ToList();
            List<Tuple<BoxCollider, BoxCollider>> now = new List<Tuple<BoxCollider, BoxCollider>>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if (boxes[i].gameObject != boxes[j].gameObject && Overlap(boxes[i], boxes[j]))
                        now.Add(Tuple.Create(boxes[i], boxes[j]));
            List<Tuple<BoxCollider, BoxCollider>> before = touching;
            touching = now;
            foreach (Tuple<BoxCollider, BoxCollider> p in now.Except(before)) Tell("OnTriggerEnter", p.Item1, p.Item2);
            foreach (Tuple<BoxCollider, BoxCollider> p in before.Except(now).Where(p => boxes.Contains(p.Item1) && boxes.Contains(p.Item2)))
                Tell("OnTriggerExit", p.Item1, p.Item2);
        }

        static bool Overlap(BoxCollider a, BoxCollider b)
        {
            Vector3 amin = a.min, amax = a.max, bmin = b.min, bmax = b.max;
            return amin.x < bmax.x && bmin.x < amax.x && amin.y < bmax.y && bmin.y < amax.y && amin.z < bmax.z && bmin.z < amax.z;
        }

        static void Tell(string message, Collider a, Collider b)
        {
            foreach (MonoBehaviour s in a.gameObject.components.OfType<MonoBehaviour>().ToList()) if (!s.destroyed) s.Send(message, b);
            foreach (MonoBehaviour s in b.gameObject.components.OfType<MonoBehaviour>().ToList()) if (!s.destroyed) s.Send(message, a);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        /// <summary>
        /// CrossFadeAlpha sets this at once, ignoring the duration, where Unity fades over it.
        /// </summary>
        public float alpha = 1;
        /// <summary>Keeps the alpha that the fade ends on.</summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { this.alpha = alpha; }
    }

    public class Button : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    /// <summary>Scenes are content and are not here: loading one records its name.</summary>
    public static class SceneManager
    {
        internal static Scene active;
        /// <summary>
        /// The current objects stay in play, whereas Unity would replace them with the loaded
        /// scene's.
        /// </summary>
        public static void LoadScene(string sceneName) { active = new Scene { name = sceneName }; }
        public static Scene GetActiveScene() { return active; }
    }
}

// Imported by the scripts, none of their members used.
namespace UnityEngine.EventSystems { internal class Imported { } }
namespace UnityEngine.Advertisements { internal class Imported { } }
