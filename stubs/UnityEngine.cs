// Stand-in for the Unity engine, which hosts the game's scripts and cannot run here. It holds only the
// members that src/ and example/ call, and plays the engine's part: one scene at a time from the
// build order, frames stepped by Engine.Frame, messages found by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host's side of the stand-in: the build order, the loaded scene's objects and the frame step.
    /// </summary>
    public static class Engine
    {
        public const double Frame_Seconds = 1 / 60.0;

        public static readonly List<GameObject> Objects = new List<GameObject>();

        public static readonly HashSet<KeyCode> Keys_Down = new HashSet<KeyCode>();

        public static bool Quitting;

        internal static int Loaded;

        class Routine
        {
            public IEnumerator steps;
            public double resume_At;
        }

        static (string name, Action build)[] build_Order;
        static int pending;
        static double scaled_Time;
        static readonly List<Routine> routines = new List<Routine>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        /// <summary>
        /// Starts a new run: saved values, time and volume as on a fresh start, scene 0 loading in the
        /// next frame.
        /// </summary>
        public static void Begin(params (string name, Action build)[] scenes)
        {
            build_Order = scenes;
            pending = 0;
            Quitting = false;
            scaled_Time = 0;
            Keys_Down.Clear();
            PlayerPrefs.DeleteAll();
            Time.timeScale = 1;
            AudioListener.volume = 1;
        }

        internal static void Load(string name)
        {
            int index = Array.FindIndex(build_Order, scene => scene.name == name);
            if (index < 0)
            {
                Console.WriteLine("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
            }
            else
            {
                pending = index;
            }
        }

        internal static void Load(int index)
        {
            pending = index;
        }

        public static void Frame()
        {
            if (pending >= 0)
            {
                Loaded = pending;
                pending = -1;
                Objects.Clear();
                routines.Clear();
                touching.Clear();
                Console.WriteLine("scene: " + build_Order[Loaded].name);
                build_Order[Loaded].build();
                foreach (MonoBehaviour script in Scripts(Objects))
                {
                    Send(script, "Awake");
                }
            }
            scaled_Time += Time.timeScale * Frame_Seconds;
            foreach (MonoBehaviour script in Scripts(Objects).Where(script => !script.started && Live(script)))
            {
                script.started = true;
                Send(script, "Start");
            }
            foreach (MonoBehaviour script in Scripts(Objects))
            {
                Send(script, "Update");
            }
            Triggers();
            foreach (Routine routine in routines.ToList())
            {
                if (scaled_Time >= routine.resume_At - 1e-6)
                {
                    Step(routine);
                }
            }
            Keys_Down.Clear();
        }

        internal static MethodInfo Method(object target, string name)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }

        internal static void Run(IEnumerator steps)
        {
            Routine routine = new Routine { steps = steps };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            if (!routine.steps.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
            routine.resume_At = scaled_Time + (wait == null ? 0 : wait.seconds);
        }

        static List<MonoBehaviour> Scripts(IEnumerable<GameObject> objects)
        {
            return objects.SelectMany(shown => shown.components.OfType<MonoBehaviour>()).ToList();
        }

        static bool Live(MonoBehaviour script)
        {
            return script.enabled && script.gameObject.activeInHierarchy;
        }

        static void Send(MonoBehaviour script, string message, params object[] args)
        {
            MethodInfo method = Method(script, message);
            if (method != null && Live(script))
            {
                method.Invoke(script, args);
            }
        }

        /// <summary>
        /// Each collider is a unit box at its object's position; a pair that starts to overlap sends
        /// OnTriggerEnter to every script on both objects, with the other's collider.
        /// </summary>
        static void Triggers()
        {
            List<Collider> colliders = Objects.Where(shown => shown.activeInHierarchy).Select(shown => shown.GetComponent<Collider>()).Where(collider => collider != null).ToList();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    Vector3 pa = a.transform.position, pb = b.transform.position;
                    // Collider sizes are ignored and no Rigidbody or trigger flag is needed here,
                    // unlike Unity, which uses each collider's shape and needs a Rigidbody and a
                    // trigger collider; OnTriggerStay and OnTriggerExit are never sent.
                    if (Math.Abs(pa.x - pb.x) < 1 && Math.Abs(pa.y - pb.y) < 1 && Math.Abs(pa.z - pb.z) < 1)
                    {
                        now.Add((a, b));
                        if (!touching.Contains((a, b)))
                        {
                            Scripts(new[] { a.gameObject }).ForEach(script => Send(script, "OnTriggerEnter", b));
                            Scripts(new[] { b.gameObject }).ForEach(script => Send(script, "OnTriggerEnter", a));
                        }
                    }
                }
            }
            touching = now;
        }
    }

    public class GameObject
    {
        public string name;

        public string tag = "Untagged";

        public Transform transform;

        internal readonly List<Component> components = new List<Component>();

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public void SetActive(bool value)
        {
            // Activating sends no Awake here, unlike Unity, which sends Awake to an object's
            // scripts when it first becomes active; Start still arrives in the next frame.
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject Find(string name)
        {
            return Engine.Objects.FirstOrDefault(shown => shown.activeInHierarchy && shown.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.Objects.FirstOrDefault(shown => shown.activeInHierarchy && shown.tag == tag);
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message)
        {
            Console.WriteLine(message);
        }

        public void StartCoroutine(string methodName)
        {
            Engine.Run((IEnumerator)Engine.Method(this, methodName).Invoke(this, null));
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Run(routine);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;

        Transform parent_Transform;

        readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get { return parent_Transform; }
            set
            {
                parent_Transform = value;
                // Unlike Unity, the old parent keeps this child in its list, and a null parent
                // throws where Unity would detach the child.
                value.children.Add(this);
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void Translate(Vector3 translation)
        {
            // Moves along world axes, unlike Unity's Translate, which by default moves in the
            // object's own rotated space.
            position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z);
        }
    }

    public class Collider : Component
    {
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

        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public static Vector3 back { get { return new Vector3(0, 0, -1); } }
        public static Vector3 right { get { return new Vector3(1, 0, 0); } }
        public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
    }

    public enum KeyCode
    {
        A, D, S, W
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.Keys_Down.Contains(key);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory, unlike Unity, which keeps them across runs.
        /// </summary>
        static readonly Dictionary<string, int> saved = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return saved.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            saved[key] = value;
        }

        public static void DeleteAll()
        {
            saved.Clear();
        }
    }

    public static class Application
    {
        public static int loadedLevel
        {
            get { return Engine.Loaded; }
        }

        public static void LoadLevel(string name)
        {
            Engine.Load(name);
        }

        public static void LoadLevel(int index)
        {
            Engine.Load(index);
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("open: " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("quit");
            // Only sets the flag that the host loop checks, unlike Unity, which closes a built
            // player.
            Engine.Quitting = true;
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class AudioClip
    {
        public string name;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public bool loop;

        public void Play()
        {
            Console.WriteLine("audio: " + clip.name + (loop ? " (loop)" : ""));
        }

        public void Stop()
        {
        }

        public void PlayOneShot(AudioClip sound)
        {
            Console.WriteLine("audio: " + sound.name);
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public Action onClick;
    }

    public class Image : Behaviour
    {
        float fill = 1;

        public float fillAmount
        {
            get { return fill; }
            set { fill = Math.Clamp(value, 0f, 1f); }
        }
    }

    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.Load(sceneName);
        }
    }
}

namespace UnityEngine.EventSystems
{
}
