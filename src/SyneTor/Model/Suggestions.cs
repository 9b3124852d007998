/*
 * Holds suggestion strings in the `Letter` array.
 */
using System.Runtime.Serialization;

namespace SyneTor.Model
{
    public class Suggestions
    {
        [DataMember]
        public string[] Letter
        {
            get;
            set;
        }
    }
}
