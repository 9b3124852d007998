/*
 * Declares a protobuf-net message with no fields of its own, so everything it carries is held in
 * the extension buffer and written back from there.
 */
namespace proto2.bridge
{
  [global::ProtoBuf.ProtoContract(Name=@"MessageSet")]
  public partial class MessageSet : global::ProtoBuf.IExtensible
  {
    public MessageSet() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
