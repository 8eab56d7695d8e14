// Stand-in for Unity's engine (UnityEngine): objects, components and the transform hierarchy,
// written from the project's calls. Not Unity's code; see README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Copies the object, its children and components; references into the original point into the copy.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be copied here, and a component throws a cast error. Unity
            // instead copies that component's object and returns the copied component.
            var source = (GameObject)original;
            var map = new Dictionary<object, object>();
            var copy = Copy(source, null, map);
            copy.name = source.name + "(Clone)";
            foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)).ToList())
            {
                for (var type = pair.Key.GetType(); type != typeof(Object); type = type.BaseType)
                {
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        var value = field.GetValue(pair.Key);
                        if (value != null && map.TryGetValue(value, out var mapped))
                        {
                            value = mapped;
                        }
                        else if (value is Material material)
                        {
                            value = new Material { mainTexture = material.mainTexture, mainTextureScale = material.mainTextureScale };
                        }
                        field.SetValue(pair.Value, value);
                    }
                }
                if (pair.Value is MonoBehaviour behaviour)
                {
                    behaviour.started = false;
                }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var behaviour in map.Values.OfType<MonoBehaviour>())
            {
                Host.Call(behaviour, "Awake");
            }
            return copy;
        }

        static GameObject Copy(GameObject source, Transform parent, Dictionary<object, object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, active = source.active };
            var transform = copy.transform;
            transform.localPosition = source.transform.localPosition;
            transform.localRotation = source.transform.localRotation;
            transform.localScale = source.transform.localScale;
            transform.SetParent(parent);
            map[source] = copy;
            map[source.transform] = transform;
            foreach (var component in source.components.Skip(1))
            {
                var added = (Component)Activator.CreateInstance(component.GetType(), true);
                added.go = copy;
                copy.components.Add(added);
                map[component] = added;
            }
            foreach (var child in source.transform.children)
            {
                Copy(child.gameObject, transform, map);
            }
            return copy;
        }

        /// <summary>Removes a game object and its children at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            // Anything else, such as a component, is ignored here, whereas Unity removes a
            // destroyed component from its object.
            if (obj is GameObject gameObject)
            {
                Host.doomed.Add(gameObject);
            }
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        public string tag = "Untagged";
        public bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent(typeof(Transform));
            Host.scene.Add(this);
        }

        public GameObject gameObject => this;
        public Transform transform => (Transform)components[0];
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Renderer renderer => GetComponent<Renderer>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Animation animation => GetComponent<Animation>();

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            component.go = this;
            components.Add(component);
            if (Host.scene.Contains(this))
            {
                Host.Call(component, "Awake");
            }
            return component;
        }

        /// <summary>Adds a component by its class name; an unknown name logs and adds nothing.</summary>
        public Component AddComponent(string className)
        {
            var type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => t.Name == className && typeof(Component).IsAssignableFrom(t));
            if (type == null)
            {
                Debug.Log("Can't add component '" + className + "': no class of that name");
                return null;
            }
            return AddComponent(type);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component GetComponent(string className) => components.FirstOrDefault(c => c.GetType().Name == className);

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// This includes components on inactive children, while Unity's overload without
        /// includeInactive leaves them out.
        /// </summary>
        public Component[] GetComponentsInChildren(Type type) =>
            transform.Tree().SelectMany(t => t.gameObject.components).Where(type.IsInstanceOfType).ToArray();

        public T[] GetComponentsInChildren<T>() where T : Component => GetComponentsInChildren(typeof(T)).Cast<T>().ToArray();

        public void SetActiveRecursively(bool state)
        {
            foreach (var t in transform.Tree())
            {
                t.gameObject.active = state;
            }
        }

        public static GameObject Find(string name) => Host.scene.FirstOrDefault(g => g.active && g.name == name);

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Host.scene.FirstOrDefault(g => g.active && g.tag == tag);

        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            var primitive = new GameObject(type.ToString());
            primitive.AddComponent<Collider>();
            primitive.AddComponent<Renderer>();
            return primitive;
        }
    }

    public enum PrimitiveType
    {
        Cube
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public Rigidbody rigidbody => go.rigidbody;
        public Renderer renderer => go.renderer;
        public AudioSource audio => go.audio;

        public override string name
        {
            get => go.name;
            set => go.name = value;
        }
    }

    /// <summary>Position and rotation relative to the parent (the world when there is none).</summary>
    public class Transform : Component
    {
        internal Vector3 localPosition;
        internal Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 position
        {
            // Parent scale plays no part here. A child at local (1, 0, 0) under a parent scaled by
            // 2 sits one unit off, where Unity puts it two units off.
            get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
            set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 up => rotation * Vector3.up;

        /// <summary>Setting the parent keeps the world position and rotation.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var (p, r) = (position, rotation);
                SetParent(value);
                (position, rotation) = (p, r);
            }
        }

        internal void SetParent(Transform value)
        {
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
        }

        internal IEnumerable<Transform> Tree() => new[] { this }.Concat(children.SelectMany(c => c.Tree()));

        public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);

        public void Rotate(Vector3 eulers) => rotation *= Quaternion.Euler(eulers.x, eulers.y, eulers.z);

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs the routine to its first yield now, then after Update each frame.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = this, routine = routine };
            coroutine.Step();
            return coroutine;
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        double until;

        internal bool Ready => routine.Current switch
        {
            WaitForSeconds _ => Host.time >= until - 1e-6,
            WWW download => download.isDone,
            _ => true
        };

        internal void Step()
        {
            Host.routines.Remove(this);
            try
            {
                if (!routine.MoveNext())
                {
                    return;
                }
            }
            catch (Exception e)
            {
                Debug.Log(e);
                return;
            }
            if (routine.Current is WaitForSeconds wait)
            {
                until = Host.time + wait.seconds;
            }
            Host.routines.Add(this);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>A body moved by the stand-in's physics: forces, velocity and gravity, no collisions.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;
        public bool useGravity = true;
        public bool isKinematic;

        public void AddForce(Vector3 force)
        {
            if (!isKinematic)
            {
                // Velocity changes at once, scaled by Time.deltaTime. Unity gathers the force and
                // applies it at the next physics step over the fixed timestep.
                velocity += force / mass * Time.deltaTime;
            }
        }
    }

    /// <summary>A box the size of the object's scale around its position.</summary>
    public class Collider : Component
    {
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class Material : Object
    {
        public Texture mainTexture;
        public Vector2 mainTextureScale = new Vector2(1, 1);
    }

    /// <summary>Art is a blank placeholder with a name and a size.</summary>
    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture
    {
        /// <summary>The downloaded bytes of a WWW texture (for the host; no image is decoded).</summary>
        public byte[] bytes;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class AudioClip : Object
    {
    }

    /// <summary>Plays nothing; it keeps the clip and whether Play was called.</summary>
    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying;

        public void Play() => isPlaying = true;
    }

    public class Animation : Component
    {
        public bool isPlaying;

        public void Play() => isPlaying = true;

        /// <summary>
        /// The name is ignored in this stub; Unity plays the clip of that name.
        /// </summary>
        public void Play(string animation) => Play();

        public void Stop() => isPlaying = false;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        /// <summary>The camera on the active object tagged MainCamera.</summary>
        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

        /// <summary>A ray from the camera through a screen point (origin bottom-left), vertical field of view.</summary>
        public Ray ScreenPointToRay(Vector3 point)
        {
            float tan = (float)Math.Tan(fieldOfView * Math.PI / 360);
            float aspect = (float)Screen.width / Screen.height;
            var local = new Vector3((point.x / Screen.width * 2 - 1) * tan * aspect, (point.y / Screen.height * 2 - 1) * tan, 1);
            // The ray starts at the camera's position here, while Unity's starts on the near clip
            // plane.
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    public class GUIText : Behaviour
    {
    }

    public class GUISkin : Object
    {
    }
}
