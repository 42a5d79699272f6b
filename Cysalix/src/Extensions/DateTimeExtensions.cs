/*
 * Formats a timestamp for display, putting the localized word for today or yesterday in place of
 * the date when the timestamp falls on one of those days.
 */
using System;
using Android.App;

namespace Cysalix.Extensions
{
    internal static class DateTimeExtensions
    {
        public static String ToUserFriendlyString(this DateTime dateTime)
        {
            String dateText;

            if (dateTime.Date == DateTime.Today)
            {
                dateText = Application.Context.ApplicationContext.GetString(Resource.String.datetime_prefix_today);
            }
            else if (dateTime.Date == DateTime.Today.AddDays(-1d))
            {
                dateText = Application.Context.ApplicationContext.GetString(Resource.String.datetime_prefix_yesterday);
            }
            else
            {
                dateText = dateTime.ToShortDateString();
            }

            // For example, 14:05:09 yesterday gives the yesterday string followed by ", 14:05:09
            // Uhr"; older dates use the culture's short date format.
            return String.Format("{0}, {1:HH:mm:ss} Uhr", dateText, dateTime);
        }
    }
}
