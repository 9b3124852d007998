/*
 * Appends query parameters to request URLs, first adding the rlz, client, channel and dc defaults
 * that neither the URL's query nor the caller's dictionary already has. A stored ServerBase value
 * lets ToServerBase redirect requests, and AnalyzeRequestUri also reads it to recognize its host.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

using SyneTor.Constants;

using SearchManager = SyneTor.Managers.SearchManager;
using ConfigManager = SyneTor.Managers.ConfigManager;
using AnalyzeRequestUri = SyneTor.Infrastructure.Utilities.AnalyzeRequestUri;

namespace SyneTor.InfraStructure.Utilities
{
    public class BuildRequestUrl
    {
        /// <summary>
        /// url must be absolute, since addMissedParam parses it with new Uri, so the relative
        /// SearchConstants paths need a domain in front. With first false, each pair starts with
        /// '&amp;'; pass true for a url without a query. The dictionary is modified, and pairs are
        /// written unescaped.
        /// </summary>
        public static string GetRequestUrl(
            string url,
            Dictionary<string, string>parameters,
            bool first = false)
        {
            if (string.IsNullOrEmpty(url))
            {
                return string.Empty;
            }

            StringBuilder builder = new StringBuilder(url);

            // An empty or null default value, such as a missing RLZCode, is skipped.
            addMissedParam(url, parameters, RlzConstants.RlzParam, ConfigManager.RLZCode);
            addMissedParam(url, parameters, SearchConstants.ClientParam, SearchConstants.ClientParamValue);
            addMissedParam(url, parameters, SearchConstants.ChannelParam, SearchConstants.ChannelParamValue);
            addMissedParam(url, parameters, SearchConstants.DcParam, SearchConstants.DcParamValue);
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

        /// <summary>
        /// The stored ServerBase setting, unset on a phone, sends every exchange to another
        /// server: the url keeps its path and query and takes that base.
        /// </summary>
        public static string ToServerBase(string url)
        {
            string serverBase = ServerBase;
            // A relative url makes new Uri throw. PathAndQuery starts with '/', so the base's own
            // path is replaced and the url's fragment is dropped: base B with '.../search?q=x'
            // gives B's scheme, host and port followed by /search?q=x.
            return string.IsNullOrEmpty(serverBase) ? url : new System.Uri(new System.Uri(serverBase), new System.Uri(url).PathAndQuery).ToString();
        }

        public static string ServerBase
        {
            // Calls PersistentDataStorage.Select on every access.
            get { return SyneTor.InfraStructure.Utilities.DataStorage.PersistentDataStorage.Select<string>("ServerBase"); }
        }

        private static void addMissedParam(string url, Dictionary<string, string>parameters, string param, string value)
        {
            var uri = new System.Uri(url);

            if (string.IsNullOrEmpty(param) || string.IsNullOrEmpty(value))
            {
                return;
            }

            // Only a key of the url's query counts (ignoring case), not the same text inside another key
            // or value.
            if (uri != null && AnalyzeRequestUri.GetQueryParams(uri).ContainsKey(param))
            {
                return;
            }

            // A null dictionary is left alone here, but the enumeration in GetRequestUrl then
            // throws.
            if (parameters == null || parameters.ContainsKey(param))
            {
                return;
            }

            parameters.Add(param, value);
        }
    }
}
