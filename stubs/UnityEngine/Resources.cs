// Stand-in for the Unity engine (not rebuilt): loads the JSON files under Resources/ beside the program.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class Resources
    {
        /// <summary>
        /// Each call builds a new object, where Unity returns the same loaded asset for the same
        /// path.
        /// </summary>
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        // Filled field by field as Unity does; with no file, a blank placeholder (missing art).
        // A prefab lists the type names of its components and is part of no scene.
        static Object Load(string path, Type type)
        {
            // A missing file still yields an object here; Unity returns null when no asset is at
            // the path.
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
            var json = File.Exists(file) ? JsonDocument.Parse(File.ReadAllText(file)).RootElement : default;
            if (type != typeof(GameObject))
            {
                var asset = (Object)Activator.CreateInstance(type);
                asset.name = Path.GetFileName(path);
                Fill(asset, json);
                return asset;
            }
            var prefab = new GameObject(Path.GetFileName(path));
            Engine.objects.Remove(prefab);
            if (json.ValueKind == JsonValueKind.Object)
            {
                foreach (var component in json.GetProperty("components").EnumerateArray())
                {
                    prefab.AddComponent(typeof(Object).Assembly.GetType(component.GetString(), true));
                }
            }
            return prefab;
        }

        static void Fill(object target, JsonElement json)
        {
            for (var type = target.GetType(); type != null && json.ValueKind == JsonValueKind.Object; type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if ((field.IsPublic || field.IsDefined(typeof(SerializeField))) && json.TryGetProperty(field.Name, out var value))
                    {
                        field.SetValue(target, Read(value, field.FieldType));
                    }
                }
            }
        }

        static object Read(JsonElement json, Type type)
        {
            if (json.ValueKind == JsonValueKind.Null)
            {
                return null;
            }
            if (typeof(Object).IsAssignableFrom(type))
            {
                return Load(json.GetString(), type);
            }
            if (type.IsArray)
            {
                var items = json.EnumerateArray().Select(e => Read(e, type.GetElementType())).ToArray();
                var array = Array.CreateInstance(type.GetElementType(), items.Length);
                Array.Copy(items, array, items.Length);
                return array;
            }
            if (type == typeof(string) || type.IsPrimitive)
            {
                return json.Deserialize(type);
            }
            var value = Activator.CreateInstance(type);
            Fill(value, json);
            return value;
        }
    }
}
