/*
 * Declares protobuf-net message contracts that describe a minted credential bundle and its parts.
 * A GaiaMint carries a pair of second counts, a list of GaiaMintUserCredential entries, a list of
 * InvalidGaiaMintUserCredential entries, and optional CookieInfo, DatInfo and an origin string.
 * Each InvalidGaiaMintUserCredential pairs a credential with InvalidSessionInfo reason codes. A
 * credential nests GaiaServiceData blobs, a GaiaOAuthTokenInfo with per-service
 * GaiaOAuthTokenServiceInfo entries, and further credentials of its own type. None of the classes
 * holds logic: protobuf-net reads and writes them through the ProtoMember tags, and each
 * implements IExtensible so fields that match no tag are kept in a per-instance store.
 */
namespace gaia_mint {
  using proto = global::ProtoBuf;
  using pc = global::System.Collections.Generic;

/// <summary>
/// Groups two optional nested messages under tags 1 and 2. Both start as null and carry
/// DefaultValue(null), and protobuf-net skips a null member on write, so a DatInfo with neither set
/// and no extension data encodes as an empty message body.
/// </summary>
[proto::ProtoContract(Name=@"DatInfo")]
public class DatInfo : proto::IExtensible {
  private security.data_access.StandardDatScopeProto _standard_dat_scope;
  private security.credentials.DataAccessTokenLoggingParams _logging_params;
  private proto::IExtension extensionObject;

  public DatInfo() {}

  [global::System.ComponentModel.DefaultValue(null), proto::ProtoMember(1, IsRequired=false, Name=@"standard_dat_scope", DataFormat = proto::DataFormat.Default)]
  public security.data_access.StandardDatScopeProto standard_dat_scope {
    get { return _standard_dat_scope; }
    set { _standard_dat_scope = value; }
  }

  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"logging_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public security.credentials.DataAccessTokenLoggingParams logging_params {
    get { return _logging_params; }
    set { _logging_params = value; }
  }

