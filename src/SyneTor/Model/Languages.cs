using System;
using System.Runtime.Serialization;

namespace SyneTor.Model
{
    /// <summary>
    /// Language picker entry; only LanguageName carries DataMember.
    /// </summary>
    public class Languages
    {
        /// <summary>
        /// Language name(ISO_639Name)
        /// </summary>
        [DataMember]
        public string LanguageName
        {
            get;
            set;
        }

        /// <summary>
        /// Language value(ISO/locale code)
        /// </summary>
        public string LanguageValue
        {
            get;
            set;
        }

        /// <summary>
        /// Index of language in the picker
        /// </summary>
        public int LanguageIndex
        {
            get;
            set;
        }
    }
}
