/*
 * Defines three protobuf-net contracts that serve only as holders for enums. LocationRoleProto,
 * LocationProducerProto and LocationProvenanceProto carry no fields of their own, and each nests
 * one enum whose members map names to fixed wire numbers. Code refers to the enums as nested
 * types, for example LocationRoleProto.LocationRole. Because a wrapper has no members, serializing
 * one yields an empty message apart from its extension store, and any field read into it is kept
 * there.
 */
namespace location.unified {
  using proto = global::ProtoBuf;
  using pc = global::System.Collections.Generic;
  /// <summary>
  /// Empty wrapper: no ProtoMember claims any tag, so every field read into an instance goes to the
  /// extension store.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"LocationRoleProto")]
  public class LocationRoleProto : proto::IExtensible {
    private proto::IExtension extensionObject;
  
    proto::IExtension proto::IExtensible.GetExtensionObject(bool createIfMissing) {
      return proto::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
      
    /// <summary>
    /// Each ProtoEnum pairs the name protobuf-net uses with the number written on the wire. That
    /// number, not the member's position or C# name, is what stored data depends on, so a value
    /// must stay fixed once it has been written anywhere.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"LocationRole")]
    public enum LocationRole {
            
      /// <summary>
      /// 0 is also default(LocationRole), so a field of this enum type that was never assigned
      /// holds UNKNOWN_ROLE.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_ROLE", Value=0)]
      UNKNOWN_ROLE = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CURRENT_LOCATION", Value=1)]
      CURRENT_LOCATION = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DEFAULT_LOCATION", Value=2)]
      DEFAULT_LOCATION = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"QUERY", Value=3)]
      QUERY = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"USER_SPECIFIED_FOR_REQUEST", Value=4)]
      USER_SPECIFIED_FOR_REQUEST = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HISTORICAL_QUERY", Value=5)]
      HISTORICAL_QUERY = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HISTORICAL_LOCATION", Value=6)]
      HISTORICAL_LOCATION = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"VIEWPORT", Value=7)]
      VIEWPORT = 7,
            
      /// <summary>
      /// The only negative member of this enum. As a varint, -1 is sign-extended to ten bytes,
      /// whereas 0 to 7 each fit in one byte.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"WILDCARD_ROLE", Value=-1)]
      WILDCARD_ROLE = -1
    }
  
  }

  /// <summary>
  /// Second empty wrapper, built the same way as LocationRoleProto.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"LocationProducerProto")]
  public class LocationProducerProto : proto::IExtensible {
    private proto::IExtension extensionObject;
  
    proto::IExtension proto::IExtensible.GetExtensionObject(bool createIfMissing) {
      return proto::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
      
    /// <summary>
    /// Members are not declared in numeric order: IP_ADDRESS_REALTIME (42) follows IP_ADDRESS (3),
    /// and the wildcard sits before 9, 10 and 19. Checked member by member, every number from 0 to
    /// 43 is used exactly once, plus -1, giving 45 members, so a new member must take a fresh
    /// number such as 44.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"LocationProducer")]
    public enum LocationProducer {
            
      [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_PRODUCER", Value=0)]
      UNKNOWN_PRODUCER = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LOGGED_IN_USER_SPECIFIED", Value=1)]
      LOGGED_IN_USER_SPECIFIED = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PREF_L_FIELD_ADDRESS", Value=2)]
      PREF_L_FIELD_ADDRESS = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"IP_ADDRESS", Value=3)]
      IP_ADDRESS = 3,
            
      /// <summary>
      /// Declared next to IP_ADDRESS but numbered 42, so it sorts near the end when values are
      /// listed numerically.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"IP_ADDRESS_REALTIME", Value=42)]
      IP_ADDRESS_REALTIME = 42,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GOOGLE_HOST_DOMAIN", Value=4)]
      GOOGLE_HOST_DOMAIN = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RQUERY", Value=5)]
      RQUERY = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SQUERY", Value=6)]
      SQUERY = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"QUERY_LOCATION_OVERRIDE_PRODUCER", Value=41)]
      QUERY_LOCATION_OVERRIDE_PRODUCER = 41,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_LOCATION", Value=12)]
      DEVICE_LOCATION = 12,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LEGACY_NEAR_PARAM", Value=11)]
      LEGACY_NEAR_PARAM = 11,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SHOWTIME_ONEBOX", Value=7)]
      SHOWTIME_ONEBOX = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LOCAL_UNIVERSAL", Value=8)]
      LOCAL_UNIVERSAL = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SEARCH_TOOLBELT", Value=13)]
      SEARCH_TOOLBELT = 13,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MOBILE_FE_HISTORY", Value=14)]
      MOBILE_FE_HISTORY = 14,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GWS_MOBILE_HISTORY_ZWIEBACK", Value=34)]
      GWS_MOBILE_HISTORY_ZWIEBACK = 34,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MOBILE_SELECTED", Value=15)]
      MOBILE_SELECTED = 15,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PARTNER", Value=16)]
      PARTNER = 16,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CARRIER_COUNTRY", Value=17)]
      CARRIER_COUNTRY = 17,
            
      [global::ProtoBuf.ProtoEnum(Name=@"WEB_SEARCH_RESULTS_PAGE_SHARED", Value=18)]
      WEB_SEARCH_RESULTS_PAGE_SHARED = 18,
            
      [global::ProtoBuf.ProtoEnum(Name=@"WEB_SEARCH_PREFERENCES_PAGE", Value=20)]
      WEB_SEARCH_PREFERENCES_PAGE = 20,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MAPS_FRONTEND", Value=21)]
      MAPS_FRONTEND = 21,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PRODUCT_SEARCH_FRONTEND", Value=22)]
      PRODUCT_SEARCH_FRONTEND = 22,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ADS_CRITERIA_ID", Value=23)]
      ADS_CRITERIA_ID = 23,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MOBILE_APP", Value=24)]
      MOBILE_APP = 24,
            
      [global::ProtoBuf.ProtoEnum(Name=@"QUERY_HISTORY_INFERRED", Value=25)]
      QUERY_HISTORY_INFERRED = 25,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GMAIL_THEME", Value=26)]
      GMAIL_THEME = 26,
            
      [global::ProtoBuf.ProtoEnum(Name=@"IGOOGLE", Value=27)]
      IGOOGLE = 27,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CALENDAR", Value=28)]
      CALENDAR = 28,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SMS_SEARCH", Value=29)]
      SMS_SEARCH = 29,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LEGACY_GL_PARAM", Value=30)]
      LEGACY_GL_PARAM = 30,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LEGACY_PARTNER_GL_PARAM", Value=31)]
      LEGACY_PARTNER_GL_PARAM = 31,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LEGACY_GL_COOKIE", Value=35)]
      LEGACY_GL_COOKIE = 35,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CIRCULARS_FRONTEND", Value=33)]
      CIRCULARS_FRONTEND = 33,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SHOPPING_SEARCH_API", Value=36)]
      SHOPPING_SEARCH_API = 36,
            
      [global::ProtoBuf.ProtoEnum(Name=@"OZ_FRONTEND", Value=37)]
      OZ_FRONTEND = 37,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ADS_GEO_PARAM", Value=38)]
      ADS_GEO_PARAM = 38,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ADS_PARTNER_GEO_PARAM", Value=39)]
      ADS_PARTNER_GEO_PARAM = 39,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DEFAULT_LOCATION_OVERRIDE_PRODUCER", Value=32)]
      DEFAULT_LOCATION_OVERRIDE_PRODUCER = 32,
            
      [global::ProtoBuf.ProtoEnum(Name=@"VIEWPORT_PARAMS", Value=40)]
      VIEWPORT_PARAMS = 40,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GAIA_LOCATION_HISTORY", Value=43)]
      GAIA_LOCATION_HISTORY = 43,
            
      /// <summary>
      /// Same -1 convention as WILDCARD_ROLE, and likewise ten bytes once encoded.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"WILDCARD_PRODUCER", Value=-1)]
      WILDCARD_PRODUCER = -1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LEGACY_TOOLBAR_HEADER", Value=9)]
      LEGACY_TOOLBAR_HEADER = 9,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LEGACY_MOBILE_FRONTEND_GLL", Value=10)]
      LEGACY_MOBILE_FRONTEND_GLL = 10,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LEGACY_MOBILE_FRONTEND_NEAR", Value=19)]
      LEGACY_MOBILE_FRONTEND_NEAR = 19
    }
  
  }

  /// <summary>
  /// Third empty wrapper, built like the other two.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"LocationProvenanceProto")]
  public class LocationProvenanceProto : proto::IExtensible {
    private proto::IExtension extensionObject;
  
    proto::IExtension proto::IExtensible.GetExtensionObject(bool createIfMissing) {
      return proto::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
      
    /// <summary>
    /// Numbered 0 to 7 in declaration order with no gaps and, unlike the other two enums, has no -1
    /// member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"LocationProvenance")]
    public enum LocationProvenance {
            
      [global::ProtoBuf.ProtoEnum(Name=@"UNREMARKABLE", Value=0)]
      UNREMARKABLE = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TOOLBAR", Value=1)]
      TOOLBAR = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MOBILE_FE", Value=2)]
      MOBILE_FE = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LEGACY_MOBILE_FRONTEND_GLL_PARAM", Value=3)]
      LEGACY_MOBILE_FRONTEND_GLL_PARAM = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MAPS_FRONTEND_IL_DEBUG_IP", Value=4)]
      MAPS_FRONTEND_IL_DEBUG_IP = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LEGACY_MOBILE_FRONTEND_NEAR_PARAM", Value=5)]
      LEGACY_MOBILE_FRONTEND_NEAR_PARAM = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GWS_MOBILE_CLIENT", Value=6)]
      GWS_MOBILE_CLIENT = 6,
            
      /// <summary>
      /// Highest value here, so a new provenance member would take 8 to keep the numbers unique.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"XFF_HEADER", Value=7)]
      XFF_HEADER = 7
    }
  
  }
}
