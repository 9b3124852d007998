/*
 * Carries a list of source_type and log_type string pairs, kept in the nested Type class, for
 * protobuf-net. The outer list is filled one element at a time during reading, and each level
 * keeps its own buffer for unrecognized fields.
 */
namespace logs_proto
{
  
  [global::ProtoBuf.ProtoContract(Name=@"MessageDetails")]
  public partial class MessageDetails : global::ProtoBuf.IExtensible
  {
    public MessageDetails() {}
    
    /// <summary>
    /// Each Type goes out as a length-prefixed message under field 1; the list is get-only, so
    /// entries are added to it, never assigned.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MessageDetails.Type> _may_appear_in = new global::System.Collections.Generic.List<MessageDetails.Type>();
    [global::ProtoBuf.ProtoMember(1, Name=@"may_appear_in", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MessageDetails.Type> may_appear_in
    {
      get { return _may_appear_in; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    [global::ProtoBuf.ProtoContract(Name=@"Type")]
    public partial class Type : global::ProtoBuf.IExtensible
    {
      public Type() {}
      
      /// <summary>
      /// With no initializer and no DefaultValue, the string is null until it is set or read;
      /// IsRequired true tells protobuf-net to write the field even when it equals a default.
      /// </summary>
      private string _source_type;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"source_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string source_type
      {
        get { return _source_type; }
        set { _source_type = value; }
      }
      /// <summary>
      /// Same required-string rules as source_type, under field 2.
      /// </summary>
      private string _log_type;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"log_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string log_type
      {
        get { return _log_type; }
        set { _log_type = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }
  
}
