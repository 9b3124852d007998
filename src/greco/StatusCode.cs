/*
 * Declares status codes as a protobuf-net enum whose ProtoEnum attributes repeat each member's
 * name and number. The numbers 0 through 4 are what gets serialized, so renumbering a member
 * breaks the reading of older data.
 */
namespace greco
{
  [global::ProtoBuf.ProtoContractAttribute(Name="StatusCode")]

  public enum StatusCode
  {
      
      [global::ProtoBuf.ProtoEnum(Name="STATUS_SUCCESS", Value=0)]
      STATUS_SUCCESS = 0,
      
      [global::ProtoBuf.ProtoEnum(Name="STATUS_INITIALIZATION_ERROR", Value=1)]
      STATUS_INITIALIZATION_ERROR = 1,
      
      [global::ProtoBuf.ProtoEnum(Name="STATUS_RECOGNITION_ERROR", Value=2)]
      STATUS_RECOGNITION_ERROR = 2,
      
      [global::ProtoBuf.ProtoEnum(Name="STATUS_STREAM_BROKEN", Value=3)]
      STATUS_STREAM_BROKEN = 3,
      
      [global::ProtoBuf.ProtoEnum(Name="STATUS_CANCELED", Value=4)]
      STATUS_CANCELED = 4
  }

}
