/*
 * Key and value of one header, held in a mutable struct that is copied on assignment.
 */
namespace SyneTor.InfraStructure.Utilities
{
    public struct Header
    {
        public string HeaderKey { get; set; }
        public string HeaderValue { get; set; }
    }
}
