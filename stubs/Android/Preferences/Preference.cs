// Stand-in for Android's API (Android.Preferences: Preference, PreferenceGroup, PreferenceScreen,
// PreferenceCategory, CheckBoxPreference, EditTextPreference, ListPreference): preferences bound
// by key to the default shared preferences. Setting Checked or Text changes the value as
// the user does: PreferenceChange is asked first and the value is stored when accepted.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.Preferences
{
    public partial class Preference : Java.Lang.Object
    {
        public Preference(Context context) { Context = context; }

        public Context Context { get; }
        public string Key { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Selectable { get; set; } = true;
        internal string DefaultValue { get; set; }

        public ISharedPreferences SharedPreferences => PreferenceManager.GetDefaultSharedPreferences(Context);

        public event EventHandler<PreferenceChangeEventArgs> PreferenceChange;
        public event EventHandler<PreferenceClickEventArgs> PreferenceClick;

        /// <summary>
        /// No new value is passed, so handlers get none, whereas Android's CallChangeListener takes
        /// the new value and hands it to the listener.
        /// </summary>
        public bool CallChangeListener()
        {
            var e = new PreferenceChangeEventArgs(true);
            PreferenceChange?.Invoke(this, e);
            return e.Handled;
        }

        // A tap on the preference: its own action first, then PreferenceClick.
        public void PerformClick()
        {
            if (!Enabled || !Selectable) return;
            OnClick();
            PreferenceClick?.Invoke(this, new PreferenceClickEventArgs());
        }

        protected virtual void OnClick() { }

        internal virtual void PersistDefault(ISharedPreferencesEditor editor) { }

        public partial class PreferenceChangeEventArgs : EventArgs
        {
            public PreferenceChangeEventArgs(bool handled)
            {
                Handled = handled;
            }

            public bool Handled { get; set; }
        }

        public partial class PreferenceClickEventArgs : EventArgs { }
    }

    public partial class PreferenceGroup : Preference
    {
        private readonly List<Preference> _preferences = new List<Preference>();

        public PreferenceGroup(Context context) : base(context) { }

        public int PreferenceCount => _preferences.Count;

        public Preference GetPreference(int index) => _preferences[index];

        public bool AddPreference(Preference preference)
        {
            _preferences.Add(preference);
            return true;
        }

        public bool RemovePreference(Preference preference) => _preferences.Remove(preference);

        public Preference FindPreference(string key)
        {
            foreach (var p in _preferences)
            {
                if (p.Key == key) return p;
                if (p is PreferenceGroup g && g.FindPreference(key) is Preference found) return found;
            }
            return null;
        }
    }

    public partial class PreferenceScreen : PreferenceGroup
    {
        public PreferenceScreen(Context context) : base(context) { }
    }

    public partial class PreferenceCategory : PreferenceGroup
    {
        public PreferenceCategory(Context context) : base(context) { }
    }

    public partial class CheckBoxPreference : Preference
    {
        public CheckBoxPreference(Context context) : base(context) { }

        public bool Checked
        {
            get => SharedPreferences.GetBoolean(Key, DefaultValue == "true");
            // Android's Checked setter stores the value without asking PreferenceChange, and only
            // its click path asks first.
            set { if (CallChangeListener()) SharedPreferences.Edit().PutBoolean(Key, value).Commit(); }
        }

        protected override void OnClick() => Checked = !Checked;

        internal override void PersistDefault(ISharedPreferencesEditor editor) => editor.PutBoolean(Key, DefaultValue == "true");
    }

    public partial class EditTextPreference : Preference
    {
        public EditTextPreference(Context context) : base(context) { }

        public string Text
        {
            get => SharedPreferences.GetString(Key, DefaultValue);
            // Android's Text setter likewise stores the value without asking, and only the
            // dialog's confirm asks first.
            set { if (CallChangeListener()) SharedPreferences.Edit().PutString(Key, value).Commit(); }
        }

        internal override void PersistDefault(ISharedPreferencesEditor editor) => editor.PutString(Key, DefaultValue);
    }

    public partial class ListPreference : Preference
    {
        public ListPreference(Context context) : base(context) { }

        internal override void PersistDefault(ISharedPreferencesEditor editor) => editor.PutString(Key, DefaultValue);
    }
}
