// Part of the engine stand-in: reads an asset from a JSON file beside the program, by its path without ".json".
// A ScriptableObject's file holds its fields; a prefab's file holds its name and its components' type names.
// An asset is read once and shared, as the engine shares a loaded asset, until the play session restarts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace UnityEngine
{
    internal static class AssetFile
    {
        static readonly JsonSerializerOptions Options = new() { IncludeFields = true, Converters = { new JsonStringEnumConverter() } };

        internal static readonly Dictionary<string, object> loaded = new();

        internal static string PathOf(string key) => Path.Combine(AppContext.BaseDirectory, key + ".json");

        internal static object Load(Type type, string key)
        {
            if (loaded.TryGetValue(key, out var asset))
                return asset;
            var json = File.ReadAllText(PathOf(key));
            return loaded[key] = type == typeof(GameObject) ? LoadPrefab(json) : JsonSerializer.Deserialize(json, type, Options);
        }

        static GameObject LoadPrefab(string json)
        {
            var file = JsonSerializer.Deserialize<PrefabFile>(json, Options);
            // A prefab asset belongs to no scene, so its behaviours get no messages.
            var prefab = new GameObject(file.name) { ownScene = null };
            foreach (var typeName in file.components)
                prefab.AddComponent(FindType(typeName));
            return prefab;
        }

        static Type FindType(string fullName) =>
            AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.GetType(fullName)).FirstOrDefault(type => type != null)
            ?? throw new TypeLoadException($"No component type {fullName}");

        class PrefabFile
        {
            public string name;
            public string[] components;
        }
    }
}
