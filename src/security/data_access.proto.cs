/*
 * Defines protobuf-net message contracts that describe which data a set of principals may reach.
 * StandardDatScopeProto is the top level: it lists UserDataScopeProto entries. Each entry pairs a
 * PrincipalProto from security.credentials with DataScopeProto entries, and each DataScopeProto
 * narrows further to DocumentIdProto values. TransactDatQualifiers and an app-specific message set
 * travel alongside. Every class keeps unrecognized tags through IExtensible, and fields at their
 * DefaultValue are left off the wire.
 */
#pragma warning disable CS1591, CS0612, CS3021
#region Designer generated code

using System.Collections.Generic;
using System.Xml.Serialization;

namespace security {
namespace data_access {
  #region Messages

  /// <summary>
  /// One grant row: a principal (or any principal, through all_principals_allowed) and the data
  /// scopes it covers (or all of them, through all_data_scopes_allowed). The wildcard flags and the
  /// explicit values can both be set at once; these classes do not reconcile them.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"UserDataScopeProto")]
  public class UserDataScopeProto : global::ProtoBuf.IExtensible {
    #region IExtensible

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
    public UserDataScopeProto() {}
    
    private security.credentials.PrincipalProto _principal_id = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"principal_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public security.credentials.PrincipalProto principal_id {
      get { return _principal_id; }
      set { _principal_id = value; }
    }

    /// <summary>
    /// Declared second but carries tag 5. protobuf-net orders output by tag, so this field is
    /// written after data_scope and all_data_scopes_allowed. Tags, not declaration order, are what
    /// must stay stable.
    /// </summary>
    private bool _expand_groups_to_users = false;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"expand_groups_to_users", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool expand_groups_to_users {
      get { return _expand_groups_to_users; }
      set { _expand_groups_to_users = value; }
    }

    /// <summary>
    /// Tag 2. False is the default and is not serialized, so only a true value appears on the wire.
    /// </summary>
    private bool _all_principals_allowed = false;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"all_principals_allowed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool all_principals_allowed {
      get { return _all_principals_allowed; }
      set { _all_principals_allowed = value; }
    }

    /// <summary>
    /// Tag 3, readonly and never null. Each DataScopeProto added becomes one repeated entry, in
    /// insertion order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DataScopeProto> _data_scope = new global::System.Collections.Generic.List<DataScopeProto>();
    [global::ProtoBuf.ProtoMember(3, Name=@"data_scope", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DataScopeProto> data_scope {
      get { return _data_scope; }
    }

    private bool _all_data_scopes_allowed = false;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"all_data_scopes_allowed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool all_data_scopes_allowed {
      get { return _all_data_scopes_allowed; }
      set { _all_data_scopes_allowed = value; }
    }
  }

  /// <summary>
  /// One data type plus the documents within it, either listed in document_id or opened wholesale
  /// by all_document_ids_allowed. Tags 2 to 4 are not declared, so any such fields in incoming data
  /// go to the extension object and are written back unchanged.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"DataScopeProto")]
  public class DataScopeProto : global::ProtoBuf.IExtensible {
    #region IExtensible

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
    public DataScopeProto() {}
    
    /// <summary>
    /// Tag 1, written as a plain varint. 0 is the default and is omitted, so a scope code of 0
    /// cannot be told apart from an unset one.
    /// </summary>
    private long _datatype_scope_code = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"datatype_scope_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long datatype_scope_code {
      get { return _datatype_scope_code; }
      set { _datatype_scope_code = value; }
    }

    private readonly global::System.Collections.Generic.List<DocumentIdProto> _document_id = new global::System.Collections.Generic.List<DocumentIdProto>();
    [global::ProtoBuf.ProtoMember(5, Name=@"document_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DocumentIdProto> document_id {
      get { return _document_id; }
    }

    private bool _all_document_ids_allowed = false;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"all_document_ids_allowed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool all_document_ids_allowed {
      get { return _all_document_ids_allowed; }
      set { _all_document_ids_allowed = value; }
    }

    /// <summary>
    /// Raw bytes at tag 7 with no initializer, so the field starts null to match
    /// DefaultValue(null), and a null array is not written.
    /// </summary>
    private byte[] _OBSOLETE_7;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"OBSOLETE_7", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] OBSOLETE_7 {
      get { return _OBSOLETE_7; }
      set { _OBSOLETE_7 = value; }
    }
  }

  /// <summary>
  /// Identifies one document either by string (tag 1) or by integer (tag 2). Both may be set, and
  /// because "" and 0 are the defaults, neither is written while unset.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"DocumentIdProto")]
  public class DocumentIdProto : global::ProtoBuf.IExtensible {
    #region IExtensible

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
    public DocumentIdProto() {}
    
    private string _document_id_string = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"document_id_string", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string document_id_string {
      get { return _document_id_string; }
      set { _document_id_string = value; }
    }

    private long _document_id_int = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"document_id_int", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long document_id_int {
      get { return _document_id_int; }
      set { _document_id_int = value; }
    }
  }

  [global::ProtoBuf.ProtoContractAttribute(Name=@"TransactDatQualifiers")]
  public class TransactDatQualifiers : global::ProtoBuf.IExtensible {
    #region IExtensible

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
    public TransactDatQualifiers() {}

    /// <summary>
    /// Initialized with the literal 0, which equals the DefaultValue of default(long), so 0 is
    /// omitted. By its name, the value is a millisecond timestamp that bounds which committed data
    /// is readable.
    /// </summary>
    private long _cannot_access_data_committed_after_timestamp_ms = 0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cannot_access_data_committed_after_timestamp_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long cannot_access_data_committed_after_timestamp_ms {
      get { return _cannot_access_data_committed_after_timestamp_ms; }
      set { _cannot_access_data_committed_after_timestamp_ms = value; }
    }
  }

  /// <summary>
  /// Top-level scope message. Each user_data_scope entry is an independent grant;
  /// transact_dat_qualifiers and app_specific_qualifiers are optional and start null.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"StandardDatScopeProto")]
  public class StandardDatScopeProto : global::ProtoBuf.IExtensible {
    #region IExtensible

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
    public StandardDatScopeProto() {}
    
    private readonly global::System.Collections.Generic.List<UserDataScopeProto> _user_data_scope = new global::System.Collections.Generic.List<UserDataScopeProto>();
    [global::ProtoBuf.ProtoMember(1, Name=@"user_data_scope", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UserDataScopeProto> user_data_scope {
      get { return _user_data_scope; }
    }

    private TransactDatQualifiers _transact_dat_qualifiers = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"transact_dat_qualifiers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TransactDatQualifiers transact_dat_qualifiers {
      get { return _transact_dat_qualifiers; }
      set { _transact_dat_qualifiers = value; }
    }

    /// <summary>
    /// Typed as proto2.bridge.MessageSet, whose contents are defined outside these classes; null
    /// means absent.
    /// </summary>
    private proto2.bridge.MessageSet _app_specific_qualifiers = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"app_specific_qualifiers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public proto2.bridge.MessageSet app_specific_qualifiers {
      get { return _app_specific_qualifiers; }
      set { _app_specific_qualifiers = value; }
    }
  }

  #endregion
  
}
}

#pragma warning restore CS1591, CS0612, CS3021
#endregion
