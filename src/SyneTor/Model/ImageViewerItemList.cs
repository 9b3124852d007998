/*
 * Data contract wrapper that deserializes a list of image results from its "List" member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SyneTor.Model
{
    [DataContract]
    public class ImageViewerItemList
    {
        
        [DataMember]
        public List<ImageViewerItem> List { get; set; }        
    }
}