  /// <summary>
  /// Hands protobuf-net the per-instance store for fields it finds no member for, creating it on
  /// first use only when createIfMissing is true; with false and nothing stored yet it returns
  /// null. Every class in both files repeats this same pattern.
  /// </summary>
  proto::IExtension proto::IExtensible.GetExtensionObject(bool createIfMissing) {
    return proto::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

/// <summary>
/// Top-level message. Tag numbers do not follow declaration order: invalid_user is tag 7 though
/// declared third. Only the tag decides the wire layout, so reordering members in source changes
/// nothing on the wire, while renumbering a tag makes existing data read into the wrong member or
/// into the extension store.
/// </summary>
[global::ProtoBuf.ProtoContract(Name=@"GaiaMint")]
public class GaiaMint : proto::IExtensible {
  private ulong _not_before_seconds;
  private ulong _not_after_seconds;
  private readonly global::System.Collections.Generic.List<GaiaMintUserCredential> _user = new global::System.Collections.Generic.List<GaiaMintUserCredential>();
  private readonly global::System.Collections.Generic.List<InvalidGaiaMintUserCredential> _invalid_user = new global::System.Collections.Generic.List<InvalidGaiaMintUserCredential>();
  private CookieInfo _cookie_info;
  private DatInfo _dat_info;
  private string _origin_identifier = "";
  private proto::IExtension extensionObject;

  public GaiaMint() {}

  /// <summary>
  /// With DataFormat.TwosComplement a ulong is written as a plain varint of its value; for example
  /// 300 encodes as the two bytes 0xAC 0x02 after the tag byte. Zero equals the DefaultValue and is
  /// left out, so an unset value and an explicit 0 look the same to a reader.
  /// </summary>
  [global::System.ComponentModel.DefaultValue(default(ulong))]
  [proto::ProtoMember(1, IsRequired = false, Name=@"not_before_seconds", DataFormat = proto::DataFormat.TwosComplement)]
  public ulong not_before_seconds {
    get { return _not_before_seconds; }
    set { _not_before_seconds = value; }
  }

  /// <summary>
  /// Stored independently of not_before_seconds; nothing in this class compares the two values, so
  /// keeping them consistent falls to the code that fills the message.
  /// </summary>
  [proto::ProtoMember(2, IsRequired = false, Name=@"not_after_seconds", DataFormat = proto::DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(ulong))]
  public ulong not_after_seconds {
    get { return _not_after_seconds; }
    set { _not_after_seconds = value; }
  }

  /// <summary>
  /// Repeated members are readonly lists created with the instance and exposed without a setter, so
  /// callers and protobuf-net both add to the same list. An empty list writes nothing, and each
  /// element is written as its own length-delimited entry under tag 3.
  /// </summary>
  [global::ProtoBuf.ProtoMember(3, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<GaiaMintUserCredential> user {
    get { return _user; }
  }
  
  /// <summary>
  /// Holds credentials that come paired with InvalidSessionInfo, kept apart from the user list
  /// under their own tag 7.
  /// </summary>
  [global::ProtoBuf.ProtoMember(7, Name=@"invalid_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<InvalidGaiaMintUserCredential> invalid_user {
    get { return _invalid_user; }
  }

  /// <summary>
  /// Optional nested message; a null reference is skipped on write and stays null after reading
  /// data that lacks tag 4.
  /// </summary>
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cookie_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public CookieInfo cookie_info {
    get { return _cookie_info; }
    set { _cookie_info = value; }
  }

  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dat_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public DatInfo dat_info {
    get { return _dat_info; }
    set { _dat_info = value; }
  }

  /// <summary>
  /// The backing field starts as "" to match DefaultValue(""), so an unset identifier is not
  /// written and a message read without tag 6 still yields a non-null string.
  /// </summary>
  [global::System.ComponentModel.DefaultValue("")]
  [proto::ProtoMember(6, IsRequired = false, Name=@"origin_identifier", DataFormat = proto::DataFormat.Default)]
  public string origin_identifier {
    get { return _origin_identifier; }
    set { _origin_identifier = value; }
  }

  proto::IExtension proto::IExtensible.GetExtensionObject(bool createIfMissing) {
    return proto::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

/// <summary>
/// Wraps one optional byte array under tag 2. No member claims tag 1, so a tag-1 field arriving on
/// the wire lands in the extension store rather than in data.
/// </summary>
[global::ProtoBuf.ProtoContract(Name=@"GaiaServiceData")]
public class GaiaServiceData : proto::IExtensible {
  private byte[] _data;
  private proto::IExtension extensionObject;

  public GaiaServiceData() {}

  [global::System.ComponentModel.DefaultValue(null)]
  [proto::ProtoMember(2, IsRequired = false, Name=@"data", DataFormat = proto::DataFormat.Default)]
  public byte[] data {
    get { return _data; }
    set { _data = value; }
  }

  proto::IExtension proto::IExtensible.GetExtensionObject(bool createIfMissing) {
    return proto::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

/// <summary>
/// Pairs an int identifier with a MessageSet payload; GaiaOAuthTokenInfo keeps a list of these.
/// </summary>
[global::ProtoBuf.ProtoContract(Name=@"GaiaOAuthTokenServiceInfo")]
public class GaiaOAuthTokenServiceInfo : proto::IExtensible {
  private int _service_id;
  private proto2.bridge.MessageSet _info;
  private proto::IExtension extensionObject;

  public GaiaOAuthTokenServiceInfo() {}

  /// <summary>
  /// TwosComplement writes the int as a varint: 0 is omitted as the default, small positives take
  /// one byte, and a negative id such as -1 is sign-extended and takes ten bytes.
  /// </summary>
  [global::System.ComponentModel.DefaultValue(default(int))]
  [proto::ProtoMember(1, IsRequired = false, Name=@"service_id", DataFormat = proto::DataFormat.TwosComplement)]
  public int service_id {
    get { return _service_id; }
    set { _service_id = value; }
  }

  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public proto2.bridge.MessageSet info {
    get { return _info; }
    set { _info = value; }
  }

  proto::IExtension proto::IExtensible.GetExtensionObject(bool createIfMissing) {
    return proto::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

/// <summary>
/// Holds per-service entries plus a flag. protobuf-net writes members in tag order, so service_info
/// (tag 1) precedes token_secure (tag 2) on the wire even though the flag's field is declared
/// first.
/// </summary>
[global::ProtoBuf.ProtoContract(Name=@"GaiaOAuthTokenInfo")]
public class GaiaOAuthTokenInfo : proto::IExtensible {
  private bool _token_secure;
  private readonly global::System.Collections.Generic.List<GaiaOAuthTokenServiceInfo> _service_info = new global::System.Collections.Generic.List<GaiaOAuthTokenServiceInfo>();
  private proto::IExtension extensionObject;

  public GaiaOAuthTokenInfo() {}

  [global::ProtoBuf.ProtoMember(1, Name=@"service_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<GaiaOAuthTokenServiceInfo> service_info {
    get { return _service_info; }
  }
  
  /// <summary>
  /// A bool at its default false is skipped, so only true is written, as the varint 1 after the
  /// tag.
  /// </summary>
  [global::System.ComponentModel.DefaultValue(default(bool))]
  [proto::ProtoMember(2, IsRequired = false, Name=@"token_secure", DataFormat = proto::DataFormat.Default)]
  public bool token_secure {
    get { return _token_secure; }
    set { _token_secure = value; }
  }

  proto::IExtension proto::IExtensible.GetExtensionObject(bool createIfMissing) {
    return proto::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

/// <summary>
/// Largest contract in the file, with 23 members spread over tags 1 to 25 in an order unrelated to
/// declaration. Tags 10 and 18 belong to no member, so data carrying them goes to the extension
/// store. A new member needs a number not listed here, such as 26.
/// </summary>
[global::ProtoBuf.ProtoContract(Name=@"GaiaMintUserCredential")]
public class GaiaMintUserCredential : proto::IExtensible {
  private long _user_id;
  private int _session_index;
  /// <summary>
  /// The element type is this class itself, so a credential can nest further credentials to any
  /// depth. Each level is written as a separate length-delimited message under tag 25.
  /// </summary>
  private readonly global::System.Collections.Generic.List<GaiaMintUserCredential> _actual_user = new global::System.Collections.Generic.List<GaiaMintUserCredential>();
  private long _actual_user_id;
  private bool _encrypted;
  private readonly global::System.Collections.Generic.List<int> _scope_code = new global::System.Collections.Generic.List<int>();
  private readonly global::System.Collections.Generic.List<string> _legacy_scope = new global::System.Collections.Generic.List<string>();
  private string _native_app_name = "";
  private string _application_domain = "";
  private long _hosted_domain_id;
  private long _package_id;
  private readonly global::System.Collections.Generic.List<GaiaServiceData> _service_data = new global::System.Collections.Generic.List<GaiaServiceData>();
  private bool _contains_gaia_groups;
  private long _opl_id;
  private long _auth_time_in_seconds;
  /// <summary>
  /// Initialized to -1 to match DefaultValue(typeof(long), "-1"): a fresh instance, or one read
  /// from data without tag 19, reports -1, and -1 is never written while 0 is. If the initializer
  /// and the attribute drift apart, a value equal to the attribute is dropped on write yet reads
  /// back as the initializer.
  /// </summary>
  private long _oauth_login_id = -1L;
  /// <summary>
  /// Same -1 convention as oauth_login_id, here for an int with DefaultValue(-1); the two must
  /// change together.
  /// </summary>
  private int _access_code_id = -1;
  private bool _name_lookup_failed;
  private string _given_name = "";
  private string _family_name = "";
  private GaiaOAuthTokenInfo _gaia_oauth_token_info;
  private readonly global::System.Collections.Generic.List<int> _deprecated_22 = new global::System.Collections.Generic.List<int>();
  private bool _cookie_server_defined_lifetime;
  private proto::IExtension extensionObject;

  public GaiaMintUserCredential() {}

  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(long))]
  public long user_id {
    get { return _user_id; }
    set { _user_id = value; }
  }

  [global::System.ComponentModel.DefaultValue(default(int))]
  [proto::ProtoMember(24, IsRequired = false, Name=@"session_index", DataFormat = proto::DataFormat.TwosComplement)]
  public int session_index {
    get { return _session_index; }
    set { _session_index = value; }
  }

  [global::ProtoBuf.ProtoMember(25, Name=@"actual_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<GaiaMintUserCredential> actual_user {
    get { return _actual_user; }
  }
  
  [proto::ProtoMember(21, IsRequired = false, Name=@"actual_user_id", DataFormat = proto::DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(long))]
  public long actual_user_id {
    get { return _actual_user_id; }
    set { _actual_user_id = value; }
  }

  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"encrypted", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(default(bool))]
  public bool encrypted {
    get { return _encrypted; }
    set { _encrypted = value; }
  }

  /// <summary>
  /// Repeated ints use TwosComplement without packing, so each code becomes its own tag-and-varint
  /// pair. For example, codes 5 and 7 take two bytes each, four in all, and a negative code takes
  /// eleven.
  /// </summary>
  [global::ProtoBuf.ProtoMember(3, Name=@"scope_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public global::System.Collections.Generic.List<int> scope_code {
    get { return _scope_code; }
  }
  

  [global::ProtoBuf.ProtoMember(7, Name=@"legacy_scope", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<string> legacy_scope {
    get { return _legacy_scope; }
  }

  [global::System.ComponentModel.DefaultValue("")]
  [proto::ProtoMember(4, IsRequired = false, Name=@"native_app_name", DataFormat = proto::DataFormat.Default)]
  public string native_app_name {
    get { return _native_app_name; }
    set { _native_app_name = value; }
  }

  [global::System.ComponentModel.DefaultValue("")]
  [proto::ProtoMember(5, IsRequired = false, Name=@"application_domain", DataFormat = proto::DataFormat.Default)]
  public string application_domain {
    get { return _application_domain; }
    set { _application_domain = value; }
  }

  [global::System.ComponentModel.DefaultValue(default(long))]
  [proto::ProtoMember(8, IsRequired = false, Name=@"hosted_domain_id", DataFormat = proto::DataFormat.TwosComplement)]
  public long hosted_domain_id {
    get { return _hosted_domain_id; }
    set { _hosted_domain_id = value; }
  }

  [proto::ProtoMember(9, IsRequired = false, Name=@"package_id", DataFormat = proto::DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(long))]
  public long package_id {
    get { return _package_id; }
    set { _package_id = value; }
  }

  /// <summary>
  /// Each GaiaServiceData element is written as its own length-delimited entry under tag 6, in list
  /// order.
  /// </summary>
  [proto::ProtoMember(6, Name=@"service_data", DataFormat = proto::DataFormat.Default)]
  public global::System.Collections.Generic.List<GaiaServiceData> service_data {
    get { return _service_data; }
  }

  [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"contains_gaia_groups", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(default(bool))]
  public bool contains_gaia_groups {
    get { return _contains_gaia_groups; }
    set { _contains_gaia_groups = value; }
  }

  [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"opl_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(long))]
  public long opl_id {
    get { return _opl_id; }
    set { _opl_id = value; }
  }

  [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"auth_time_in_seconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(long))]
  public long auth_time_in_seconds {
    get { return _auth_time_in_seconds; }
    set { _auth_time_in_seconds = value; }
  }

  [proto::ProtoMember(19, IsRequired = false, Name=@"oauth_login_id", DataFormat = proto::DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(typeof(long), "-1")]
  public long oauth_login_id {
    get { return _oauth_login_id; }
    set { _oauth_login_id = value; }
  }

  [global::System.ComponentModel.DefaultValue(-1)]
  [proto::ProtoMember(20, IsRequired = false, Name=@"access_code_id", DataFormat = proto::DataFormat.TwosComplement)]
  public int access_code_id {
    get { return _access_code_id; }
    set { _access_code_id = value; }
  }

  [global::System.ComponentModel.DefaultValue(default(bool))]
  [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"name_lookup_failed", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public bool name_lookup_failed {
    get { return _name_lookup_failed; }
    set { _name_lookup_failed = value; }
  }

  [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"given_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string given_name {
    get { return _given_name; }
    set { _given_name = value; }
  }

  [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"family_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string family_name {
    get { return _family_name; }
    set { _family_name = value; }
  }

  [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"gaia_oauth_token_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public GaiaOAuthTokenInfo gaia_oauth_token_info {
    get { return _gaia_oauth_token_info; }
    set { _gaia_oauth_token_info = value; }
  }

  /// <summary>
  /// Obsolete makes the compiler warn at each C# use, but protobuf-net still maps tag 22, so this
  /// list is still read and written under that tag.
  /// </summary>
  [global::System.Obsolete]
  [proto::ProtoMember(22, Name=@"deprecated_22", DataFormat = proto::DataFormat.TwosComplement)]
  public global::System.Collections.Generic.List<int> deprecated_22 {
    get { return _deprecated_22; }
  }
  

  [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"cookie_server_defined_lifetime", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(default(bool))]
  public bool cookie_server_defined_lifetime {
    get { return _cookie_server_defined_lifetime; }
    set { _cookie_server_defined_lifetime = value; }
  }

  /// <summary>
  /// Same lazily created store for unknown tags; here it is what receives data under tags 10 and
  /// 18.
  /// </summary>
  proto::IExtension proto::IExtensible.GetExtensionObject(bool createIfMissing) {
    return proto::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

/// <summary>
/// Pairs a credential with the reasons its session was marked invalid. Both members are optional,
/// so either may be null after reading.
/// </summary>
[global::ProtoBuf.ProtoContract(Name=@"InvalidGaiaMintUserCredential")]
public class InvalidGaiaMintUserCredential : proto::IExtensible {
  private GaiaMintUserCredential _user;
  private InvalidSessionInfo _invalid_session_info;
  private proto::IExtension extensionObject;

  public InvalidGaiaMintUserCredential() {}

  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public GaiaMintUserCredential user {
    get { return _user; }
    set { _user = value; }
  }

  [proto::ProtoMember(2, IsRequired = false, Name=@"invalid_session_info", DataFormat = proto::DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public InvalidSessionInfo invalid_session_info {
    get { return _invalid_session_info; }
    set { _invalid_session_info = value; }
  }

  proto::IExtension proto::IExtensible.GetExtensionObject(bool createIfMissing) {
    return proto::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

/// <summary>
/// Carries repeated int reason codes under tag 1, each written as its own varint. The class gives
/// the numbers no names, so their meaning rests with whatever produces them.
/// </summary>
[global::ProtoBuf.ProtoContract(Name=@"InvalidSessionInfo")]
public class InvalidSessionInfo : proto::IExtensible {
  private readonly global::System.Collections.Generic.List<int> _cookie_server_invalid_reason = new global::System.Collections.Generic.List<int>();
  private proto::IExtension extensionObject;

  public InvalidSessionInfo() {}

  [global::ProtoBuf.ProtoMember(1, Name=@"cookie_server_invalid_reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public global::System.Collections.Generic.List<int> cookie_server_invalid_reason {
    get { return _cookie_server_invalid_reason; }
  }

  proto::IExtension proto::IExtensible.GetExtensionObject(bool createIfMissing) {
    return proto::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

}
