/*
 * Holds a repeated id_type field for protobuf-net and no other logic, apart from a buffer that
 * keeps unrecognized fields across a read and write.
 */
namespace logs_proto
{
  
  [global::ProtoBuf.ProtoContract(Name=@"FieldDetails")]
  public partial class FieldDetails : global::ProtoBuf.IExtensible
  {
    public FieldDetails() {}
    
    /// <summary>
    /// protobuf-net appends to this readonly list while reading; without IsPacked, each element is
    /// written as its own field-1 entry in the TwosComplement format.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IdentifierType> _id_type = new global::System.Collections.Generic.List<IdentifierType>();
    [global::ProtoBuf.ProtoMember(1, Name=@"id_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<IdentifierType> id_type
    {
      get { return _id_type; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
