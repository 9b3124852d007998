/*
 * Declares ClientResourceInfo, a protobuf-net record keyed by a required Owner id. It carries an
 * email, creation and timestamp values, a group membership value, and two repeated nested types,
 * EmailInfo and ServiceInfo. Both repeated lists use the Group wire format, which brackets each
 * entry with start and end markers instead of a length prefix. The nested types each carry one
 * required field and their own extension store. The outer class fills its lists by appending
 * during deserialization.
 */
namespace ins_clientinfo {
  [global::ProtoBuf.ProtoContract(Name=@"ClientResourceInfo")]
  public class ClientResourceInfo : global::ProtoBuf.IExtensible {
    public ClientResourceInfo() {}

    /// <summary>
    /// GAIA_ID, value 1, is the only named member and also the initial value of GroupMemberships.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GroupType")]
    public enum GroupType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"GAIA_ID", Value=1)]
      GAIA_ID = 1
    }

  
    private long _Owner;
    /// <summary>
    /// IsRequired true makes the serializer write Owner on every save, even when it is 0. There is
    /// no DefaultValue, so the value is never skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Owner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Owner{
      get {return _Owner;}
      set {_Owner = value;}
    }

    private string _Email = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Email", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Email{
      get {return _Email;}
      set {_Email = value;}
    }

    private readonly global::System.Collections.Generic.List<ins_clientinfo.ClientResourceInfo.EmailInfo> _emailinfo = new global::System.Collections.Generic.List<ins_clientinfo.ClientResourceInfo.EmailInfo>();
    /// <summary>
    /// DataFormat.Group writes each EmailInfo between a start-group and an end-group marker for
    /// field 8. A reader expecting length-prefixed entries for field 8 would not parse these bytes,
    /// so the format must match on both sides.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, Name=@"emailinfo", DataFormat = global::ProtoBuf.DataFormat.Group)]
    public global::System.Collections.Generic.List<ins_clientinfo.ClientResourceInfo.EmailInfo> emailinfo {
      get { return _emailinfo; }
    }
  
    private long _CreationTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"CreationTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long CreationTime{
      get {return _CreationTime;}
      set {_CreationTime = value;}
    }

    private long _Timestamp;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long Timestamp{
      get {return _Timestamp;}
      set {_Timestamp = value;}
    }

    private readonly global::System.Collections.Generic.List<ins_clientinfo.ClientResourceInfo.ServiceInfo> _serviceinfo = new global::System.Collections.Generic.List<ins_clientinfo.ClientResourceInfo.ServiceInfo>();
    /// <summary>
    /// ServiceInfo entries use the same Group encoding under field 5, and each one is appended to
    /// this never-null list on read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"serviceinfo", DataFormat = global::ProtoBuf.DataFormat.Group)]
    public global::System.Collections.Generic.List<ins_clientinfo.ClientResourceInfo.ServiceInfo> serviceinfo {
      get { return _serviceinfo; }
    }
  
    /// <summary>
    /// Starts at GAIA_ID, which equals the DefaultValue, so that value is never written. The field
    /// appears on the wire only if another value of the enum is assigned.
    /// </summary>
    private ins_clientinfo.ClientResourceInfo.GroupType _GroupMemberships = ins_clientinfo.ClientResourceInfo.GroupType.GAIA_ID;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"GroupMemberships", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ins_clientinfo.ClientResourceInfo.GroupType.GAIA_ID)]
    public ins_clientinfo.ClientResourceInfo.GroupType GroupMemberships
    {
      get { return _GroupMemberships; }
      set { _GroupMemberships = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    [global::ProtoBuf.ProtoContract(Name=@"EmailInfo")]
    public class EmailInfo : global::ProtoBuf.IExtensible {
      public EmailInfo() {}
      
      /// <summary>
      /// No initializer, so a new EmailInfo holds null rather than an empty string until Email is
      /// set.
      /// </summary>
      private string _Email;
      [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"Email", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string Email{
        get {return _Email;}
        set {_Email = value;}
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::ProtoBuf.ProtoContract(Name=@"ServiceInfo")]
    public class ServiceInfo : global::ProtoBuf.IExtensible {
      public ServiceInfo() {}
      
      private int _ServiceID;
      /// <summary>
      /// Required, so ServiceID is written even when 0. For example, an entry with ServiceID 0
      /// still produces field 6 with value 0 inside its group.
      /// </summary>
      [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"ServiceID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int ServiceID{
        get {return _ServiceID;}
        set {_ServiceID = value;}
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }
  
}
