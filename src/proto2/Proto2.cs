/*
 * Defines protobuf-net message contracts for option and source-location data: FieldOptions,
 * EnumOptions, ServiceOptions, MethodOptions, StreamOptions and SourceCodeInfo, plus their nested
 * enums and messages. Each property maps to a numbered wire field through ProtoMember, and every
 * scalar has a private backing field whose initializer equals its DefaultValue, so a value equal
 * to the default is left off the wire and a fresh reader instance already holds it. Repeated
 * fields are get-only lists that the serializer fills in place. Every class implements IExtensible
 * and keeps fields with unknown tags in a lazily created extension object, so they survive a
 * read-write round trip. The classes share no state; StreamOptions reuses
 * MethodOptions.SecurityLevel, and five classes carry an UninterpretedOption list at tag 999.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace proto2
{
  /// <summary>
  /// The Name here is the message name protobuf-net reports for the contract; what is actually read
  /// and written depends only on the numeric tags on the members below.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"FieldOptions")]
  public class FieldOptions : global::ProtoBuf.IExtensible
  {
    public FieldOptions() {}
    
    /// <summary>
    /// Enum backing fields have no initializer, so they start at 0 (STRING, NORMAL, JS_NORMAL),
    /// matching each property's DefaultValue; if the two disagreed, a value equal to DefaultValue
    /// would be skipped on write and the reader would get the zero value instead.
    /// </summary>
    private FieldOptions.CType _ctype;
    private bool _packed;
    private FieldOptions.JType _jtype;
    private FieldOptions.JSType _jstype;
    private bool _lazy;
    private bool _deprecated;
    /// <summary>
    /// Readonly list that is never replaced; deserialization adds decoded items to it, so merging a
    /// second message into the same object appends to the list rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FieldOptions.UpgradedOption> _upgraded_option = new global::System.Collections.Generic.List<FieldOptions.UpgradedOption>();
    /// <summary>
    /// Starts as the same empty string as the DefaultValue on the property, which is what a reader
    /// sees when tag 9 is absent.
    /// </summary>
    private string _experimental_map_key = "";
    private readonly global::System.Collections.Generic.List<global::proto2.UninterpretedOption> _uninterpreted_option = new global::System.Collections.Generic.List<global::proto2.UninterpretedOption>();
    private bool _weak;
    /// <summary>
    /// Tags in this class are declared out of order (1, 2, 4, 6, 5, 3, 9, 10, 11, 999); only the
    /// number identifies a field, so moving declarations is harmless, but renumbering or reusing a
    /// tag breaks reading of data already encoded.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ctype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(FieldOptions.CType.STRING)]
    public FieldOptions.CType ctype
    {
      get { return _ctype; }
      set { _ctype = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"packed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool packed
    {
      get { return _packed; }
      set { _packed = value; }
    }
    /// <summary>
    /// An enum is written as its integer value in a varint, e.g. BYTES goes out as 1; NORMAL equals
    /// the default and is not written at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"jtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(FieldOptions.JType.NORMAL)]
    public FieldOptions.JType jtype
    {
      get { return _jtype; }
      set { _jtype = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"jstype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(FieldOptions.JSType.JS_NORMAL)]
    public FieldOptions.JSType jstype
    {
      get { return _jstype; }
      set { _jstype = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"lazy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool lazy
    {
      get { return _lazy; }
      set { _lazy = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"deprecated", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool deprecated
    {
      get { return _deprecated; }
      set { _deprecated = value; }
    }
    /// <summary>
    /// An empty string equals the DefaultValue, so it is not written under tag 9 and decodes back
    /// to empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"experimental_map_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string experimental_map_key
    {
      get { return _experimental_map_key; }
      set { _experimental_map_key = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"weak", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool weak
    {
      get { return _weak; }
      set { _weak = value; }
    }
    /// <summary>
    /// Repeated message field with no setter: each UpgradedOption is written as its own
    /// length-delimited entry under tag 11, and an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, Name=@"upgraded_option", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FieldOptions.UpgradedOption> upgraded_option
    {
      get { return _upgraded_option; }
    }
  
    /// <summary>
    /// Same tag and element type as the uninterpreted_option lists in EnumOptions, ServiceOptions,
    /// MethodOptions and StreamOptions.
    /// </summary>
    [global::ProtoBuf.ProtoMember(999, Name=@"uninterpreted_option", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::proto2.UninterpretedOption> uninterpreted_option
    {
      get { return _uninterpreted_option; }
    }
  
    /// <summary>
    /// Holds fields whose tags match no member of this class; it stays null until the serializer
    /// requests it with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, reachable only through IExtensible; the field is passed
    /// by ref so Extensible.GetExtensionObject can store a newly created buffer back into it.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    /// <summary>
    /// Wire numbers come from the ProtoEnum Value entries, which equal the C# constants; STRING at
    /// 0 is the default held by ctype when tag 1 is absent.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CType")]
    public enum CType
    {
      
      [global::ProtoBuf.ProtoEnum(Name=@"STRING", Value=0)]
      STRING = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CORD", Value=1)]
      CORD = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"STRING_PIECE", Value=2)]
      STRING_PIECE = 2
    }
      
    /// <summary>
    /// NORMAL at 0 is what an unset jtype holds, since its backing field is never initialized.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"JType")]
    public enum JType
    {
      
      [global::ProtoBuf.ProtoEnum(Name=@"NORMAL", Value=0)]
      NORMAL = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BYTES", Value=1)]
      BYTES = 1
    }
      
    /// <summary>
    /// JS_NORMAL at 0 is the default of jstype; a message without tag 6 decodes to it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"JSType")]
    public enum JSType
    {
      
      [global::ProtoBuf.ProtoEnum(Name=@"JS_NORMAL", Value=0)]
      JS_NORMAL = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"JS_STRING", Value=1)]
      JS_STRING = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"JS_NUMBER", Value=2)]
      JS_NUMBER = 2
    }
  
    /// <summary>
    /// Nested message used as the element type of upgraded_option; its tags 1 and 2 are numbered
    /// within this message and do not clash with the FieldOptions tags of the same numbers.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"UpgradedOption")]
    public class UpgradedOption : global::ProtoBuf.IExtensible
    {
      public UpgradedOption() {}
      
      /// <summary>
      /// Empty string is both initializer and DefaultValue, so an unset or empty name is left off
      /// the wire and read back as empty.
      /// </summary>
      private string _name = "";
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string name
      {
        get { return _name; }
        set { _name = value; }
      }
      /// <summary>
      /// The property below is itself named value, yet inside its setter the keyword value still
      /// means the incoming argument, so the assignment stores that argument in _value.
      /// </summary>
      private string _value = "";
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string value
      {
        get { return _value; }
        set { _value = value; }
      }
      /// <summary>
      /// Each UpgradedOption has its own extension store, so unknown fields inside one list element
      /// stay with that element when it is written again.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
  }
  
  /// <summary>
  /// Same layout as FieldOptions with fewer members: two plain scalars, a string, the tag 999 list
  /// and an extension store.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EnumOptions")]
  public class EnumOptions : global::ProtoBuf.IExtensible
  {
    public EnumOptions() {}
    
    private string _proto1_name = "";
    private bool _allow_alias;
    private bool _deprecated;
    private readonly global::System.Collections.Generic.List<global::proto2.UninterpretedOption> _uninterpreted_option = new global::System.Collections.Generic.List<global::proto2.UninterpretedOption>();
    /// <summary>
    /// Here DefaultValue comes before ProtoMember; the order of attributes makes no difference to
    /// protobuf-net.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"proto1_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string proto1_name
    {
      get { return _proto1_name; }
      set { _proto1_name = value; }
    }
    /// <summary>
    /// False is the default, so only a true value is written under tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"allow_alias", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool allow_alias
    {
      get { return _allow_alias; }
      set { _allow_alias = value; }
    }
    /// <summary>
    /// deprecated is tag 3 here and in FieldOptions but tag 33 in the service, method and stream
    /// options, so its number cannot be assumed across classes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"deprecated", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool deprecated
    {
      get { return _deprecated; }
      set { _deprecated = value; }
    }
  
    [global::ProtoBuf.ProtoMember(999, Name=@"uninterpreted_option", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::proto2.UninterpretedOption> uninterpreted_option
    {
      get { return _uninterpreted_option; }
    }
  
    /// <summary>
    /// Lazily created store for unrecognised fields, so they are written back out when this object
    /// is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Tags here are 16, 20, 33 and 999; gaps in numbering are allowed and cost nothing on the wire.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ServiceOptions")]
  public class ServiceOptions : global::ProtoBuf.IExtensible
  {
    public ServiceOptions() {}
    
    private bool _multicast_stub;
    /// <summary>
    /// Parsed with the invariant culture so the result is -1 whatever the thread culture is; it
    /// must stay equal to the -1d DefaultValue so that -1 is skipped on write and still restored on
    /// read.
    /// </summary>
    private double _failure_detection_delay = double.Parse("-1", global::System.Globalization.CultureInfo.InvariantCulture);
    private bool _deprecated;
    private readonly global::System.Collections.Generic.List<global::proto2.UninterpretedOption> _uninterpreted_option = new global::System.Collections.Generic.List<global::proto2.UninterpretedOption>();
    /// <summary>
    /// Declared before failure_detection_delay although its tag, 20, is higher; declaration order
    /// does not decide tags.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"multicast_stub", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool multicast_stub
    {
      get { return _multicast_stub; }
      set { _multicast_stub = value; }
    }
    /// <summary>
    /// Only -1 is left off the wire; any other double, including 0, is written under tag 16.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(-1d)]
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"failure_detection_delay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double failure_detection_delay
    {
      get { return _failure_detection_delay; }
      set { _failure_detection_delay = value; }
    }
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"deprecated", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool deprecated
    {
      get { return _deprecated; }
      set { _deprecated = value; }
    }
  
    [global::ProtoBuf.ProtoMember(999, Name=@"uninterpreted_option", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::proto2.UninterpretedOption> uninterpreted_option
    {
      get { return _uninterpreted_option; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Largest contract here: enums, doubles, ZigZag integers, strings and bools, each backed by a
  /// private field whose initializer matches the property's DefaultValue.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"MethodOptions")]
  public class MethodOptions : global::ProtoBuf.IExtensible
  {
    public MethodOptions() {}
    
    private MethodOptions.Protocol _protocol;
    /// <summary>
    /// Culture-invariant parse of -1, paired with the DefaultValue(-1d) on deadline.
    /// </summary>
    private double _deadline = double.Parse("-1", global::System.Globalization.CultureInfo.InvariantCulture);
    private bool _duplicate_suppression;
    private bool _fail_fast;
    /// <summary>
    /// Starts at 256 to pair with DefaultValue(256) on client_logging, so 256 is the value omitted
    /// on write while 0 is written.
    /// </summary>
    private int _client_logging = (int)256;
    private int _server_logging = (int)256;
    private MethodOptions.SecurityLevel _security_level;
    private string _stream_type = "";
    /// <summary>
    /// Both Format fields start at UNCOMPRESSED (0) because enum fields default to zero.
    /// </summary>
    private MethodOptions.Format _response_format;
    private MethodOptions.Format _request_format;
    private string _security_label = "";
    private bool _client_streaming;
    private bool _server_streaming;
    private bool _deprecated;
    private readonly global::System.Collections.Generic.List<global::proto2.UninterpretedOption> _uninterpreted_option = new global::System.Collections.Generic.List<global::proto2.UninterpretedOption>();
    /// <summary>
    /// Tag 7; tags 14 and 16 are unused in this class, and 15 and 17 belong to response_format and
    /// request_format.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"protocol", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MethodOptions.Protocol.TCP)]
    public MethodOptions.Protocol protocol
    {
      get { return _protocol; }
      set { _protocol = value; }
    }
    [global::System.ComponentModel.DefaultValue(-1d)]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"deadline", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double deadline
    {
      get { return _deadline; }
      set { _deadline = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"duplicate_suppression", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool duplicate_suppression
    {
      get { return _duplicate_suppression; }
      set { _duplicate_suppression = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"fail_fast", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool fail_fast
    {
      get { return _fail_fast; }
      set { _fail_fast = value; }
    }
    /// <summary>
    /// ZigZag maps signed to unsigned before the varint: 256 is written as 512 in two bytes and -1
    /// as 1 in one byte, instead of the ten bytes a negative value takes as a plain varint.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(256)]
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"client_logging", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int client_logging
    {
      get { return _client_logging; }
      set { _client_logging = value; }
    }
    [global::System.ComponentModel.DefaultValue(256)]
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"server_logging", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int server_logging
    {
      get { return _server_logging; }
      set { _server_logging = value; }
    }
    /// <summary>
    /// The SecurityLevel enum is declared in this class and also used by
    /// StreamOptions.security_level, so renumbering its members affects both messages.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"security_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MethodOptions.SecurityLevel.NONE)]
    public MethodOptions.SecurityLevel security_level
    {
      get { return _security_level; }
      set { _security_level = value; }
    }
    /// <summary>
    /// Tag 18 is declared ahead of tags 15 and 17; the number, not the position, identifies the
    /// field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"stream_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string stream_type
    {
      get { return _stream_type; }
      set { _stream_type = value; }
    }
    /// <summary>
    /// UNCOMPRESSED at 0 is the default, so only ZIPPY_COMPRESSED is ever written under tag 15.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(MethodOptions.Format.UNCOMPRESSED)]
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"response_format", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MethodOptions.Format response_format
    {
      get { return _response_format; }
      set { _response_format = value; }
    }
    [global::System.ComponentModel.DefaultValue(MethodOptions.Format.UNCOMPRESSED)]
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"request_format", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MethodOptions.Format request_format
    {
      get { return _request_format; }
      set { _request_format = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"security_label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string security_label
    {
      get { return _security_label; }
      set { _security_label = value; }
    }
    /// <summary>
    /// Tag 20 here is unrelated to tag 20 in ServiceOptions; field numbers are scoped to each
    /// message.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"client_streaming", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool client_streaming
    {
      get { return _client_streaming; }
      set { _client_streaming = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"server_streaming", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool server_streaming
    {
      get { return _server_streaming; }
      set { _server_streaming = value; }
    }
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"deprecated", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool deprecated
    {
      get { return _deprecated; }
      set { _deprecated = value; }
    }
    [global::ProtoBuf.ProtoMember(999, Name=@"uninterpreted_option", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::proto2.UninterpretedOption> uninterpreted_option
    {
      get { return _uninterpreted_option; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    /// <summary>
    /// TCP at 0 is what an unset protocol holds; UDP is the only value written under tag 7.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Protocol")]
    public enum Protocol
    {
      
      [global::ProtoBuf.ProtoEnum(Name=@"TCP", Value=0)]
      TCP = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UDP", Value=1)]
      UDP = 1
    }
      
    /// <summary>
    /// Values run from 0 to 3; NONE at 0 is what an unset security_level holds in both
    /// MethodOptions and StreamOptions.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SecurityLevel")]
    public enum SecurityLevel
    {
      
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)]
      NONE = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"INTEGRITY", Value=1)]
      INTEGRITY = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PRIVACY_AND_INTEGRITY", Value=2)]
      PRIVACY_AND_INTEGRITY = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"STRONG_PRIVACY_AND_INTEGRITY", Value=3)]
      STRONG_PRIVACY_AND_INTEGRITY = 3
    }
      
    /// <summary>
    /// Shared by request_format and response_format; UNCOMPRESSED at 0 is their common default.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Format")]
    public enum Format
    {
      
      [global::ProtoBuf.ProtoEnum(Name=@"UNCOMPRESSED", Value=0)]
      UNCOMPRESSED = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ZIPPY_COMPRESSED", Value=1)]
      ZIPPY_COMPRESSED = 1
    }
  
  }
  
  /// <summary>
  /// Repeats several MethodOptions settings under other tags (security_level 4 instead of 13,
  /// client_logging 6 instead of 11, deadline 8 in both), so values cannot be carried between the
  /// two messages by tag number.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"StreamOptions")]
  public class StreamOptions : global::ProtoBuf.IExtensible
  {
    public StreamOptions() {}
    
    /// <summary>
    /// Culture-invariant -1, equal to DefaultValue(-1L); a token count of 0 is therefore written,
    /// and only -1 is left out.
    /// </summary>
    private long _client_initial_tokens = long.Parse("-1", global::System.Globalization.CultureInfo.InvariantCulture);
    private long _server_initial_tokens = long.Parse("-1", global::System.Globalization.CultureInfo.InvariantCulture);
    private StreamOptions.TokenUnit _token_unit;
    /// <summary>
    /// Uses the enum nested in MethodOptions, so its members and wire values are the ones declared
    /// there.
    /// </summary>
    private MethodOptions.SecurityLevel _security_level;
    private string _security_label = "";
    private int _client_logging = (int)256;
    private int _server_logging = (int)256;
    private double _deadline = double.Parse("-1", global::System.Globalization.CultureInfo.InvariantCulture);
    private bool _fail_fast;
    private bool _deprecated;
    private readonly global::System.Collections.Generic.List<global::proto2.UninterpretedOption> _uninterpreted_option = new global::System.Collections.Generic.List<global::proto2.UninterpretedOption>();
    [global::System.ComponentModel.DefaultValue(-1L)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"client_initial_tokens", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long client_initial_tokens
    {
      get { return _client_initial_tokens; }
      set { _client_initial_tokens = value; }
    }
    [global::System.ComponentModel.DefaultValue(-1L)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"server_initial_tokens", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long server_initial_tokens
    {
      get { return _server_initial_tokens; }
      set { _server_initial_tokens = value; }
    }
    /// <summary>
    /// MESSAGE at 0 is the default, so only BYTE is written under tag 3.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(StreamOptions.TokenUnit.MESSAGE)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"token_unit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public StreamOptions.TokenUnit token_unit
    {
      get { return _token_unit; }
      set { _token_unit = value; }
    }
    [global::System.ComponentModel.DefaultValue(MethodOptions.SecurityLevel.NONE)]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"security_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MethodOptions.SecurityLevel security_level
    {
      get { return _security_level; }
      set { _security_level = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"security_label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string security_label
    {
      get { return _security_label; }
      set { _security_label = value; }
    }
    /// <summary>
    /// Unlike MethodOptions, client_logging here uses TwosComplement: 256 is a two-byte varint and
    /// any negative value takes ten bytes, so the two classes encode the same number differently.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(256)]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"client_logging", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int client_logging
    {
      get { return _client_logging; }
      set { _client_logging = value; }
    }
    [global::System.ComponentModel.DefaultValue(256)]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"server_logging", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int server_logging
    {
      get { return _server_logging; }
      set { _server_logging = value; }
    }
    /// <summary>
    /// A deadline of -1 is omitted; its backing field is parsed from "-1" so an absent tag 8 reads
    /// back as -1.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(-1d)]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"deadline", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double deadline
    {
      get { return _deadline; }
      set { _deadline = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"fail_fast", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool fail_fast
    {
      get { return _fail_fast; }
      set { _fail_fast = value; }
    }
    /// <summary>
    /// Tag 33, the same number deprecated uses in ServiceOptions and MethodOptions.
    /// </summary>
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"deprecated", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool deprecated
    {
      get { return _deprecated; }
      set { _deprecated = value; }
    }
    [global::ProtoBuf.ProtoMember(999, Name=@"uninterpreted_option", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::proto2.UninterpretedOption> uninterpreted_option
    {
      get { return _uninterpreted_option; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    /// <summary>
    /// MESSAGE at 0 is what an unset token_unit holds, since enum fields default to zero.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TokenUnit")]
    public enum TokenUnit
    {
      
      [global::ProtoBuf.ProtoEnum(Name=@"MESSAGE", Value=0)]
      MESSAGE = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BYTE", Value=1)]
      BYTE = 1
    }
  
  }
  
  /// <summary>
  /// Carries a list of Location messages under tag 1 and nothing else besides the extension store.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"SourceCodeInfo")]
  public class SourceCodeInfo : global::ProtoBuf.IExtensible
  {
    public SourceCodeInfo() {}
    
    /// <summary>
    /// Readonly list filled in place by the serializer; reading into an existing instance appends
    /// further locations.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SourceCodeInfo.Location> _location = new global::System.Collections.Generic.List<SourceCodeInfo.Location>();
    [global::ProtoBuf.ProtoMember(1, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SourceCodeInfo.Location> location
    {
      get { return _location; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// Each Location carries two packed integer lists and two comment strings, and has its own
    /// extension store.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Location")]
    public class Location : global::ProtoBuf.IExtensible
    {
      public Location() {}
      
      private readonly global::System.Collections.Generic.List<int> _path = new global::System.Collections.Generic.List<int>();
      /// <summary>
      /// Packed: all integers go in one length-delimited block under tag 1 instead of one tagged
      /// entry each; e.g. path [4, 0] is written as key byte 0x0A, length 2, then bytes 4 and 0.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, Options = MemberSerializationOptions.Packed, Name=@"path", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<int> path
      {
        get { return _path; }
      }
    
      /// <summary>
      /// Packed like path, under tag 2; with TwosComplement any negative element takes ten bytes
      /// inside the block.
      /// </summary>
      private readonly global::System.Collections.Generic.List<int> _span = new global::System.Collections.Generic.List<int>();
      [global::ProtoBuf.ProtoMember(2, Options = MemberSerializationOptions.Packed, Name=@"span", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<int> span
      {
        get { return _span; }
      }
        /// <summary>
        /// Empty string is the initializer and the DefaultValue, so a missing tag 3 reads back as
        /// empty.
        /// </summary>
        private string _leading_comments = "";
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"leading_comments", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string leading_comments
      {
        get { return _leading_comments; }
        set { _leading_comments = value; }
      }
      /// <summary>
      /// Same default handling as leading_comments, under tag 4.
      /// </summary>
      private string _trailing_comments = "";
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"trailing_comments", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string trailing_comments
      {
        get { return _trailing_comments; }
        set { _trailing_comments = value; }
      }
      /// <summary>
      /// Lazily created store for unrecognised fields of this Location, kept for re-serialization.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
  }
  
}
