// Stand-in for UnityEditor.TypeCache: scans the loaded assemblies.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEditor
{
    public static class TypeCache
    {
        public static IList<Type> GetTypesWithAttribute(Type attributeType) =>
            AllTypes().Where(type => type.IsDefined(attributeType, true)).ToList();

        public static IList<Type> GetTypesDerivedFrom(Type baseType) =>
            AllTypes().Where(type => type != baseType && baseType.IsAssignableFrom(type)).ToList();

        /// <summary>
        /// Every call rescans the assemblies here; Unity's TypeCache answers from a prebuilt cache.
        /// </summary>
        static IEnumerable<Type> AllTypes() => AppDomain.CurrentDomain.GetAssemblies().SelectMany(assembly =>
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(type => type != null);
            }
        });
    }
}
