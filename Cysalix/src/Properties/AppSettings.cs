/*
 * Gives typed access to the app's shared preferences, declared by the appsettings preference XML,
 * together with fixed directory and file names and the paths built from them. No value is kept in
 * fields here; each property calls the base getters on every access. Numeric and enum settings are
 * stored as strings and parsed on read, mostly with fallbacks. Every path starts from
 * PathToSdCard, so that one setting moves the whole app directory tree.
 */
using System;
using System.IO;
using Android.Content;
using Android.OS;
using Cysalix.Activities;
using OpenPop.Pop3;
using Util.M4A.Helper;

namespace Cysalix.Properties
{
    sealed class AppSettings : SharedPreferencesHelper<AppSettingsActivity>
    {
        public AppSettings()
            : base(Resource.Xml.appsettings)
        { }

        /// <summary>
        /// The only writable setting in this class; every other property is read-only.
        /// </summary>
        public bool IsLicenseAccepted
        {
            get { return GetBoolean(Resource.String.SettingIsLicenseAccepted); }
            set { SetBoolean(Resource.String.SettingIsLicenseAccepted, value); }
        }

        public string Pop3Server { get { return GetString(Resource.String.SettingPop3Server); } }

        public int Pop3Port
        {
            get
            {
                int port;
                // A port that is empty or not a number comes back as 0, which makes
                // HasValidEmailPop3Settings false.
                if (!int.TryParse(GetString(Resource.String.SettingPop3Port), out port))
                    port = 0;

                return port;
            }
        }

        public bool Pop3UsesSsl { get { return GetBoolean(Resource.String.SettingPop3UseSsl); } }

        public string Pop3UserName { get { return GetString(Resource.String.SettingPop3UserName); } }

        public string Pop3Password { get { return GetString(Resource.String.SettingPop3Password); } }

        public AuthenticationMethod Pop3AuthenticationMethod
        {
            get
            {
                AuthenticationMethod authMethod;
                // Parsed by enum member name or number; an empty or unknown value falls back to
                // AuthenticationMethod.Auto.
                if (!Enum.TryParse(GetString(Resource.String.SettingPop3AuthenticationMethod), out authMethod))
                    authMethod = AuthenticationMethod.Auto;

                return authMethod;
            }
        }

        public int Pop3ReceiveTimeout
        {
            get
            {
                int timeout;
                // An empty or non-numeric timeout becomes 0, the same rule as for the send timeout
                // below.
                if (!int.TryParse(GetString(Resource.String.SettingPop3ReceiveTimeout), out timeout))
                    timeout = 0;

                return timeout;
            }
        }

        public int Pop3SendTimeout
        {
            get
            {
                int timeout;
                if (!int.TryParse(GetString(Resource.String.SettingPop3SendTimeout), out timeout))
                    timeout = 0;

                return timeout;
            }
        }

        /// <summary>
        /// Unlike the other numeric settings this uses int.Parse, so a missing or non-numeric value
        /// throws instead of returning a default.
        /// </summary>
        public int GpsAccuracyTolerance { get { return int.Parse(GetString(Resource.String.SettingGpsAccuracyTolerance)); } }

        public string PathToSdCard
        {
            get
            {
                string path = GetString(Resource.String.SettingPathToSdCard);
                // A blank or whitespace-only setting falls back to the device's primary external
                // storage directory.
                return string.IsNullOrWhiteSpace(path) ? Android.OS.Environment.ExternalStorageDirectory.AbsolutePath : path;
            }
        }

        public string AppDirectoryName { get { return "Cysalix"; } }

        public bool HasValidEmailPop3Settings
        {
            get
            {
                // Server, a positive port, user name and password must all be present; SSL,
                // authentication method and timeouts are not checked.
                return !string.IsNullOrWhiteSpace(Pop3Server) &&
                       Pop3Port > 0 &&
                       !string.IsNullOrWhiteSpace(Pop3UserName) &&
                       !string.IsNullOrWhiteSpace(Pop3Password);
            }
        }

