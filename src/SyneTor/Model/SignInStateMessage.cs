/*
 * Sign-in state read from JSON with short keys: the signed-in flag, sign-in and sign-out URIs and
 * the email address.
 */
using System.Runtime.Serialization;

namespace SyneTor.Model
{
    [DataContract]
    public class SignInStateMessage
    {
        /// <summary>
        /// A missing "si" key deserializes as false.
        /// </summary>
        [DataMember(Name="si")]
        public bool SignedIn
        {
            get;
            set;
        }

        [DataMember(Name = "siu")]
        public string SignInUri
        {
            get;
            set;
        }

        [DataMember(Name = "sou")]
        public string SignOutUri
        {
            get;
            set;
        }

        [DataMember(Name = "em")]
        public string Email
        {
            get;
            set;
        }
    }
}
