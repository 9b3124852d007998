/*
 * Records, for logging, a primary user id, a list of per-user credentials, a pair of bounds in the
 * fields named not_before_seconds and not_after_seconds, and an optional loggable_dat_info. The
 * two nested classes are the element type of loggable_credential and the type of
 * loggable_dat_info. Each is its own message, with tags starting again at 1 and its own extension
 * store. Every member is optional with a DefaultValue, so 0, "", null and UNSPECIFIED are omitted
 * when written and come back as the same defaults when read.
 */
#pragma warning disable CS1591, CS0612

namespace security.credentials {

  [global::ProtoBuf.ProtoContract(Name = @"LoggableGaiaMintProto")]
  public partial class LoggableGaiaMintProto : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Long fields use TwosComplement varints: 127 fits in one byte and 128 needs two, while a
    /// negative id takes ten bytes.
    /// </summary>
    private long _primary_user_id = default(long);
    /// <summary>
    /// Each LoggableGaiaMintUserCredential is written as a separate tag 2 entry. Reading appends to
    /// this list, so merging into an instance that already holds entries keeps them and adds the
    /// new ones after.
    /// </summary>
    private readonly global::System.Collections.Generic.List<security.credentials.LoggableGaiaMintProto.LoggableGaiaMintUserCredential> _loggable_credential = new global::System.Collections.Generic.List<security.credentials.LoggableGaiaMintProto.LoggableGaiaMintUserCredential>();
    private long _not_before_seconds = default(long);
    private long _not_after_seconds = default(long);
    private security.credentials.LoggableGaiaMintProto.LoggableDatInfo _loggable_dat_info;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"primary_user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long primary_user_id
    {
      get { return _primary_user_id; }
      set { _primary_user_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name = @"loggable_credential")]
    public global::System.Collections.Generic.List<security.credentials.LoggableGaiaMintProto.LoggableGaiaMintUserCredential> loggable_credential
    {
      get { return _loggable_credential; }
    }

    /// <summary>
    /// With a DefaultValue of 0, a bound of 0 is not written, and a missing tag reads back as 0. A
    /// bound of 0 therefore cannot be told apart from one never set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"not_before_seconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long not_before_seconds
    {
      get { return _not_before_seconds; }
      set { _not_before_seconds = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"not_after_seconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long not_after_seconds
    {
      get { return _not_after_seconds; }
      set { _not_after_seconds = value; }
    }
    /// <summary>
    /// Null by default and not written while null. A reader fills it only when tag 5 is present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"loggable_dat_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public security.credentials.LoggableGaiaMintProto.LoggableDatInfo loggable_dat_info
    {
      get { return _loggable_dat_info; }
      set { _loggable_dat_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoContract(Name = @"LoggableGaiaMintUserCredential")]
    public partial class LoggableGaiaMintUserCredential : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// The only field of a per-user credential. Because 0 is not written, a credential with
      /// user_id 0 serializes as an empty message, yet it still counts as one list entry and reads
      /// back as one instance.
      /// </summary>
      private long _user_id = default(long);

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long user_id
      {
        get { return _user_id; }
        set { _user_id = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"LoggableDatInfo")]
    public partial class LoggableDatInfo : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Carries the same three members as LoggableDataAccessTokenProto (usage,
      /// original_token_identifier, requester), but under tags 1, 2 and 3 instead of 8, 9 and 11.
      /// Usage starts at UNSPECIFIED because Usage has no zero member.
      /// </summary>
      private security.credentials.DataAccessTokenLoggingParams.Usage _usage = security.credentials.DataAccessTokenLoggingParams.Usage.UNSPECIFIED;
      private security.credentials.PrincipalProto _requester;
      private string _original_token_identifier = "";

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"usage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(security.credentials.DataAccessTokenLoggingParams.Usage.UNSPECIFIED)]
      public security.credentials.DataAccessTokenLoggingParams.Usage usage
      {
        get { return _usage; }
        set { _usage = value; }
      }
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"original_token_identifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string original_token_identifier
      {
        get { return _original_token_identifier; }
        set { _original_token_identifier = value; }
      }
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"requester", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
}

#pragma warning restore CS1591, CS0612
