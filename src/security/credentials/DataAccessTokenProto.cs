/*
 * Wraps one required ThinMint message under tag 1. AuthenticatorProto holds this class in its
 * data_access_token member. Tags this class does not declare are kept in extensionObject and
 * written back with the message.
 */
#pragma warning disable CS1591, CS0612

namespace security.credentials {

  [global::ProtoBuf.ProtoContract(Name = @"DataAccessTokenProto")]
  public partial class DataAccessTokenProto : global::ProtoBuf.IExtensible
  {
    private thinmint.ThinMint _thinmint;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"thinmint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public thinmint.ThinMint thinmint
    {
      get { return _thinmint; }
      set { _thinmint = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#pragma warning restore CS1591, CS0612
