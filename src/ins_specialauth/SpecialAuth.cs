/*
 * Declares SpecialAuth, a protobuf-net record with a required integer AuthType and an optional
 * UserKey string. The nested AuthTypes enum names the codes 0 to 2, but AuthType is stored as an
 * int, so callers cast between the two and any other integer also round-trips.
 * DummySpecialAuthMessage carries one SpecialAuth under field 101.
 */
namespace ins_specialauth {
  [global::ProtoBuf.ProtoContract(Name=@"SpecialAuth")]
  public class SpecialAuth : global::ProtoBuf.IExtensible {
    public SpecialAuth() {}

    /// <summary>
    /// NOT_SPECIAL_AUTH is 0, which is also the value a new SpecialAuth holds in AuthType before
    /// anything is assigned.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"AuthTypes")]
    public enum AuthTypes
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NOT_SPECIAL_AUTH", Value=0)]
      NOT_SPECIAL_AUTH = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RESERVED", Value=1)]
      RESERVED = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ELSANOR", Value=2)]
      ELSANOR = 2
    }
  
    private int _AuthType;
    /// <summary>
    /// IsRequired makes the serializer always write field 1, even when it is 0 (NOT_SPECIAL_AUTH).
    /// For example, ELSANOR is stored as (int)2 and written as varint 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AuthType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AuthType{
      get {return _AuthType;}
      set {_AuthType = value;}
    }

    private string _UserKey = "";
    /// <summary>
    /// An empty key equals the DefaultValue and is omitted on write, so it reads back as the ""
    /// initializer.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"UserKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string UserKey{
      get {return _UserKey;}
      set {_UserKey = value;}
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
  }
  [global::ProtoBuf.ProtoContract(Name=@"DummySpecialAuthMessage")]
  public class DummySpecialAuthMessage : global::ProtoBuf.IExtensible {
    public DummySpecialAuthMessage() {}

    private ins_specialauth.SpecialAuth _SpecialAuth;
    /// <summary>
    /// A null SpecialAuth writes nothing. Otherwise it is nested, length-prefixed, under field 101.
    /// </summary>
    [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"SpecialAuth", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(ins_specialauth.SpecialAuth))]
    public ins_specialauth.SpecialAuth SpecialAuth{
      get {return _SpecialAuth;}
      set {_SpecialAuth = value;}
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
