/*
 * A base class for number-entry dialogs. It creates an empty FrameLayout and an alert dialog with
 * OK and Cancel buttons. Derived classes must add a decorator into DialogView and assign
 * NumberInputDecorator in their own OnCreateDialog.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using Util.M4A.Extensions;
using Cysalix.ViewGroupDecorators;

namespace Cysalix.Dialogs
{
	internal abstract class NumberInputDialogBase<TValue> : Android.Support.V4.App.DialogFragment
	{
		public NumberInputDialogBase(EventHandler<DialogClickEventArgs> buttonClickHandler) {
            // Both buttons call this single handler, so it must tell them apart through the
            // DialogClickEventArgs.
            _buttonClick += buttonClickHandler;
			Value = default(TValue);
		}

		protected ViewGroup DialogView { get; private set; }
		protected INumberInputDecorable<TValue> NumberInputDecorator { get; set; }
        EventHandler<DialogClickEventArgs> _internalButtonClickHandler { get; set; }
        event EventHandler<DialogClickEventArgs> _buttonClick;

		public TValue Value { get; set; }

		public override Dialog OnCreateDialog(Bundle savedInstanceState) {
			DialogView = new FrameLayout(Activity) { 
                LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.FillParent)
            };
			var dlg = new AlertDialog.Builder(Activity)
				.SetIcon(Resource.Drawable.NumberOutline)
				.SetView(DialogView)
				.SetNegativeButton(Resource.String.Cancel, (sender, e) => { _buttonClick(this, e); })
                .SetPositiveButton(Resource.String.OK, (sender, e) => { _buttonClick(this, e); })
				.SetCancelable(false)
                .Create().SetButtonImage(DialogButtonType.Negative, Resources.GetDrawable(Resource.Drawable.Cancel))
                .SetButtonImage(DialogButtonType.Positive, Resources.GetDrawable(Resource.Drawable.OK));
            return dlg;
		}

	    public override string ToString() {
			// Reads the decorator, so this is only valid after a derived OnCreateDialog has set
			// NumberInputDecorator.
			return NumberInputDecorator.Value.ToString();
		}
	}
}
