/*
 * Holds the parameters that go with a data access token for logging: a required requester (tag 3),
 * requester credentials, reasons, a required sensitivity level, a usage code, an original token
 * identifier and a flag. protobuf-net reads and writes the class through its ProtoMember tags, so
 * the tag numbers fix the wire format, not the order of the members or their C# names. Changing a
 * tag breaks the exchange of data already written. Tags the class does not declare are kept in the
 * extension object on read and written back out.
 */
#pragma warning disable CS1591, CS0612

namespace security.credentials {

  [global::ProtoBuf.ProtoContract(Name = @"DataAccessTokenLoggingParams")]
  public partial class DataAccessTokenLoggingParams : global::ProtoBuf.IExtensible
  {
    private security.credentials.PrincipalProto _requester;

    /// <summary>
    /// Repeated fields sit in readonly lists behind get-only properties. The deserializer appends
    /// to the existing list, and callers add items rather than replace the list. An empty list puts
    /// nothing on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<security.credentials.RequesterCredential> _requester_credential = new global::System.Collections.Generic.List<security.credentials.RequesterCredential>();
    private readonly global::System.Collections.Generic.List<security.credentials.DataAccessReason> _reason = new global::System.Collections.Generic.List<security.credentials.DataAccessReason>();
    /// <summary>
    /// Usage has no member with value 0, so the field is set to UNSPECIFIED here. Left to
    /// default(Usage), it would hold 0, which matches no named member.
    /// </summary>
    private security.credentials.DataAccessTokenLoggingParams.Usage _usage = security.credentials.DataAccessTokenLoggingParams.Usage.UNSPECIFIED;
    private uint _sensitivity_level;
    private string _original_token_identifier = "";
    private bool _log_use_to_gin = false;

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"requester", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public security.credentials.PrincipalProto requester
    {
      get { return _requester; }
      set { _requester = value; }
    }
    [global::ProtoBuf.ProtoMember(5, Name = @"requester_credential")]
    public global::System.Collections.Generic.List<security.credentials.RequesterCredential> requester_credential
    {
      get { return _requester_credential; }
    }

    /// <summary>
    /// IsRequired makes the serializer write this value every time, even 0. The optional
    /// sensitivity_level in LoggableDataAccessTokenProto leaves 0 off the wire instead.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sensitivity_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint sensitivity_level
    {
      get { return _sensitivity_level; }
      set { _sensitivity_level = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name = @"reason")]
    public global::System.Collections.Generic.List<security.credentials.DataAccessReason> reason
    {
      get { return _reason; }
    }

    /// <summary>
    /// Optional, with a DefaultValue of UNSPECIFIED. A usage of UNSPECIFIED is not written, and a
    /// reader that finds no tag 4 keeps the initializer, so both sides see UNSPECIFIED.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"usage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(security.credentials.DataAccessTokenLoggingParams.Usage.UNSPECIFIED)]
    public security.credentials.DataAccessTokenLoggingParams.Usage usage
    {
      get { return _usage; }
      set { _usage = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"original_token_identifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string original_token_identifier
    {
      get { return _original_token_identifier; }
      set { _original_token_identifier = value; }
    }
    /// <summary>
    /// Tag 8 follows tag 6 here. With a DefaultValue of false, only a true value reaches the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"log_use_to_gin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool log_use_to_gin
    {
      get { return _log_use_to_gin; }
      set { _log_use_to_gin = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoContract(Name = @"Usage")]
    public enum Usage
    {
            
      [global::ProtoBuf.ProtoEnum(Name = @"UNSPECIFIED", Value = 1)]
      UNSPECIFIED = 1,
            
      [global::ProtoBuf.ProtoEnum(Name = @"MAPREDUCE", Value = 2)]
      MAPREDUCE = 2,
            
      [global::ProtoBuf.ProtoEnum(Name = @"ADMIN", Value = 3)]
      ADMIN = 3,
            
      [global::ProtoBuf.ProtoEnum(Name = @"DEBUGGING", Value = 4)]
      DEBUGGING = 4,
            
      [global::ProtoBuf.ProtoEnum(Name = @"UNATTENDED", Value = 5)]
      UNATTENDED = 5,
            
      /// <summary>
      /// Declared before TRANSACTION but carries wire value 7. The ProtoEnum Value is what gets
      /// serialized, not the position, so reordering members is harmless but changing a Value is
      /// not.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"LOAD_TEST", Value = 7)]
      LOAD_TEST = 7,
            
      [global::ProtoBuf.ProtoEnum(Name = @"TRANSACTION", Value = 6)]
      TRANSACTION = 6,
            
      [global::ProtoBuf.ProtoEnum(Name = @"ENTERPRISE_DELEGATION", Value = 8)]
      ENTERPRISE_DELEGATION = 8
    }

  }
}

#pragma warning restore CS1591, CS0612
