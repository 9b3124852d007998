/*
 * Declares SecondFactorInfo, a protobuf-net record of per-user cookie entries plus a
 * PersistentCookie flag. Each UserCookie entry is encoded as a Group under field 1 and carries
 * required UserId and IssueTime values. It also has optional expiry, logout, epoch, nonce and
 * channel fields. Nonce and TlsChannelId use fixed 8-byte encoding while the other numbers are
 * varints. GaiaNotificationSettings is a separate one-field record with a required ShouldNotify
 * flag.
 */
namespace ins_clientinfo {
  [global::ProtoBuf.ProtoContract(Name=@"SecondFactorInfo")]
  public class SecondFactorInfo : global::ProtoBuf.IExtensible {
    public SecondFactorInfo() {}
    
    private readonly global::System.Collections.Generic.List<ins_clientinfo.SecondFactorInfo.UserCookie> _usercookie = new global::System.Collections.Generic.List<ins_clientinfo.SecondFactorInfo.UserCookie>();
    /// <summary>
    /// Group encoding brackets each UserCookie with start and end markers for field 1.
    /// Deserializing appends entries to this readonly list, which is never null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"usercookie", DataFormat = global::ProtoBuf.DataFormat.Group)]
    public global::System.Collections.Generic.List<ins_clientinfo.SecondFactorInfo.UserCookie> usercookie {
      get { return _usercookie; }
    }
  
    private bool _PersistentCookie;
    /// <summary>
    /// False is the default and is omitted, so only a true flag is written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"PersistentCookie", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool PersistentCookie{
      get {return _PersistentCookie;}
      set {_PersistentCookie = value;}
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    [global::ProtoBuf.ProtoContract(Name=@"UserCookie")]
    public class UserCookie : global::ProtoBuf.IExtensible {
      public UserCookie() {}
      
      private long _UserId;
      /// <summary>
      /// UserId and IssueTime are both IsRequired, so each is written on every save. A zero or
      /// negative value still appears on the wire, and a negative one takes ten varint bytes.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long UserId{
        get {return _UserId;}
        set {_UserId = value;}
      }

      private long _IssueTime;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"IssueTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long IssueTime{
        get {return _IssueTime;}
        set {_IssueTime = value;}
      }

      private long _ExpirationTime;
      /// <summary>
      /// An ExpirationTime of 0 equals the DefaultValue and is skipped, so a reader sees 0 for both
      /// an explicit 0 and an absent field.
      /// </summary>
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ExpirationTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long ExpirationTime{
        get {return _ExpirationTime;}
        set {_ExpirationTime = value;}
      }

      private bool _ExpireAtLogout;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ExpireAtLogout", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool ExpireAtLogout{
        get {return _ExpireAtLogout;}
        set {_ExpireAtLogout = value;}
      }

      private int _Epoch;
      /// <summary>
      /// An Epoch of 0 is the default and is not written. Other values are varints, and negative
      /// ones are sign-extended to ten bytes.
      /// </summary>
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Epoch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int Epoch{
        get {return _Epoch;}
        set {_Epoch = value;}
      }

      private ulong _Nonce;
      /// <summary>
      /// FixedSize writes this ulong as exactly 8 little-endian bytes whatever its value. A nonce
      /// with its high bit set costs 8 bytes here instead of the 10 a varint would need, while a
      /// small nonce such as 5 still costs 8 bytes. A nonce of 0 is skipped.
      /// </summary>
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"Nonce", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      [global::System.ComponentModel.DefaultValue(default(ulong))]
      public ulong Nonce{
        get {return _Nonce;}
        set {_Nonce = value;}
      }

      private ulong _TlsChannelId;
      /// <summary>
      /// Like Nonce, this is a fixed 8-byte field. Changing it to a varint format would make
      /// previously written bytes unreadable for field 9.
      /// </summary>
      [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"TlsChannelId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      [global::System.ComponentModel.DefaultValue(default(ulong))]
      public ulong TlsChannelId{
        get {return _TlsChannelId;}
        set {_TlsChannelId = value;}
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }
  [global::ProtoBuf.ProtoContract(Name=@"GaiaNotificationSettings")]
  public class GaiaNotificationSettings : global::ProtoBuf.IExtensible {
    public GaiaNotificationSettings() {}
    
    private bool _ShouldNotify;
    /// <summary>
    /// Required, so a false value is still written as field 1 with value 0 rather than being
    /// omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ShouldNotify", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool ShouldNotify{
      get {return _ShouldNotify;}
      set {_ShouldNotify = value;}
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
