/*
 * Holds an integer between a given minimum and maximum, shown as a tens wheel and a units wheel.
 * Turning a wheel recombines the digits and assigns the result through the clamping Value setter.
 * The setter writes the digits back and raises ValueChanged.
 */
using System;
using Android.Views;
using Android.Widget;
using Util.M4A.ViewGroupDecorators;

namespace Cysalix.ViewGroupDecorators
{
	/// <summary>
	/// Eingabe von
	/// 00 - 99 [mm] in 1 mm Schritten
	/// 00 - 99 [cm] in 1 cm Schritten
	/// </summary>
	internal sealed class NumberInput0To99Step1Decorator 
		: ViewGroupDecoratorBase<NumberInput0To99Step1Decorator, LinearLayout>, INumberInputDecorable<int>
	{
		/// <summary>
		/// Both wheels offer 0-9, so the display can show 00 to 99.
		/// </summary>
		private readonly Digits0123456789Decorator _tenValue, _oneValue;
		private int _value;

		public NumberInput0To99Step1Decorator(ViewGroup parent, LayoutInflater inflater, int minValue, int maxValue)
			: base(parent, inflater, Resource.Layout.number_decorator_0to99step1)
		{
			MinValue = minValue;
			MaxValue = maxValue;

			var v = (ViewGroup)View.FindViewById(Resource.Id.numberDecoratorLinearLayoutTenValue);
			_tenValue = new Digits0123456789Decorator(v, LayoutInflater, _fragmentValue_ValueChanged).AddView();

			v = (ViewGroup)View.FindViewById(Resource.Id.numberDecoratorLinearLayoutOneValue);
			_oneValue = new Digits0123456789Decorator(v, LayoutInflater, _fragmentValue_ValueChanged).AddView();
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
				// Clamps into the range. For example, -3 with a minimum of 0 becomes 0.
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
			// For example, wheels 4 and 7 give 4 * 10 + 7 = 47.
			Value = (_tenValue.Digit * 10) + _oneValue.Digit;
		}

		#endregion

		#region private void SetValue()

		private void SetValue()
		{
			// For example, 47 splits into 4 on the tens wheel and 7 on the units wheel.
			_tenValue.Digit = Value / 10;
			_oneValue.Digit = Value % 10;

			// Listeners are notified on every assignment, including ones that leave the value
			// unchanged.
			if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
		}

		#endregion
	}
}
