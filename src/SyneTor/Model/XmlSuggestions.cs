/*
 * XmlSerializer classes for a document whose "toplevel" root repeats CompleteSuggestion elements.
 * In each, the suggestion text comes from the "data" attribute of a "suggestion" element, and the
 * query count is kept as a string from the "int" attribute of "num_queries".
 */
using System.Xml.Serialization;

namespace SyneTor.Model
{
    [XmlRoot("toplevel")]
    public class XmlSuggestions
    {
        /// <summary>
        /// XmlElement on an array maps repeated elements that sit directly under the root, without
        /// a wrapper element.
        /// </summary>
        [XmlElement("CompleteSuggestion")]
        public CompleteSuggestion[] suggestions { get; set; }
    }

    public class CompleteSuggestion
    {
        [XmlElement("suggestion")]
        public Suggestion suggestion { get; set; }

        [XmlElement("num_queries")]
        public QueryNumber number { get; set; }

        public class Suggestion
        {
            [XmlAttribute("data")]
            public string data { get; set; }
        }

        public class QueryNumber
        {
            [XmlAttribute("int")]
            public string value { get; set; }
        }

    }
}
