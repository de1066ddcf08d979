// Stand-in for UnityEngine.GameObject: a Transform and a list of components, in a scene (none for a prefab asset).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new();
        internal readonly List<Component> components = new();
        internal Scene ownScene;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            ownScene = SceneManager.sceneForNewObjects;
            all.Add(this);
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; }
        public int layer { get; set; }
        public Scene scene => transform.parent ? transform.parent.gameObject.scene : ownScene;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            Attach(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public bool TryGetComponent<T>(out T component)
        {
            component = GetComponent<T>();
            return component != null;
        }

        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>() =>
            components.OfType<T>().Concat(transform.children.SelectMany(child => child.gameObject.GetComponentsInChildren<T>())).ToArray();

        // Calls the named method on every MonoBehaviour of the object, as the engine's messages do.
        public void SendMessage(string methodName, object value)
        {
            // A method that no behaviour has is skipped silently here; Unity's SendMessage by
            // default logs an error when nothing receives it.
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
                FrameLoop.Call(behaviour, methodName, value);
        }

        internal GameObject Clone()
        {
            // The clone keeps the name and copies no children; Unity's Instantiate appends
            // "(Clone)" to the name and copies the whole hierarchy.
            var clone = new GameObject(name) { layer = layer };
            clone.transform.position = transform.position;
            clone.transform.rotation = transform.rotation;
            foreach (var component in components.Where(component => component is not Transform))
                clone.Attach(component.CloneFor(clone));
            return clone;
        }

        void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
                FrameLoop.Add(behaviour);
        }
    }
}
