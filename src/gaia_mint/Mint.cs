/*
 * Declares protobuf-net message contracts for a signed mint and the cookie state that travels with
 * it. Mint holds a validity pair and opaque scope bytes. SignedMint pairs a signer name with
 * opaque payload bytes. MintWrapper collects any number of SignedMint entries together with
 * address, host, user id, signature bytes and an integer encoding format. GaiaMintCredential holds
 * a repeated list of user entries, and CookieInfo is a flat set of flags and counters. The types
 * are linked only by containment and hold no logic of their own: the serializer reads the
 * attributes, and each class keeps unrecognised wire fields in its own extension object so they
 * survive a read and rewrite.
 */
namespace gaia_mint {
  /// <summary>
  /// Every member of Mint is optional and carries a DefaultValue equal to its initial value, so a
  /// freshly constructed Mint serializes to zero bytes; a reader cannot tell a field that was never
  /// set from one set to its default.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Mint")]
  public class Mint : global::ProtoBuf.IExtensible {
    public Mint() {}
    
    private ulong _not_before;
    /// <summary>
    /// TwosComplement stores this ulong as a base-128 varint, so small values stay short: 300
    /// becomes the two bytes AC 02 after the field key. A value of 0 equals the DefaultValue, is
    /// skipped on write, and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"not_before", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong not_before{
      get {return _not_before;}
      set {_not_before = value;}
    }

    private ulong _not_after;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"not_after", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong not_after{
      get {return _not_after;}
      set {_not_after = value;}
    }

