// The stand-in engine's host API: what the engine's player does (the scene, the frame loop and the
// input of a frame). Not a Unity type; the example and the tests drive the game through it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static double time;
        internal static KeyCode key;
        internal static bool holding;
        internal static string typed;
        static Vector3? click;
        static List<string> drawing;

        /// <summary>What the last frame drew, one line a draw: kind, rect, text or texture name.</summary>
        public static List<string> Draws { get; private set; } = new List<string>();

        /// <summary>The active objects of the scene.</summary>
        public static IEnumerable<GameObject> Objects => scene.Where(g => g.active).ToList();

        /// <summary>Empties the scene and sets the clock and the screen back, for a new scene.</summary>
        public static void Reset()
        {
            scene.Clear();
            doomed.Clear();
            routines.Clear();
            time = 0;
            Time.timeScale = 1;
            (Screen.width, Screen.height) = (800, 480);
        }

        /// <summary>Takes an object and its children out of the scene, to be cloned.</summary>
        public static GameObject Prefab(GameObject gameObject)
        {
            foreach (var t in gameObject.transform.Tree())
            {
                scene.Remove(t.gameObject);
            }
            return gameObject;
        }

        public static void Frame(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                RunFrame();
            }
        }

        /// <summary>One frame with a click at a GUI point (origin top-left).</summary>
        public static void Click(float x, float y)
        {
            click = new Vector3(x, y, 0);
            RunFrame();
        }

        /// <summary>Frames with the pointer held at a GUI point (origin top-left).</summary>
        public static void Hold(float x, float y, int count)
        {
            for (int i = 0; i < count; i++)
            {
                holding = true;
                Input.mousePosition = new Vector3(x, Screen.height - y, 0);
                RunFrame();
            }
        }

        public static void Key(KeyCode pressed)
        {
            key = pressed;
            RunFrame();
        }

        /// <summary>One frame in which the text area's content becomes the text.</summary>
        public static void Type(string text)
        {
            typed = text;
            RunFrame();
        }

        static void RunFrame()
        {
            Time.deltaTime = 0.02f * Time.timeScale;
            time += Time.deltaTime;
            foreach (var behaviour in Behaviours().Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (var behaviour in Behaviours().Where(b => b.started))
            {
                Call(behaviour, "Update");
            }
            foreach (var coroutine in routines.ToList().Where(c => c.Ready))
            {
                coroutine.Step();
            }
            foreach (var body in scene.Where(g => g.active).Select(g => g.rigidbody).Where(b => b != null && !b.isKinematic))
            {
                if (body.useGravity)
                {
                    body.velocity += new Vector3(0, -9.81f, 0) * Time.deltaTime;
                }
                body.transform.position += body.velocity * Time.deltaTime;
            }
            if (click != null || typed != null)
            {
                drawing = new List<string>();
                OnGUI();
            }
            (click, typed, drawing) = (null, null, new List<string>());
            OnGUI();
            Draws = drawing;
            foreach (var gameObject in doomed.SelectMany(g => g.transform.Tree()).Select(t => t.gameObject).ToList())
            {
                gameObject.destroyed = true;
                scene.Remove(gameObject);
                routines.RemoveAll(c => c.owner.gameObject == gameObject);
            }
            doomed.Clear();
            (key, holding) = (KeyCode.None, false);
        }

        static void OnGUI()
        {
            foreach (var behaviour in Behaviours())
            {
                Call(behaviour, "OnGUI");
            }
        }

        static List<MonoBehaviour> Behaviours() =>
            scene.Where(g => g.active).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        /// <summary>Calls a message by name, public or not, on an enabled behaviour of an active object; a throw is logged.</summary>
        internal static void Call(Component component, string message)
        {
            var method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, System.Type.EmptyTypes);
            if (method == null || !(component is MonoBehaviour behaviour) || !behaviour.enabled || !component.gameObject.active || component.gameObject.destroyed)
            {
                return;
            }
            try
            {
                method.Invoke(component, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }

        internal static void Draw(string kind, Rect position, string text) => drawing?.Add(kind + " " + position + " " + text);

        internal static bool Clicked(Rect r) =>
            click is Vector3 p && p.x >= r.x && p.x < r.x + r.width && p.y >= r.y && p.y < r.y + r.height;
    }
}
