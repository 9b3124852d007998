/*
 * Defines the protobuf-net wire contract for an alignment result. It carries the frame duration
 * and cost totals, an ordered list of per-segment records, optional table checksums and file
 * names, and a label-position setting. Each property only reads or writes its backing field, so
 * the attributes alone decide the encoding. The ProtoMember tag numbers, not the C# names or
 * declaration order, map bytes to fields, so renumbering a tag breaks data already written.
 * Segments are nested messages kept in a get-only list that decoding fills in place, and both
 * message types keep unrecognized fields in their own extension object.
 */
namespace alignment
{
  [global::ProtoBuf.ProtoContract(Name=@"AlignmentProto")]
  public partial class AlignmentProto : global::ProtoBuf.IExtensible
  {
    public AlignmentProto() {}
    
    /// <summary>
    /// Required float in 32-bit fixed-size encoding; IsRequired makes protobuf-net write it even
    /// when it holds 0, so a reader always sees tag 1.
    /// </summary>
    private float _frame_duration;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"frame_duration", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float frame_duration
    {
      get { return _frame_duration; }
      set { _frame_duration = value; }
    }
    /// <summary>
    /// total_cost, am_cost and lm_cost are stored independently; nothing here computes the total
    /// from the two parts or checks that they agree.
    /// </summary>
    private float _total_cost;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"total_cost", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float total_cost
    {
      get { return _total_cost; }
      set { _total_cost = value; }
    }
    private float _am_cost;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"am_cost", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float am_cost
    {
      get { return _am_cost; }
      set { _am_cost = value; }
    }
    private float _lm_cost;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"lm_cost", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float lm_cost
    {
      get { return _lm_cost; }
      set { _lm_cost = value; }
    }
    /// <summary>
    /// Created once with the object and exposed get-only, so callers add to or clear this list
    /// rather than replace it; decoding into an existing instance appends segments after those
    /// already present. Group format wraps each segment between start-group and end-group markers
    /// instead of a length prefix, so any reader of tag 5 must expect that encoding.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AlignmentProto.Segment> _segment = new global::System.Collections.Generic.List<AlignmentProto.Segment>();
    [global::ProtoBuf.ProtoMember(5, Name=@"segment", DataFormat = global::ProtoBuf.DataFormat.Group)]
    public global::System.Collections.Generic.List<AlignmentProto.Segment> segment
    {
      get { return _segment; }
    }
  
    /// <summary>
    /// The initializer and DefaultValue must agree. protobuf-net skips writing a value equal to
    /// DefaultValue, and a reader that finds the field absent keeps the initializer. A mismatch
    /// would change the value on a decode/encode round trip.
    /// </summary>
    private string _itable_checksum = "";
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"itable_checksum", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string itable_checksum
    {
      get { return _itable_checksum; }
      set { _itable_checksum = value; }
    }
    private string _itable_filename = "";
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"itable_filename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string itable_filename
    {
      get { return _itable_filename; }
      set { _itable_filename = value; }
    }
    private string _otable_checksum = "";
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"otable_checksum", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string otable_checksum
    {
      get { return _otable_checksum; }
      set { _otable_checksum = value; }
    }
    private string _otable_filename = "";
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"otable_filename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string otable_filename
    {
      get { return _otable_filename; }
      set { _otable_filename = value; }
    }
    /// <summary>
    /// Starts as WORD_INITIAL, the declared default, so WORD_INITIAL is never put on the wire and
    /// an absent tag 21 decodes as WORD_INITIAL rather than UNDEFINED (0). UNDEFINED and WORD_FINAL
    /// are written as varints.
    /// </summary>
    private AlignmentProto.LabelAlignType _word_label_position = AlignmentProto.LabelAlignType.WORD_INITIAL;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"word_label_position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AlignmentProto.LabelAlignType.WORD_INITIAL)]
    public AlignmentProto.LabelAlignType word_label_position
    {
      get { return _word_label_position; }
      set { _word_label_position = value; }
    }
    /// <summary>
    /// Holds fields whose tags this contract does not know; protobuf-net fills it while decoding
    /// and writes it back when encoding, so such fields survive a round trip. Passing
    /// createIfMissing as false returns null when nothing has been stored.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    [global::ProtoBuf.ProtoContract(Name=@"Segment")]
    public partial class Segment : global::ProtoBuf.IExtensible
    {
      public Segment() {}
      
      /// <summary>
      /// Segment tags 6 to 16 are counted within Segment's own message, so they only need to be
      /// unique inside Segment. start and end are plain varints (TwosComplement), so a negative
      /// value costs ten bytes; nothing here checks that start does not exceed end.
      /// </summary>
      private long _start;
      [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long start
      {
        get { return _start; }
        set { _start = value; }
      }
      private long _end;
      [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long end
      {
        get { return _end; }
        set { _end = value; }
      }
      private float _cost;
      [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      public float cost
      {
        get { return _cost; }
        set { _cost = value; }
      }
      private float _am_cost;
      [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"am_cost", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      public float am_cost
      {
        get { return _am_cost; }
        set { _am_cost = value; }
      }
      private float _lm_cost;
      [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"lm_cost", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      public float lm_cost
      {
        get { return _lm_cost; }
        set { _lm_cost = value; }
      }
      /// <summary>
      /// ilabel and olabel are stored apart from ilabel_str and olabel_str; nothing here keeps a
      /// number and its string in step.
      /// </summary>
      private long _ilabel;
      [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"ilabel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long ilabel
      {
        get { return _ilabel; }
        set { _ilabel = value; }
      }
      private long _olabel;
      [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"olabel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long olabel
      {
        get { return _olabel; }
        set { _olabel = value; }
      }
      /// <summary>
      /// Required strings with no initializer, so a new Segment holds null here until a caller or
      /// the decoder sets them.
      /// </summary>
      private string _ilabel_str;
      [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"ilabel_str", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string ilabel_str
      {
        get { return _ilabel_str; }
        set { _ilabel_str = value; }
      }
      private string _olabel_str;
      [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"olabel_str", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string olabel_str
      {
        get { return _olabel_str; }
        set { _olabel_str = value; }
      }
      /// <summary>
      /// Repeated varints, each written as its own tag-15 entry because IsPacked is not set; list
      /// order is kept. An empty list writes nothing.
      /// </summary>
      private readonly global::System.Collections.Generic.List<long> _states = new global::System.Collections.Generic.List<long>();
      [global::ProtoBuf.ProtoMember(15, Name=@"states", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<long> states
      { get { return _states; } }
    
      private float _confidence;
      [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"confidence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      public float confidence
      {
        get { return _confidence; }
        set { _confidence = value; }
      }
      /// <summary>
      /// Segment keeps its own unknown fields, separate from the outer message's extension object.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
      
    /// <summary>
    /// ProtoEnum values equal the C# numbers, so each member goes on the wire as that integer.
    /// UNDEFINED is 0 and is the C# default for the enum, yet word_label_position starts at
    /// WORD_INITIAL, so a fresh message never holds UNDEFINED unless it is assigned.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"LabelAlignType")]
    public enum LabelAlignType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"UNDEFINED", Value=0)]
      UNDEFINED = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"WORD_INITIAL", Value=1)]
      WORD_INITIAL = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"WORD_FINAL", Value=2)]
      WORD_FINAL = 2
    }
  
  }
}
