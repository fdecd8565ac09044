// Stand-in for the Unity engine (which can't run here): objects, components and their lifecycle.
// Only the members that the game's scripts and the start program use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = Player.Clone(original);
            clone.name = original.name + "(Clone)";
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            Player.Wake(clone);
            return clone;
        }

        // The components of type T on the scene's active objects, in scene order.
        public static T[] FindObjectsOfType<T>() =>
            Player.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToArray();

        // Destroys at once with t 0, else after t seconds of game time.
        public static void Destroy(Object obj, float t = 0f) => Player.Destroy(obj, t);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
        public bool CompareTag(string t) => gameObject.tag == t;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool awoken, started, onEnabled;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Player.StartCoroutine(this, routine);
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;

        // A new object joins the loaded scene.
        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            inScene = true;
            Player.objects.Add(this);
        }

        public bool activeInHierarchy => inScene && !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        // Finds an active object of the loaded scene by name.
        public static GameObject Find(string name) => Player.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            if (!value) Player.Disable(this);
            activeSelf = value;
            if (value) Player.Wake(this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public T[] GetComponentsInChildren<T>() =>
            transform.Hierarchy().Where(t => t == transform || t.gameObject.activeInHierarchy)
                .SelectMany(t => t.gameObject.components.OfType<T>()).ToArray();

        // Calls the named method on every behaviour of this object, as Unity's SendMessage does.
        public void SendMessage(string methodName, object value)
        {
            // A method that no behaviour has is passed over silently in this stub, unlike Unity,
            // whose SendMessage by default requires a receiver and logs an error when there is
            // none.
            foreach (var b in components.OfType<Behaviour>().ToList()) Player.Send(b, methodName, value);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            c.name = name;
            Player.FillSerialized(c);
            components.Add(c);
            Player.Wake(this);
            return c;
        }
    }

    public class Transform : Component
    {
        public Vector3 position, localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;
        internal readonly List<Transform> children = new List<Transform>();
        Transform _parent;

        public Transform parent
        {
            get => _parent;
            // Setting a parent here only relinks the child lists. Positions are not changed and
            // there is no local space, unlike Unity, where a transform also has a local position
            // relative to its parent.
            set { _parent?.children.Remove(this); _parent = value; value?.children.Add(this); }
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value.x, value.y, value.z); }

        public Vector3 forward
        {
            get
            {
                double x = rotation.x * Math.PI / 180, y = rotation.y * Math.PI / 180;
                return new Vector3((float)(Math.Sin(y) * Math.Cos(x)), (float)-Math.Sin(x), (float)(Math.Cos(y) * Math.Cos(x)));
            }
        }

        /// <summary>
        /// Adds the angles to the stored Euler angles, unlike Unity, whose Rotate composes the
        /// rotation about the transform's own axes.
        /// </summary>
        public void Rotate(float x, float y, float z) => rotation = Quaternion.Euler(rotation.x + x, rotation.y + y, rotation.z + z);
        public void Rotate(Vector3 euler) => Rotate(euler.x, euler.y, euler.z);
        public void LookAt(Vector3 target) => rotation = Quaternion.LookRotation(target - position);

        // This transform and every one below it, parents first.
        internal IEnumerable<Transform> Hierarchy() => new[] { this }.Concat(children.ToList().SelectMany(c => c.Hierarchy()));
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float wait;
        internal int frame;
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
