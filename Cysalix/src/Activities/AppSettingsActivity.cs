/*
 * Shows the app settings screen built from an XML preference resource, hides one device-info
 * entry, and lets the two GPS sub-options be used only while the GPS checkbox is checked. Editing
 * the SD card path only sets a flag. When the screen pauses, that flag clears AppHelper.DeviceInfo
 * and calls ReleaseAll on DoMaxPool.Default, so the reset runs once when the user leaves the
 * screen rather than on every edit.
 */
namespace Cysalix.Activities
{
	using System;

	using Android.App;
	using Android.Preferences;


	using Util.M4A;
	using Util.M4A.Extensions;
	using Util.M4A.Pools;

	[Activity(Label = "@string/Settings", Icon = "@drawable/tools", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	internal sealed class AppSettingsActivity : PreferenceActivity
	{
		#region Fields

		/// <summary>
		/// Set by the path preference's change handler and read and cleared in OnPause.
		/// </summary>
		private bool _hasPathToSdCardChanged;

		#endregion

		#region Methods

		#region Private

		/// <summary>
		/// Looks up the category by its string key first and then searches only inside that
		/// category. If the category is missing, FindPreference returns null and the second lookup
		/// throws. If the key resolves to a preference that isn't a category, the cast throws.
		/// </summary>
		private Preference GetPreferenceFrom(int categoryKey, int preferenceKey)
		{
			var prefCategoryKey = this.Resources.GetString(categoryKey);
			var prefCategory = (PreferenceCategory)FindPreference(prefCategoryKey);

			var prefKey = this.Resources.GetString(preferenceKey);
			var pref = prefCategory.FindPreference(prefKey);
			return pref;
		}

		/// <summary>
		/// Enabled and Selectable are switched together, so a disabled option also ignores taps.
		/// </summary>
		private void SetCutPieceGpsAutoLocateEnabledState(bool enabled)
		{
			var autoLocate = (CheckBoxPreference)this.GetPreferenceFrom(
				Resource.String.Preferences_CategoryCutPieceGpsKey,
				Resource.String.Preferences_CutPiece_Gps_AutoLocate);
			autoLocate.Enabled = enabled;
			autoLocate.Selectable = enabled;

			var period = (ListPreference)this.GetPreferenceFrom(
				Resource.String.Preferences_CategoryCutPieceGpsKey,
				Resource.String.Preferences_CutPiece_Gps_UpdatePeriod);
			period.Enabled = enabled;
			period.Selectable = enabled;
		}
		#endregion

		#region Android.App.Activity

		protected override void OnCreate(Android.OS.Bundle bundle)
		{
			base.OnCreate(bundle);

			// Must run before any FindPreference call below, because until the XML is loaded there
			// is nothing to find.
			this.AddPreferencesFromResource(Resource.Xml.AppSettings);

			var prefCategoryKey = this.Resources.GetString(Resource.String.Preferences_CategoryDeviceInfoKey);
			var prefCategory = (PreferenceCategory)FindPreference(prefCategoryKey);
			prefCategory.HidePreference(this.Resources, Resource.String.Preferences_DeviceInfo_AmountOfFilesOnSdCard);

			var pathToSdCard = (EditTextPreference)this.GetPreferenceFrom(
				Resource.String.Preferences_CategoryDeviceInfoKey,
				Resource.String.Preferences_DeviceInfo_PathToSdCard);
			// Only records that a change happened. The actual reset is deferred to OnPause.
			pathToSdCard.PreferenceChange += (s, e) => { this._hasPathToSdCardChanged = true; };

			var cutPieceGps = (CheckBoxPreference)this.GetPreferenceFrom(
				Resource.String.Preferences_CategoryCutPieceGpsKey,
				Resource.String.Preferences_CutPiece_Gps_Enabled);
			// Each click re-applies the sub-options' state from the checkbox's current Checked
			// value.
			cutPieceGps.PreferenceClick += (s, e) => { this.SetCutPieceGpsAutoLocateEnabledState(cutPieceGps.Checked); };

			// Applies the stored checkbox state once at creation, so the sub-options are right
			// before any click.
			this.SetCutPieceGpsAutoLocateEnabledState(cutPieceGps.Checked);
		}

		protected override void OnPause()
		{
			if (this._hasPathToSdCardChanged == true)
			{
				// Cleared first, so a later pause with no new edit skips the reset.
				this._hasPathToSdCardChanged = false;

				AppHelper.DeviceInfo = null;

				DoMaxPool.Default.ReleaseAll();
			}

			base.OnPause();
		}

		#endregion

		#endregion
	}
}
