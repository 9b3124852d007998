/*
 * Gathers four integer identifiers, named as protobuf extension IDs, as compile-time constants in
 * one static class.
 */
namespace SyneTor.Constants
{
    public static class ProtoExtensionConstants
    {
        public const int S3AudioInfoID = 293100;
        public const int S3AudioDataID = 293101;
        public const int S3RecognizerInfoID = 294500;
        public const int S3RecognizerEventID = 1253625;
    }
}
