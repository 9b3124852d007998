/*
 * Lets protobuf-net keep fields it has no member for on UninterpretedOption and
 * FileDescriptorProto, so they come back out when the message is serialised.
 */
namespace proto2
{
  [global::ProtoBuf.ProtoContract(Name=@"UninterpretedOption")]
  public partial class UninterpretedOption : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null until protobuf-net calls the method below with createIfMissing true, which allocates
    /// the store through the ref.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"FileDescriptorProto")]
  public partial class FileDescriptorProto : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
