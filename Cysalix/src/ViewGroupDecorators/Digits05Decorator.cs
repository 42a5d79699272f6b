/*
 * A picker offering only 0 and 5. Because it has just two buttons, array slots no longer equal
 * digits: slot 0 holds the 0 button and slot 1 holds the 5 button. Selection therefore maps digits
 * to slots explicitly.
 */
using System;
using Android.Views;
using Android.Widget;

namespace Cysalix.ViewGroupDecorators
{
    internal sealed class Digits05Decorator
        :DigitsDecoratorBase<Digits05Decorator, LinearLayout>
    {
        public Digits05Decorator(ViewGroup parent, LayoutInflater inflater, EventHandler digitChangedHandler)
            :base(parent, 
                  inflater, 
                  Resource.Layout.FilterHelperDigits05DecoratorViewGroup, 
                  2, 
                  digitChangedHandler)
        {
            _buttons[0] = View.FindViewById<Button>(Resource.Id.button0);
            // Slot 1 holds the 5 button, so Digit cannot be used as an index here.
            _buttons[1] = View.FindViewById<Button>(Resource.Id.button5);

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
                if (Digit != value)
                {
                    // Any value other than 0 or 5 falls back to 0 rather than to the nearer
                    // allowed value. For example, 4 becomes 0, not 5.
                    switch (value)
                    {
                        case 0:
                        case 5:
                            base.Digit = value;
                            break;

                        default:
                            base.Digit = 0;
                            break;
                    }
                }
            }
        }

        protected override void SelectButton()
        {
            // Every button is reset first, so only the button matching 0 or 5 ends up highlighted.
            foreach (var button in _buttons)
            {
                button.SetTextColor(ColorUnselected);
            }

            if (Digit == 0)
            {
                _buttons[0].SetTextColor(ColorSelected);
            }
            else if (Digit == 5)
            {
                _buttons[1].SetTextColor(ColorSelected);
            }
        }
    }
}
