/*
 * Holds a single-digit value between a given minimum and maximum, shown on one wheel that offers
 * 1-9. The wheel's change callback feeds its digit into the clamping Value setter. The setter
 * writes the digit back and raises ValueChanged.
 */
using System;
using Android.Views;
using Android.Widget;
using Util.M4A.ViewGroupDecorators;

namespace Cysalix.ViewGroupDecorators
{
	internal sealed class NumberInput1To9Step1Decorator 
		: ViewGroupDecoratorBase<NumberInput1To9Step1Decorator, LinearLayout>, INumberInputDecorable<int>
	{
		private readonly Digits123456789Decorator _oneValue;
		private int _value;

		public NumberInput1To9Step1Decorator(ViewGroup parent, LayoutInflater inflater, int minValue, int maxValue)
			: base(parent, inflater, Resource.Layout.number_decorator_1to9step1)
		{
			MinValue = minValue;
			MaxValue = maxValue;

			var v = (ViewGroup)View.FindViewById(Resource.Id.numberDecoratorLinearLayoutOneValue);
			_oneValue = new Digits123456789Decorator(v, LayoutInflater, _fragmentValue_ValueChanged).AddView();
		}

		// EventHandler
		#region ValueChanged

		public event EventHandler ValueChanged;

		#endregion

		// PropertyHandler
		#region Value

		public int Value
		{
			get { return _value; }
			set
			{
				// Clamps into the range. For example, 0 with a minimum of 1 becomes 1.
				if (value < MinValue) _value = MinValue;
				else if (value > MaxValue) _value = MaxValue;
				else _value = value;
				SetValue();
			}
		}

		public int MinValue { get; private set; }
		public int MaxValue { get; private set; }

		#endregion

		public override string ToString() { return Value.ToString(); }

		// Functions
		#region private void _fragmentValue_ValueChanged(...)

		private void _fragmentValue_ValueChanged(object sender, EventArgs e)
		{
			// The wheel's digit becomes the value directly, then is clamped.
			Value = _oneValue.Digit;
		}

		#endregion

		#region private void SetValue()

		private void SetValue()
		{
			// The clamped value is written back to the wheel, so the wheel and Value agree after
			// every set.
			_oneValue.Digit = Value;

			if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
		}

		#endregion
	}
}
