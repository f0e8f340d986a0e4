// Stand-in for the Unity engine (namespace UnityEngine): only the members the scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // deep copy of the hierarchy and its components, named "X(Clone)"
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Copy(original);
            copy.name = original.name + "(Clone)";
            return copy;
        }

        static GameObject Copy(GameObject original)
        {
            GameObject copy = new GameObject(original.name);
            copy.active = original.active;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component component in original.components)
            {
                if (component is Transform)
                    continue;
                Component c = (Component)component.MemberwiseClone();
                c.gameObject = copy;
                copy.components.Add(c);
            }
            foreach (Transform child in original.transform.children)
                Copy(child.gameObject).transform.SetParent(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        // what the screen print shows of this component
        internal virtual string State() { return null; }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour { }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool active = true;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
                if (component is T found)
                    return found;
            return default;
        }

        /// <summary>
        /// Unity calls OnEnable or OnDisable on the scripts here; this stub only sets the flag.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        internal bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        // an active scene object by name
        public static GameObject Find(string name)
        {
            foreach (GameObject o in Host.scene)
                if (o.name == name && o.activeInHierarchy)
                    return o;
            return null;
        }
    }

    public class Transform : Component
    {
        internal Transform parent;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localScale = new Vector3(1, 1, 1);

        /// <summary>
        /// Unity accepts null to unparent; here a null p throws.
        /// </summary>
        public void SetParent(Transform p)
        {
            parent?.children.Remove(this);
            parent = p;
            p.children.Add(this);
        }

        // a direct child by name
        public Transform Find(string n)
        {
            foreach (Transform child in children)
                if (child.gameObject.name == n)
                    return child;
            return null;
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public static Vector3 zero = new Vector3(0, 0, 0);
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Quaternion
    {
        public static Quaternion identity;
    }

    public struct Color
    {
        public float r, g, b, a;
        public static Color white = new Color(1, 1, 1, 1);
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public override string ToString() { return $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})"; }
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        bool isPlaying;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        internal override string State() { return "clip " + clip?.name + (isPlaying ? " playing" : ""); }
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        /// <summary>
        /// Unity warns when the parameter does not exist; here any name is stored.
        /// </summary>
        public void SetBool(string name, bool value) { bools[name] = value; }
        internal override string State()
        {
            string s = null;
            foreach (KeyValuePair<string, bool> b in bools)
                if (b.Value)
                    s += b.Key + " ";
            return s?.Trim();
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Resources
    {
        internal static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        // a prefab: taken out of the scene, found by Load<GameObject>(path)
        public static void Add(string path, GameObject prefab)
        {
            prefabs[path] = prefab;
            Remove(prefab);
        }

        static void Remove(GameObject o)
        {
            Host.scene.Remove(o);
            foreach (Transform child in o.transform.children)
                Remove(child.gameObject);
        }

        // a prefab, or a file Resources/<path>.<any extension> beside the program, else null
        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) == typeof(GameObject))
                return prefabs.GetValueOrDefault(path) as T;
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string file = Path.GetFileName(path);
            if (Directory.Exists(dir))
                foreach (string f in Directory.GetFiles(dir))
                    if (Path.GetFileNameWithoutExtension(f) == file)
                    {
                        // The asset is an empty instance carrying only the file's name; Unity
                        // loads the file's content.
                        T found = Activator.CreateInstance<T>();
                        found.name = file;
                        return found;
                    }
            return null;
        }
    }

    // kept in memory, across a scene reload
    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs = new Dictionary<string, object>();
        public static bool HasKey(string key) { return prefs.ContainsKey(key); }
        public static void DeleteAll() { prefs.Clear(); }
        public static int GetInt(string key) { return prefs.GetValueOrDefault(key) is int i ? i : 0; }
        public static void SetInt(string key, int value) { prefs[key] = value; }
        public static float GetFloat(string key) { return prefs.GetValueOrDefault(key) is float f ? f : 0; }
        public static void SetFloat(string key, float value) { prefs[key] = value; }
        public static string GetString(string key) { return prefs.GetValueOrDefault(key) as string ?? ""; }
        public static void SetString(string key, string value) { prefs[key] = value; }
    }

    public static class JsonUtility
    {
        public static T FromJson<T>(string json)
        {
            // Public properties are filled too, which Unity's JsonUtility leaves alone.
            return JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
        }
    }
}
