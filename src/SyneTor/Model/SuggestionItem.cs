/*
 * A suggestion split into the typed term and the completion that follows it. ItemText joins the
 * two for display, and ItemCommand is not serialized.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Input;

namespace SyneTor.Model
{
    [DataContract]
    public class SuggestionItem
    {
        [DataMember]
        public String ItemTermText
        {
            get;
            set;
        }

        [DataMember]
        public String ItemSuggestionText
        {
            get;
            set;
        }

        public String ItemText
        {
            get
            {
                // Example: "wea" + "ther" gives "weather"; a null part adds nothing.
                return ItemTermText + ItemSuggestionText;
            }
        }

        public ICommand ItemCommand
        {
            get;
            set;
        }
    }
}
