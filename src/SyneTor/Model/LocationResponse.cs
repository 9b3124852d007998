/*
 * Data contracts matching a geocoding JSON reply. A status string sits next to an array of
 * results. Each result has a formatted address, type strings and a geometry whose location holds
 * "lat" and "lng".
 */
using System.Runtime.Serialization;

namespace SyneTor.Model
{
    [DataContract]
    public class LocationResponse
    {
        [DataContract]
        public class CResult
        {
            [DataContract]
            public class CGeometry
            {
                [DataContract]
                public class CLocation
                {
                    [DataMember(Name = "lat")]
                    public double Lat
                    {
                        get;
                        set;
                    }

                    [DataMember(Name = "lng")]
                    public double Lng
                    {
                        get;
                        set;
                    }
                }

                [DataMember(Name = "location")]
                public CLocation Location
                {
                    get;
                    set;
                }
            }

            [DataMember(Name = "formatted_address")]
            public string FormattedAddress
            {
                get;
                set;
            }

            [DataMember(Name = "geometry")]
            public CGeometry Geometry
            {
                get;
                set;
            }

            /// <summary>
            /// Kept as raw strings; no values are interpreted here.
            /// </summary>
            [DataMember(Name = "types")]
            public string[] LocationTypes
            {
                get;
                set;
            }
        }

        [DataMember(Name = "status")]
        public string Status
        {
            get;
            set;
        }

        /// <summary>
        /// A member missing from the JSON deserializes as null.
        /// </summary>
        [DataMember(Name = "results")]
        public CResult[] Results
        {
            get;
            set;
        }
    }
}
