/*
 * Lets the user pick a whole number from 0 to 99 with two digit wheels, on top of the shared
 * number-input dialog base. Each change the decorator reports rewrites the dialog title and stores
 * the number in the dialog's Value.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Cysalix.ViewGroupDecorators;

namespace Cysalix.Dialogs
{
	/// <summary>
	/// Eingabe von
	/// 00 - 99 [mm] in 1 mm Schritten
	/// 00 - 99 [cm] in 1 cm Schritten
	/// </summary>
	internal sealed class NumberInput0To99Step1Dialog : NumberInputDialogBase<int>
	{
		public const int MinValue = 0;
		public const int MaxValue = 99;

		public NumberInput0To99Step1Dialog(EventHandler<DialogClickEventArgs> buttonClickHandler)
			: base(buttonClickHandler)
		{
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			var dlg = base.OnCreateDialog(savedInstanceState);

			NumberInputDecorator = 
				new NumberInput0To99Step1Decorator(DialogView, Activity.LayoutInflater, MinValue, MaxValue).AddView();
			NumberInputDecorator.ValueChanged += (sender, e) =>
				{
					// The title always uses the centimetre text resource for the raw number.
					var title = Activity.Resources.GetString(Resource.String.dialog_value_centimeter, NumberInputDecorator.Value);
					dlg.SetTitle(title);
					Value = NumberInputDecorator.Value;
				};
			// This is set after the handler is attached, so the title matches the start value from
			// the first display.
			NumberInputDecorator.Value = Value;
			return dlg;
		}
	}
}
