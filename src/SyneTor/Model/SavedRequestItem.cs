/*
 * A saved request's text, which is serialized, paired with a command that is not.
 */
using System.Runtime.Serialization;
using System.Windows.Input;

namespace SyneTor.Model
{
    [DataContract]
    public class SavedRequestItem
    {
        [DataMember]
        public string ItemText
        {
            get;
            set;
        }

        /// <summary>
        /// Lacks DataMember, so it is not persisted and must be reassigned after deserialization.
        /// </summary>
        public ICommand ItemCommand
        {
            get;
            set;
        }
    }
}
