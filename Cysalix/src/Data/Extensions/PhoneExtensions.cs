/*
 * Places a phone call to a Phone's digits-only number by starting ACTION_CALL with a tel: URI from
 * the given activity. ACTION_CALL dials directly without a confirmation screen, and Android
 * requires the CALL_PHONE permission for it.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Net;

namespace Cysalix.Data.Extensions {
    internal static class PhoneExtensions {
        private static Resources Res {
            get { return Android.App.Application.Context.Resources; }
        }

        public static void Dial( this Phone phoneNumber, Activity callingActivity ) {
            var uri = Uri.Parse( "tel:" + phoneNumber.NumberWithDigitsOnly );
            var intent = new Intent( Intent.ActionCall, uri );
            callingActivity.StartActivity( intent );
        }
    }
}
