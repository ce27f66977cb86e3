// A plain stand-in for the Unity engine, not the engine itself: objects, their components and the
// messages the engine sends to scripts. Nothing is drawn, simulated or heard.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o) => o != null && !o.destroyed;

        // Takes effect at the end of the frame.
        public static void Destroy(Object obj)
        {
            // Unlike Unity, where destroying a component removes just that component, this stub
            // ignores anything but a GameObject.
            if (obj is GameObject o && !Engine.doomed.Contains(o)) Engine.doomed.Add(o);
        }

        public static void DestroyObject(Object obj) => Destroy(obj);

        /// <summary>
        /// Unity accepts a component here and keeps its GameObject, but this stub casts to
        /// GameObject and throws for a component.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

        // Clones the object with its components and their field values; a field that points at the
        // original or one of its components points at the clone's.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var clone = new GameObject(source.name + "(Clone)") { tag = source.tag, active = source.active };
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            var map = new Dictionary<object, object> { [source] = clone, [source.transform] = clone.transform };
            foreach (var c in source.components.Skip(1))
            {
                var copy = (Component)c.MemberwiseClone();
                copy.gameObject = clone;
                copy.started = false;
                clone.components.Add(copy);
                map[c] = copy;
            }
            foreach (var copy in clone.components.Skip(1))
                for (var t = copy.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(copy) is object value && map.TryGetValue(value, out var to)) f.SetValue(copy, to);
            foreach (var b in clone.Behaviours) Engine.Call(b, "Awake");
            return clone;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool active = true, kept;
        readonly bool prefab;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name, params Component[] components) : this(name, false, components) { }

        GameObject(string name, bool prefab, Component[] components)
        {
            this.name = name;
            this.prefab = prefab;
            if (!prefab) Engine.objects.Add(this);
            AddComponent(new Transform());
            foreach (var c in components) AddComponent(c);
        }

        // A prefab is kept out of the level: it runs nothing and Find does not see it.
        public static GameObject Prefab(string name, params Component[] components) => new GameObject(name, true, components);

        public Transform transform => (Transform)components[0];
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public bool activeInHierarchy => active;
        internal List<MonoBehaviour> Behaviours => components.OfType<MonoBehaviour>().ToList();

        public T AddComponent<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            // Unity defers Awake on an inactive object until it is activated; this stub calls it
            // at once on any level object, active or not.
            if (!prefab && component is MonoBehaviour b) Engine.Call(b, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.active && o.name == name);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.active && o.tag == tag).ToArray();

        // Switching off calls OnDisable and stops the object's coroutines.
        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (value || prefab) return;
            // Unity sends OnEnable when an object is switched back on, but this stub sends nothing
            // in that case.
            SendMessage("OnDisable");
            Engine.routines.RemoveAll(r => r.owner.gameObject == this);
        }

        public void SetActiveRecursively(bool state) => SetActive(state);

        public void SendMessage(string methodName, object value = null)
        {
            foreach (var b in Behaviours) Engine.Call(b, methodName, value);
        }
    }

    public class Component : Object
    {
        internal bool started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public AudioSource audio => gameObject.GetComponent<AudioSource>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
    }

    public enum Space { World, Self }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public void Translate(Vector3 translation) => position += rotation * translation;
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
        {
            var turn = Quaternion.Euler(eulers.x, eulers.y, eulers.z);
            rotation = relativeTo == Space.Self ? rotation * turn : turn * rotation;
        }
    }

    public class MonoBehaviour : Component
    {
        // Runs to the first yield at once.
        public void StartCoroutine(IEnumerator routine) => Engine.Step(new Engine.Routine { owner = this, body = routine });

        public void InvokeRepeating(string methodName, float time, float repeatRate) => StartCoroutine(Repeat(methodName, time, repeatRate));

        IEnumerator Repeat(string methodName, float time, float repeatRate)
        {
            yield return new WaitForSeconds(time);
            for (;;)
            {
                Engine.Call(this, methodName);
                yield return new WaitForSeconds(repeatRate);
            }
        }

        public static void print(object message) => Console.WriteLine(message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
