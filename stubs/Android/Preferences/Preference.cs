// Stand-in for Android's API (Android.Preferences: Preference, PreferenceGroup, PreferenceScreen,
// PreferenceCategory, CheckBoxPreference, EditTextPreference, ListPreference): preferences bound
// by key to the default shared preferences. Setting Checked, Text or Value changes the value as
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
        public string Title { get; set; }
        public string Summary { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Selectable { get; set; } = true;
        internal string DefaultValue { get; set; }

        public ISharedPreferences SharedPreferences => PreferenceManager.GetDefaultSharedPreferences(Context);

        public event EventHandler<PreferenceChangeEventArgs> PreferenceChange;
        public event EventHandler<PreferenceClickEventArgs> PreferenceClick;

        public bool CallChangeListener(Java.Lang.Object newValue)
        {
            var e = new PreferenceChangeEventArgs(true, this, newValue);
            PreferenceChange?.Invoke(this, e);
            return e.Handled;
        }

        // A tap on the preference: its own action first, then PreferenceClick.
        public void PerformClick()
        {
            if (!Enabled || !Selectable) return;
            OnClick();
            PreferenceClick?.Invoke(this, new PreferenceClickEventArgs(true, this));
        }

        protected virtual void OnClick() { }

        internal virtual void PersistDefault(ISharedPreferencesEditor editor) { }

        public partial class PreferenceChangeEventArgs : EventArgs
        {
            public PreferenceChangeEventArgs(bool handled, Preference preference, Java.Lang.Object newValue)
            {
                Handled = handled;
                Preference = preference;
                NewValue = newValue;
            }

            public bool Handled { get; set; }
            public Preference Preference { get; }
            public Java.Lang.Object NewValue { get; }
        }

        public partial class PreferenceClickEventArgs : EventArgs
        {
            public PreferenceClickEventArgs(bool handled, Preference preference)
            {
                Handled = handled;
                Preference = preference;
            }

            public bool Handled { get; set; }
            public Preference Preference { get; }
        }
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
            set { if (CallChangeListener(value)) SharedPreferences.Edit().PutBoolean(Key, value).Commit(); }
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
            set { if (CallChangeListener(value)) SharedPreferences.Edit().PutString(Key, value).Commit(); }
        }

        internal override void PersistDefault(ISharedPreferencesEditor editor) => editor.PutString(Key, DefaultValue);
    }

    public partial class ListPreference : Preference
    {
        public ListPreference(Context context) : base(context) { }

        public string Value
        {
            get => SharedPreferences.GetString(Key, DefaultValue);
            set { if (CallChangeListener(value)) SharedPreferences.Edit().PutString(Key, value).Commit(); }
        }

        internal override void PersistDefault(ISharedPreferencesEditor editor) => editor.PutString(Key, DefaultValue);
    }
}
