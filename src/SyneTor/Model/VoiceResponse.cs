/*
 * Data contracts for a speech recognition reply: a numeric status, an id, and hypotheses that each
 * carry an utterance and a confidence. VoiceRecognizer casts Status to its ResolveStatus and reads
 * only the utterances.
 */
using System.Runtime.Serialization;

namespace SyneTor.Model
{
    [DataContract]
    public class VoiceResponse
    {
        [DataContract]
        public class Hypothesis
        {
            [DataMember(Name = "utterance")]
            public string Utterance
            {
                get;
                set;
            }

            /// <summary>
            /// Stored as a string, so no numeric parsing happens on deserialization.
            /// </summary>
            [DataMember(Name = "confidence")]
            public string Confidence
            {
                get;
                set;
            }
        }

        [DataMember(Name = "status")]
        public int Status
        {
            get;
            set;
        }

        [DataMember(Name = "id")]
        public string Id
        {
            get;
            set;
        }

        [DataMember(Name = "hypotheses")]
        public Hypothesis[] Hypotheses
        {
            get;
            set;
        }
    }
}
