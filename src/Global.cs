/*
 * Holds app-wide static values and helpers that any page reads or changes directly: database
 * version markers, sprite download progress and source, per-platform ad unit IDs, the app name and
 * colors, a connectivity check, and team-builder state. Nothing here is synchronized, and every
 * field can be reassigned anywhere, so values persist only for the process lifetime.
 */
using System;

using Plugin.Connectivity;

using Xamarin.Forms;


using Newtonsoft.Json;

using System.Net.Http;
using PokedexMobile.Models;


using PokedexMobile.Database;
using PokedexMobile.Helpers;
using System.Globalization;

namespace PokedexMobile
{
    public static class Global
    {
        #region Version
        public static string DatabaseVersion = "2.2.3";
        public static int LastGameGroupId = 18;
        public static bool bddError = false;
        #endregion

        #region Download Sprite

        /// <summary>
        /// Current and total counts for sprite download progress, kept as shared statics.
        /// </summary>
        public static int downloadSpriteCurrent;
        public static int downloadSpriteMax;

        /// <summary>
        /// Address the sprites are downloaded from; the environment variable POKEDEX_SPRITES_URL
        /// points it at another server.
        /// </summary>
        public static string SpritesUrl => Environment.GetEnvironmentVariable("POKEDEX_SPRITES_URL") ?? "https://www.xn--pokdex-dva.com/img-new/kevin/";

        #endregion

        #region Ressources

        public static string coolString = "Cool";


        public static string IsString
        {
            get
            {
                return "Is";
            }
        }

        #endregion
        #region Add





        public static string AdUnitId
        {
            get
            {
                // Platforms other than iOS and Android skip both branches and get this initial
                // value back.
                string adUnit = "";
                // if device is iOS
                if (Device.RuntimePlatform == Device.iOS)
                {
                    adUnit = "YOUR_IOS_AD_UNIT_ID";
                }
                // if device is Android
                else if (Device.RuntimePlatform == Device.Android)
                {
                    adUnit = "YOUR_ANDROID_AD_UNIT_ID";
                }

                return adUnit;
            }
        }


        


        public static NavigationPage NavPage { get; set; }

        //Titre
        public static string ApplicationName
        {
             get
            {
                return Resources.AppResources.AppName;
            }
        }

        //Colors

        public static Color ColorPrimary = Color.FromHex("#FFD32F2F");
        /// <summary>
        /// Eight-digit hex is read as ARGB, so the leading FF means fully opaque.
        /// </summary>
        public static Color ColorPrimaryDark = Color.FromHex("#FFB71C1C");
        #endregion

        #region Methods

        public static bool DoIHaveInternet()
        {
            // On platforms where the plugin is unsupported, the check assumes a connection and
            // returns true.
            if (!CrossConnectivity.IsSupported)
                return true;

            var cnn = CrossConnectivity.Current;

            try
            {
                return cnn.IsConnected;
            }
            finally
            {
                // The finally disposes the plugin instance after IsConnected has been read,
                // whether the read succeeded or threw.
                CrossConnectivity.Dispose();
            }
        }


        #endregion



        public static string DexString
        {
            get
            {
                return "Pokedex";
            }
        }
        public static string coolDexString = "";

        public static bool CustomContains(string source, string toCheck)
        {
            // A new en-US CultureInfo is created on every call to supply the compare rules.
            CompareInfo ci = new CultureInfo("en-US").CompareInfo;
            // IgnoreCase together with IgnoreNonSpace makes matching case- and accent-insensitive,
            // so CustomContains("Flabébé", "flabebe") finds a match at index 0 and returns true.
            var options = CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace;
            return ci.IndexOf(source, toCheck, options) != -1;
        }

        /// <summary>
        /// Team-builder values live here so one page can set them and another read them later; they
        /// stay set until overwritten.
        /// </summary>
        public static TeamBuilderModel MyTeamBuilderModel { get; set; }
        public static int TeamBuilderIdPkmnToUpdate { get; set; }
        public static int TeamBuilderPosPkmnToUpdate { get; set; }

    }
}
