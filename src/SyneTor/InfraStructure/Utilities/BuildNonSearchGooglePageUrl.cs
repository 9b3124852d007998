/*
 * Builds absolute Uris for the help, privacy-and-terms and feedback pages. The help address is
 * already absolute, while the other two join a relative path to SearchManager's SearchDomain by
 * plain concatenation, so that domain is expected to end with '/'. appendParams writes the query
 * for help and feedback and adds the hl language code from settings; the privacy page carries the
 * language in its path instead.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;

using SyneTor.Common;
using SyneTor.Constants;

using ConfigManager = SyneTor.Managers.ConfigManager;
using SearchManager = SyneTor.Managers.SearchManager;
using SettingsManager = SyneTor.Managers.SettingsManager;

namespace SyneTor.Infrastructure.Utilities
{
    class BuildNonSearchGooglePageUrl
    {
        public static Uri GetSupportUrl()
        {
            var parameters = new Dictionary<string, string>
            {
                {NonSearchGooglePageConstants.SupportArticleParam, NonSearchGooglePageConstants.SupportArticle}
            };
            return new Uri(appendParams(NonSearchGooglePageConstants.SupportUrl, parameters), UriKind.Absolute);
        }

        public static Uri GetPrivacyAndTermsUrl()
        {
            var relativeUrl = string.Format(NonSearchGooglePageConstants.PrivacyAndTermsPath, SettingsManager.sharedInstance().SearchLanguage);
            return new Uri(SearchManager.sharedInstance().SearchDomain + relativeUrl, UriKind.Absolute);
        }

        public static Uri GetFeedbackUrl()
        {
            var parameters = new Dictionary<string, string>
            {
                {NonSearchGooglePageConstants.FeedbackProductIdParam, NonSearchGooglePageConstants.FeedbackProductId},
                {NonSearchGooglePageConstants.FeedbackBucketParam, NonSearchGooglePageConstants.FeedbackBucket},
                {NonSearchGooglePageConstants.FeedbackTierParam, NonSearchGooglePageConstants.FeedbackTier},
                {NonSearchGooglePageConstants.FeedbackGSAParam, NonSearchGooglePageConstants.FeedbackGSAName + AppConfiguration.Version}
            };
            // The 'as App' cast gives null if the running application is not App, and the
            // ViewModel access then throws.
            var searchData = (Application.Current as App).ViewModel.SearchData;
            if (!string.IsNullOrEmpty(searchData))
            {
                // Escaped here because appendParams writes values unchanged; the other values are
                // fixed constants.
                parameters.Add(NonSearchGooglePageConstants.FeedbackQueryParam, Uri.EscapeDataString(searchData));
            }

            var uriRelativeString = appendParams(NonSearchGooglePageConstants.FeedbackPath, parameters);
            return new Uri(SearchManager.sharedInstance().SearchDomain + uriRelativeString, UriKind.Absolute);
        }

        /// <summary>
        /// Writes '?' before the first pair and '&amp;' before the rest, without escaping, so url
        /// must not already hold a query. The language goes into the caller's dictionary, which
        /// therefore changes and must not already contain hl, or Add throws ArgumentException. Pair
        /// order follows dictionary enumeration; for example, help gives
        /// SupportUrl?p=ws_m_gsaw_help&amp;hl=xx.
        /// </summary>
        static private string appendParams(string url, Dictionary<string, string> parameters, bool appendLanguage = true)
        {
            if (string.IsNullOrEmpty(url))
            {
                return string.Empty;
            }

            StringBuilder builder = new StringBuilder(url);
            if (appendLanguage)
            {
                parameters.Add(SearchConstants.LanguageParam, SettingsManager.sharedInstance().SearchLanguage);
            }

            bool first = true;
            foreach (var item in parameters)
            {
                if (first)
                {
                    builder.Append("?");
                    first = false;
                }
                else
                {
                    builder.Append("&");
                }

                builder.AppendFormat("{0}={1}", item.Key, item.Value);
            }

            return builder.ToString();
        }
    }
}
