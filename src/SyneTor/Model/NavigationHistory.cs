using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Controls;

namespace SyneTor.Model
{
    /// <summary>
    /// Back stack of SRP and ThirdParty pages; the serialized form is a list.
    /// </summary>
    [DataContract]
    public class NavigationHistory
    {
        //Stack to save SRP and ThirdParty History
        public Stack<HistoryItem> NavigationStack;

        public int Count
        {
            get
            {
                return NavigationStack.Count;
            }
        }

        public HistoryItem LastItem
        {
            get
            {
                if (Count > 0)
                {
                    // First() on a Stack is the top item, the one pushed most recently.
                    return NavigationStack.First();
                }

                return null;
            }
        }

        #region Methods
        /// <summary>
        /// Clear history stack.
        /// </summary>
        public void Clear()
        {
            NavigationStack.Clear();
        }
        #endregion

        #region Constructor
        public NavigationHistory()
        {
            NavigationStack = new Stack<HistoryItem>();
        }
        #endregion

        #region Serialization Methods

        [DataMember]
        public List<HistoryItem> NavigationHistoryList
        {
            get
            {
                // ToList gives the top item first.
                return NavigationStack.ToList();
            }
            set
            {
                List<HistoryItem> itemsList = value;
                //item added in stack in NavigationHistoryList are in reverse order.
                //so to retain the same ordering while restoring from isolate stoarage.
                itemsList.Reverse();
                NavigationStack = new Stack<HistoryItem>(itemsList);
            }
        }

        /// <summary>
        /// Add information about last SRP or ThirdParty page loaded
        /// </summary>
        /// <param name="sourceType">Source type of list (whether its SRP or ThirdParty)</param>
        /// <param name="sourceData">Relative path for page in localStorage</param>
        /// <param name="searchData">Search term </param>
        /// <param name="searchFilter">Search Filter</param>
        public void PushItem(PageSourceType sourceType, String sourceData, String searchData, FilterItem searchFilter)
        {
            HistoryItem tempHistoryItem = new HistoryItem { type = sourceType, source = sourceData, searchText = searchData, filter = searchFilter };
            PushItem(tempHistoryItem);
        }

        public void PushItem(HistoryItem item)
        {
            // Assume that all requests are unique and do not maintain duplicate entries
            HistoryItem lastItem = null;
            if (NavigationStack.Count > 0)
            {
                lastItem = NavigationStack.First(); 
            }
            // Skips only a repeat of the top item; duplicates that are not adjacent are kept.
            // Throws when item is null.
            if (!item.Equals(lastItem))
            {
                NavigationStack.Push(item);
            }
        }

        public HistoryItem PopItem()
        {
            // Throws on an empty stack; check Count first.
            return NavigationStack.Pop();
        }

        #endregion
    }
}
