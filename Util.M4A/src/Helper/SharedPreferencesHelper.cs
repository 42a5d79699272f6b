/*
 * Base for typed access to the app's default shared preferences, whose keys are string resources.
 * A subclass passes its preference XML to the constructor so that the XML defaults are written,
 * then uses the protected helpers. Each typed getter or setter resolves its key resource on every
 * call and goes through Get or Set. ShowBy opens the matching preference screen.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Preferences;
using Application = Android.App.Application;
using Res = Android.Content.Res.Resources;

namespace Util.M4A.Helper
{
    internal abstract class SharedPreferencesHelper<TPreferenceActivity>
        where TPreferenceActivity : PreferenceActivity, new()
    {
        protected readonly ISharedPreferences SharedPreferences;
        /// <summary>
        /// Set before the constructor body runs, from the application context, so no activity is
        /// held.
        /// </summary>
        protected readonly Res Res = Application.Context.ApplicationContext.Resources;

        protected SharedPreferencesHelper(int xmlResourceId)
        {
            var ctx = Application.Context.ApplicationContext;
            SharedPreferences = PreferenceManager.GetDefaultSharedPreferences(ctx);
            // With readAgain false, Android applies the XML defaults only if they have not been
            // applied before, so existing user values are kept.
            PreferenceManager.SetDefaultValues(ctx, xmlResourceId, false);
        }

        protected T Get<T>(Func<ISharedPreferences, T> getAction)
        {
            return getAction(SharedPreferences);
        }

        /// <summary>
        /// Each call opens its own editor, and Commit writes synchronously before returning; its
        /// success flag is discarded.
        /// </summary>
        protected void Set(Action<ISharedPreferencesEditor> setAction)
        {
            var editor = SharedPreferences.Edit();
            setAction(editor);
            editor.Commit();
        }

        protected string GetString(int resStringKeyId)
        {
            // A missing key yields null here and in GetStringSet; the numeric getters yield 0 and
            // GetBoolean yields false, so a stored zero or false looks the same as an absent
            // value.
            return Get(p => p.GetString(Res.GetString(resStringKeyId), null));
        }

        protected void SetString(int resStringKeyId, string value)
        {
            Set(e => e.PutString(Res.GetString(resStringKeyId), value));
        }

        protected int GetInt(int resStringKeyId)
        {
            return Get(p => p.GetInt(Res.GetString(resStringKeyId), default(int)));
        }

        protected void SetInt(int resStringKeyId, int value)
        {
            Set(e => e.PutInt(Res.GetString(resStringKeyId), value));
        }

        protected long GetLong(int resStringKeyId)
        {
            return Get(p => p.GetLong(Res.GetString(resStringKeyId), default(long)));
        }

        protected void SetLong(int resStringKeyId, long value)
        {
            Set(e => e.PutLong(Res.GetString(resStringKeyId), value));
        }

        protected float GetFloat(int resStringKeyId)
        {
            return Get(p => p.GetFloat(Res.GetString(resStringKeyId), default(float)));
        }

        protected void SetFloat(int resStringKeyId, float value)
        {
            Set(e => e.PutFloat(Res.GetString(resStringKeyId), value));
        }

        protected ICollection<string> GetStringSet(int resStringKeyId)
        {
            return Get(p => p.GetStringSet(Res.GetString(resStringKeyId), null));
        }

        protected void SetStringSet(int resStringKeyId, ICollection<string> value)
        {
            Set(e => e.PutStringSet(Res.GetString(resStringKeyId), value));
        }

        protected bool GetBoolean(int resStringKeyId)
        {
            return Get(p => p.GetBoolean(Res.GetString(resStringKeyId), default(bool)));
        }

        protected void SetBoolean(int resStringKeyId, bool value)
        {
            Set(e => e.PutBoolean(Res.GetString(resStringKeyId), value));
        }

        public bool ShowBy(Android.App.Activity activity)
        {
            // The activity is started from the given activity's application context, and the
            // method returns true once the start call returns.
            var intent = new Intent(activity.ApplicationContext, typeof(TPreferenceActivity));
            activity.StartActivity(intent);
            return true;
        }
    }
}
