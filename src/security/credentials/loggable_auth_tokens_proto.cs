/*
 * Declares two small messages: DataAccessTokenScope, a list of MessageSet entries under tag 1, and
 * GaiaUserProto, a single required long user_id. The scope list carries ObsoleteAttribute, so code
 * that uses it gets warning CS0612 unless the warning is suppressed, as these files do.
 */
#pragma warning disable CS1591, CS0612

namespace security.credentials {

  [global::ProtoBuf.ProtoContract(Name = @"DataAccessTokenScope")]
  public partial class DataAccessTokenScope : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<proto2.bridge.MessageSet> _scope = new global::System.Collections.Generic.List<proto2.bridge.MessageSet>();

    [global::System.ObsoleteAttribute]
    [global::ProtoBuf.ProtoMember(1, Name = @"scope")]
    public global::System.Collections.Generic.List<proto2.bridge.MessageSet> scope
    {
      get { return _scope; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name = @"GaiaUserProto")]
  public partial class GaiaUserProto : global::ProtoBuf.IExtensible
  {
    private long _user_id;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Required and TwosComplement, so user_id is written every time, even when it is 0, and a
    /// negative id takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#pragma warning restore CS1591, CS0612
