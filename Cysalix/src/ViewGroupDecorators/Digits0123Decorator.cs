/*
 * A picker with four digit buttons, 0 through 3, that highlights the selected digit. The buttons
 * are stored so that each index equals its digit. The Digit setter clamps into 0–3, which keeps
 * indexing the array by Digit safe.
 */
using System;
using Android.Views;
using Android.Widget;

namespace Cysalix.ViewGroupDecorators
{
    internal sealed class Digits0123Decorator
        :DigitsDecoratorBase<Digits0123Decorator, LinearLayout>
    {
        public Digits0123Decorator(ViewGroup parent, LayoutInflater inflater, EventHandler digitChangedHandler)
            :base(parent, 
                  inflater, 
                  Resource.Layout.FilterHelperDigits0123DecoratorViewGroup, 
                  4, 
                  digitChangedHandler)
        {
            _buttons[0] = View.FindViewById<Button>(Resource.Id.button0);
            _buttons[1] = View.FindViewById<Button>(Resource.Id.button1);
            _buttons[2] = View.FindViewById<Button>(Resource.Id.button2);
            _buttons[3] = View.FindViewById<Button>(Resource.Id.button3);

            InitializeButtons();
        }

        public override int Digit
        {
            get
            {
                return base.Digit;
            }
            set
            {
                // An unchanged value does nothing. Values outside the range snap to the nearer
                // end, so -1 becomes 0 and 7 becomes 3.
                if (Digit != value)
                {
                    if (value < 0)
                    {
                        base.Digit = 0;
                        return;
                    }

                    if (value > 3)
                    {
                        base.Digit = 3;
                        return;
                    }

                    base.Digit = value;
                }
            }
        }

        protected override void SelectButton()
        {
            // Index and digit coincide, and the default digit 0 selects button0 when the buttons
            // are first initialized.
            var selected = _buttons[Digit];

            foreach (var button in _buttons)
            {
                if (button != selected)
                {
                    button.SetTextColor(ColorUnselected);
                }
                else
                {
                    button.SetTextColor(ColorSelected);
                }
            }
        }
    }
}
