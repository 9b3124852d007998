/*
 * Declares a two-member protobuf-net enum, 0 and 1, where 0 is also the default of an unassigned
 * field.
 */
namespace logs_proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name="FormatType")]

  public enum FormatType
  {
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSFORMAT_NONE", Value=0)]
      LOGSFORMAT_NONE = 0,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSFORMAT_COOKIE", Value=1)]
      LOGSFORMAT_COOKIE = 1
  }

}
