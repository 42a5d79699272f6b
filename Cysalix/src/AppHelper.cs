/*
 * Holds app-wide static state and device queries: settings, logging, media, the loaded order
 * positions, the selected working area filter and a bounded running number. Version, connectivity
 * and GPS queries read the application context on every access. SetOrderPositions replaces the
 * shared list, which the selection helpers then filter by SelectedWorkingArea. Field initializers
 * need Application.Context, because Log reads ApplicationName from resources.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.Media;
using Android.Net;
using Android.Provider;
using Android.Util;
using Cysalix.Data;
using Cysalix.Properties;
using Util.M4A.Helper;

namespace Cysalix {
    /// <summary>Helper class for global accessible informations or functions within the whole HM.</summary>
    internal static class AppHelper {
        /// <summary>
        /// The inclusive upper bound accepted by CurrentNumber.
        /// </summary>
        public const int MAX_NUMBER = 999999999;

        public static string AndroidId {
            get { return Android.Provider.Settings.Secure.GetString( Android.App.Application.Context.ContentResolver, Android.Provider.Settings.Secure.AndroidId ); }
        }

        public static string ApplicationName {
            get { return Android.App.Application.Context.Resources.GetString( Resource.String.applicationname ); }
        }

        public static RemoteDeviceInfo DeviceInfo { get; set; }

        public static bool DataReadable = true;

        /// <summary>
        /// Returns 0 when the package info cannot be read and logs the failure.
        /// </summary>
        public static int VersionCode {
            get {
                try {
                    var con = Android.App.Application.Context;
                    var p = con.PackageManager.GetPackageInfo( con.PackageName, 0 );
                    return p.VersionCode;
                }
                catch ( System.Exception ) {

                    Log.Error( "Couldn't read VersionCode." );
                    return 0;
                }
            }
        }

        /// <summary>
        /// Returns null instead of throwing when the package info cannot be read.
        /// </summary>
        public static string VersionName {
            get {
                try {
                    var con = Android.App.Application.Context;
                    var p = con.PackageManager.GetPackageInfo( con.PackageName, 0 );
                    return p.VersionName;
                }
                catch ( System.Exception ) {
                    Log.Error( "Couldn't read VersionName." );
                    return null;
                }
            }
        }

        /// <summary>Get network availability</summary>
        public static bool IsOnline {
            get {
                var connectivityManager = (ConnectivityManager) Android.App.Application.Context.GetSystemService( Context.ConnectivityService );
                if ( connectivityManager != null ) {
                    var networkInfo = connectivityManager.ActiveNetworkInfo;
                    // Also true while a connection is still being set up.
                    return networkInfo != null && networkInfo.IsConnectedOrConnecting;
                }

                return false;
            }
        }

        /// <summary>Get GPS activation</summary>
        public static bool IsGpsActivated {
            get {
                var enabled = false;
                var locationManager = (LocationManager) Android.App.Application.Context.GetSystemService( Context.LocationService );
                if ( locationManager != null ) {
                    enabled = locationManager.IsProviderEnabled( LocationManager.GpsProvider );
                }
                return enabled;
            }
        }

        private static int _currentNumber;
        public static int CurrentNumber {
            get { return _currentNumber; }
            // Out-of-range values reset the number to 0: -5 becomes 0, 1000000000 becomes 0, and
            // 999999999 is kept.
            set { _currentNumber = value >= 0 && value <= MAX_NUMBER ? value : 0; }
        }

        public static WorkingArea SelectedWorkingArea { get; set; }

        #region Variables

        public static readonly AppSettings Settings = new AppSettings();
        public static readonly LogHelper Log = new LogHelper( ApplicationName );
        public static readonly MediaHelper Media = new MediaHelper();

        /// <summary>
        /// Readonly reference whose contents SetOrderPositions replaces in place, so code holding
        /// this list sees the new data.
        /// </summary>
        public static readonly List<OrderPosition> OrderPositions = new List<OrderPosition>();

        #endregion

        #region Functions

        /// <summary>
        /// Calling it with no arguments just empties the list.
        /// </summary>
        public static void SetOrderPositions( params OrderPosition[] orderPositions ) {
            OrderPositions.Clear();
            OrderPositions.AddRange( orderPositions );
        }

        /// <summary>
        /// A null selection means no filter; both paths return a new array, so callers cannot
        /// change the shared list.
        /// </summary>
        public static OrderPosition[] GetOrderPositionsOfSelectedWorkingArea() {
            if ( SelectedWorkingArea == null ) {
                return OrderPositions.ToArray();
            }
            return OrderPositions.Where( op => op.WorkingArea.Equals( SelectedWorkingArea ) ).ToArray();
        }

        public static RescuePoint[] GetRescuePointsOfSelectedWorkingArea() {
            // Distinct comes first; the stable sorts then order the rescue points by District,
            // with Number deciding the order within each district.
            return GetOrderPositionsOfSelectedWorkingArea().Select( op => op.RescuePoint ).Distinct().OrderBy( rp => rp.Number ).OrderBy( rp => rp.District ).ToArray();
        }

        /// <summary>
        /// Plays nothing when the setting is off or no default notification ringtone is available.
        /// </summary>
        public static void TryPlayNotificationSoundOnGpsFix() {
            if ( Settings.PlaySoundOnGpsFix ) {
                var alarmSound = RingtoneManager.GetDefaultUri( RingtoneType.Notification );
                var r = RingtoneManager.GetRingtone( Android.App.Application.Context, alarmSound );
                if ( r != null ) {
                    r.Play();
                }
            }
        }

        #endregion
    }
}
