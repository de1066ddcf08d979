/*
 * Formats a type's name with its generic arguments spelled out recursively, so List<int> becomes
 * System.Collections.Generic.List<System.Int32>; Name is used when FullName is null.
 */
using System;
using System.Linq;

namespace Code.Infrastructure.Generators
{
    public static class TypeExtensions
    {
        public static string GetFriendlyName(this Type type)
        {
            if (type.IsGenericType)
            {
                var name = type.FullName?.Split('`')[0];
                var arguments = type.GetGenericArguments().Select(t => t.GetFriendlyName());
                return $"{name}<{string.Join(", ", arguments)}>";
            }
            return type.FullName ?? type.Name;
        }
    }
}
