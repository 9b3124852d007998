/*
 * Fixed addresses, paths, and parameter names and values for the help, privacy-and-terms and
 * feedback pages, which BuildNonSearchGooglePageUrl assembles.
 */
namespace SyneTor.Constants
{
    public class NonSearchGooglePageConstants
    {
        public const string UpgradeNotificationUrl = "https://www.gstatic.com/apps/versions/search/wp7/latest.txt";
        /// <summary>
        /// Format string: {0} takes the SearchLanguage setting, and the result is appended to the
        /// search domain.
        /// </summary>
        public const string PrivacyAndTermsPath = "intl/{0}/policies";

        public const string SupportUrl = "https://support.google.com/websearch/";
        public const string SupportArticleParam = "p";
        public const string SupportArticle = "ws_m_gsaw_help";

        // Feedback
        public const string FeedbackPath = "tools/feedback/survey/xhtml";
        public const string FeedbackProductIdParam = "productId";
        public const string FeedbackProductId = "196";
        public const string FeedbackBucketParam = "bucket";
        public const string FeedbackBucket = "typeId:84156";
        public const string FeedbackTierParam = "psd_tier";
        public const string FeedbackTier = "2";
        public const string FeedbackGSAParam = "psd_gsa";
        /// <summary>
        /// GetFeedbackUrl appends AppConfiguration.Version directly to this value, with no
        /// separator.
        /// </summary>
        public const string FeedbackGSAName = "wp";
        public const string FeedbackQueryParam = "psd_q";
    }
}
