// A stand-in for the Unity engine: objects, components and behaviours.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(original.name + "(Clone)");
            clone.tag = original.tag;
            clone.layer = original.layer;
            clone.transform.position = position;
            foreach (var c in original.components.Skip(1))
                clone.components.Add(c.CloneFor(clone));
            foreach (var c in clone.components.Skip(1))
                Engine.Awake(c);
            return clone;
        }

        public static void Destroy(Object obj, float t = 0) => Engine.Destroy(GameOf(obj), t);

        public static void DontDestroyOnLoad(Object target) => GameOf(target).kept = true;

        static GameObject GameOf(Object obj) => obj as GameObject ?? ((Component)obj).gameObject;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, kept, prefab;
        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        /// <summary>Host side: a prefab, kept out of the scene; only its clones play.</summary>
        public static GameObject Prefab(string name)
        {
            var go = new GameObject(name) { prefab = true };
            Engine.objects.Remove(go);
            return go;
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => active = value;
        public bool CompareTag(string value) => tag == value;

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            if (!prefab && !Engine.building)
                Engine.Awake(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public IEnumerable<Component> GetComponents() => components;

        public static GameObject Find(string name) => Engine.Shown().FirstOrDefault(o => o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component CloneFor(GameObject owner)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent { get; private set; }
        public void SetParent(Transform value) => parent = value;
        public void Translate(Vector3 translation) => position += translation;
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) => Engine.Schedule(this, methodName, time, -1);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Schedule(this, methodName, time, repeatRate);
        public void CancelInvoke() => Engine.Cancel(this, null);
        public void CancelInvoke(string methodName) => Engine.Cancel(this, methodName);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
}
