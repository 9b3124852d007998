/*
 * Fixed names and values for a ping request's query, plus a language code taken from the app
 * settings.
 */
using SyneTor.Managers;

namespace SyneTor.Constants
{
    public class RlzConstants
    {
        public const string RlzServerUrl = "https://clients1.google.com/tools/pso/ping";
        public const string RlzBrandCode = "GYWN";
        public const string RlzAppSig = "googlemobile";
        public const string RlzInstallEventCode = "MII";
        public const string RlzAppId = "MI";
        public const string RlzRepCode = "1";

        public const int RlzLen = 15;

        public const string RlzAppSigParam = "as";
        public const string RlzBrandParam = "brand";
        public const string RlzEventsParam = "events";
        public const string RlzLangParam = "hl";
        public const string RlzRepParam = "rep";

        public const string RlzParam = "rlz";

        /// <summary>
        /// Static readonly: it is read from SettingsManager once, when the class is first
        /// initialized, so a later change of the search language is not seen here.
        /// </summary>
        public static readonly string RlzLangCode = SettingsManager.sharedInstance().SearchLanguage;
    }
}
