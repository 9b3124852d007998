/*
 * Lists identifier types as a protobuf-net enum of 45 members with explicit, distinct values, each
 * ProtoEnum Value equal to its C# constant since that number is what is serialized. The numbers
 * fall in blocks: 0 to 16, 20 to 24, 30 to 35, 50 to 57, 100, and 200 to 207, and declaration
 * order does not match numeric order. A new member must take an unused number, for example from
 * the gap 17 to 19, and existing numbers must keep their values for stored messages to decode the
 * same way.
 */
namespace logs_proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name="IdentifierType")]

  public enum IdentifierType
  {
      
      /// <summary>
      /// Zero is default(IdentifierType), so an unassigned field reads as LOGSID_NONE.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_NONE", Value=0)]
      LOGSID_NONE = 0,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_IP_ADDRESS", Value=1)]
      LOGSID_IP_ADDRESS = 1,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_IP_ADDRESS_INTERNAL", Value=2)]
      LOGSID_IP_ADDRESS_INTERNAL = 2,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_USER_AGENT", Value=3)]
      LOGSID_USER_AGENT = 3,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_SENSITIVE_TIMESTAMP", Value=4)]
      LOGSID_SENSITIVE_TIMESTAMP = 4,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_SENSITIVE_LOCATION", Value=5)]
      LOGSID_SENSITIVE_LOCATION = 5,
      
      /// <summary>
      /// It is numbered 15 but declared between 5 and 6; 15 and 16 complete the 0 to 16 block from
      /// two separate places in the list.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_APPROXIMATE_LOCATION", Value=15)]
      LOGSID_APPROXIMATE_LOCATION = 15,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_COARSE_LOCATION", Value=6)]
      LOGSID_COARSE_LOCATION = 6,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_OTHER_LOCATION", Value=9)]
      LOGSID_OTHER_LOCATION = 9,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_OTHER_VERSION_ID", Value=7)]
      LOGSID_OTHER_VERSION_ID = 7,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_REFERER", Value=8)]
      LOGSID_REFERER = 8,
      
      /// <summary>
      /// It is numbered 16, the top of the first block; 17 to 19 are unused.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_THIRD_PARTY_PARAMETERS", Value=16)]
      LOGSID_THIRD_PARTY_PARAMETERS = 16,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_OTHER_PSEUDONYMOUS_ID", Value=10)]
      LOGSID_OTHER_PSEUDONYMOUS_ID = 10,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_PREF", Value=11)]
      LOGSID_PREF = 11,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_ZWIEBACK", Value=12)]
      LOGSID_ZWIEBACK = 12,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_BISCOTTI", Value=13)]
      LOGSID_BISCOTTI = 13,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_CUSTOM_SESSION_ID", Value=14)]
      LOGSID_CUSTOM_SESSION_ID = 14,
      
      /// <summary>
      /// It starts the block 20 to 24, which is followed in source by 207, a value that belongs to
      /// the 200 block.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_OTHER_PERSONAL_ID", Value=20)]
      LOGSID_OTHER_PERSONAL_ID = 20,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_GAIA_ID", Value=21)]
      LOGSID_GAIA_ID = 21,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_EMAIL", Value=22)]
      LOGSID_EMAIL = 22,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_USERNAME", Value=23)]
      LOGSID_USERNAME = 23,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_PHONE_NUMBER", Value=24)]
      LOGSID_PHONE_NUMBER = 24,
      
      /// <summary>
      /// 207 is over 127, so its varint takes two bytes: the low seven bits 0x4F are sent as 0xCF
      /// with the continuation bit set, then 0x01.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_GAIA_ID_PUBLIC", Value=207)]
      LOGSID_GAIA_ID_PUBLIC = 207,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_OTHER_AUTHENTICATED_ID", Value=30)]
      LOGSID_OTHER_AUTHENTICATED_ID = 30,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_OTHER_UNAUTHENTICATED_ID", Value=31)]
      LOGSID_OTHER_UNAUTHENTICATED_ID = 31,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_PARTNER_OR_CUSTOMER_ID", Value=32)]
      LOGSID_PARTNER_OR_CUSTOMER_ID = 32,
      
      /// <summary>
      /// 35 is declared before 33 and 34, and their order in source has no effect.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_PUBLISHER_ID", Value=35)]
      LOGSID_PUBLISHER_ID = 35,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_DASHER_ID", Value=33)]
      LOGSID_DASHER_ID = 33,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_FOCUS_GROUP_ID", Value=34)]
      LOGSID_FOCUS_GROUP_ID = 34,
      
      /// <summary>
      /// It starts the block 50 to 57, which is declared contiguously and in order.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_OTHER_MOBILE_DEVICE_ID", Value=50)]
      LOGSID_OTHER_MOBILE_DEVICE_ID = 50,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_GSERVICES_ANDROID_ID", Value=51)]
      LOGSID_GSERVICES_ANDROID_ID = 51,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_HARDWARE_ID", Value=52)]
      LOGSID_HARDWARE_ID = 52,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_MSISDN_ID", Value=53)]
      LOGSID_MSISDN_ID = 53,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_BUILD_SERIAL_ID", Value=54)]
      LOGSID_BUILD_SERIAL_ID = 54,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_UDID_ID", Value=55)]
      LOGSID_UDID_ID = 55,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_ANDROID_LOGGING_ID", Value=56)]
      LOGSID_ANDROID_LOGGING_ID = 56,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_SECURE_SETTINGS_ANDROID_ID", Value=57)]
      LOGSID_SECURE_SETTINGS_ANDROID_ID = 57,
      
      /// <summary>
      /// 100 stands alone, with 58 to 99 and 101 to 199 unused.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_OTHER_IDENTIFYING_USER_INFO", Value=100)]
      LOGSID_OTHER_IDENTIFYING_USER_INFO = 100,
      
      /// <summary>
      /// From here the values are 200 and above, each needing two varint bytes rather than the
      /// single byte used by every value up to 100.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_USER_INPUT", Value=200)]
      LOGSID_USER_INPUT = 200,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_DEMOGRAPHIC_INFO", Value=201)]
      LOGSID_DEMOGRAPHIC_INFO = 201,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_GENERIC_KEY", Value=202)]
      LOGSID_GENERIC_KEY = 202,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_GENERIC_VALUE", Value=203)]
      LOGSID_GENERIC_VALUE = 203,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_COOKIE", Value=204)]
      LOGSID_COOKIE = 204,
      
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_URL", Value=205)]
      LOGSID_URL = 205,
      
      /// <summary>
      /// 206 is the highest value declared in order; 207 is the largest overall and is declared
      /// earlier.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name="LOGSID_HTTPHEADER", Value=206)]
      LOGSID_HTTPHEADER = 206
  }

}
