/*
 * Defines protobuf-net message contracts for signed credentials and their descriptions. ThinMint
 * carries a repeated list of byte arrays, and ThinMintArgs carries a list of ThinMint.
 * ThinMintDescription sets out delegates, a validity window, revocation ids, path segments and two
 * message-set fields. MintResponse declares only a result Code enum. IExtensible keeps unknown
 * fields across a round trip.
 */
#pragma warning disable CS1591, CS0612, CS3021
#region Designer generated code

using System.Collections.Generic;
using System.Xml.Serialization;

namespace thinmint {
  #region Messages

  /// <summary>
  /// Message whose only field is a repeated bytes list at tag 1; the classes here do not split,
  /// check or interpret those bytes.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ThinMint")]
  public class ThinMint : global::ProtoBuf.IExtensible {
    #region IExtensible

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
    public ThinMint() {}
    
    /// <summary>
    /// Readonly list that is never null. Each array is one length-delimited entry, and order is
    /// preserved.
    /// </summary>
    private readonly global::System.Collections.Generic.List<byte[]> _signature_and_message = new global::System.Collections.Generic.List<byte[]>();
    [global::ProtoBuf.ProtoMember(1, Name=@"signature_and_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<byte[]> signature_and_message {
      get { return _signature_and_message; }
    }
  }

  [global::ProtoBuf.ProtoContractAttribute(Name=@"ThinMintDescription")]
  public class ThinMintDescription : global::ProtoBuf.IExtensible {
    #region IExtensible

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
    public ThinMintDescription() {}

    /// <summary>
    /// Values 32, 34 and 36. No member is 0, so default(RevocationIdPrefix) is an unnamed value. No
    /// field in this class has this type.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"RevocationIdPrefix")]
    public enum RevocationIdPrefix {
      [global::ProtoBuf.ProtoEnum(Name=@"THINMINT_PER_USER", Value=32)]
      THINMINT_PER_USER = 32,
      [global::ProtoBuf.ProtoEnum(Name=@"LOAS2_MACHINE_CERT", Value=34)]
      LOAS2_MACHINE_CERT = 34,
      [global::ProtoBuf.ProtoEnum(Name=@"LOAS2_USER_CERT", Value=36)]
      LOAS2_USER_CERT = 36,
    }

    private readonly global::System.Collections.Generic.List<security.credentials.PrincipalProto> _delegate = new global::System.Collections.Generic.List<security.credentials.PrincipalProto>();
    [global::ProtoBuf.ProtoMember(1, Name=@"delegate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<security.credentials.PrincipalProto> @delegate {
      get { return _delegate; }
    }

    /// <summary>
    /// Tags 2 and 3 bound the validity window. Both default to 0 and are then omitted, so 0 reads
    /// the same as unset. This class does not fix their units.
    /// </summary>
    private long _not_before = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"not_before", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long not_before {
      get { return _not_before; }
      set { _not_before = value; }
    }

    private long _not_after = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"not_after", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long not_after {
      get { return _not_after; }
      set { _not_after = value; }
    }

    /// <summary>
    /// Declared before path_segment but uses tag 7, so it is written after tags 4 to 6. Values are
    /// ulong in a plain varint. No IsPacked option is set, so each value goes out as a separate
    /// tag-7 entry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ulong> _revocation_id = new global::System.Collections.Generic.List<ulong>();
    [global::ProtoBuf.ProtoMember(7, Name=@"revocation_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> revocation_id {
      get { return _revocation_id; }
    }
    
    private readonly global::System.Collections.Generic.List<string> _path_segment = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(4, Name=@"path_segment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> path_segment {
      get { return _path_segment; }
    }

    /// <summary>
    /// restrictions (tag 5) and comments (tag 6) are optional MessageSet values that are null when
    /// absent.
    /// </summary>
    private proto2.bridge.MessageSet _restrictions = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"restrictions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public proto2.bridge.MessageSet restrictions {
      get { return _restrictions; }
      set { _restrictions = value; }
    }

    private proto2.bridge.MessageSet _comments = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"comments", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public proto2.bridge.MessageSet comments {
      get { return _comments; }
      set { _comments = value; }
    }
  }

  [global::ProtoBuf.ProtoContractAttribute(Name=@"ThinMintArgs")]
  public class ThinMintArgs : global::ProtoBuf.IExtensible {
    #region IExtensible

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
    public ThinMintArgs() {}

    /// <summary>
    /// Tag 1, a readonly list of ThinMint messages, each nested as its own length-delimited entry
    /// in insertion order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ThinMint> _mint = new global::System.Collections.Generic.List<ThinMint>();
    [global::ProtoBuf.ProtoMember(1, Name=@"mint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ThinMint> mint {
      get { return _mint; }
    }
  }

  /// <summary>
  /// Declares no fields, only the Code enum, so an instance serializes to nothing beyond retained
  /// unknown fields.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"MintResponse")]
  public class MintResponse : global::ProtoBuf.IExtensible {
    #region IExtensible

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
    public MintResponse() {}

    /// <summary>
    /// Result codes start at 1 with no 0 member, so default(Code) is not a named value.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"Code")]
    public enum Code {
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE", Value=1)]
      FAILURE = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"INVALID_REQUEST", Value=2)]
      INVALID_REQUEST = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"INVALID_DESCRIPTION", Value=3)]
      INVALID_DESCRIPTION = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"INVALID_THINMINT", Value=4)]
      INVALID_THINMINT = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"INVALID_VALIDITY_PERIOD", Value=5)]
      INVALID_VALIDITY_PERIOD = 5,
      [global::ProtoBuf.ProtoEnum(Name=@"ILLEGAL_THINMINT", Value=6)]
      ILLEGAL_THINMINT = 6,
      [global::ProtoBuf.ProtoEnum(Name=@"REVOKED_THINMINT", Value=7)]
      REVOKED_THINMINT = 7,
    }
  }

  #endregion
  
}

#pragma warning restore CS1591, CS0612, CS3021
#endregion
