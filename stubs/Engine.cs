// Stand-in for the Unity player loop: the host's part, for the example and the tests. It keeps the
// scene, feeds the input, and runs one frame at a time as Unity's player would.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<GameObject, float> dueToDestroy = new Dictionary<GameObject, float>();
        static HashSet<(Collider, Collider)> overlapping = new HashSet<(Collider, Collider)>();
        static float clock;

        internal static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        internal static bool pointerOverUI;

        /// <summary>Sets the platform that Application.platform reports.</summary>
        public static void SetPlatform(RuntimePlatform value) { platform = value; }

        /// <summary>A click of the left mouse button in the next frame.</summary>
        public static void Click() { Input.mouseDown = true; }

        /// <summary>A touch that begins in the next frame.</summary>
        public static void Touch(int fingerId) { Input.touches.Add(new Touch { fingerId = fingerId, phase = TouchPhase.Began }); }

        /// <summary>Holds the pointer over the UI, or off it, from the next frame on.</summary>
        public static void PointerOverUI(bool value) { pointerOverUI = value; }

        /// <summary>Clears the scene, the input and the platform, as between two tests.</summary>
        public static void Clear()
        {
            objects.Clear();
            dueToDestroy.Clear();
            overlapping.Clear();
            Input.mouseDown = false;
            Input.touches.Clear();
            pointerOverUI = false;
            platform = RuntimePlatform.LinuxPlayer;
            EventSystem.current = null;
        }

        internal static void Destroy(GameObject obj, float t) { dueToDestroy[obj] = clock + t; }

        /// <summary>The components of type T on the active objects.</summary>
        internal static IEnumerable<T> Active<T>() =>
            objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>());

        /// <summary>Runs one frame of deltaTime seconds: Awake, then Start, then Update on the scripts
        /// of active objects; moves the rigidbodies; sends OnTriggerEnter; carries out due Destroys.</summary>
        public static void Frame(float deltaTime = 1f / 60f)
        {
            Time.deltaTime = deltaTime;
            foreach (MonoBehaviour script in Active<MonoBehaviour>().Where(s => !s.awoken).ToList())
            {
                script.awoken = true;
                Call(script, "Awake");
            }
            foreach (MonoBehaviour script in Active<MonoBehaviour>().Where(s => !s.started).ToList())
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in Active<MonoBehaviour>().ToList())
                Call(script, "Update");

            foreach (Rigidbody body in Active<Rigidbody>())
                body.transform.position = body.transform.position + body.velocity * deltaTime;
            SendTriggers();

            clock += deltaTime;
            foreach (GameObject obj in dueToDestroy.Where(p => p.Value <= clock + 1e-4f).Select(p => p.Key).ToList())
            {
                dueToDestroy.Remove(obj);
                objects.Remove(obj);
            }
            Input.mouseDown = false;
            Input.touches.Clear();
        }

        static void SendTriggers()
        {
            List<Collider> colliders = Active<Collider>().ToList();
            var now = new HashSet<(Collider, Collider)>();
            foreach (Collider trigger in colliders.Where(c => c.isTrigger))
                foreach (Collider other in colliders.Where(c => c != trigger && c.Overlaps(trigger)))
                    now.Add((other, trigger));
            foreach ((Collider other, Collider trigger) in now.Where(p => !overlapping.Contains(p)).ToList())
                foreach (MonoBehaviour script in other.gameObject.components.OfType<MonoBehaviour>().ToList())
                    Call(script, "OnTriggerEnter", trigger);
            overlapping = now;
        }

        static void Call(MonoBehaviour script, string method, params object[] args)
        {
            MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                info?.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
