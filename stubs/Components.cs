// Stand-in for the Unity engine's components and services (rendering, physics, audio, input,
// resources, UI): only the members that the project calls. No renderer, physics engine or audio
// device is rebuilt; each part keeps the state the scripts read back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Material
    {
        public Color color = Color.white;

        public Material() { }
        public Material(Material source) { color = source.color; }
    }

    public class Renderer : Component
    {
        Material shared;
        bool ownsShared;

        public Material sharedMaterial
        {
            get => shared;
            set { shared = value; ownsShared = false; }
        }

        /// <summary>This renderer's own copy of sharedMaterial, made on first use.</summary>
        public Material material
        {
            get
            {
                if (!ownsShared)
                {
                    shared = shared == null ? new Material() : new Material(shared);
                    ownsShared = true;
                }
                return shared;
            }
        }
    }

    public class Camera : Component
    {
        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    /// <summary>A box of the given size around its object's position.</summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1f, 1f, 1f);
        public bool isTrigger;

        internal Vector3 min => transform.position - size * 0.5f;
        internal Vector3 max => transform.position + size * 0.5f;

        internal bool Holds(Vector3 p) =>
            p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && p.z >= min.z && p.z <= max.z;

        internal bool Overlaps(Collider other) =>
            min.x < other.max.x && other.min.x < max.x && min.y < other.max.y && other.min.y < max.y
            && min.z < other.max.z && other.min.z < max.z;
    }

    public static class Physics
    {
        /// <summary>True when the ray meets an active collider's box within maxDistance; a box that
        /// holds the origin does not count.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
        {
            return Engine.Active<Collider>().Any(c => !c.Holds(origin) && Hits(c, origin, direction, maxDistance));
        }

        static bool Hits(Collider box, Vector3 o, Vector3 d, float maxDistance)
        {
            float near = 0f, far = maxDistance;
            float[] origin = { o.x, o.y, o.z }, dir = { d.x, d.y, d.z };
            float[] low = { box.min.x, box.min.y, box.min.z }, high = { box.max.x, box.max.y, box.max.z };
            for (int i = 0; i < 3; i++)
            {
                if (dir[i] == 0f)
                {
                    if (origin[i] < low[i] || origin[i] > high[i]) return false;
                    continue;
                }
                float t1 = (low[i] - origin[i]) / dir[i], t2 = (high[i] - origin[i]) / dir[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
                if (near > far) return false;
            }
            return true;
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    /// <summary>A device stand-in: it writes each clip's name on the console and keeps it.</summary>
    public class AudioSource : Component
    {
        public readonly List<string> played = new List<string>();

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip?.name);
            Console.WriteLine("sound: " + clip?.name);
        }
    }

    public static class Resources
    {
        /// <summary>A clip when a file of that name lies in the Resources folder beside the program.</summary>
        public static T Load<T>(string path) where T : Object
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
            bool found = Directory.Exists(folder) && Directory.GetFiles(folder, path + ".*").Length > 0;
            return found && typeof(T) == typeof(AudioClip) ? (T)(Object)new AudioClip(path) : null;
        }
    }

    /// <summary>Kept in memory, written by Save to a plain text file beside the program, and read
    /// from it on first use. One line a key: key, type (i or s) and value, split by tabs.</summary>
    public static class PlayerPrefs
    {
        static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, object> values;

        static Dictionary<string, object> Values()
        {
            if (values != null) return values;
            values = new Dictionary<string, object>();
            if (File.Exists(file))
            {
                foreach (string[] f in File.ReadAllLines(file).Select(l => l.Split('\t')).Where(f => f.Length == 3))
                    values[f[0]] = f[1] == "i" ? int.Parse(f[2]) : f[2];
            }
            return values;
        }

        public static bool HasKey(string key) => Values().ContainsKey(key);
        public static int GetInt(string key, int defaultValue = 0) =>
            Values().TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static void SetInt(string key, int value) { Values()[key] = value; }
        public static string GetString(string key) =>
            Values().TryGetValue(key, out object v) && v is string s ? s : "";
        public static void SetString(string key, string value) { Values()[key] = value; }

        public static void Save()
        {
            File.WriteAllLines(file, Values().Select(p => p.Key + "\t" + (p.Value is int ? "i" : "s") + "\t" + p.Value));
        }

        public static void DeleteAll()
        {
            values = new Dictionary<string, object>();
            File.Delete(file);
        }
    }

    public enum TouchPhase { Began }

    public struct Touch
    {
        public int fingerId;
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static bool mouseDown;
        internal static readonly List<Touch> touches = new List<Touch>();

        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Component
    {
        public static EventSystem current { get; internal set; }

        public EventSystem() { current = this; }

        public bool IsPointerOverGameObject() => Engine.pointerOverUI;
        public bool IsPointerOverGameObject(int pointerId) => Engine.pointerOverUI;
    }
}

namespace UnityEngine.UI
{
    public struct ColorBlock
    {
        public Color normalColor;
    }

    public class Button : Component
    {
        public ColorBlock colors;
    }
}
