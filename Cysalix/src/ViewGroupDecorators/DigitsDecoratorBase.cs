/*
 * Shared base for the digit pickers. It holds the button array, the current digit and a
 * DigitChanged event. Subclasses fill the array and then call InitializeButtons, which colors
 * every button unselected, hooks clicks and highlights the current digit. A click parses the
 * button's text, sends it through the virtual Digit setter where subclasses clamp it, and then
 * raises DigitChanged. Setting Digit from code repaints but raises no event.
 */
using System;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Util.M4A.ViewGroupDecorators;

namespace Cysalix.ViewGroupDecorators
{
    internal abstract class DigitsDecoratorBase<TViewDecorator, TViewGroup>
        : ViewGroupDecoratorBase<TViewDecorator, TViewGroup>
        where TViewDecorator : ViewGroupDecoratorBase<TViewDecorator, TViewGroup>
        where TViewGroup : ViewGroup
    {
        protected readonly Button[] _buttons;
        private int _digit;

        protected static readonly Color ColorUnselected = Color.LightGray;
        protected static readonly Color ColorSelected = Color.Yellow;

        protected abstract void SelectButton();

        /// <summary>
        /// buttonsCount must equal the number of slots the subclass fills, because unfilled slots
        /// stay null.
        /// </summary>
        public DigitsDecoratorBase(ViewGroup parent, LayoutInflater inflater, int resourceId, int buttonsCount, EventHandler digitChangedHandler)
            :base(parent, inflater, resourceId)
        {
            _buttons = new Button[buttonsCount];

            DigitChanged += digitChangedHandler;
        }

        public virtual int Digit
        {
            get
            {
                return _digit;
            }
            set
            {
                _digit = value;
                SelectButton();
            }
        }

        public event EventHandler DigitChanged;

        protected void InitializeButtons()
        {
            foreach (var button in _buttons)
            {
                button.SetTextColor(ColorUnselected);
                button.Click += Button_Click;
            }

            SelectButton();
        }

        private void Button_Click(object sender, EventArgs e)
        {
            var button = sender as Button;
            // The button text must parse as an integer, or int.Parse throws. The parsed value is
            // then clamped by the subclass setter.
            Digit = int.Parse(button.Text);

            OnDigitChanged();
        }

        protected virtual void OnDigitChanged()
        {
            // The delegate is copied to a local before the null check, so a handler removed in
            // between cannot cause a null call.
            var digitChangedHandler = DigitChanged;
            if (digitChangedHandler != null)
            {
                digitChangedHandler(this, EventArgs.Empty);
            }
        }
    }
}
