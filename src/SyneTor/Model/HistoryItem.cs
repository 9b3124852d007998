using System;
using System.Runtime.Serialization;

namespace SyneTor.Model
{
    /// <summary>
    /// Persisted history entry; equality ignores type, so two pages that differ only in source type
    /// count as duplicates.
    /// </summary>
    [DataContract]
    public class HistoryItem
    {
        /// <summary>
        /// Stores the search term in the historyItem
        /// </summary>
        [DataMember]
        public String searchText { get; set; }

        /// <summary>
        /// Stores the search filter in the historyItem
        /// </summary>
        [DataMember]
        public FilterItem filter { get; set; }


        /// <summary>
        /// Stores the Source atype in the historyItem
        /// </summary>
        [DataMember]
        public PageSourceType type { get; set; }


        /// <summary>
        /// Stores the Source in the historyItem
        /// </summary>
        [DataMember]
        public String source { get; set; }

		/// <summary>
		/// Override for Equal operator to compare HistoryItem obects
		/// </summary>
		/// <param name="obj">Object to be compared</param>
		/// <returns>Returns true if both the object are same</returns>
        public override bool Equals(object obj)
        {
            HistoryItem historyItem = obj as HistoryItem;
            if (historyItem == null)
            {
                return false;
            }

			return this.Equals(historyItem);
        }

        public bool Equals(HistoryItem p)
        {
            // If parameter is null return false:
            if ((object)p == null)
            {
                return false;
            }

            // Throws when this.filter is null; a null p.filter gives false.
            return (this.source == p.source && this.searchText == p.searchText && this.filter.Equals(p.filter));

        }

        public override int GetHashCode()
        {
            // Built from the fields that Equals compares, so equal items share a hash.
            return (source ?? String.Empty).GetHashCode() ^ (searchText ?? String.Empty).GetHashCode();
        }
    }
}
