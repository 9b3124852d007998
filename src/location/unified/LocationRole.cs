/*
 * Declares location roles as a protobuf-net enum: members 0 through 7 in declaration order plus a
 * final -1, each ProtoEnum Value matching its C# constant.
 */
namespace location.unified
{
  [global::ProtoBuf.ProtoContractAttribute(Name="LocationRole")]

  public enum LocationRole
  {
      
      /// <summary>
      /// Zero is the default for an unassigned field of this type.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name="UNKNOWN_ROLE", Value=0)]
      UNKNOWN_ROLE = 0,
      
      [global::ProtoBuf.ProtoEnum(Name="CURRENT_LOCATION", Value=1)]
      CURRENT_LOCATION = 1,
      
      [global::ProtoBuf.ProtoEnum(Name="DEFAULT_LOCATION", Value=2)]
      DEFAULT_LOCATION = 2,
      
      [global::ProtoBuf.ProtoEnum(Name="QUERY", Value=3)]
      QUERY = 3,
      
      [global::ProtoBuf.ProtoEnum(Name="USER_SPECIFIED_FOR_REQUEST", Value=4)]
      USER_SPECIFIED_FOR_REQUEST = 4,
      
      [global::ProtoBuf.ProtoEnum(Name="HISTORICAL_QUERY", Value=5)]
      HISTORICAL_QUERY = 5,
      
      [global::ProtoBuf.ProtoEnum(Name="HISTORICAL_LOCATION", Value=6)]
      HISTORICAL_LOCATION = 6,
      
      [global::ProtoBuf.ProtoEnum(Name="VIEWPORT", Value=7)]
      VIEWPORT = 7,
      
      /// <summary>
      /// This value is negative, so protobuf writes it as a ten-byte varint, while 0 to 7 take one
      /// byte each.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name="WILDCARD_ROLE", Value=-1)]
      WILDCARD_ROLE = -1
  }

}
