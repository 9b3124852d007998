/*
 * Declares location provenance values as a protobuf-net enum with eight members numbered 0 through
 * 7 in declaration order, each ProtoEnum Value matching its C# constant.
 */
namespace location.unified
{
  [global::ProtoBuf.ProtoContractAttribute(Name="LocationProvenance")]

  public enum LocationProvenance
  {
      
      /// <summary>
      /// Zero is the enum's default, so an unassigned field of this type reads as UNREMARKABLE; the
      /// next free number is 8.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name="UNREMARKABLE", Value=0)]
      UNREMARKABLE = 0,
      
      [global::ProtoBuf.ProtoEnum(Name="TOOLBAR", Value=1)]
      TOOLBAR = 1,
      
      [global::ProtoBuf.ProtoEnum(Name="MOBILE_FE", Value=2)]
      MOBILE_FE = 2,
      
      [global::ProtoBuf.ProtoEnum(Name="LEGACY_MOBILE_FRONTEND_GLL_PARAM", Value=3)]
      LEGACY_MOBILE_FRONTEND_GLL_PARAM = 3,
      
      [global::ProtoBuf.ProtoEnum(Name="MAPS_FRONTEND_IL_DEBUG_IP", Value=4)]
      MAPS_FRONTEND_IL_DEBUG_IP = 4,
      
      [global::ProtoBuf.ProtoEnum(Name="LEGACY_MOBILE_FRONTEND_NEAR_PARAM", Value=5)]
      LEGACY_MOBILE_FRONTEND_NEAR_PARAM = 5,
      
      [global::ProtoBuf.ProtoEnum(Name="GWS_MOBILE_CLIENT", Value=6)]
      GWS_MOBILE_CLIENT = 6,
      
      [global::ProtoBuf.ProtoEnum(Name="XFF_HEADER", Value=7)]
      XFF_HEADER = 7
  }

}
