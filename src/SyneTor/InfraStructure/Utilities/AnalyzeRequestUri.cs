/*
 * Classifies a Uri by its host, path, query and last path segment. GetQueryParams is the shared
 * parser, and IsSRP gates GetFilterType and GetSearchQuery, which return None or an empty string
 * for anything that is not a results page on a recognized host; isGoogleDomain also accepts the
 * host of BuildRequestUrl's stored ServerBase. The telephone and file checks search the raw
 * absolute URI text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SyneTor.Constants;

using SearchManager = SyneTor.Managers.SearchManager;

namespace SyneTor.Infrastructure.Utilities
{
    /// <summary>
    /// Reads Synetor result addresses and sorts out telephone and file links.
    /// </summary>
    class AnalyzeRequestUri
    {
        /// <summary>
        /// IsFile compares case-sensitively, so HTML in capitals is not found and counts as a file.
        /// </summary>
        private static string[] validExtensions = new string[]
            { "asp", "aspx", "asx", "bmp", "cgi", "gif",
              "htm", "html", "jpg", "jpeg", "png", "php", "php3",
              "svg", "xhtml" };

        /// <summary>
        /// Values stay percent-encoded and the first '=' splits, so 'a=b=c' gives key a with value
        /// b=c; keys ignore case and the first one wins, so '?q=x&amp;Q=y' keeps x. A relative Uri
        /// makes Query throw.
        /// </summary>
        public static IDictionary<string, string> GetQueryParams(Uri uri)
        {
            var parameters = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
            if (!string.IsNullOrEmpty(uri.Query))
            {
                var queryParams = uri.Query.TrimStart('?');
                var queryStrings = queryParams.Split('&');
                foreach (var item in queryStrings)
                {
                    int firstIndex = item.IndexOf('=');
                    if (firstIndex >= 0)
                    {
                        var key = item.Substring(0, firstIndex);
                        if (!parameters.ContainsKey(key))
                        {
                            parameters.Add(key, item.Substring(firstIndex + 1));
                        }
                    }
                    else if (!parameters.ContainsKey(item))
                    {
                        // A bare key, or the empty item of "a&&b", is kept once with no value.
                        parameters.Add(item, null);
                    }
                }
            }

            return parameters;
        }

        public static bool IsSRP(Uri uri)
        {
            try
            {
                // Needs a query and a path of exactly /search or /images; any exception, such as
                // one from a relative Uri, gives false.
                return isGoogleDomain(uri) &&
                       !string.IsNullOrEmpty(uri.Query) &&
                       !string.IsNullOrEmpty(uri.AbsolutePath) &&
                       (uri.AbsolutePath == "/search" || uri.AbsolutePath == "/images");
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// For example, '/search?q=x&amp;tbm=nws' gives News, '/images?q=x' gives Images and
        /// '/search?q=x' gives Web; an unknown tbm value falls through to the later checks.
        /// </summary>
        public static SearchConstants.Filter GetFilterType(System.Uri uri)
        {
            if (!IsSRP(uri))
            {
                return SearchConstants.Filter.None;
            }

            var queryParams = AnalyzeRequestUri.GetQueryParams(uri);
            if (queryParams.ContainsKey(SearchConstants.FilterParam))
            {
                var filterValue = queryParams[SearchConstants.FilterParam];
                foreach (var filter in SearchConstants.FilterValue )
                {
                    var key = filter.Key;
                    var value = filter.Value;

                    if (value.Equals(filterValue))
                    {
                        return key;
                    }
                }
            }

            // Matches /images anywhere in the URI text, the query included.
            if (uri.AbsoluteUri.Contains("/images"))
            {
                return SearchConstants.Filter.Images;
            }

            return SearchConstants.Filter.Web;
        }

        public static string GetSearchQuery(Uri uri)
        {
            if (!IsSRP(uri))
            {
                return string.Empty;
            }

            var queryParams = AnalyzeRequestUri.GetQueryParams(uri);
            if (queryParams.ContainsKey(SearchConstants.QueryParam))
            {
                return SearchManager.UnescapeSearchText(queryParams[SearchConstants.QueryParam]);
            }

            return string.Empty;
        }

        /// <summary>
        /// '.google.' must occur inside the host, so a host that starts with google. fails. A
        /// ServerBase that is not an absolute URI makes new Uri throw, which IsSRP turns into
        /// false.
        /// </summary>
        static bool isGoogleDomain(Uri uri)
        {
            string serverBase = SyneTor.InfraStructure.Utilities.BuildRequestUrl.ServerBase;
            return !string.IsNullOrEmpty(uri.Host) && (uri.Host.Contains(".google.")
                || (!string.IsNullOrEmpty(serverBase) && new Uri(serverBase).Host == uri.Host));
        }

        public static string GetContinueUriString(Uri uri)
        {
            var queryParams = AnalyzeRequestUri.GetQueryParams(uri);
            if (queryParams.ContainsKey(SearchConstants.ContinueParam))
            {
                // Runs for any Uri, not only results pages; a bare continue key gives null, which
                // UnescapeDataString rejects with ArgumentNullException.
                return Uri.UnescapeDataString(queryParams[SearchConstants.ContinueParam]);
            }
            return string.Empty;
        }

        public static bool CompareUriStringsIgnoreProtocol(string uri1, string uri2)
        {
            var uriString1 = uri1.Contains("://") ? uri1.Substring(uri1.IndexOf("://") + 3) : uri1;
            var uriString2 = uri2.Contains("://") ? uri2.Substring(uri2.IndexOf("://") + 3) : uri2;
            return uriString1.Equals(uriString2);
        }

        public static bool IsTelephone(Uri uri)
        {
            if (!uri.IsAbsoluteUri)
            {
                return false;
            }

            // Case-sensitive search for 'q=tel:' anywhere in the URI, so 'aq=tel:' matches too.
            return uri.AbsoluteUri.Contains(string.Format("{0}=tel:", SearchConstants.QueryParam));
        }

        /// <summary>
        /// For example, the path '/a/doc.pdf?x=1' gives pdf and true, '/a/page.html' gives false,
        /// and '/a/' gives false; only the text after the last '/' counts, so dots in the host are
        /// ignored.
        /// </summary>
        public static bool IsFile(Uri uri)
        {
            if (!uri.IsAbsoluteUri)
            {
                return false;
            }

            var absoluteUrl = uri.AbsoluteUri;
            var isFile = false;
            int queryIndex = absoluteUrl.IndexOfAny(new char[] { '?', '#' });
            if (queryIndex != -1)
            {
                // The query and fragment are cut off first so that dots inside them are ignored.
                absoluteUrl = absoluteUrl.Remove(queryIndex);
            }

            int index = absoluteUrl.LastIndexOf("/");
            if (index != -1)
            {
                int pIndex = (absoluteUrl.Substring(index)).LastIndexOf(".");

                if (pIndex == -1)
                {
                    index = -1;
                }
                else
                {
                    // pIndex counts from the last '/': in '/a/b.pdf', 2 + 2 = 4, which is the dot.
                    index += pIndex;
                }
            }

            if (index != -1)
            {
                var extension = absoluteUrl.Substring(index + 1);
                // A trailing dot gives an empty extension, which is not listed, so that URI counts
                // as a file.
                if (!validExtensions.Contains(extension))
                {
                    isFile = true;
                }
            }

            return isFile;
        }

    }
}
