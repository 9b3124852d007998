/*
 * Contract classes that protobuf-net reads and writes, with no logic beyond field storage: LatLng
 * is a point, LatLngRect pairs two points, FeatureIdProto pairs two 64-bit numbers, and
 * LocationDescriptor combines these with enum, time, text and nested attribute fields.
 * LocationDescriptorSet collects descriptors in a list. The number in each ProtoMember attribute
 * identifies the field on the wire, not the property name or the declaration order. Nested
 * messages start as null and are left out until assigned. Each class keeps an extension buffer
 * that holds fields it does not declare, so they are kept when a message is read and written
 * again.
 */
namespace location.unified
{
  [global::ProtoBuf.ProtoContract(Name=@"LatLng")]
  public partial class LatLng : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net creates instances through this parameterless constructor before filling them,
    /// so any field missing from the input keeps its initializer value.
    /// </summary>
    public LatLng() {}
    
    private int _latitude_e7 = default(int);
    /// <summary>
    /// FixedSize writes the int as the key (1&lt;&lt;3)|5 = 0x0D followed by four little-endian
    /// bytes, so every stored value costs five bytes, including negatives, which as varints would
    /// take ten; with DefaultValue 0 and IsRequired false, a value of 0 is not written at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"latitude_e7", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int latitude_e7
    {
      get { return _latitude_e7; }
      set { _latitude_e7 = value; }
    }
    private int _longitude_e7 = default(int);
    /// <summary>
    /// Same fixed 32-bit encoding under key (2&lt;&lt;3)|5 = 0x15; because 0 is skipped, a reader
    /// cannot tell an explicit zero from an absent field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"longitude_e7", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int longitude_e7
    {
      get { return _longitude_e7; }
      set { _longitude_e7 = value; }
    }
    /// <summary>
    /// Buffer for fields this class does not declare; it stays null until protobuf-net asks for it
    /// with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible implementation: Extensible.GetExtensionObject creates the buffer
    /// through the ref argument when createIfMissing is true, and otherwise returns the current
    /// value, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"LatLngRect")]
  public partial class LatLngRect : global::ProtoBuf.IExtensible
  {
    public LatLngRect() {}
    
