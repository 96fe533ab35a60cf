// The stand-in's frame loop: the part of Unity that the host drives. One world per process; the
// host feeds the pointer and keys, steps frames, and builds each scene when sceneLoaded asks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static int? pendingScene;
        internal static bool quit;
        internal static int frameCount;
        static GameObject pressed;
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();

        /// <summary>Where the lines of what a player would see and hear go.</summary>
        public static TextWriter Out = Console.Out;

        public static bool HasQuit => quit;

        public static void Say(string line) => Out.WriteLine(line);

        /// <summary>The active object of that name, or null: never a placeholder.</summary>
        public static GameObject Lookup(string name) =>
            objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public static bool Receives(GameObject target, string method) =>
            target.GetComponents<MonoBehaviour>().Any(b => Method(b.GetType(), method, false) != null || Method(b.GetType(), method, true) != null);

        public static void SetPointer(Vector3 screenPosition, bool held)
        {
            Input.mousePosition = screenPosition;
            Input.held = held;
        }

        public static void HoldKey(KeyCode key) => Input.keys.Add(key);

        /// <summary>
        /// One frame: Start for new behaviours, trigger contacts, mouse messages, Update, then
        /// coroutines; destroyed objects go and a requested scene loads at its end.
        /// </summary>
        public static void Step(float deltaTime)
        {
            frameCount++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && b.enabled && !b.destroyed)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            Triggers();
            Mouse();
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && b.enabled && !b.destroyed) Call(b, "Update");
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) c.done = true;
                else if (c.Ready) Guard(c.owner, "coroutine", c.Advance);
            }
            coroutines.RemoveAll(c => c.done);
            Input.wasHeld = Input.held;
            Input.keys.Clear();
            Flush();
            if (pendingScene is int index)
            {
                pendingScene = null;
                foreach (GameObject g in objects.ToArray())
                    if (g.transform.parent == null && !g.kept) Remove(g);
                pressed = null;
                Say($"scene: {index} loaded");
                SceneManagement.SceneManager.Loaded(index);
            }
        }

        /// <summary>Empties the world, the clock and the input, for a fresh start.</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects.ToArray()) Remove(g);
            doomed.Clear();
            coroutines.Clear();
            pendingScene = null;
            quit = false;
            pressed = null;
            Time.time = 0;
            Input.held = Input.wasHeld = false;
            Input.keys.Clear();
        }

        static MonoBehaviour[] Behaviours() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();

        static Collider[] Colliders() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<Collider>()).Where(c => c.enabled).ToArray();

        /// <summary>Two enabled colliders that begin to overlap each tell the other's object.</summary>
        static void Triggers()
        {
            // Unlike Unity, which sends OnTriggerEnter only when the pair has a trigger collider
            // and a Rigidbody, this stub checks for neither, and it never sends OnTriggerStay or
            // OnTriggerExit.
            Collider[] all = Colliders();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Length; i++)
                for (int j = i + 1; j < all.Length; j++)
                {
                    Collider a = all[i], b = all[j];
                    if (a.gameObject == b.gameObject || !a.bounds.Intersects(b.bounds)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    Send(a.gameObject, "OnTriggerEnter", b);
                    Send(b.gameObject, "OnTriggerEnter", a);
                }
            touching = now;
        }

        /// <summary>
        /// A press over a collider sends OnMouseDown, holding sends OnMouseDrag each frame, and the
        /// release OnMouseUp, to the behaviours the object still has.
        /// </summary>
        static void Mouse()
        {
            // Unlike Unity, this stub never sends OnMouseEnter, OnMouseOver, OnMouseExit or
            // OnMouseUpAsButton.
            if (Input.GetMouseButtonDown(0))
            {
                Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                point.z = 0;
                pressed = null;
                int best = int.MinValue;
                foreach (Collider c in Colliders())
                {
                    Bounds box = c.bounds;
                    box.size = new Vector3(box.size.x, box.size.y, 0);
                    box.center = new Vector3(box.center.x, box.center.y, 0);
                    // The press goes to the collider whose first SpriteRenderer has the highest
                    // sortingOrder, and a tie goes to the later collider, with z ignored; Unity
                    // picks by a physics raycast from the camera instead, so there the nearest
                    // collider wins whatever its sorting order.
                    int order = c.gameObject.GetComponents<SpriteRenderer>().FirstOrDefault()?.sortingOrder ?? 0;
                    if (box.Contains(point) && order >= best)
                    {
                        best = order;
                        pressed = c.gameObject;
                    }
                }
                if (pressed != null) Send(pressed, "OnMouseDown");
            }
            else if (pressed == null) return;
            else if (Input.held) Send(pressed, "OnMouseDrag");
            else if (Input.GetMouseButtonUp(0))
            {
                Send(pressed, "OnMouseUp");
                pressed = null;
            }
        }

        static void Send(GameObject target, string method, object value = null)
        {
            if (target == null) return;
            foreach (MonoBehaviour b in target.GetComponents<MonoBehaviour>())
                if (!b.destroyed) Call(b, method, value);
        }

        internal static void Call(MonoBehaviour b, string name, object value = null)
        {
            MethodInfo m = Method(b.GetType(), name, value != null) ?? Method(b.GetType(), name, value == null);
            if (m == null) return;
            object[] args = null;
            if (m.GetParameters().Length == 1)
            {
                Type wanted = m.GetParameters()[0].ParameterType;
                args = new[] { value == null || wanted.IsInstanceOfType(value) ? value : Convert.ChangeType(value, wanted, System.Globalization.CultureInfo.InvariantCulture) };
            }
            Guard(b, name, () =>
            {
                object result = m.Invoke(m.IsStatic ? null : b, BindingFlags.DoNotWrapExceptions, null, args, null);
                if (result is IEnumerator routine) b.StartCoroutine(routine);
            });
        }

        /// <summary>As in Unity, a script's exception is logged and the frame goes on.</summary>
        static void Guard(MonoBehaviour b, string name, Action call)
        {
            try
            {
                call();
            }
            catch (Exception e)
            {
                Say($"error: {e.GetType().Name} in {b.GetType().Name}.{name}: {e.Message}");
            }
        }

        static MethodInfo Method(Type type, string name, bool oneArgument)
        {
            if (methods.TryGetValue((type, name, oneArgument), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == (oneArgument ? 1 : 0));
            return methods[(type, name, oneArgument)] = found;
        }

        static void Flush()
        {
            while (doomed.Count > 0)
            {
                Object[] batch = doomed.ToArray();
                doomed.Clear();
                foreach (Object o in batch) Remove(o);
            }
        }

        static void Remove(Object o)
        {
            if (o.destroyed) return;
            // Unlike Unity, this stub sends no OnDisable or OnDestroy message to the behaviours it
            // removes.
            o.destroyed = true;
            if (o is Component c)
            {
                c.gameObject.components.Remove(c);
                return;
            }
            GameObject g = (GameObject)o;
            for (int i = g.transform.childCount - 1; i >= 0; i--) Remove(g.transform.GetChild(i).gameObject);
            foreach (Component part in g.components) part.destroyed = true;
            g.transform.parent = null;
            objects.Remove(g);
        }
    }
}
