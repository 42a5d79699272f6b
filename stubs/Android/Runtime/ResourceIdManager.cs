// Stand-in for Android's API (Android.Runtime.ResourceIdManager): resource ids and names come from
// the app's Resource class (found by reflection), resource files from Resources/ beside the app.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    public static partial class ResourceIdManager
    {
        static Dictionary<string, Dictionary<string, int>> _ids;

        /// <summary>
        /// Does nothing here, whereas Xamarin.Android's version updates the app's resource ids
        /// through the Resource class's UpdateIdValues.
        /// </summary>
        public static void UpdateIdValues() { }

        internal static string ResourcesDir => Path.Combine(AppContext.BaseDirectory, "Resources");

        static Dictionary<string, Dictionary<string, int>> Ids
        {
            get
            {
                if (_ids != null) return _ids;
                var resource = AppDomain.CurrentDomain.GetAssemblies()
                    .Where(a => a != typeof(ResourceIdManager).Assembly && !a.IsDynamic)
                    .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                    .FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Id") != null);
                if (resource == null) throw new InvalidOperationException("The app's Resource class is not loaded.");
                return _ids = resource.GetNestedTypes().ToDictionary(t => t.Name.ToLowerInvariant(),
                    t => t.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int))
                        .ToDictionary(f => f.Name, f => (int)f.GetValue(null)));
            }
        }

        internal static int GetId(string type, string name)
        {
            if (!Ids.TryGetValue(type, out var ids)) return 0;
            if (ids.TryGetValue(name, out var id)) return id;
            return ids.FirstOrDefault(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase)).Value;
        }

        internal static string GetName(string type, int id) =>
            Ids.TryGetValue(type, out var ids) ? ids.FirstOrDefault(p => p.Value == id).Key : null;

        internal static string GetName(int id) =>
            GetName("id", id) ?? Ids.Values.SelectMany(d => d).FirstOrDefault(p => p.Value == id).Key;
    }
}
