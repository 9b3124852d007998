/*
 * Data contract for one image search result, read from JSON with short member names. A nested
 * ThumbnailItem comes from the "tbn" object. Computed properties format the result for display: a
 * "W x H" dimension, a title with HTML removed, and the byte count in units.
 */
using System;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using SyneTor.InfraStructure.Utilities;

namespace SyneTor.Model
{
    [DataContract]
    public class ImageViewerItem
    {
        [DataMember(Name="i")]
        public string Id { get; set; }

        [DataMember(Name = "u")]
        public string OriginSource { get; set; }

        [DataMember(Name="t")]
        public string PageTitle { get; set; }

        [DataMember(Name = "sk")]
        public string OriginalSize { get; set; }// in byte

        [DataMember(Name = "w")]
        public string Width { get; set; }

        [DataMember(Name = "h")]
        public string Height { get; set; }

        [DataMember(Name = "ih")]
        public string OriginalDomain { get; set; }

        [DataMember(Name = "ru")]
        public string OriginalPage { get; set; }

        [DataMember(Name = "tbn")]
        public ThumbnailItem Thumbnail { get; set; }

        /// <summary>
        /// Throws NullReferenceException when the "tbn" object was absent and Thumbnail is null.
        /// </summary>
        public string ThumbnailUrl { get { return Thumbnail.Url; } }

        // NOTE:
        // if you want to get it's thumbnail of image
        // you can get it by below expression: "tbn"."url"

        public string Dimension
        {
            get
            {
                // Example: Width "640" and Height "480" give "640 x 480".
                return Width + " x " + Height;
            }
        }

        public string FormattedTitle 
        {
            get
            {
                return StripHtmlFromText(PageTitle);
            } 
        }

        public string Size 
        {
            get
            {
                return ConvertSizeUnit(OriginalSize);
            }
        }

        private string StripHtmlFromText(string html)
        {
            // Decoding happens before tag removal, as the following comment explains.
            var htmlDecodedText = System.Net.HttpUtility.HtmlDecode(html);
            // Decodes entities first, then strips tags, so encoded markup such as &lt;b&gt; is
            // removed as well.
            return Regex.Replace(htmlDecodedText, "<.+?>", String.Empty);
        }

        private string ConvertSizeUnit(string sizeInByte)
        {
            // A null string converts to 0, and a non-numeric one throws FormatException.
            long size = Convert.ToInt64(sizeInByte);

            string unitStr;

            int divideUnit = 1024;
            if (size < divideUnit)
            {
                // Values under 1024 keep a space before "B"; larger ones do not.
                return size + " B";
            }
            else
            {
                // Example: 1536 gives log ratio 1.06, so index 1, "K" and "1.5KB". 5,000,000 gives
                // index 2, "M" and "4.8MB".
                int unitIndex = (int)(Math.Log(size) / Math.Log(divideUnit));
                string[] units = new string[] { "K", "M", "G", "T", "P", "E" };
                // units[unitIndex - 1] for 0~5 given
                unitStr = units[unitIndex - 1];
                return string.Format("{0:F1}{1}B", size / Math.Pow(divideUnit, unitIndex), unitStr);
            }
        }
    }

    [DataContract]
    public class ThumbnailItem
    {

        [DataMember(Name="ht")]
        public int Height { get; set; }

        [DataMember(Name = "wh")]
        public int Width { get; set; }

        [DataMember(Name = "url")]
        public string Url { get; set; }
    }

}