    /// <summary>
    /// DataFormat.Default writes the corner as a length-prefixed LatLng under key 0x0A, and only
    /// when it is set; a null corner is left out.
    /// </summary>
    private LatLng _lo = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(LatLng))]
    public LatLng lo
    {
      get { return _lo; }
      set { _lo = value; }
    }
    /// <summary>
    /// hi is written the same way under key 0x12; the two corners are independent, so either may
    /// still be null after a read.
    /// </summary>
    private LatLng _hi = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hi", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(LatLng))]
    public LatLng hi
    {
      get { return _hi; }
      set { _hi = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"FeatureIdProto")]
  public partial class FeatureIdProto : global::ProtoBuf.IExtensible
  {
    public FeatureIdProto() {}
    
    private ulong _cell_id = default(ulong);
    /// <summary>
    /// FixedSize on a ulong means fixed64: the key (1&lt;&lt;3)|1 = 0x09 is followed by eight bytes
    /// whatever the magnitude, and 0 is skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cell_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong cell_id
    {
      get { return _cell_id; }
      set { _cell_id = value; }
    }
    private ulong _fprint = default(ulong);
    /// <summary>
    /// Same fixed 64-bit encoding under key 0x11.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fprint", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong fprint
    {
      get { return _fprint; }
      set { _fprint = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"LocationAttributesProto")]
  public partial class LocationAttributesProto : global::ProtoBuf.IExtensible
  {
    public LocationAttributesProto() {}
    
    /// <summary>
    /// The initializer and DefaultValue both name ACTIVITY_UNKNOWN (0), so an unknown activity is
    /// never written and an absent field reads back as ACTIVITY_UNKNOWN.
    /// </summary>
    private LocationAttributesProto.ActivityType _detected_activity = LocationAttributesProto.ActivityType.ACTIVITY_UNKNOWN;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"detected_activity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(LocationAttributesProto.ActivityType.ACTIVITY_UNKNOWN)]
    public LocationAttributesProto.ActivityType detected_activity
    {
      get { return _detected_activity; }
      set { _detected_activity = value; }
    }
    private int _heading_degrees = default(int);
    /// <summary>
    /// TwosComplement writes a varint after key 0x10: 90 takes one byte and 300 takes two, while a
    /// negative such as -1 is sign-extended to 64 bits and takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"heading_degrees", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heading_degrees
    {
      get { return _heading_degrees; }
      set { _heading_degrees = value; }
    }
    private int _bearing_degrees = default(int);
    /// <summary>
    /// Same varint rules under field 3; 0 counts as unset and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bearing_degrees", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bearing_degrees
    {
      get { return _bearing_degrees; }
      set { _bearing_degrees = value; }
    }
    private int _speed_kph = default(int);
    /// <summary>
    /// Field 4 follows the same varint rules, so a speed of 0 is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"speed_kph", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int speed_kph
    {
      get { return _speed_kph; }
      set { _speed_kph = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// Each value is written as the varint of its number; value 0 also serves as the default of
    /// detected_activity.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ActivityType")]
    public enum ActivityType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"ACTIVITY_UNKNOWN", Value=0)]
      ACTIVITY_UNKNOWN = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ACTIVITY_STILL", Value=1)]
      ACTIVITY_STILL = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ACTIVITY_IN_VEHICLE", Value=2)]
      ACTIVITY_IN_VEHICLE = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ACTIVITY_ON_BICYCLE", Value=3)]
      ACTIVITY_ON_BICYCLE = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ACTIVITY_ON_FOOT", Value=4)]
      ACTIVITY_ON_FOOT = 4
    }
  
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"LocationDescriptor")]
  public partial class LocationDescriptor : global::ProtoBuf.IExtensible
  {
    public LocationDescriptor() {}
    
    /// <summary>
    /// The initializer matches DefaultValue, so UNKNOWN_ROLE is not written and a descriptor read
    /// without field 1 keeps UNKNOWN_ROLE.
    /// </summary>
    private LocationRole _role = LocationRole.UNKNOWN_ROLE;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(LocationRole.UNKNOWN_ROLE)]
    public LocationRole role
    {
      get { return _role; }
      set { _role = value; }
    }
    private LocationProducer _producer = LocationProducer.UNKNOWN_PRODUCER;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"producer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(LocationProducer.UNKNOWN_PRODUCER)]
    public LocationProducer producer
    {
      get { return _producer; }
      set { _producer = value; }
    }
    /// <summary>
    /// Written as a varint under field 3; 0 is skipped, and a negative value takes ten bytes.
    /// </summary>
    private long _timestamp = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    /// <summary>
    /// Starts as "", which is also the DefaultValue, so an empty loc is not written; any other
    /// string goes out as length-prefixed UTF-8 under key 0x22.
    /// </summary>
    private string _loc = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"loc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string loc
    {
      get { return _loc; }
      set { _loc = value; }
    }
    /// <summary>
    /// Null unless assigned, and only then written under field 5.
    /// </summary>
    private LatLng _latlng = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"latlng", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(LatLng))]
    public LatLng latlng
    {
      get { return _latlng; }
      set { _latlng = value; }
    }
    private LatLng _latlng_span = null;
    /// <summary>
    /// ObsoleteAttribute makes the compiler warn on each use of latlng_span, but protobuf-net still
    /// reads and writes field 6.
    /// </summary>
    [global::System.ObsoleteAttribute()]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"latlng_span", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(LatLng))]
    public LatLng latlng_span
    {
      get { return _latlng_span; }
      set { _latlng_span = value; }
    }
    private LatLngRect _rect = null;
    /// <summary>
    /// Field 14 sits between fields 6 and 7 in the source; moving the declaration changes nothing
    /// on the wire, while changing the number 14 would stop stored data from mapping to this
    /// property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"rect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(LatLngRect))]
    public LatLngRect rect
    {
      get { return _rect; }
      set { _rect = value; }
    }
    private float _radius = default(float);
    /// <summary>
    /// Written as fixed32 under key (7&lt;&lt;3)|5 = 0x3D plus four bytes; 0.0 is skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"radius", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float radius
    {
      get { return _radius; }
      set { _radius = value; }
    }
    /// <summary>
    /// The default here is 100, not 0: a confidence of 100 is not written, and a reader that finds
    /// no field 8 keeps the initializer's 100, whereas 0 is written because it differs. The
    /// initializer and DefaultValue must change together; if the initializer were 50 and
    /// DefaultValue stayed 100, a value of 100 would be skipped and read back as 50.
    /// </summary>
    private int _confidence = (int)100;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"confidence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)100)]
    public int confidence
    {
      get { return _confidence; }
      set { _confidence = value; }
    }
    private FeatureIdProto _feature_id = null;
    /// <summary>
    /// Nested FeatureIdProto under field 10, written only when non-null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"feature_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(FeatureIdProto))]
    public FeatureIdProto feature_id
    {
      get { return _feature_id; }
      set { _feature_id = value; }
    }
    private ulong _mid = default(ulong);
    /// <summary>
    /// TwosComplement on a ulong is a plain varint: 1 takes one byte, and values at or above 2^63
    /// take ten. Field 16 needs a two-byte key, since (16&lt;&lt;3)|0 = 128 encodes as 0x80 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"mid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong mid
    {
      get { return _mid; }
      set { _mid = value; }
    }
    private FeatureIdProto _level_feature_id = null;
    /// <summary>
    /// Field 17 also needs a two-byte key, (17&lt;&lt;3)|2 = 138; the rules match feature_id.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"level_feature_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(FeatureIdProto))]
    public FeatureIdProto level_feature_id
    {
      get { return _level_feature_id; }
      set { _level_feature_id = value; }
    }
    private float _level_number = default(float);
    /// <summary>
    /// Fixed 32-bit float under key (18&lt;&lt;3)|5 = 149, written as 0x95 0x01; 0.0 is skipped, so
    /// a level of zero reads the same as no level.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"level_number", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float level_number
    {
      get { return _level_number; }
      set { _level_number = value; }
    }
    private string _language = "";
    /// <summary>
    /// Same rules as loc: an empty string is not written, and field 11 defaults to "" on read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string language
    {
      get { return _language; }
      set { _language = value; }
    }
    private LocationProvenance _provenance = LocationProvenance.UNREMARKABLE;
    /// <summary>
    /// UNREMARKABLE is both initializer and DefaultValue, so it is never written and is restored
    /// when field 9 is absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"provenance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(LocationProvenance.UNREMARKABLE)]
    public LocationProvenance provenance
    {
      get { return _provenance; }
      set { _provenance = value; }
    }
    private LocationRole _historical_role = LocationRole.UNKNOWN_ROLE;
    /// <summary>
    /// Kept apart from role, with the same UNKNOWN_ROLE default and the same skip rule, under field
    /// 12.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"historical_role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(LocationRole.UNKNOWN_ROLE)]
    public LocationRole historical_role
    {
      get { return _historical_role; }
      set { _historical_role = value; }
    }
    private LocationProducer _historical_producer = LocationProducer.UNKNOWN_PRODUCER;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"historical_producer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(LocationProducer.UNKNOWN_PRODUCER)]
    public LocationProducer historical_producer
    {
      get { return _historical_producer; }
      set { _historical_producer = value; }
    }
    private int _historical_prominence = default(int);
    /// <summary>
    /// Varint under field 15; 0 is skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"historical_prominence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int historical_prominence
    {
      get { return _historical_prominence; }
      set { _historical_prominence = value; }
    }
    private LocationAttributesProto _attributes = null;
    /// <summary>
    /// Nested attributes under field 19, whose key (19&lt;&lt;3)|2 = 154 takes two bytes; left out
    /// while null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"attributes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(LocationAttributesProto))]
    public LocationAttributesProto attributes
    {
      get { return _attributes; }
      set { _attributes = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"LocationDescriptorSet")]
  public partial class LocationDescriptorSet : global::ProtoBuf.IExtensible
  {
    public LocationDescriptorSet() {}
    
    /// <summary>
    /// Readonly and get-only: callers add to this list rather than replace it, and protobuf-net
    /// appends each descriptor it reads to the same instance, so reading into an object that
    /// already holds descriptors adds to them. Each element is written as its own field-1 entry,
    /// and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<LocationDescriptor> _descriptors = new global::System.Collections.Generic.List<LocationDescriptor>();
    [global::ProtoBuf.ProtoMember(1, Name=@"descriptors", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LocationDescriptor> descriptors
    {
      get { return _descriptors; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
