// Stand-in for UnityEngine.Object: a named engine object that is false once destroyed.
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        string _name;
        internal bool destroyed;

        public virtual string name { get => _name; set => _name = value; }

        public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;

        // Clones the GameObject (or the GameObject of the component) with its components into the active scene.
        public static T Instantiate<T>(T original) where T : Object
        {
            var source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var clone = source.Clone();
            return original is GameObject ? (T)(Object)clone : (T)(Object)clone.GetComponent(original.GetType());
        }

        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                foreach (var child in gameObject.transform.children.ToList())
                    Destroy(child.gameObject);
                foreach (var component in gameObject.components)
                    component.destroyed = true;
            }
            else if (obj is Component component)
                component.gameObject.components.Remove(component);
            obj.destroyed = true;
        }

        // Moves the root GameObject of the object to the scene that no scene load unloads.
        public static void DontDestroyOnLoad(Object target)
        {
            var transform = target is GameObject gameObject ? gameObject.transform : ((Component)target).transform;
            while (transform.parent)
                transform = transform.parent;
            transform.gameObject.ownScene = SceneManager.dontDestroyOnLoadScene;
        }
    }
}
