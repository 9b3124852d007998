/*
 * Data contract for a script message carrying a `msg` name and a string `value`.
 */
using System.Runtime.Serialization;

namespace SyneTor.Model
{
    [DataContract]
    public class ScriptNotifyMessage
    {
        [DataMember]
        public string msg
        {
            get;
            set;
        }

        [DataMember]
        public string value
        {
            get;
            set;
        }
    }
}
