/*
 * Defines protobuf-net contracts for decoded recognition output and its semantic interpretation. A
 * DecodedWord ties text to a start and end frame. A Slot is a named value with an optional
 * literal, confidence, child slots, word lists before and after text normalization, and
 * alternates. An Interpretation groups slots with a confidence and grammar id, and SemanticResult,
 * in the greco namespace, lists interpretations. WordConfFeature and UtteranceConfFeature are flat
 * sets of float scores that no other type here references. Every type only stores values, and each
 * keeps unknown fields in its own extension object.
 */
namespace speech
{
  [global::ProtoBuf.ProtoContract(Name=@"DecodedWord")]
  public partial class DecodedWord : global::ProtoBuf.IExtensible
  {
    public DecodedWord() {}
    
    /// <summary>
    /// Required and without an initializer, so a new DecodedWord holds null text until it is set.
    /// </summary>
    private string _text;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string text
    {
      get { return _text; }
      set { _text = value; }
    }
    /// <summary>
    /// Frame indices are unsigned varints. A word spanning frames 10 to 25 stores start_frame 10
    /// and end_frame 25; nothing here checks that start does not exceed end.
    /// </summary>
    private uint _start_frame;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"start_frame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint start_frame
    {
      get { return _start_frame; }
      set { _start_frame = value; }
    }
    private uint _end_frame;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"end_frame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint end_frame
    {
      get { return _end_frame; }
      set { _end_frame = value; }
    }
    /// <summary>
    /// Unknown fields of a decoded word are held here and re-emitted on encoding.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"WordConfFeature")]
  public partial class WordConfFeature : global::ProtoBuf.IExtensible
  {
    public WordConfFeature() {}
    
    /// <summary>
    /// Each feature is an optional float defaulting to 0. Exactly 0 is not written and reads back
    /// as 0, so zero and absent look the same. Any other value takes four bytes plus its tag
    /// (FixedSize).
    /// </summary>
    private float _lat_posterior = default(float);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lat_posterior", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float lat_posterior
    {
      get { return _lat_posterior; }
      set { _lat_posterior = value; }
    }
    private float _frame_posterior = default(float);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"frame_posterior", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float frame_posterior
    {
      get { return _frame_posterior; }
      set { _frame_posterior = value; }
    }
    /// <summary>
    /// Held as a float rather than an integer, so a count passes through float conversion; whole
    /// numbers up to 16,777,216 convert exactly.
    /// </summary>
    private float _num_phones = default(float);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num_phones", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float num_phones
    {
      get { return _num_phones; }
      set { _num_phones = value; }
    }
    private float _word_duration = default(float);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"word_duration", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float word_duration
    {
      get { return _word_duration; }
      set { _word_duration = value; }
    }
    private float _ascore_mean = default(float);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ascore_mean", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float ascore_mean
    {
      get { return _ascore_mean; }
      set { _ascore_mean = value; }
    }
    private float _ascore_stddev = default(float);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ascore_stddev", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float ascore_stddev
    {
      get { return _ascore_stddev; }
      set { _ascore_stddev = value; }
    }
    private float _ascore_worst = default(float);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ascore_worst", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float ascore_worst
    {
      get { return _ascore_worst; }
      set { _ascore_worst = value; }
    }
    private float _ascore_meandiff = default(float);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ascore_meandiff", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float ascore_meandiff
    {
      get { return _ascore_meandiff; }
      set { _ascore_meandiff = value; }
    }
    private float _ascore_best = default(float);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ascore_best", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float ascore_best
    {
      get { return _ascore_best; }
      set { _ascore_best = value; }
    }
    private float _lm_score = default(float);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"lm_score", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float lm_score
    {
      get { return _lm_score; }
      set { _lm_score = value; }
    }
    private float _dur_score = default(float);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"dur_score", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float dur_score
    {
      get { return _dur_score; }
      set { _dur_score = value; }
    }
    /// <summary>
    /// am_score, lm_score and dur_score sit beside the ascore_* statistics; nothing in this class
    /// computes any of them from the others.
    /// </summary>
    private float _am_score = default(float);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"am_score", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float am_score
    {
      get { return _am_score; }
      set { _am_score = value; }
    }
    /// <summary>
    /// Same default-zero rule as the other features: a posterior of 0 is indistinguishable from an
    /// unset one.
    /// </summary>
    private float _pivot_posterior = default(float);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"pivot_posterior", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float pivot_posterior
    {
      get { return _pivot_posterior; }
      set { _pivot_posterior = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"UtteranceConfFeature")]
  public partial class UtteranceConfFeature : global::ProtoBuf.IExtensible
  {
    public UtteranceConfFeature() {}
    
    /// <summary>
    /// Utterance-level scores follow the same rule as WordConfFeature: each is written only when
    /// non-zero and decodes to 0 when absent.
    /// </summary>
    private float _semantic_conf = default(float);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"semantic_conf", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float semantic_conf
    {
      get { return _semantic_conf; }
      set { _semantic_conf = value; }
    }
    private float _avg_word_conf = default(float);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"avg_word_conf", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float avg_word_conf
    {
      get { return _avg_word_conf; }
      set { _avg_word_conf = value; }
    }
    private float _avg_am_score = default(float);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"avg_am_score", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float avg_am_score
    {
      get { return _avg_am_score; }
      set { _avg_am_score = value; }
    }
    private float _avg_lm_score = default(float);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"avg_lm_score", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float avg_lm_score
    {
      get { return _avg_lm_score; }
      set { _avg_lm_score = value; }
    }
    private float _avg_lat_posterior = default(float);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"avg_lat_posterior", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float avg_lat_posterior
    {
      get { return _avg_lat_posterior; }
      set { _avg_lat_posterior = value; }
    }
    private float _high_lat_posterior = default(float);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"high_lat_posterior", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float high_lat_posterior
    {
      get { return _high_lat_posterior; }
      set { _high_lat_posterior = value; }
    }
    /// <summary>
    /// num_words is a float like the other features; for example 12 words is stored as 12.0, which
    /// is exact.
    /// </summary>
    private float _num_words = default(float);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"num_words", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float num_words
    {
      get { return _num_words; }
      set { _num_words = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"Slot")]
  public partial class Slot : global::ProtoBuf.IExtensible
  {
    public Slot() {}
    
