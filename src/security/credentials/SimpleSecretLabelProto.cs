/*
 * Gives the protobuf-net contract SimpleSecretLabelProto a lazily created store for extension and
 * unrecognised fields, with warnings CS1591 and CS0612 turned off for it alone.
 */
#pragma warning disable CS1591, CS0612

namespace security.credentials {

  [global::ProtoBuf.ProtoContract(Name = @"SimpleSecretLabelProto")]
  public partial class SimpleSecretLabelProto : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

#pragma warning restore CS1591, CS0612
