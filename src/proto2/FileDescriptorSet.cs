/*
 * Wraps a repeated file field for protobuf-net: FileDescriptorProto entries in a get-only list,
 * plus the usual buffer for unrecognized fields.
 */
namespace proto2
{
  [global::ProtoBuf.ProtoContract(Name=@"FileDescriptorSet")]
  public partial class FileDescriptorSet : global::ProtoBuf.IExtensible
  {
    public FileDescriptorSet() {}
    
    /// <summary>
    /// protobuf-net appends each field-1 entry it reads to this list in stream order; the list
    /// object itself is never replaced.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FileDescriptorProto> _file = new global::System.Collections.Generic.List<FileDescriptorProto>();
    [global::ProtoBuf.ProtoMember(1, Name=@"file", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FileDescriptorProto> file
    {
      get { return _file; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
