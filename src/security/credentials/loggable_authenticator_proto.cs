/*
 * Carries one authentication credential in two shapes. AuthenticatorProto pairs a type code with
 * optional payload members, each under its own tag; all are typed messages except
 * gaia_mint_wrapper, which is raw bytes. LoggableAuthenticatorProto pairs a required type code
 * with Loggable* payload types, except for the testing member. Nothing in either class ties type
 * to the member that is set: any number of payload members may be non-null together. Tags line up
 * through 10, then the osid cookie is 12 in one class and 11 in the other, and cap_token has no
 * loggable member.
 */
#pragma warning disable CS1591, CS0612

namespace security.credentials {

  [global::ProtoBuf.ProtoContract(Name = @"AuthenticatorProto")]
  public partial class AuthenticatorProto : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts at NONE_REQUIRED, which is also the DefaultValue. A credential of that type writes no
    /// type field at all, and a reader that finds no tag 1 gets NONE_REQUIRED back.
    /// </summary>
    private security.credentials.AuthenticatorProto.AuthenticatorType _type = security.credentials.AuthenticatorProto.AuthenticatorType.NONE_REQUIRED;
    private security.credentials.GaiaServiceCookieProto _gaia_service_cookie;
    private security.credentials.GaiaSidCookieProto _gaia_sid_cookie;
    private security.credentials.AuthSubRequestProto _auth_sub_request;
    private security.credentials.PostiniAuthTokenProto _postini_auth_token;
    private security.credentials.InternalSsoTicketProto _internal_sso_ticket;
    private security.credentials.DataAccessTokenProto _data_access_token;
    private security.credentials.TestingAuthenticatorProto _testing_authenticator;
    private security.credentials.SimpleSecretProto _simple_secret;
    /// <summary>
    /// The only payload held as raw bytes rather than as a typed message. It is written as a
    /// length-delimited field under tag 10 and is not parsed by this class.
    /// </summary>
    private byte[] _gaia_mint_wrapper;
    private security.credentials.CapTokenProto _cap_token;
    private security.credentials.GaiaOsidCookieProto _gaia_osid_cookie;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(security.credentials.AuthenticatorProto.AuthenticatorType.NONE_REQUIRED)]
    public security.credentials.AuthenticatorProto.AuthenticatorType type
    {
      get { return _type; }
      set { _type = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"gaia_service_cookie", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public security.credentials.GaiaServiceCookieProto gaia_service_cookie
    {
      get { return _gaia_service_cookie; }
      set { _gaia_service_cookie = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"gaia_sid_cookie", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public security.credentials.GaiaSidCookieProto gaia_sid_cookie
    {
      get { return _gaia_sid_cookie; }
      set { _gaia_sid_cookie = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"auth_sub_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public security.credentials.AuthSubRequestProto auth_sub_request
    {
      get { return _auth_sub_request; }
      set { _auth_sub_request = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"postini_auth_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public security.credentials.PostiniAuthTokenProto postini_auth_token
    {
      get { return _postini_auth_token; }
      set { _postini_auth_token = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"internal_sso_ticket", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public security.credentials.InternalSsoTicketProto internal_sso_ticket
    {
      get { return _internal_sso_ticket; }
      set { _internal_sso_ticket = value; }
    }
    /// <summary>
    /// Holds a DataAccessTokenProto, whose only field is thinmint. The member under the same tag 7
    /// in LoggableAuthenticatorProto is a LoggableDataAccessTokenProto, which has eleven members.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"data_access_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public security.credentials.DataAccessTokenProto data_access_token
    {
      get { return _data_access_token; }
      set { _data_access_token = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"testing_authenticator", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public security.credentials.TestingAuthenticatorProto testing_authenticator
    {
      get { return _testing_authenticator; }
      set { _testing_authenticator = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"simple_secret", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public security.credentials.SimpleSecretProto simple_secret
    {
      get { return _simple_secret; }
      set { _simple_secret = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"gaia_mint_wrapper", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] gaia_mint_wrapper
    {
      get { return _gaia_mint_wrapper; }
      set { _gaia_mint_wrapper = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"cap_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public security.credentials.CapTokenProto cap_token
    {
      get { return _cap_token; }
      set { _cap_token = value; }
    }
    /// <summary>
    /// Tag 12 here, while LoggableAuthenticatorProto keeps loggable_gaia_osid_cookie under tag 11.
    /// Copying between the two must therefore go member by member, not tag by tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"gaia_osid_cookie", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public security.credentials.GaiaOsidCookieProto gaia_osid_cookie
    {
      get { return _gaia_osid_cookie; }
      set { _gaia_osid_cookie = value; }
    }
    /// <summary>
    /// Store for fields whose tags this class does not declare. GetExtensionObject creates it only
    /// when called with createIfMissing set to true; otherwise it returns whatever is already
    /// there.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Values 0 to 12 name credential kinds. LOAS_ROLE (8) has no payload member in either class,
    /// so a credential of that type carries only the type code.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"AuthenticatorType")]
    public enum AuthenticatorType
    {
            
      [global::ProtoBuf.ProtoEnum(Name = @"NONE_REQUIRED", Value = 0)]
      NONE_REQUIRED = 0,
            
      [global::ProtoBuf.ProtoEnum(Name = @"GAIA_SERVICE_COOKIE", Value = 1)]
      GAIA_SERVICE_COOKIE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name = @"GAIA_SID_COOKIE", Value = 2)]
      GAIA_SID_COOKIE = 2,
            
      [global::ProtoBuf.ProtoEnum(Name = @"AUTHSUB_TOKEN", Value = 3)]
      AUTHSUB_TOKEN = 3,
            
      [global::ProtoBuf.ProtoEnum(Name = @"POSTINI_AUTH_TOKEN", Value = 4)]
      POSTINI_AUTH_TOKEN = 4,
            
      [global::ProtoBuf.ProtoEnum(Name = @"INTERNAL_SSO_TICKET", Value = 5)]
      INTERNAL_SSO_TICKET = 5,
            
      [global::ProtoBuf.ProtoEnum(Name = @"DATA_ACCESS_TOKEN", Value = 6)]
      DATA_ACCESS_TOKEN = 6,
            
      [global::ProtoBuf.ProtoEnum(Name = @"TESTING", Value = 7)]
      TESTING = 7,
            
      [global::ProtoBuf.ProtoEnum(Name = @"LOAS_ROLE", Value = 8)]
      LOAS_ROLE = 8,
            
      [global::ProtoBuf.ProtoEnum(Name = @"SIMPLE_SECRET", Value = 9)]
      SIMPLE_SECRET = 9,
            
      [global::ProtoBuf.ProtoEnum(Name = @"GAIA_MINT", Value = 10)]
      GAIA_MINT = 10,
            
      [global::ProtoBuf.ProtoEnum(Name = @"CAP_TOKEN", Value = 11)]
      CAP_TOKEN = 11,
            
      [global::ProtoBuf.ProtoEnum(Name = @"GAIA_OSID_COOKIE", Value = 12)]
      GAIA_OSID_COOKIE = 12,
            
      /// <summary>
      /// Treated like any other member and written as a varint. As a large positive int, 2147483646
      /// takes five bytes on the wire.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"UNRECOGNIZED", Value = 2147483646)]
      UNRECOGNIZED = 2147483646
    }

    /// <summary>
    /// A separate enum from AuthenticatorType with a single member. Combining USER_TYPE_MASK with a
    /// type code needs explicit integer casts.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"TypeMask")]
    public enum TypeMask
    {
            
      [global::ProtoBuf.ProtoEnum(Name = @"USER_TYPE_MASK", Value = 5630)]
      USER_TYPE_MASK = 5630
    }

  }

  [global::ProtoBuf.ProtoContract(Name = @"LoggableAuthenticatorProto")]
  public partial class LoggableAuthenticatorProto : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No initializer, so the field starts at default(AuthenticatorType), which is NONE_REQUIRED
    /// (0).
    /// </summary>
    private security.credentials.AuthenticatorProto.AuthenticatorType _type;
    private security.credentials.LoggableGaiaServiceCookieProto _loggable_gaia_service_cookie;
    private security.credentials.LoggableGaiaSidCookieProto _loggable_gaia_sid_cookie;
    private security.credentials.LoggableAuthSubRequestProto _loggable_auth_sub_request;
    private security.credentials.LoggablePostiniAuthTokenProto _loggable_postini_auth_token;
    private security.credentials.LoggableInternalSsoTicketProto _loggable_internal_sso_ticket;
    private security.credentials.LoggableDataAccessTokenProto _loggable_data_access_token;
    private security.credentials.LoggableGaiaMintProto _loggable_gaia_mint;
    private security.credentials.TestingAuthenticatorProto _loggable_testing_authenticator;
    private security.credentials.LoggableSimpleSecretProto _loggable_simple_secret;
    private security.credentials.LoggableGaiaOsidCookieProto _loggable_gaia_osid_cookie;

    /// <summary>
    /// Required, so type is written on every serialization, even as NONE_REQUIRED.
    /// AuthenticatorProto.type, by contrast, leaves NONE_REQUIRED off the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public security.credentials.AuthenticatorProto.AuthenticatorType type
    {
      get { return _type; }
      set { _type = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"loggable_gaia_service_cookie", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public security.credentials.LoggableGaiaServiceCookieProto loggable_gaia_service_cookie
    {
      get { return _loggable_gaia_service_cookie; }
      set { _loggable_gaia_service_cookie = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"loggable_gaia_sid_cookie", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public security.credentials.LoggableGaiaSidCookieProto loggable_gaia_sid_cookie
    {
      get { return _loggable_gaia_sid_cookie; }
      set { _loggable_gaia_sid_cookie = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"loggable_auth_sub_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public security.credentials.LoggableAuthSubRequestProto loggable_auth_sub_request
    {
      get { return _loggable_auth_sub_request; }
      set { _loggable_auth_sub_request = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"loggable_postini_auth_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public security.credentials.LoggablePostiniAuthTokenProto loggable_postini_auth_token
    {
      get { return _loggable_postini_auth_token; }
      set { _loggable_postini_auth_token = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"loggable_internal_sso_ticket", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public security.credentials.LoggableInternalSsoTicketProto loggable_internal_sso_ticket
    {
      get { return _loggable_internal_sso_ticket; }
      set { _loggable_internal_sso_ticket = value; }
    }
    /// <summary>
    /// Tag 7 as in AuthenticatorProto, but the payload type differs: LoggableDataAccessTokenProto
    /// here, DataAccessTokenProto there.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"loggable_data_access_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public security.credentials.LoggableDataAccessTokenProto loggable_data_access_token
    {
      get { return _loggable_data_access_token; }
      set { _loggable_data_access_token = value; }
    }
    /// <summary>
    /// Declared before tags 8 and 9, but the tag, not the position, decides the field's identity.
    /// It takes tag 10, the same slot gaia_mint_wrapper uses in AuthenticatorProto, with a typed
    /// LoggableGaiaMintProto in place of raw bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"loggable_gaia_mint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public security.credentials.LoggableGaiaMintProto loggable_gaia_mint
    {
      get { return _loggable_gaia_mint; }
      set { _loggable_gaia_mint = value; }
    }
    /// <summary>
    /// The only payload member whose type is shared with AuthenticatorProto:
    /// TestingAuthenticatorProto is used as is, not through a Loggable* type.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"loggable_testing_authenticator", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public security.credentials.TestingAuthenticatorProto loggable_testing_authenticator
    {
      get { return _loggable_testing_authenticator; }
      set { _loggable_testing_authenticator = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"loggable_simple_secret", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public security.credentials.LoggableSimpleSecretProto loggable_simple_secret
    {
      get { return _loggable_simple_secret; }
      set { _loggable_simple_secret = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"loggable_gaia_osid_cookie", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public security.credentials.LoggableGaiaOsidCookieProto loggable_gaia_osid_cookie
    {
      get { return _loggable_gaia_osid_cookie; }
      set { _loggable_gaia_osid_cookie = value; }
    }
    /// <summary>
    /// Tags unknown to this class are held here and written back on serialization. For example, if
    /// AuthenticatorProto bytes carrying tag 12 are read as this class, tag 12 is kept in this
    /// store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#pragma warning restore CS1591, CS0612
