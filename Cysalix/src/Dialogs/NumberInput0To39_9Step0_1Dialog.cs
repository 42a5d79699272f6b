/*
 * Lets the user pick a length stored in centimetres, 0 to 3990, shown as metres in 10 cm steps, on
 * top of the shared number-input dialog base. Once the base dialog exists, a digit decorator is
 * added to its view. Each change the decorator reports rewrites the dialog title in metres and
 * copies the value into the dialog's own Value.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Cysalix.ViewGroupDecorators;
using Util.M4A.MathConverters;

namespace Cysalix.Dialogs
{
	/// <summary>
	/// Eingabe von
	/// bis 00,0m - 39,9m in 1dm Schritten
	/// bis 0cm - 399cm in 1cm Schritten
	/// </summary>
	internal sealed class NumberInput0To39_9Step0_1Dialog : NumberInputDialogBase<int>
	{
		public const int MinValue = 0;
		/// <summary>
		/// 3990 cm is 39.9 m, the largest value the three digit wheels can show.
		/// </summary>
		public const int MaxValue = 3990;

		public NumberInput0To39_9Step0_1Dialog(EventHandler<DialogClickEventArgs> buttonClickHandler)
			: base(buttonClickHandler)
		{
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			var dlg = base.OnCreateDialog(savedInstanceState);

			NumberInputDecorator =
				new NumberInput0To39_9Step0_1Decorator(DialogView, Activity.LayoutInflater, MinValue, MaxValue).AddView();
			NumberInputDecorator.ValueChanged += (sender, e) =>
				{
					var meter = ValueConverter.CentimeterToMeter(NumberInputDecorator.Value);
					var title = Activity.Resources.GetString(Resource.String.dialog_value_length, meter);
					dlg.SetTitle(title);
					Value = NumberInputDecorator.Value;
				};
			// This runs after the handler is attached, so the title already shows the start value,
			// clamped to 0..3990.
			NumberInputDecorator.Value = Value;
			return dlg;
		}
	}
}