        public string DataDirectoryName { get { return "Data"; } }

        public string TextDirectoryName { get { return "Txt"; } }

        public string TempDirectoryName { get { return "Temp"; } }

        public string OpenLayersDirectoryName { get { return "OpenLayers_Reduced"; } }

        public string OpenLayersGeoLocationMapFileName { get { return "OpenLayersGeoLocationMap.html"; } }

        public string SafetyInstructionsFileName { get { return "SafetyInstructions.txt"; } }

        public string InfoFileName { get { return "Info.dat"; } }

        public string DetailsFileName { get { return "Details.dat"; } }

        public string LocationPinImageFileName { get { return "location_pin.png"; } }

        public string RescuePointImageFileName { get { return "rescue_point_framed.png"; } }

        public string TargetImageFileName { get { return "Target1.png"; } }

        public string AttachmentFileName { get { return "HMM2HMA.zip"; } }

        public string ManualFileName { get { return "Cysalix-App-DE.pdf"; } }

        public bool FastInputGoodsGrades { get { return GetBoolean(Resource.String.SettingFastInputGoodsGrades); } }

        public bool FastInputMeasures { get { return GetBoolean(Resource.String.SettingFastInputMeasures); } }

        public bool PlaySoundOnGpsFix { get { return GetBoolean(Resource.String.SettingPlayFixSound); } }

        public bool CutPieceGps { get { return GetBoolean(Resource.String.SettingCutPieceGps); } }

        public bool CutPieceGpsAutoLocate { get { return GetBoolean(Resource.String.SettingCutPieceGpsAutoLocate); } }

        /// <summary>
        /// All app paths nest under this one; for example, with PathToSdCard "/storage/ext" it is
        /// "/storage/ext/Cysalix", and PathToTxtDir is "/storage/ext/Cysalix/Txt".
        /// </summary>
        public string PathToCysalixDir { get { return Path.Combine(PathToSdCard, AppDirectoryName); } }

        public string PathToDataDir { get { return Path.Combine(PathToCysalixDir, DataDirectoryName); } }

        public string PathToTxtDir { get { return Path.Combine(PathToCysalixDir, TextDirectoryName); } }

        public string PathToTempDir { get { return Path.Combine(PathToCysalixDir, TempDirectoryName); } }

        /// <summary>
        /// Combines the temp directory name again rather than calling PathToTempDir, which gives
        /// the same result, for example "/storage/ext/Cysalix/Temp/OpenLayers_Reduced".
        /// </summary>
        public string PathToOpenLayersDir { get { return Path.Combine(PathToCysalixDir, TempDirectoryName, OpenLayersDirectoryName); } }

        public string PathToSafetyInstructionsFile { get { return Path.Combine(PathToTxtDir, SafetyInstructionsFileName); } }

        /// <summary>
        /// The info and details files sit directly in the app directory, not in the data directory.
        /// </summary>
        public string PathToInfoFile { get { return Path.Combine(PathToCysalixDir, InfoFileName); } }

        public string PathToDetailsFile { get { return Path.Combine(PathToCysalixDir, DetailsFileName); } }

        /// <summary>
        /// The image files and the manual are all placed in the temp directory.
        /// </summary>
        public string PathToRescuePointImageFile { get { return Path.Combine(PathToCysalixDir, TempDirectoryName, RescuePointImageFileName); } }

        public string PathToLocationPinImageFile { get { return Path.Combine(PathToCysalixDir, TempDirectoryName, LocationPinImageFileName); } }

        public string PathToTargetImageFile { get { return Path.Combine(PathToCysalixDir, TempDirectoryName, TargetImageFileName); } }

        public string PathToManualFile { get { return Path.Combine(PathToCysalixDir, TempDirectoryName, ManualFileName); } }
    }
}
