// Stand-in for Reflex's injectors: fill [Inject] fields of a plain object, or of every MonoBehaviour of a GameObject and its children.
using System.Reflection;
using Reflex.Attributes;
using Reflex.Core;
using UnityEngine;

namespace Reflex.Injectors
{
    public static class AttributeInjector
    {
        public static void Inject(object obj, Container container)
        {
            for (var type = obj.GetType(); type != null; type = type.BaseType)
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (field.IsDefined(typeof(InjectAttribute)))
                        field.SetValue(obj, container.Resolve(field.FieldType));
        }
    }

    public static class GameObjectInjector
    {
        public static void InjectRecursive(GameObject gameObject, Container container)
        {
            foreach (var behaviour in gameObject.GetComponentsInChildren<MonoBehaviour>())
                AttributeInjector.Inject(behaviour, container);
        }
    }
}
