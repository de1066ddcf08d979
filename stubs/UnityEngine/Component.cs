// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour: parts of a GameObject.
namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public bool TryGetComponent<T>(out T component) => gameObject.TryGetComponent(out component);
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();

        internal Component CloneFor(GameObject gameObject)
        {
            var clone = (Component)MemberwiseClone();
            clone.gameObject = gameObject;
            return clone;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    // Awake, Start, Update and LateUpdate are called by FrameLoop, found by name as the engine finds them.
    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }
}
