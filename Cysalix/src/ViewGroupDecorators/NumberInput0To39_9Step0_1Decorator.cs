/*
 * Holds a centimetre value between a given minimum and maximum, shown as three digit wheels: tens
 * of metres (0-3), metres, and tenths of a metre. Turning any wheel rebuilds the value from the
 * digits and passes it through the clamping Value setter. The setter writes the digits back and
 * raises ValueChanged, so the wheels and listeners always see the clamped value.
 */
using System;
using Android.Views;
using Android.Widget;
using Util.M4A.ViewGroupDecorators;

namespace Cysalix.ViewGroupDecorators
{
	/// <summary>
	/// Eingabe von:
	/// bis 00,0 - 39,9 [m] in 1 dm Schritten
	/// bis 000 - 399 [cm] in 1 cm Schritten
	/// </summary>
	internal sealed class NumberInput0To39_9Step0_1Decorator 
		: ViewGroupDecoratorBase<NumberInput0To39_9Step0_1Decorator, LinearLayout>, INumberInputDecorable<int>
	{
		/// <summary>
		/// The tens wheel offers only 0-3, which caps the displayed value at 39.9 m.
		/// </summary>
		private readonly Digits0123Decorator _tenValue;
		private readonly Digits0123456789Decorator _oneValue, _tenthValue;
		private int _value;

		public NumberInput0To39_9Step0_1Decorator(ViewGroup parent, LayoutInflater inflater, int minValue, int maxValue)
			: base(parent, inflater, Resource.Layout.number_decorator_0to39_9step0_1)
		{
			MinValue = minValue;
			MaxValue = maxValue;

			var v = (ViewGroup)View.FindViewById(Resource.Id.numberDecoratorLinearLayoutTenValue);
			_tenValue = new Digits0123Decorator(v, LayoutInflater, _fragmentValue_ValueChanged).AddView();

			v = (ViewGroup)View.FindViewById(Resource.Id.numberDecoratorLinearLayoutOneValue);
			_oneValue = new Digits0123456789Decorator(v, LayoutInflater, _fragmentValue_ValueChanged).AddView();
			
			v = (ViewGroup)View.FindViewById(Resource.Id.numberDecoratorLinearLayoutTenthValue);
			_tenthValue = new Digits0123456789Decorator(v, LayoutInflater, _fragmentValue_ValueChanged).AddView();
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
				// Values out of range are clamped, not rejected. For example, 5000 with a maximum
				// of 3990 becomes 3990.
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
			// There is no single-centimetre wheel, so the result is always a multiple of 10. For
			// example, wheels 2, 7, 5 give 2000 + 700 + 50 = 2750 cm, which is 27.5 m.
			Value = (_tenValue.Digit * 1000) + (_oneValue.Digit * 100) + (_tenthValue.Digit * 10);
		}

		#endregion

		#region private void SetValue()

		private void SetValue()
		{
			// Splits the value into digits. For example, 2754 gives 2, 7 and 5. The trailing 4
			// stays in _value but is not shown.
			_tenValue.Digit = _value / 1000;
			_oneValue.Digit = (_value / 100) % 10;
			_tenthValue.Digit = (_value / 10) % 10;

			// The event is raised on every set, even when the value has not changed.
			if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
		}

		#endregion
	}
}
