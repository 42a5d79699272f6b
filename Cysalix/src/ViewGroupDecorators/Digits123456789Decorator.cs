/*
 * A picker with nine digit buttons, 1 through 9, that highlights the selected digit. Slot i holds
 * the button for digit i+1, so a digit maps to slot Digit-1. The Digit setter clamps into 1–9 so
 * that this index stays between 0 and 8.
 */
using System;
using Android.Views;
using Android.Widget;

namespace Cysalix.ViewGroupDecorators
{
    internal sealed class Digits123456789Decorator
        : DigitsDecoratorBase<Digits123456789Decorator, LinearLayout>
    {
        public Digits123456789Decorator(ViewGroup parent, LayoutInflater inflater, EventHandler digitChangedHandler)
            : base(parent,
                  inflater,
                  Resource.Layout.FilterHelperDigits123456789DecoratorViewGroup,
                  9,
                  digitChangedHandler)
        {
            _buttons[0] = View.FindViewById<Button>(Resource.Id.button1);
            _buttons[1] = View.FindViewById<Button>(Resource.Id.button2);
            _buttons[2] = View.FindViewById<Button>(Resource.Id.button3);
            _buttons[3] = View.FindViewById<Button>(Resource.Id.button4);
            _buttons[4] = View.FindViewById<Button>(Resource.Id.button5);
            _buttons[5] = View.FindViewById<Button>(Resource.Id.button6);
            _buttons[6] = View.FindViewById<Button>(Resource.Id.button7);
            _buttons[7] = View.FindViewById<Button>(Resource.Id.button8);
            _buttons[8] = View.FindViewById<Button>(Resource.Id.button9);

            // The digit field starts at 0, and selecting with 0 would read slot -1 and throw.
            // Setting 1 here also repaints, which is safe because every slot is already filled.
            Digit = 1;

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
                // Values below 1 become 1 and values above 9 become 9. For example, 0 becomes 1
                // and 11 becomes 9.
                if (Digit != value)
                {
                    if (value < 1)
                    {
                        base.Digit = 1;
                        return; 
                    }

                    if (value > 9)
                    {
                        base.Digit = 9;
                        return;
                    }

                    base.Digit = value;
                }
            }
        }

        protected override void SelectButton()
        {
            // The index is shifted by one, so digit 5 selects slot 4, which holds button5.
            var selected = _buttons[Digit - 1];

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
