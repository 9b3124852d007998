/*
 * Search endpoints, query parameter names and values, and the Filter enum with tables that map
 * filters to their tbm and ds codes. The endpoints other than MapUrl are relative paths meant to
 * follow a domain such as BaseDomain.
 */
using System.Collections.Generic;

namespace SyneTor.Constants
{
    public class SearchConstants
    {
        /// <summary>
        /// These relative paths already carry a query, so added parameters must begin with '&amp;',
        /// which GetRequestUrl writes when first is false.
        /// </summary>
        public const string SuggestionsUrl = "complete/search?nav=1&json=t&nohtml=t&spell=t&nolabels=t&client=gma&ie=utf8&oe=utf8";
        /// <summary>
        /// Ends with 'latlng=', so the coordinates are appended directly.
        /// </summary>
        public const string MapUrl = "https://maps.googleapis.com/maps/api/geocode/json?sensor=true&latlng=";
        public const string WebSearchUrl = "search?pws=0";
        public const string VoiceSearchUrl = "speech-api/v1/recognize?xjerr=1&ie=utf8&oe=utf8";
        public const string DomainCheckUrl = "searchdomaincheck?format=url&sourceid=wpgsa";
        /// <summary>
        /// Ends with '/', so a relative path above joins by plain concatenation.
        /// </summary>
        public const string BaseDomain = "https://www.google.com/";

        // search param constants
        public const string ClientParam = "client";
        public const string ChannelParam = "channel";
        public const string DcParam = "dc";
        public const string FilterParam = "tbm";
        public const string LanguageParam = "hl";
        public const string QueryParam = "q";
        public const string SafeModeParam = "safe";
        public const string ActionParam = "action";
        public const string SuggestionDatasetParam = "ds";
        public const string SuggestionLocationParam = "sll";
        public const string ClientVersionParam = "v";
        public const string ContinueParam = "continue";
        public const string SourceParam = "source";

        // search param values
        public const string ClientParamValue = "mobilesearchapp";
        public const string SourceParamValue = "mobilesearchapp-vs";
        public const string ChannelParamValue = "mf-wp-cht-all-0112-10";
        /// <summary>
        /// Static readonly, not const; it repeats RlzBrandCode's literal rather than referring to
        /// it, so changing one leaves the other as it was.
        /// </summary>
        public static readonly string DcParamValue = "grlz-" + "GYWN";
        public const string ClientVersionValue = "2.0";

        public enum Filter
        {
            None,
            Web,
            Images,
            Videos,
            News
        }

        /// <summary>
        /// None and Web have no entry, so indexing with them throws KeyNotFoundException;
        /// GetFilterType matches the tbm value against these strings exactly.
        /// </summary>
        public static Dictionary<Filter, string> FilterValue = new Dictionary<Filter, string>()
        {
            {Filter.Images, "isch"},
            {Filter.Videos, "vid"},
            {Filter.News, "nws"}
        };

        /// <summary>
        /// Same keys as FilterValue, so None and Web again have no entry.
        /// </summary>
        public static Dictionary<Filter, string> SuggestionDatasetValue = new Dictionary<Filter, string>()
        {
            {Filter.Images, "i"},
            {Filter.Videos, "v"},
            {Filter.News, "n"}
        };
    }
}
