/*
 * A picker with ten digit buttons, 0 through 9, that highlights the selected digit. The base
 * constructor inflates the layout. This constructor then fills the button array so that each index
 * equals its digit. The Digit setter clamps values into 0–9, which keeps indexing by Digit in
 * range.
 */
using System;
using Android.Views;
using Android.Widget;

namespace Cysalix.ViewGroupDecorators
{
    internal sealed class Digits0123456789Decorator
        :DigitsDecoratorBase<Digits0123456789Decorator, LinearLayout>
    {
        public Digits0123456789Decorator(ViewGroup parent, LayoutInflater inflater, EventHandler digitChangedHandler)
            :base(parent, 
                  inflater, 
                  Resource.Layout.FilterHelperDigits0123456789DecoratorViewGroup, 
                  10, 
                  digitChangedHandler)
        {
            // Every slot must be filled before InitializeButtons runs, because it uses each entry
            // and would fail on a null one.
            _buttons[0] = View.FindViewById<Button>(Resource.Id.button0);
            _buttons[1] = View.FindViewById<Button>(Resource.Id.button1);
            _buttons[2] = View.FindViewById<Button>(Resource.Id.button2);
            _buttons[3] = View.FindViewById<Button>(Resource.Id.button3);
            _buttons[4] = View.FindViewById<Button>(Resource.Id.button4);
            _buttons[5] = View.FindViewById<Button>(Resource.Id.button5);
            _buttons[6] = View.FindViewById<Button>(Resource.Id.button6);
            _buttons[7] = View.FindViewById<Button>(Resource.Id.button7);
            _buttons[8] = View.FindViewById<Button>(Resource.Id.button8);
            _buttons[9] = View.FindViewById<Button>(Resource.Id.button9);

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
                // Assigning the current value skips the repaint. Out-of-range values are pinned to
                // the nearer end, so -3 becomes 0 and 12 becomes 9.
                if (Digit != value)
                {
                    if (value < 0)
                    {
                        base.Digit = 0;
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
            // Because button0..button9 were stored in order, Digit serves directly as the index.
            // The unset digit starts at 0, which selects button0 at startup.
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
