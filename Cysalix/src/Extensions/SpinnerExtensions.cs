/*
 * Reads and sets a spinner's selection, with helpers that treat the selected item as a number.
 */
using Android.Widget;
using Java.Lang;

namespace Cysalix.Extensions
{
    internal static class SpinnerExtensions
    {
        public static Object GetSelectedValue(this Spinner spinner)
        {
            return spinner.GetItemAtPosition(spinner.SelectedItemPosition);
        }

        public static int GetSelectedValueAsDigit(this Spinner spinner)
        {
            // Parses the item's string form; int.Parse throws FormatException when that text is
            // not an integer.
            return int.Parse(spinner.GetSelectedValue().ToString());
        }

        public static void SetSelectedValueByDigit(this Spinner spinner, int digit)
        {
            // The digit is used as the item position, so reading back the value gives the same
            // digit only when each position holds its own index.
            spinner.SetSelection(digit);
        }
    }
}
