// Stand-in for the Unity engine's object model (not the engine): Object, GameObject, Component,
// Transform and MonoBehaviour, with only the members that the scripts, play/ and the tests call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        // The engine's "if (obj)" test: true for a live object.
        public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;

        // Copies a GameObject or a Transform's object with its components and children.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var made = new List<GameObject>();
            var copy = Engine.Copy(original as GameObject ?? ((Component)(Object)original).gameObject, null, made);
            copy.name += "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var go in made)
            {
                foreach (var c in go.components.ToArray())
                {
                    Engine.Send(c, "Awake");
                }
            }
            // Any component type other than Transform fails this cast, unlike Unity, which returns
            // the copy's matching component.
            return original is GameObject ? (T)(Object)copy : (T)(Object)copy.transform;
        }

        // Takes effect at the end of the frame, with the object's children.
        public static void Destroy(Object obj) => Engine.doomed.Add((GameObject)obj);

        /// <summary>
        /// A component throws here, unlike Unity, which keeps the component's object.
        /// </summary>
        public static void DontDestroyOnLoad(Object obj) => ((GameObject)obj).kept = true;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool active = true, kept, prefab;
        internal readonly List<Component> components = new();

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            prefab = !inScene;
            if (inScene)
            {
                Engine.live.Add(this);
            }
        }

        public Transform transform { get; }

        public bool activeSelf => active;

        /// <summary>
        /// Only the flag changes here; Unity also sends OnEnable or OnDisable.
        /// </summary>
        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            Engine.Attach(this, c);
            return c;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        // Calls the named method, public or not, on every component that has it.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var c in components.ToArray())
            {
                Engine.Send(c, methodName, value);
            }
        }

        /// <summary>
        /// An undefined tag gives null here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.live.Find(g => g.active && g.tag == tag);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.live.FindAll(g => g.active && g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);
    }

    public class Transform : Component
    {
        Vector3 at;
        Transform up;
        internal readonly List<Transform> children = new();

        public Quaternion rotation = Quaternion.identity;

        // Moving an object moves its children with it.
        public Vector3 position
        {
            get => at;
            set
            {
                var by = value - at;
                at = value;
                foreach (var child in children)
                {
                    child.position += by;
                }
            }
        }

        public Transform parent
        {
            get => up;
            set
            {
                up?.children.Remove(this);
                up = value;
                up?.children.Add(this);
            }
        }

        // Along the object's own axes.
        public void Translate(Vector3 translation) => position += rotation * translation;

        /// <summary>
        /// Children keep their own rotation and place here, unlike Unity, where they turn with the
        /// parent.
        /// </summary>
        public void Rotate(Vector3 eulers) => rotation *= Quaternion.Euler(eulers.x, eulers.y, eulers.z);

        public void DetachChildren()
        {
            foreach (var child in children.ToArray())
            {
                child.parent = null;
            }
        }
    }
}