    /// <summary>
    /// name and value are required and start as null; nothing in this class fills them in, so
    /// callers set both before encoding.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private string _value;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string value
    {
      get { return _value; }
      set { _value = value; }
    }
    /// <summary>
    /// Tagged 4 though declared before confidence (tag 3); tags, not declaration order, fix the
    /// wire layout.
    /// </summary>
    private string _literal = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"literal", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string literal
    {
      get { return _literal; }
      set { _literal = value; }
    }
    /// <summary>
    /// Defaults to -1, matching DefaultValue(-1F): a confidence of -1 is never written, and a slot
    /// decoded without tag 3 reads -1. Any other score, including 0, is written.
    /// </summary>
    private float _confidence = float.Parse("-1");
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"confidence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(-1F)]
    public float confidence
    {
      get { return _confidence; }
      set { _confidence = value; }
    }
    /// <summary>
    /// Child slots of the same type make Slot a tree; each child is a nested length-prefixed
    /// message, and decoding appends children to this get-only list in order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Slot> _subslot = new global::System.Collections.Generic.List<Slot>();
    [global::ProtoBuf.ProtoMember(5, Name=@"subslot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Slot> subslot
    {
      get { return _subslot; }
    }
  
    /// <summary>
    /// decoded_words belongs with value and pretextnorm_decoded_words with pretextnorm_value;
    /// nothing here keeps either list in step with its string.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DecodedWord> _decoded_words = new global::System.Collections.Generic.List<DecodedWord>();
    [global::ProtoBuf.ProtoMember(7, Name=@"decoded_words", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DecodedWord> decoded_words
    {
      get { return _decoded_words; }
    }
  
    /// <summary>
    /// Empty by default, so an unset pretextnorm_value writes nothing and decodes back as empty.
    /// </summary>
    private string _pretextnorm_value = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"pretextnorm_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string pretextnorm_value
    {
      get { return _pretextnorm_value; }
      set { _pretextnorm_value = value; }
    }
    private readonly global::System.Collections.Generic.List<DecodedWord> _pretextnorm_decoded_words = new global::System.Collections.Generic.List<DecodedWord>();
    [global::ProtoBuf.ProtoMember(9, Name=@"pretextnorm_decoded_words", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DecodedWord> pretextnorm_decoded_words
    {
      get { return _pretextnorm_decoded_words; }
    }
  
    /// <summary>
    /// Optional nested message; null, the default, writes nothing and an absent tag 18 leaves it
    /// null, so readers check for null before use.
    /// </summary>
    private speech.common.RecognitionClientAlternates _alternates = null;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"alternates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public speech.common.RecognitionClientAlternates alternates
    {
      get { return _alternates; }
      set { _alternates = value; }
    }
    /// <summary>
    /// Unknown slot fields survive a decode/encode round trip through this object.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"Interpretation")]
  public partial class Interpretation : global::ProtoBuf.IExtensible
  {
    public Interpretation() {}
    
    /// <summary>
    /// Slots keep their list order through encoding; decoding into an existing Interpretation
    /// appends to this get-only list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Slot> _slot = new global::System.Collections.Generic.List<Slot>();
    [global::ProtoBuf.ProtoMember(1, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Slot> slot
    {
      get { return _slot; }
    }
  
    /// <summary>
    /// Defaults to 1, matching DefaultValue(1F). An interpretation with confidence 1 writes no tag
    /// 2, and one decoded without tag 2 reads 1, not 0. Slot's confidence instead defaults to -1.
    /// </summary>
    private float _confidence = 1F;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"confidence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(1F)]
    public float confidence
    {
      get { return _confidence; }
      set { _confidence = value; }
    }
    /// <summary>
    /// Empty by default and skipped on the wire when empty.
    /// </summary>
    private string _grammar_id = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"grammar_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string grammar_id
    {
      get { return _grammar_id; }
      set { _grammar_id = value; }
    }
    /// <summary>
    /// Holds unknown fields of an interpretation for re-emission on encoding.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
}

namespace greco
{
  [global::ProtoBuf.ProtoContract(Name=@"SemanticResult")]
  public partial class SemanticResult : global::ProtoBuf.IExtensible
  {
    public SemanticResult() {}
    
    /// <summary>
    /// Interpretations in list order, each a length-prefixed nested message; decoding into an
    /// existing SemanticResult appends rather than replaces.
    /// </summary>
    private readonly global::System.Collections.Generic.List<speech.Interpretation> _interpretation = new global::System.Collections.Generic.List<speech.Interpretation>();
    [global::ProtoBuf.ProtoMember(1, Name=@"interpretation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<speech.Interpretation> interpretation
    {
      get { return _interpretation; }
    }
  
    /// <summary>
    /// SemanticResult keeps unknown fields here, apart from those kept by each Interpretation.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
