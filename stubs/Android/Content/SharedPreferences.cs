// Stand-in for Android's API (Android.Content.ISharedPreferences, ISharedPreferencesEditor):
// key/value settings kept in memory and written on Commit to an XML file in Android's
// shared_prefs format.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.Content
{
    public partial interface ISharedPreferences
    {
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
        bool GetBoolean(string key, bool defValue);
        float GetFloat(string key, float defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        string GetString(string key, string defValue);
        ICollection<string> GetStringSet(string key, ICollection<string> defValues);
    }

    public partial interface ISharedPreferencesEditor
    {
        bool Commit();
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values);
    }

    internal sealed class FileSharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        private string _file;
        private readonly Dictionary<string, object> _map = new Dictionary<string, object>();

        internal FileSharedPreferences(string file) => Load(file);

        // One object for the process, as programs keep it: a new device folder reloads it.
        internal void Load(string file)
        {
            _file = file;
            _map.Clear();
            if (!System.IO.File.Exists(file)) return;
            foreach (var e in XDocument.Load(file).Root.Elements())
            {
                string v = (string)e.Attribute("value"), key = (string)e.Attribute("name");
                _map[key] = e.Name.LocalName switch
                {
                    "boolean" => bool.Parse(v),
                    "int" => int.Parse(v, CultureInfo.InvariantCulture),
                    "long" => long.Parse(v, CultureInfo.InvariantCulture),
                    "float" => float.Parse(v, CultureInfo.InvariantCulture),
                    "set" => e.Elements().Select(s => s.Value).ToList(),
                    _ => e.Value,
                };
            }
        }

        public bool Contains(string key)
        {
            return _map.ContainsKey(key);
        }

        private T Get<T>(string key, T defValue)
        {
            return _map.TryGetValue(key, out var v) ? (T)v : defValue;
        }

        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public float GetFloat(string key, float defValue) => Get(key, defValue);
        public int GetInt(string key, int defValue) => Get(key, defValue);
        public long GetLong(string key, long defValue) => Get(key, defValue);
        public string GetString(string key, string defValue) => Get(key, defValue);
        public ICollection<string> GetStringSet(string key, ICollection<string> defValues) => Get(key, defValues);

        public ISharedPreferencesEditor Edit() => new Editor(this);

        private void Save()
        {
            var root = new XElement("map", _map.Select(kv => kv.Value switch
            {
                string s => new XElement("string", new XAttribute("name", kv.Key), s),
                ICollection<string> set => new XElement("set", new XAttribute("name", kv.Key), set.Select(s => new XElement("string", s))),
                _ => new XElement(kv.Value is bool ? "boolean" : kv.Value is int ? "int" : kv.Value is long ? "long" : "float",
                    new XAttribute("name", kv.Key), new XAttribute("value", string.Format(CultureInfo.InvariantCulture, "{0}", kv.Value).ToLowerInvariant())),
            }));
            Directory.CreateDirectory(Path.GetDirectoryName(_file));
            new XDocument(root).Save(_file);
        }

        private sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            private readonly FileSharedPreferences _prefs;
            private readonly Dictionary<string, object> _changes = new Dictionary<string, object>();

            internal Editor(FileSharedPreferences prefs) { _prefs = prefs; }

            // A null value removes the key, as in Android.
            private ISharedPreferencesEditor Put(string key, object value)
            {
                _changes[key] = value;
                return this;
            }

            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            /// <summary>
            /// Duplicates stay in the stored list, whereas Android keeps a string set without
            /// duplicates.
            /// </summary>
            public ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values) => Put(key, values?.ToList());

            /// <summary>
            /// Android's Commit returns false when the file cannot be written. Here it returns
            /// true, and a failed write throws from Save after the changes are already in the
            /// in-memory map.
            /// </summary>
            public bool Commit()
            {
                foreach (var kv in _changes)
                    if (kv.Value == null) _prefs._map.Remove(kv.Key);
                    else _prefs._map[kv.Key] = kv.Value;
                _prefs.Save();
                _changes.Clear();
                return true;
            }
        }
    }
}
