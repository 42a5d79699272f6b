/*
 * A number dialog whose value is limited to the range 1 to 9 by its decorator. Every value change
 * rewrites the title and copies the number back into Value.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Cysalix.ViewGroupDecorators;

namespace Cysalix.Dialogs
{
    internal sealed class NumberInput1To9Step1Dialog : NumberInputDialogBase<int>
	{
		public const int MinValue = 1;
		public const int MaxValue = 9;

        public NumberInput1To9Step1Dialog(EventHandler<DialogClickEventArgs> buttonClickHandler)
            : base(buttonClickHandler) {
        }

		public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState) {
			var dlg = base.OnCreateDialog(savedInstanceState);
			// The decorator builds its input view inside the empty FrameLayout that the base call
			// has just created.
			NumberInputDecorator = new NumberInput1To9Step1Decorator(DialogView, Activity.LayoutInflater, MinValue, MaxValue)
				.AddView();
            NumberInputDecorator.ValueChanged += (sender, e) => {
                string title = Activity.Resources.GetString(Resource.String.NumberInputDialog_Title, NumberInputDecorator.Value);
                dlg.SetTitle(title);
                Value = NumberInputDecorator.Value;
            };
			// The handler is attached first, so any preset Value is pushed into the picker with
			// the title logic already in place.
			NumberInputDecorator.Value = Value;
			return dlg;
		}

	}
}
