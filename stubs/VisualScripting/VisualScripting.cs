// Stand-in for the parts of Unity Visual Scripting that the project names.
using System;
using UnityEngine;

namespace Unity.VisualScripting
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class DoNotSerialize : Attribute
    {
    }

    public static class ComponentHolderProtocol
    {
        public static T AddComponent<T>(this Component component) where T : Component => component.gameObject.AddComponent<T>();
    }
}