    private byte[] _scope;
    /// <summary>
    /// The array reference is stored and returned as is, so a caller that changes the bytes after
    /// setting them also changes what a later serialization writes. A null array is omitted from
    /// the output.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"scope", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    public byte[] scope{
      get {return _scope;}
      set {_scope = value;}
    }
    /// <summary>
    /// Starts null and is filled by Extensible.GetExtensionObject only when the library asks with
    /// createIfMissing true; it then keeps fields whose numbers this class does not declare, so
    /// they are written back out unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so it is reachable only through an IExtensible
    /// reference. It passes the field by ref so the helper can create and store the extension
    /// object in place.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"SignedMint")]
  public class SignedMint : global::ProtoBuf.IExtensible {
    public SignedMint() {}
    
    /// <summary>
    /// The "" initializer matches DefaultValue(""). If the two ever differed, a value equal to the
    /// DefaultValue would be skipped on write and then read back as the initializer, which is a
    /// different value.
    /// </summary>
    private string _signer = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"signer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string signer{
      get {return _signer;}
      set {_signer = value;}
    }

    private byte[] _payload;
    /// <summary>
    /// Payload bytes are opaque here. Any structure inside them is decoded elsewhere, not by this
    /// contract.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"payload", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    public byte[] payload{
      get {return _payload;}
      set {_payload = value;}
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"MintWrapper")]
  public class MintWrapper : global::ProtoBuf.IExtensible {
    public MintWrapper() {}
    
    /// <summary>
    /// Names the codes 1 to 3 and has no member for 0. The encoding_format property below is a
    /// plain int, so values outside this enum also round-trip unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EncodingFormat")]
    public enum EncodingFormat
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"KEYMASTER_RSA", Value=1)]
      KEYMASTER_RSA = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"THINMINT", Value=2)]
      THINMINT = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"APIARY", Value=3)]
      APIARY = 3
    }
  
    private byte[] _ip_address;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ip_address", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    public byte[] ip_address{
      get {return _ip_address;}
      set {_ip_address = value;}
    }

    /// <summary>
    /// Declaration order has no effect on the wire. Each member is identified only by its
    /// ProtoMember number, so remote_host is field 3 even though it appears before field 2.
    /// </summary>
    private string _remote_host = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"remote_host", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string remote_host{
      get {return _remote_host;}
      set {_remote_host = value;}
    }
    
    /// <summary>
    /// The list is readonly and never null. During deserialization each field-2 element is appended
    /// to it, so reading into an instance that already holds entries adds to them rather than
    /// replacing them. An empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SignedMint> _mint = new global::System.Collections.Generic.List<SignedMint>();
    [global::ProtoBuf.ProtoMember(2, Name=@"mint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SignedMint> mint {
      get { return _mint; }
    }
  
    private long _primary_user_id;
    /// <summary>
    /// Signed values in TwosComplement are sign-extended to 64 bits before varint encoding, so any
    /// negative id costs ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"primary_user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long primary_user_id{
      get {return _primary_user_id;}
      set {_primary_user_id = value;}
    }

    private thinmint.ThinMint _credential;
    /// <summary>
    /// A null credential is omitted. When it is set, it is written as a length-prefixed nested
    /// message under field 8.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"credential", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(thinmint.ThinMint))]
    public thinmint.ThinMint credential{
      get {return _credential;}
      set {_credential = value;}
    }

    /// <summary>
    /// The initializer and DefaultValue are both 1. Setting 1 writes nothing, and the reader keeps
    /// its own 1. Setting 2 writes field 7 with value 2. Setting 0 differs from the default, so it
    /// is written explicitly.
    /// </summary>
    private int _encoding_format = (int)1;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"encoding_format", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)1)]
    public int encoding_format{
      get {return _encoding_format;}
      set {_encoding_format = value;}
    }

    private byte[] _signed_data;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"signed_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    public byte[] signed_data{
      get {return _signed_data;}
      set {_signed_data = value;}
    }

    private byte[] _keymaster_rsa_signature;
    /// <summary>
    /// Held as raw bytes with no check here against signed_data or encoding_format. Any such
    /// pairing is kept by the code that fills these fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"keymaster_rsa_signature", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    public byte[] keymaster_rsa_signature{
      get {return _keymaster_rsa_signature;}
      set {_keymaster_rsa_signature = value;}
    }

    private string _gaiamint_server = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"gaiamint_server", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string gaiamint_server{
      get {return _gaiamint_server;}
      set {_gaiamint_server = value;}
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"GaiaMintCredential")]
  public class GaiaMintCredential : global::ProtoBuf.IExtensible {
    public GaiaMintCredential() {}
    
    /// <summary>
    /// Repeated field 1 follows the same append-on-read, never-null rule as MintWrapper.mint.
    /// </summary>
    private readonly global::System.Collections.Generic.List<gaia_mint.GaiaMintUserCredential> _user = new global::System.Collections.Generic.List<gaia_mint.GaiaMintUserCredential>();
    [global::ProtoBuf.ProtoMember(1, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<gaia_mint.GaiaMintUserCredential> user {
      get { return _user; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"CookieInfo")]
  public class CookieInfo : global::ProtoBuf.IExtensible {
    public CookieInfo() {}
    
    /// <summary>
    /// Every bool in CookieInfo defaults to false, so only true values reach the wire, each as a
    /// one-byte varint after its key.
    /// </summary>
    private bool _persistent;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"persistent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool persistent{
      get {return _persistent;}
      set {_persistent = value;}
    }

    private bool _DEPRECATED_reduce_reauths;
    /// <summary>
    /// ObsoleteAttribute makes the compiler warn at each use in code, but the member is still
    /// serialized under field 2. Data that already carries field 2 keeps populating it, and reusing
    /// number 2 for another member would make those old bytes parse into the new one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"DEPRECATED_reduce_reauths", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ObsoleteAttribute]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool DEPRECATED_reduce_reauths{
      get {return _DEPRECATED_reduce_reauths;}
      set {_DEPRECATED_reduce_reauths = value;}
    }

    private bool _issued_with_https_continue;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"issued_with_https_continue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool issued_with_https_continue{
      get {return _issued_with_https_continue;}
      set {_issued_with_https_continue = value;}
    }

    private long _last_activity_time_seconds;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"last_activity_time_seconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long last_activity_time_seconds{
      get {return _last_activity_time_seconds;}
      set {_last_activity_time_seconds = value;}
    }

    private bool _frontend_domain_migrated;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"frontend_domain_migrated", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool frontend_domain_migrated{
      get {return _frontend_domain_migrated;}
      set {_frontend_domain_migrated = value;}
    }

    private bool _programmatic_session;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"programmatic_session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool programmatic_session{
      get {return _programmatic_session;}
      set {_programmatic_session = value;}
    }

    private bool _was_auth_token;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"was_auth_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool was_auth_token{
      get {return _was_auth_token;}
      set {_was_auth_token = value;}
    }

    private bool _DEPRECATED_was_issued_with_https_continue;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"DEPRECATED_was_issued_with_https_continue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ObsoleteAttribute]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool DEPRECATED_was_issued_with_https_continue{
      get {return _DEPRECATED_was_issued_with_https_continue;}
      set {_DEPRECATED_was_issued_with_https_continue = value;}
    }

    private long _tls_channel_id;
    /// <summary>
    /// A long here is varint-encoded and can take up to ten bytes. UserCookie.TlsChannelId in
    /// SecondFactorInfo uses a fixed 8-byte ulong instead, so moving a value between the two fields
    /// needs a cast.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"tls_channel_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long tls_channel_id{
      get {return _tls_channel_id;}
      set {_tls_channel_id = value;}
    }

    private int _service_id;
    /// <summary>
    /// A service id of 0 is the default and is omitted, so 0 cannot be told apart from unset.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"service_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int service_id{
      get {return _service_id;}
      set {_service_id = value;}
    }

    private string _origin_domain_name = "";
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"origin_domain_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string origin_domain_name{
      get {return _origin_domain_name;}
      set {_origin_domain_name = value;}
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
