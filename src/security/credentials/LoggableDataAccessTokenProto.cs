/*
 * Describes a data access token in the form kept for logging: sensitivity level, reasons, two
 * scope descriptions, a validity window, two identifiers, usage, delegates and requester. Every
 * single-valued member is optional with a DefaultValue, so 0, "", null or UNSPECIFIED values are
 * left off the wire and read back as those same defaults. Several members share names with
 * DataAccessTokenLoggingParams but use other tags (requester 3 vs 11, original_token_identifier 6
 * vs 9, usage 4 vs 8). For that reason the two messages cannot stand in for each other on the
 * wire.
 */
#pragma warning disable CS1591, CS0612

namespace security.credentials {

  [global::ProtoBuf.ProtoContract(Name = @"LoggableDataAccessTokenProto")]
  public partial class LoggableDataAccessTokenProto : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<security.credentials.DataAccessReason> _reason = new global::System.Collections.Generic.List<security.credentials.DataAccessReason>();
    private security.credentials.DataAccessTokenScope _scope;
    private security.data_access.StandardDatScopeProto _standard_dat_scope;
    /// <summary>
    /// Usage has no zero member, so UNSPECIFIED is set here explicitly. It also equals the
    /// DefaultValue, which keeps an unset usage off the wire.
    /// </summary>
    private security.credentials.DataAccessTokenLoggingParams.Usage _usage = security.credentials.DataAccessTokenLoggingParams.Usage.UNSPECIFIED;
    private readonly global::System.Collections.Generic.List<security.credentials.PrincipalProto> _delegate = new global::System.Collections.Generic.List<security.credentials.PrincipalProto>();
    private security.credentials.PrincipalProto _requester;
    private uint _sensitivity_level = default(uint);
    private long _not_before = default(long);
    private long _not_after = default(long);
    private string _token_identifier = "";
    private string _original_token_identifier = "";

    /// <summary>
    /// Unlike in DataAccessTokenLoggingParams, this level is optional. A level of 0 is not written,
    /// and a reader that finds no tag 1 leaves it at 0, so 0 and absent cannot be told apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"sensitivity_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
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
    /// Null until set and not written while null. standard_dat_scope (tag 7) is a separate member,
    /// and nothing in this class stops both from being set at once.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"scope", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public security.credentials.DataAccessTokenScope scope
    {
      get { return _scope; }
      set { _scope = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"standard_dat_scope", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public security.data_access.StandardDatScopeProto standard_dat_scope
    {
      get { return _standard_dat_scope; }
      set { _standard_dat_scope = value; }
    }
    /// <summary>
    /// TwosComplement writes the value as a plain varint: 1 takes one byte, while any negative
    /// value takes ten. A value of 0 is not written at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"not_before", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long not_before
    {
      get { return _not_before; }
      set { _not_before = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"not_after", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long not_after
    {
      get { return _not_after; }
      set { _not_after = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"token_identifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string token_identifier
    {
      get { return _token_identifier; }
      set { _token_identifier = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"original_token_identifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string original_token_identifier
    {
      get { return _original_token_identifier; }
      set { _original_token_identifier = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"usage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(security.credentials.DataAccessTokenLoggingParams.Usage.UNSPECIFIED)]
    public security.credentials.DataAccessTokenLoggingParams.Usage usage
    {
      get { return _usage; }
      set { _usage = value; }
    }
    /// <summary>
    /// Named with @ because delegate is a C# keyword; the wire name stays delegate. Each
    /// PrincipalProto in the list becomes its own tag 10 entry.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name = @"delegate")]
    public global::System.Collections.Generic.List<security.credentials.PrincipalProto> @delegate
    {
      get { return _delegate; }
    }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"requester", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public security.credentials.PrincipalProto requester
    {
      get { return _requester; }
      set { _requester = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#pragma warning restore CS1591, CS0612
