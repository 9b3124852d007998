/*
 * Describes the per-file code-generation settings as a protobuf-net message, with every setting an
 * optional field that has a fixed field number and a default value. The serializer reads the
 * attributes to map wire field numbers to properties, so declaration order plays no part in the
 * encoding. Each backing field starts at the value named in its DefaultValue attribute, so a
 * setting absent from the input reads back as that default. Repeated uninterpreted options are
 * collected in a list, and fields with no matching property are kept in a lazily created extension
 * object.
 */
namespace proto2
{
  /// <summary>
  /// The contract name and the IExtensible interface together let unknown fields from a newer
  /// schema be stored and written back rather than dropped.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"FileOptions")]
  public class FileOptions : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The serializer puts the numeric Value on the wire, not the position of the member, so each
    /// ProtoEnum Value must stay equal to the constant it decorates.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CompatibilityLevel")]
    public enum CompatibilityLevel
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NO_COMPATIBILITY", Value=0)]
      NO_COMPATIBILITY = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PROTO1_COMPATIBLE", Value=100)]
      PROTO1_COMPATIBLE = 100,
            
      /// <summary>
      /// This member is declared last but its value of 50 lies between the other two, so nothing
      /// may rely on declaration order matching numeric order.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"DEPRECATED_PROTO1_COMPATIBLE", Value=50)]
      DEPRECATED_PROTO1_COMPATIBLE = 50
    }
    
    /// <summary>
    /// No member has the value 0, so default(OptimizeMode) would be an unnamed value; for that
    /// reason the optimize_for field below is initialised to SPEED explicitly.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"OptimizeMode")]
    public enum OptimizeMode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"SPEED", Value=1)]
      SPEED = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CODE_SIZE", Value=2)]
      CODE_SIZE = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LITE_RUNTIME", Value=3)]
      LITE_RUNTIME = 3
    }
    
    /// <summary>
    /// Field initializers run in this constructor, so a new or freshly deserialized instance holds
    /// every default listed below before any input is applied.
    /// </summary>
    public FileOptions() {}
    
    /// <summary>
    /// The initializer has to equal the DefaultValue attribute: a value equal to the attribute is
    /// omitted on write, and on read the missing field leaves the initializer's value in place. For
    /// example, 2 is not written and reads back as 2; if the two disagreed, a round trip would
    /// change the value.
    /// </summary>
    private int _cc_api_version = (int)2;
    /// <summary>
    /// TwosComplement encodes the int as a plain varint, so small positive versions take one byte
    /// but a negative value takes ten, because it is sign-extended to 64 bits.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cc_api_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)2)]
    public int cc_api_version
    {
      get { return _cc_api_version; }
      set { _cc_api_version = value; }
    }
    /// <summary>
    /// The enum travels as the varint of its numeric value under field 15. NO_COMPATIBILITY (0)
    /// equals the default, so it is omitted.
    /// </summary>
    private FileOptions.CompatibilityLevel _cc_api_compatibility = FileOptions.CompatibilityLevel.NO_COMPATIBILITY;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"cc_api_compatibility", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(FileOptions.CompatibilityLevel.NO_COMPATIBILITY)]
    public FileOptions.CompatibilityLevel cc_api_compatibility
    {
      get { return _cc_api_compatibility; }
      set { _cc_api_compatibility = value; }
    }
    /// <summary>
    /// With a default of true, only false is written on the wire. A message that never mentions
    /// field 22 therefore reads back as true.
    /// </summary>
    private bool _cc_proto_array_compatible = (bool)true;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"cc_proto_array_compatible", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(true)]
    public bool cc_proto_array_compatible
    {
      get { return _cc_proto_array_compatible; }
      set { _cc_proto_array_compatible = value; }
    }
    private bool _cc_utf8_verification = (bool)true;
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"cc_utf8_verification", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(true)]
    public bool cc_utf8_verification
    {
      get { return _cc_utf8_verification; }
      set { _cc_utf8_verification = value; }
    }
    /// <summary>
    /// default(bool) is false, so this flag is written only when it is set to true.
    /// </summary>
    private bool _cc_proto1_text_format = default(bool);
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"cc_proto1_text_format", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool cc_proto1_text_format
    {
      get { return _cc_proto1_text_format; }
      set { _cc_proto1_text_format = value; }
    }
    /// <summary>
    /// The empty-string default means an empty package name is never written and, once read back,
    /// cannot be told apart from a name that was never set.
    /// </summary>
    private string _java_package = @"";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"java_package", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string java_package
    {
      get { return _java_package; }
      set { _java_package = value; }
    }
    private int _py_api_version = (int)2;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"py_api_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)2)]
    public int py_api_version
    {
      get { return _py_api_version; }
      set { _py_api_version = value; }
    }
    private int _java_api_version = (int)2;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"java_api_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)2)]
    public int java_api_version
    {
      get { return _java_api_version; }
      set { _java_api_version = value; }
    }
    /// <summary>
    /// This flag and java_java5_enums below both default to true, so only false values reach the
    /// wire.
    /// </summary>
    private bool _java_use_javaproto2 = (bool)true;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"java_use_javaproto2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(true)]
    public bool java_use_javaproto2
    {
      get { return _java_use_javaproto2; }
      set { _java_use_javaproto2 = value; }
    }
    private bool _java_java5_enums = (bool)true;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"java_java5_enums", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(true)]
    public bool java_java5_enums
    {
      get { return _java_java5_enums; }
      set { _java_java5_enums = value; }
    }
    private bool _java_generate_rpc_baseimpl = default(bool);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"java_generate_rpc_baseimpl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool java_generate_rpc_baseimpl
    {
      get { return _java_generate_rpc_baseimpl; }
      set { _java_generate_rpc_baseimpl = value; }
    }
    private bool _java_use_javastrings = default(bool);
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"java_use_javastrings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool java_use_javastrings
    {
      get { return _java_use_javastrings; }
      set { _java_use_javastrings = value; }
    }
    /// <summary>
    /// Field 19 is declared between 21 and 26; the numbers, not the order of the properties, fix
    /// the encoding.
    /// </summary>
    private string _java_alt_api_package = @"";
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"java_alt_api_package", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string java_alt_api_package
    {
      get { return _java_alt_api_package; }
      set { _java_alt_api_package = value; }
    }
    private bool _java_enable_dual_generate_mutable_api = (bool)true;
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"java_enable_dual_generate_mutable_api", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(true)]
    public bool java_enable_dual_generate_mutable_api
    {
      get { return _java_enable_dual_generate_mutable_api; }
      set { _java_enable_dual_generate_mutable_api = value; }
    }
    private string _java_outer_classname = @"";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"java_outer_classname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string java_outer_classname
    {
      get { return _java_outer_classname; }
      set { _java_outer_classname = value; }
    }
    private bool _java_multiple_files = default(bool);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"java_multiple_files", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool java_multiple_files
    {
      get { return _java_multiple_files; }
      set { _java_multiple_files = value; }
    }
    private bool _java_generate_equals_and_hash = default(bool);
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"java_generate_equals_and_hash", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool java_generate_equals_and_hash
    {
      get { return _java_generate_equals_and_hash; }
      set { _java_generate_equals_and_hash = value; }
    }
    private bool _java_string_check_utf8 = default(bool);
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"java_string_check_utf8", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool java_string_check_utf8
    {
      get { return _java_string_check_utf8; }
      set { _java_string_check_utf8 = value; }
    }
    /// <summary>
    /// The initializer and the attribute both name SPEED (1), which gives the enum that has no zero
    /// member a valid starting value; a field that is absent reads back as SPEED.
    /// </summary>
    private FileOptions.OptimizeMode _optimize_for = FileOptions.OptimizeMode.SPEED;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"optimize_for", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(FileOptions.OptimizeMode.SPEED)]
    public FileOptions.OptimizeMode optimize_for
    {
      get { return _optimize_for; }
      set { _optimize_for = value; }
    }
    private string _go_package = @"";
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"go_package", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string go_package
    {
      get { return _go_package; }
      set { _go_package = value; }
    }
    private string _javascript_package = @"";
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"javascript_package", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string javascript_package
    {
      get { return _javascript_package; }
      set { _javascript_package = value; }
    }
    /// <summary>
    /// Its default of 1 differs from the other api_version fields, which use 2, so writing 2 here
    /// does emit the field.
    /// </summary>
    private int _szl_api_version = (int)1;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"szl_api_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)1)]
    public int szl_api_version
    {
      get { return _szl_api_version; }
      set { _szl_api_version = value; }
    }
    /// <summary>
    /// The three generic_services flags for C++, Java and Python are independent fields (16, 17 and
    /// 18), and each defaults to false.
    /// </summary>
    private bool _cc_generic_services = default(bool);
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"cc_generic_services", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool cc_generic_services
    {
      get { return _cc_generic_services; }
      set { _cc_generic_services = value; }
    }
    private bool _java_generic_services = default(bool);
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"java_generic_services", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool java_generic_services
    {
      get { return _java_generic_services; }
      set { _java_generic_services = value; }
    }
    private bool _py_generic_services = default(bool);
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"py_generic_services", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool py_generic_services
    {
      get { return _py_generic_services; }
      set { _py_generic_services = value; }
    }
    /// <summary>
    /// A plain optional bool under field 23; it is written only when true.
    /// </summary>
    private bool _deprecated = default(bool);
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"deprecated", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool deprecated
    {
      get { return _deprecated; }
      set { _deprecated = value; }
    }
    /// <summary>
    /// The list is readonly and has no setter, so callers change its contents rather than replacing
    /// it. Deserialization adds the elements it reads to the list this instance already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<UninterpretedOption> _uninterpreted_option = new global::System.Collections.Generic.List<UninterpretedOption>();
    /// <summary>
    /// Field 999 is repeated and has no DefaultValue; an empty list writes nothing, and each
    /// element is encoded as its own embedded UninterpretedOption message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(999, Name=@"uninterpreted_option", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UninterpretedOption> uninterpreted_option
    {
      get { return _uninterpreted_option; }
    }
  
    /// <summary>
    /// Holds fields that no property maps to; it stays null until the extension helper creates it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The explicit interface implementation keeps this method off the public surface of the class.
    /// The helper receives the field by ref, so with createIfMissing true it can store a newly
    /// created extension object here, and later calls return that same object.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
