/*
 * Declares the protobuf-net contract describing the context of a recognition request. It records
 * the application and input field it came from, the field's label, hint and integer input
 * settings, the language model and several language codes, keyboard languages, hardware and client
 * ids. All members are optional apart from one repeated list, and each property only stores its
 * backing field, so the class carries no logic. What gets written is decided by comparing each
 * value with its DefaultValue. Tags are not in declaration order (20 and 21 come before 10);
 * protobuf-net orders output by tag, so moving declarations changes nothing, while renumbering
 * breaks existing data.
 */
namespace speech.common
{
  [global::ProtoBuf.ProtoContract(Name=@"RecognitionContext")]
  public partial class RecognitionContext : global::ProtoBuf.IExtensible
  {
    public RecognitionContext() {}
    
    /// <summary>
    /// The empty-string initializer matches DefaultValue, so an untouched field writes nothing and
    /// a message without it decodes to empty, never null. Assigning null also writes nothing,
    /// because protobuf-net skips null values.
    /// </summary>
    private string _application_name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"application_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string application_name
    {
      get { return _application_name; }
      set { _application_name = value; }
    }
    private string _field_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"field_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string field_name
    {
      get { return _field_name; }
      set { _field_name = value; }
    }
    private string _field_id = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"field_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string field_id
    {
      get { return _field_id; }
      set { _field_id = value; }
    }
    /// <summary>
    /// bool defaulting to false: only true is written, as the varint 1, so a reader cannot tell
    /// false from absent.
    /// </summary>
    private bool _single_line = default(bool);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"single_line", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool single_line
    {
      get { return _single_line; }
      set { _single_line = value; }
    }
    private string _label = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string label
    {
      get { return _label; }
      set { _label = value; }
    }
    private string _hint = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"hint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string hint
    {
      get { return _hint; }
      set { _hint = value; }
    }
    /// <summary>
    /// Written as a plain varint (TwosComplement), so a negative value costs ten bytes. 0, the
    /// default, is not written at all, so 0 and absent read back the same.
    /// </summary>
    private int _input_type = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"input_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int input_type
    {
      get { return _input_type; }
      set { _input_type = value; }
    }
    /// <summary>
    /// Same encoding and default handling as input_type; the class does not interpret any bits this
    /// integer may carry.
    /// </summary>
    private int _ime_options = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ime_options", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ime_options
    {
      get { return _ime_options; }
      set { _ime_options = value; }
    }
    private string _language_model = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"language_model", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string language_model
    {
      get { return _language_model; }
      set { _language_model = value; }
    }
    /// <summary>
    /// Declared ahead of language but tagged 20; declaration order has no effect on the bytes
    /// produced.
    /// </summary>
    private string _raw_language = "";
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"raw_language", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string raw_language
    {
      get { return _raw_language; }
      set { _raw_language = value; }
    }
    private string _canonical_language = "";
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"canonical_language", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string canonical_language
    {
      get { return _canonical_language; }
      set { _canonical_language = value; }
    }
    /// <summary>
    /// The raw, canonical and plain language strings are stored independently; nothing here derives
    /// one from another or keeps them consistent.
    /// </summary>
    private string _language = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string language
    {
      get { return _language; }
      set { _language = value; }
    }
    private string _client_id = "";
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string client_id
    {
      get { return _client_id; }
      set { _client_id = value; }
    }
    /// <summary>
    /// Like single_line, only true reaches the wire.
    /// </summary>
    private bool _has_grxml_grammar = default(bool);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"has_grxml_grammar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool has_grxml_grammar
    {
      get { return _has_grxml_grammar; }
      set { _has_grxml_grammar = value; }
    }
    private string _selected_keyboard_language = "";
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"selected_keyboard_language", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string selected_keyboard_language
    {
      get { return _selected_keyboard_language; }
      set { _selected_keyboard_language = value; }
    }
    /// <summary>
    /// Repeated strings with no default, exposed get-only, so callers edit the list in place and
    /// decoding appends to it. Each element is a separate tag-14 entry, order is kept, and an empty
    /// list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _enabled_keyboard_language = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(14, Name=@"enabled_keyboard_language", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> enabled_keyboard_language
    {
      get { return _enabled_keyboard_language; }
    }
  
    private string _voice_search_language = "";
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"voice_search_language", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string voice_search_language
    {
      get { return _voice_search_language; }
      set { _voice_search_language = value; }
    }
    private string _hardware = "";
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"hardware", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string hardware
    {
      get { return _hardware; }
      set { _hardware = value; }
    }
    private string _client_application_id = "";
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"client_application_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string client_application_id
    {
      get { return _client_application_id; }
      set { _client_application_id = value; }
    }
    /// <summary>
    /// Unknown tags met while decoding this message are kept here and written again on encoding, so
    /// passing a message through this class does not drop them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
