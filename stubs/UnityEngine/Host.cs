// Stand-in for the Unity engine, and not Unity API: the host's own surface, used only by the example
// and the tests. It holds the scenes, runs the frames in Unity's order and takes the player's input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Host
    {
        public const float frameTime = 1f / 60f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        private static readonly List<(MonoBehaviour owner, IEnumerator routine, int frame, double time)> coroutines = new List<(MonoBehaviour, IEnumerator, int, double)>();
        private static readonly List<(Object target, double time)> destroys = new List<(Object, double)>();
        private static readonly HashSet<KeyCode> keysPressed = new HashSet<KeyCode>();
        private static bool mousePressed, building;
        private static int frame;
        private static double now;

        public static bool quit => Application.quitting;

        public static void AddScene(string name, Action build)
        {
            scenes[name] = build;
        }

        // Destroys the current scene's objects, builds the named scene, then runs all its Awake and
        // then all its Start.
        public static void LoadScene(string name)
        {
            objects.ForEach(g => g.destroyed = true);
            objects.Clear();
            coroutines.Clear();
            destroys.Clear();
            building = true;
            scenes[name]();
            building = false;
            objects.Where(g => g.transform.parent == null).ToList().ForEach(Wake);
            StartAll();
        }

        // One frame: Start where it is due, Update, coroutines, then delayed destroys.
        public static void Frame()
        {
            frame++;
            Time.deltaTime = frameTime * Time.timeScale;
            now += Time.deltaTime;
            Time.time = (float)now;
            Input.keysDown.UnionWith(keysPressed);
            keysPressed.Clear();
            Input.mouseDown = mousePressed;
            mousePressed = false;
            StartAll();
            foreach (MonoBehaviour m in Behaviours().Where(m => m.enabled))
            {
                if (!m.destroyed && !m.gameObject.destroyed)
                {
                    m.Send("Update");
                }
            }
            foreach (var c in coroutines.ToArray())
            {
                if (c.owner.destroyed || c.owner.gameObject.destroyed || !c.owner.gameObject.activeInHierarchy)
                {
                    coroutines.Remove(c);
                }
                else if (frame >= c.frame && now + 1e-6 >= c.time)
                {
                    coroutines.Remove(c);
                    Step(c.owner, c.routine);
                }
            }
            foreach (var d in destroys.ToArray().Where(d => now + 1e-6 >= d.time))
            {
                destroys.Remove(d);
                Remove(d.target);
            }
            Input.keysDown.Clear();
            Input.mouseDown = false;
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / frameTime); i > 0; i--)
            {
                Frame();
            }
        }

        // Input for the next frame; an axis keeps its value until it is held at another.
        public static void PressKey(KeyCode key)
        {
            keysPressed.Add(key);
        }

        public static void PressMouse()
        {
            mousePressed = true;
        }

        public static void Hold(string axis, float value)
        {
            Input.axes[axis] = value;
        }

        // A trigger contact: each side gets OnTriggerEnter with the other's collider.
        public static bool Touch(GameObject a, GameObject b)
        {
            Collider colliderA = a.GetComponent<Collider>(), colliderB = b.GetComponent<Collider>();
            if (colliderA == null || colliderB == null)
            {
                return false;
            }
            a.components.OfType<MonoBehaviour>().ToList().ForEach(m => m.Send("OnTriggerEnter", colliderB));
            b.components.OfType<MonoBehaviour>().ToList().ForEach(m => m.Send("OnTriggerEnter", colliderA));
            return true;
        }

        // False when no active object of that name has a button; a button not interactable does nothing.
        public static bool Click(string name)
        {
            Button button = GameObject.Find(name)?.GetComponent<Button>();
            if (button != null && button.interactable)
            {
                button.onClick?.Invoke();
            }
            return button != null;
        }

        public static bool Slide(float value)
        {
            Slider slider = Active().Select(g => g.GetComponent<Slider>()).FirstOrDefault(s => s != null);
            if (slider == null)
            {
                return false;
            }
            slider.value = value;
            slider.onValueChanged?.Invoke();
            return true;
        }

        // The scene's wiring of a button or a slider to a script.
        public static void Wire(Button button, Action onClick)
        {
            button.onClick = onClick;
        }

        public static void Wire(Slider slider, Action onValueChanged)
        {
            slider.onValueChanged = onValueChanged;
        }

        // The Inspector's part: sets a field, serialized or public, by name.
        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
        }

        // An object kept outside the scene, to be instantiated.
        public static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name);
            objects.Remove(prefab);
            return prefab;
        }

        public static GameObject[] Active()
        {
            return objects.Where(g => g.activeInHierarchy).ToArray();
        }

        // The active objects with their tags, positions, rotations and components.
        public static string Show()
        {
            StringBuilder text = new StringBuilder();
            foreach (GameObject g in Active())
            {
                text.AppendLine($"{g.name} [{g.tag}] {g.transform.position} rot {g.transform.rotation.eulerAngles}: {string.Join(", ", g.components.Skip(1))}");
            }
            return text.ToString();
        }

        internal static void Destroy(Object target, float t)
        {
            destroys.Add((target, now + t));
        }

        // Runs Awake on the scripts of an object and its active children that have not woken.
        internal static void Wake(GameObject g)
        {
            foreach (GameObject o in building ? new GameObject[0] : Tree(g).Where(o => o.activeInHierarchy))
            {
                foreach (MonoBehaviour m in o.components.OfType<MonoBehaviour>().Where(m => !m.awoken).ToList())
                {
                    m.awoken = true;
                    m.Send("Awake");
                }
            }
        }

        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                float wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
                coroutines.Add((owner, routine, frame + 1, now + wait));
            }
        }

        internal static IEnumerable<GameObject> Tree(GameObject g)
        {
            return g.transform.children.SelectMany(c => Tree(c.gameObject)).Prepend(g);
        }

        private static IEnumerable<MonoBehaviour> Behaviours()
        {
            return Active().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        }

        private static void StartAll()
        {
            foreach (MonoBehaviour m in Behaviours().Where(m => m.enabled && !m.started))
            {
                m.started = true;
                m.Send("Start");
            }
        }

        private static void Remove(Object target)
        {
            target.destroyed = true;
            if (target is GameObject g)
            {
                foreach (GameObject o in Tree(g).ToList())
                {
                    o.destroyed = true;
                    objects.Remove(o);
                }
                g.transform.parent = null;
            }
            else if (target is Component c)
            {
                c.gameObject.components.Remove(c);
            }
        }
    }
}
