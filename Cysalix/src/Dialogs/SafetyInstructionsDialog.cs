/*
 * Shows the safety instructions that are kept in a text file, either read-only or as an editable
 * text field. Show is the only way in: it checks device info and licence acceptance, then creates
 * the fragment in the requested mode. OnCreateDialog first writes the default text from resources
 * if the file is missing. In edit mode, OK writes the trimmed text back to the same file.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cysalix.Extensions;

namespace Cysalix.Dialogs
{
	internal sealed class SafetyInstructionsDialog : Android.Support.V4.App.DialogFragment
	{
		/// <summary>
		/// This is fixed at construction and chooses which of the two dialog layouts OnCreateDialog
		/// builds.
		/// </summary>
		private readonly bool _isInEditMode;

		/// <summary>
		/// The constructor is private, so instances come only from Show.
		/// </summary>
		private SafetyInstructionsDialog(bool editMode = false)
		{
			_isInEditMode = editMode;
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			AlertDialog dialog = null;
			// The path is read from settings each time the dialog is built, so a changed setting
			// takes effect on the next display.
			var txtFile = new Java.IO.File(AppHelper.Settings.PathToSafetyInstructionsFile);

			// Seeds a missing file with the default text, so that both the read-only and the edit
			// mode find it.
			if (!txtFile.Exists())
			{
				var txt = Resources.GetString(Resource.String.default_safety_instructions);
				File.WriteAllText(txtFile.AbsolutePath, txt);
			}

			if (_isInEditMode)
			{
				// show custom editable dialog
				var editText = new EditText(Activity)
				{
					Text = File.ReadAllText(txtFile.AbsolutePath)
				};
				editText.SetTextColor(Color.Yellow);
				editText.RequestFocus();
				dialog = new AlertDialog.Builder(Activity)
					.SetIcon(Resource.Drawable.shopping_basket)
					.SetTitle(Resource.String.title_safety_instructions)
					.SetView(editText)
					.SetNegativeButton(Resource.String.action_cancel, (s, e) => { })
					.SetPositiveButton(Resource.String.action_ok, (s, ea) =>
						{
							// Text that is empty after trimming is refused with an error dialog
							// and leaves the file untouched. Anything else replaces the whole file
							// content.
							var txt = editText.Text.Trim();
							if (txt.Length == 0)
							{
								Activity.ShowDangerDialog(Resource.String.headline_error, Resource.String.message_notext);
								return;
							}
							File.WriteAllText(txtFile.AbsolutePath, txt);
						}).Create();
			}
			else
			{
				// show custom readonly dialog from layout file
				View layout = Activity.LayoutInflater.Inflate(Resource.Layout.safetyinstructions_layout_dialog, null);
				var instructionsTextView = layout.FindViewById<TextView>(Resource.Id.SafetyInstructionsTextView);
				instructionsTextView.SetTextColor(Color.Yellow);
				instructionsTextView.SetTextSize(ComplexUnitType.Dip, 18);
				// This leaves the layout's default text in place if the path names something that
				// is not a regular file.
				if (txtFile.IsFile) instructionsTextView.Text = File.ReadAllText(txtFile.AbsolutePath);
				dialog = new AlertDialog.Builder(Activity)
					.SetIcon(Resource.Drawable.shopping_basket)
					.SetTitle(Resource.String.title_safety_instructions)
					.SetView(layout)
					.SetNegativeButton(Resource.String.action_ok, (s, e) => { })
					.Create();
			}

			return dialog;
		}

		/// <summary>
		/// The fragment tag is the class name, which gives each shown instance the same tag.
		/// </summary>
		public static void Show(Android.Support.V4.App.FragmentManager manager, bool editMode = false)
		{
			// Nothing is shown before device info exists or while the licence is not accepted.
			if (AppHelper.DeviceInfo == null || !AppHelper.Settings.IsLicenseAccepted) return;

			var dialog = new SafetyInstructionsDialog(editMode);
			dialog.Show(manager, typeof(SafetyInstructionsDialog).Name);
		}
	}
}
