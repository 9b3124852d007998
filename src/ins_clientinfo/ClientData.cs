/*
 * Declares ClientData, a flat protobuf-net record of process facts: user, pid, target, process and
 * instance names, a build stamp, a version string, a priority and two flags. Two single-field
 * wrappers also live here. DummyClientDataMessage carries one ClientData under field 100, and
 * DummyUserDataMessage carries one UserContext under field 101. The backing fields are declared
 * together at the top. The properties, not the fields, carry the field numbers that fix the wire
 * layout.
 */
namespace ins_clientinfo {
  [global::ProtoBuf.ProtoContract(Name=@"ClientData")]
  public class ClientData : global::ProtoBuf.IExtensible {
    public ClientData() {}

    /// <summary>
    /// Each initializer below must equal the DefaultValue on its property. A skipped value is
    /// restored from the initializer, not from the attribute.
    /// </summary>
    private int _Pid;
    private string _Username = "";
    private string _TargetName = "";
    private string _ProcessName = "";
    private long _BuildTimestampAsInt;
    private string _GaiaClientVersion = "";
    /// <summary>
    /// Priority starts at 50, and 50 is also its DefaultValue. A client left at 50 writes no field
    /// 7, and any reader gets 50 back from this initializer. A priority of 0 is written explicitly
    /// because it differs from the default.
    /// </summary>
    private int _Priority = (int)50;
    private bool _SkipProfileInfo;
    private string _InstanceName = "";
    private bool _ClientReportsLoad;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Username{
      get {return _Username;}
      set {_Username = value;}
    }

    /// <summary>
    /// Pid is field 2 even though Username, field 1, comes first. A negative pid would be
    /// sign-extended and take ten varint bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Pid{
      get {return _Pid;}
      set {_Pid = value;}
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"TargetName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string TargetName{
      get {return _TargetName;}
      set {_TargetName = value;}
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ProcessName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ProcessName{
      get {return _ProcessName;}
      set {_ProcessName = value;}
    }

    /// <summary>
    /// Stored as a plain long varint, with no unit or conversion applied by this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"BuildTimestampAsInt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long BuildTimestampAsInt{
      get {return _BuildTimestampAsInt;}
      set {_BuildTimestampAsInt = value;}
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"GaiaClientVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string GaiaClientVersion{
      get {return _GaiaClientVersion;}
      set {_GaiaClientVersion = value;}
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)50)]
    public int Priority{
      get {return _Priority;}
      set {_Priority = value;}
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"SkipProfileInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool SkipProfileInfo{
      get {return _SkipProfileInfo;}
      set {_SkipProfileInfo = value;}
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"InstanceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string InstanceName{
      get {return _InstanceName;}
      set {_InstanceName = value;}
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"ClientReportsLoad", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool ClientReportsLoad{
      get {return _ClientReportsLoad;}
      set {_ClientReportsLoad = value;}
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown fields read for a ClientData are kept here and written again on the next
    /// serialization.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// When ClientData is null the wrapper serializes to an empty message. When it is set, it is
  /// written as a length-prefixed nested message under field 100.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"DummyClientDataMessage")]
  public class DummyClientDataMessage : global::ProtoBuf.IExtensible {
    public DummyClientDataMessage() {}

    private ins_clientinfo.ClientData _ClientData;
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"ClientData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(ins_clientinfo.ClientData))]
    public ins_clientinfo.ClientData ClientData{
      get {return _ClientData;}
      set {_ClientData = value;}
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::ProtoBuf.ProtoContract(Name=@"DummyUserDataMessage")]
  public class DummyUserDataMessage : global::ProtoBuf.IExtensible {
    public DummyUserDataMessage() {}

    private ins_clientinfo.UserContext _UserContext;
    /// <summary>
    /// Field 101 holds one UserContext. A null value is omitted from the output.
    /// </summary>
    [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"UserContext", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(ins_clientinfo.UserContext))]
    public ins_clientinfo.UserContext UserContext{
      get {return _UserContext;}
      set {_UserContext = value;}
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
