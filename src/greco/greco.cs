/*
 * Declares protobuf-net message contracts for a speech recognition exchange: session parameters,
 * audio and level events, endpointer and hotword events, and recognition events. Those recognition
 * events carry partial results or full results made of hypotheses. The classes hold no logic
 * beyond property access; protobuf-net reads the ProtoMember tags, data formats and DefaultValue
 * attributes to encode and decode them. RecognitionEvent nests RecognitionResult and
 * PartialResult, which in turn hold lists of Hypothesis and PartialPart. Every class implements
 * IExtensible, so fields with tags it does not declare are kept in a lazily created extension
 * object and written back out when the message is serialized again.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using speech;
using speech.common;

namespace greco
{
  /// <summary>
  /// One candidate transcription; RecognitionResult keeps these in its repeated tag 3. Tags here
  /// run 1, 2, 5, 6, 7, 11, 12 and 13 rather than in declaration order: protobuf-net matches fields
  /// by tag alone, so member order is free but a tag must not be renumbered or reused once encoded
  /// data exists.
  /// </summary>
  [ProtoContract(Name = "Hypothesis")]
  public class Hypothesis : IExtensible
  {
    /// <summary>
    /// Backing fields start at the same values their DefaultValue attributes name. protobuf-net
    /// omits a member equal to its default and leaves the initializer in place when the tag is
    /// absent, so the two must stay in step for a value to round-trip.
    /// </summary>
    private string _text = "";
    private string _prenorm_text = "";
    private string _scrubbed_text = "";
    private SemanticResult _semantic_result;
    private float _confidence = 0.0f;
    private bool _accept = true;
    /// <summary>
    /// Readonly and created up front, so the repeated tag 5 always has a list to append to while
    /// decoding; callers add to it rather than replace it.
    /// </summary>
    private readonly List<WordConfFeature> _word_conf_feature = new List<WordConfFeature>();
    private RecognitionClientAlternates _alternates;
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not declare; it stays null until
    /// GetExtensionObject is asked to create it.
    /// </summary>
    private IExtension extensionObject;

    [System.ComponentModel.DefaultValueAttribute("")]
    [ProtoMember(1, IsRequired = false, Name = "text", DataFormat = DataFormat.Default)]
    public string text
    {
      get { return _text; }
      set { _text = value; }
    }

    [System.ComponentModel.DefaultValueAttribute("")]
    [ProtoMember(12, IsRequired = false, Name = "prenorm_text", DataFormat = DataFormat.Default)]

    public string prenorm_text
    {
      get { return _prenorm_text; }
      set { _prenorm_text = value; }
    }

    [System.ComponentModel.DefaultValueAttribute("")]
    [ProtoMember(13, IsRequired = false, Name = "scrubbed_text", DataFormat = DataFormat.Default)]
    public string scrubbed_text
    {
      get { return _scrubbed_text; }
      set { _scrubbed_text = value; }
    }

    [System.ComponentModel.DefaultValueAttribute(null)]
    [ProtoMember(7, IsRequired = false, Name = "semantic_result", DataFormat = DataFormat.Default)]
    public SemanticResult semantic_result
    {
      get { return _semantic_result; }
      set { _semantic_result = value; }
    }

    /// <summary>
    /// FixedSize encodes a non-default confidence as a four-byte fixed32; exactly 0.0 is not
    /// written at all and reads back as 0.0 from the initializer.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute(0.0f)]
    [ProtoMember(2, IsRequired = false, Name = "confidence", DataFormat = DataFormat.FixedSize)]
    public float confidence
    {
      get { return _confidence; }
      set { _confidence = value; }
    }

    /// <summary>
    /// Worked case: accept true writes nothing for tag 11, while false writes the tag. A reader
    /// that finds no tag 11 keeps the initializer's true, so both values survive a round trip only
    /// because the initializer and the attribute agree.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute(true)]
    [ProtoMember(11, IsRequired = false, Name = "accept", DataFormat = DataFormat.Default)]
    public bool accept
    {
      get { return _accept; }
      set { _accept = value; }
    }

    /// <summary>
    /// Repeated member with no default: an empty list writes nothing, and each element is written
    /// as its own length-prefixed entry under tag 5, appended in wire order on read.
    /// </summary>
    [ProtoMember(5, Name = "word_conf_feature", DataFormat = DataFormat.Default)]
    public List<WordConfFeature> word_conf_feature
    {
      get { return _word_conf_feature; }
    }

    [System.ComponentModel.DefaultValueAttribute(null)]
    [ProtoMember(6, IsRequired = false, Name = "alternates", DataFormat = DataFormat.Default)]
    public RecognitionClientAlternates alternates
    {
      get { return _alternates; }
      set { _alternates = value; }
    }

    /// <summary>
    /// Explicit interface member that protobuf-net calls. With createIfMissing false it returns the
    /// current store or null; with true it creates the store and keeps it in extensionObject
    /// through the ref argument, so later calls see the same instance.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A result with its time span and hypotheses; RecognitionEvent uses this same type for both its
  /// result and combined_result tags.
  /// </summary>
  [ProtoContract(Name = "RecognitionResult")]
  public class RecognitionResult : IExtensible
  {
    private long _start_time_usec = (long)0;
    private long _end_time_usec = (long)0;
    private byte[] _lattice_fst = null;
    private readonly List<Hypothesis> _hypothesis = new List<Hypothesis>();
    private IExtension extensionObject;

    /// <summary>
    /// TwosComplement stores the long as a plain varint without zigzag: 300 takes two bytes, any
    /// negative value takes ten, and 0 is skipped as the default.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute((long)0)]
    [ProtoMember(1, IsRequired = false, Name = "start_time_usec", DataFormat = DataFormat.TwosComplement)]
    public long start_time_usec
    {
      get { return _start_time_usec; }
      set { _start_time_usec = value; }
    }

    [System.ComponentModel.DefaultValueAttribute((long)0)]
    [ProtoMember(2, IsRequired = false, Name = "end_time_usec", DataFormat = DataFormat.TwosComplement)]
    public long end_time_usec
    {
      get { return _end_time_usec; }
      set { _end_time_usec = value; }
    }

    /// <summary>
    /// Repeated tag 3, decoded by appending to the readonly list; a message carrying three
    /// hypothesis entries yields a list of three in the order they appeared.
    /// </summary>
    [ProtoMember(3, Name = "hypothesis", DataFormat = DataFormat.Default)]
    public List<Hypothesis> hypothesis
    {
      get { return _hypothesis; }
    }

    /// <summary>
    /// Raw bytes written length-prefixed and carried without interpretation; the null default is
    /// not written.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute(null)]
    [ProtoMember(4, IsRequired = false, Name = "lattice_fst", DataFormat = DataFormat.Default)]
    public byte[] lattice_fst
    {
      get { return _lattice_fst; }
      set { _lattice_fst = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Pairs one of three event kinds with a timestamp.
  /// </summary>
  [ProtoContract(Name = "EndpointerEvent")]
  public class EndpointerEvent : IExtensible
  {
    public EndpointerEvent()
    {
    }

    /// <summary>
    /// Starts at START_OF_SPEECH to match the DefaultValue, so a start-of-speech event encodes with
    /// no tag 1 at all.
    /// </summary>
    private EventType _event_type = EventType.START_OF_SPEECH;
    /// <summary>
    /// Nested enum, a separate type from the HotwordEvent and RecognitionEvent enums of the same
    /// simple name. Each ProtoEnum Value equals its C# value, so the integer itself is what goes on
    /// the wire.
    /// </summary>
    [ProtoContract(Name = "EventType")]
    public enum EventType
    {
      [ProtoEnum(Name = "START_OF_SPEECH", Value = 0)]
      START_OF_SPEECH = 0,
      [ProtoEnum(Name = "END_OF_SPEECH", Value = 1)]
      END_OF_SPEECH = 1,
      [ProtoEnum(Name = "END_OF_AUDIO", Value = 2)]
      END_OF_AUDIO = 2
    }

    [System.ComponentModel.DefaultValueAttribute(EventType.START_OF_SPEECH)]
    [ProtoMember(1, IsRequired = false, Name = "event_type", DataFormat = DataFormat.TwosComplement)]
    public EventType event_type
    {
      get { return _event_type; }
      set { _event_type = value; }
    }

    /// <summary>
    /// Varint long under tag 2; zero is the default and is omitted.
    /// </summary>
    private long _time_usec = (long)0;
    [System.ComponentModel.DefaultValueAttribute((long)0)]
    [ProtoMember(2, IsRequired = false, Name = "time_usec", DataFormat = DataFormat.TwosComplement)]
    public long time_usec
    {
      get { return _time_usec; }
      set { _time_usec = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Carries one chunk of bytes under tag 1, passed through as-is; a null chunk is not written.
  /// </summary>
  [ProtoContract(Name = "AudioEvent")]
  public class AudioEvent : IExtensible
  {
    public AudioEvent()
    {
    }

    private byte[] _data = null;
    [System.ComponentModel.DefaultValueAttribute(null)]
    [ProtoMember(1, IsRequired = false, Name = "data", DataFormat = DataFormat.Default)]
    public byte[] data
    {
      get { return _data; }
      set { _data = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Pairs a level reading, encoded as a four-byte float, with a varint timestamp under tag 2.
  /// </summary>
  [ProtoContract(Name = "AudioLevelEvent")]
  public class AudioLevelEvent : IExtensible
  {
    public AudioLevelEvent()
    {
    }

    private float _level = (float)0;
    [System.ComponentModel.DefaultValueAttribute((float)0)]
    [ProtoMember(1, IsRequired = false, Name = "level", DataFormat = DataFormat.FixedSize)]
    public float level
    {
      get { return _level; }
      set { _level = value; }
    }

    private long _time_usec = (long)0;
    [System.ComponentModel.DefaultValueAttribute((long)0)]
    [ProtoMember(2, IsRequired = false, Name = "time_usec", DataFormat = DataFormat.TwosComplement)]
    public long time_usec
    {
      get { return _time_usec; }
      set { _time_usec = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [ProtoContract(Name = "HotwordEvent")]
  public class HotwordEvent : IExtensible
  {
    public HotwordEvent()
    {
    }

    /// <summary>
    /// START_OF_HOTWORD is value 0 and the default, so that kind is omitted and restored from this
    /// initializer on read.
    /// </summary>
    private EventType _event_type = EventType.START_OF_HOTWORD;
    [ProtoContract(Name = "EventType")]
    public enum EventType
    {
      [ProtoEnum(Name = "START_OF_HOTWORD", Value = 0)]
      START_OF_HOTWORD = 0,
      [ProtoEnum(Name = "END_OF_HOTWORD", Value = 1)]
      END_OF_HOTWORD = 1
    }

    [System.ComponentModel.DefaultValueAttribute(EventType.START_OF_HOTWORD)]
    [ProtoMember(1, IsRequired = false, Name = "event_type", DataFormat = DataFormat.TwosComplement)]
    public EventType event_type
    {
      get { return _event_type; }
      set { _event_type = value; }
    }

    /// <summary>
    /// Here tag 3, not 2, carries time_usec, unlike EndpointerEvent and AudioLevelEvent; code that
    /// maps between these messages must not assume matching tag numbers.
    /// </summary>
    private long _time_usec = (long)0;
    [System.ComponentModel.DefaultValueAttribute((long)0)]
    [ProtoMember(3, IsRequired = false, Name = "time_usec", DataFormat = DataFormat.TwosComplement)]
    public long time_usec
    {
      get { return _time_usec; }
      set { _time_usec = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// One text segment of a PartialResult, which holds these in order under its repeated tag 1.
  /// </summary>
  [ProtoContract(Name = "PartialPart")]
  public class PartialPart : IExtensible
  {
    private string _text = "";

    [System.ComponentModel.DefaultValueAttribute("")]
    [ProtoMember(1, IsRequired = false, Name = "text", DataFormat = DataFormat.Default)]
    public string text
    {
      get { return _text; }
      set { _text = value; }
    }

    /// <summary>
    /// Starts at 0 to match its DefaultValue, so a zero stability is not written and reads back as
    /// 0.
    /// </summary>
    private double _stability = (double)0;
    [System.ComponentModel.DefaultValueAttribute((double)0.0)]
    [ProtoMember(2, IsRequired = false, Name = "stability", DataFormat = DataFormat.TwosComplement)]
    public double stability
    {
      get { return _stability; }
      set { _stability = value; }
    }
    private SemanticResult _semantic_result;
    [System.ComponentModel.DefaultValueAttribute(null)]
    [ProtoMember(3, IsRequired = false, Name = "semantic_result", DataFormat = DataFormat.Default)]
    public SemanticResult semantic_result
    {
      get { return _semantic_result; }
      set { _semantic_result = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// An interim result: ordered text parts, a time span, per-word confidence features and a group
  /// of hotword fields. Its tags run 1, 2, 3, 6, 7, 8, 9, 11 and 12, and each must keep its number
  /// for existing data to decode.
  /// </summary>
  [ProtoContract(Name = "PartialResult")]
  public class PartialResult : IExtensible
  {
    /// <summary>
    /// Readonly so decoding appends parts to the same list instance; it is never null.
    /// </summary>
    private readonly List<PartialPart> _part = new List<PartialPart>();
    [ProtoMember(1, Name = "part", DataFormat = DataFormat.Default)]
    public List<PartialPart> part
    {
      get { return _part; }
    }

    private long _start_time_usec = (long)0;
    [System.ComponentModel.DefaultValueAttribute((long)0)]
    [ProtoMember(2, IsRequired = false, Name = "start_time_usec", DataFormat = DataFormat.TwosComplement)]
    public long start_time_usec
    {
      get { return _start_time_usec; }
      set { _start_time_usec = value; }
    }

    private long _end_time_usec = (long)0;
    [System.ComponentModel.DefaultValueAttribute((long)0)]
    [ProtoMember(3, IsRequired = false, Name = "end_time_usec", DataFormat = DataFormat.TwosComplement)]
    public long end_time_usec
    {
      get { return _end_time_usec; }
      set { _end_time_usec = value; }
    }

    private readonly List<WordConfFeature> _word_conf_feature = new List<WordConfFeature>();
    [ProtoMember(6, Name = "word_conf_feature", DataFormat = DataFormat.Default)]
    public List<WordConfFeature> word_conf_feature
    {
      get { return _word_conf_feature; }
    }

    /// <summary>
    /// Null by default and then not written; a reader that sees no tag 7 leaves it null, so callers
    /// must check before reading into it.
    /// </summary>
    private HotwordConfidenceFeature _hotword_conf_feature;
    [System.ComponentModel.DefaultValueAttribute(null)]
    [ProtoMember(7, IsRequired = false, Name = "hotword_conf_feature", DataFormat = DataFormat.Default)]
    public HotwordConfidenceFeature hotword_conf_feature
    {
      get { return _hotword_conf_feature; }
      set { _hotword_conf_feature = value; }
    }

    private float _hotword_confidence = (float)0;
    [System.ComponentModel.DefaultValueAttribute((float)0)]
    [ProtoMember(8, IsRequired = false, Name = "hotword_confidence", DataFormat = DataFormat.FixedSize)]
    public float hotword_confidence
    {
      get { return _hotword_confidence; }
      set { _hotword_confidence = value; }
    }

    /// <summary>
    /// False is the default, so only a fired hotword adds tag 9 to the encoding.
    /// </summary>
    private bool _hotword_fired = false;
    [System.ComponentModel.DefaultValueAttribute(false)]
    [ProtoMember(9, IsRequired = false, Name = "hotword_fired", DataFormat = DataFormat.Default)]
    public bool hotword_fired
    {
      get { return _hotword_fired; }
      set { _hotword_fired = value; }
    }

    /// <summary>
    /// Start and end use tags 11 and 12 as plain varint longs; zero in either is omitted.
    /// </summary>
    private long _hotword_start_time_usec = (long)0;
    [System.ComponentModel.DefaultValueAttribute((long)0)]
    [ProtoMember(11, IsRequired = false, Name = "hotword_start_time_usec", DataFormat = DataFormat.TwosComplement)]
    public long hotword_start_time_usec
    {
      get { return _hotword_start_time_usec; }
      set { _hotword_start_time_usec = value; }
    }

    private long _hotword_end_time_usec = (long)0;
    [System.ComponentModel.DefaultValueAttribute((long)0)]
    [ProtoMember(12, IsRequired = false, Name = "hotword_end_time_usec", DataFormat = DataFormat.TwosComplement)]
    public long hotword_end_time_usec
    {
      get { return _hotword_end_time_usec; }
      set { _hotword_end_time_usec = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Top-level event combining an event kind, a status and up to three nested payloads. Any of
  /// result, partial_result and combined_result may be null, and a null payload is simply not
  /// written, so a reader must test each before use.
  /// </summary>
  [ProtoContract(Name = "RecognitionEvent")]
  public class RecognitionEvent : IExtensible
  {
    public RecognitionEvent()
    {
    }

    /// <summary>
    /// RECOGNITION_RESULT is value 0 and the default, so that kind is omitted from the encoding and
    /// restored from this initializer.
    /// </summary>
    private EventType _event_type = EventType.RECOGNITION_RESULT;
    [ProtoContract(Name = "EventType")]
    public enum EventType
    {
      [ProtoEnum(Name = "RECOGNITION_RESULT", Value = 0)]
      RECOGNITION_RESULT = 0,
      [ProtoEnum(Name = "RECOGNITION_COMPLETED", Value = 1)]
      RECOGNITION_COMPLETED = 1
    }

    [System.ComponentModel.DefaultValueAttribute(EventType.RECOGNITION_RESULT)]
    [ProtoMember(1, IsRequired = false, Name = "event_type", DataFormat = DataFormat.TwosComplement)]
    public EventType event_type
    {
      get { return _event_type; }
      set { _event_type = value; }
    }

    /// <summary>
    /// StatusCode comes from the referenced speech namespaces; STATUS_SUCCESS is both initializer
    /// and default, so a successful event writes no tag 2.
    /// </summary>
    private StatusCode _status = StatusCode.STATUS_SUCCESS;
    [System.ComponentModel.DefaultValueAttribute(StatusCode.STATUS_SUCCESS)]
    [ProtoMember(2, IsRequired = false, Name = "status", DataFormat = DataFormat.TwosComplement)]
    public StatusCode status
    {
      get { return _status; }
      set { _status = value; }
    }

    private RecognitionResult _result = null;
    [System.ComponentModel.DefaultValueAttribute(null)]
    [ProtoMember(3, IsRequired = false, Name = "result", DataFormat = DataFormat.Default)]
    public RecognitionResult result
    {
      get { return _result; }
      set { _result = value; }
    }

    private PartialResult _partial_result = null;
    [System.ComponentModel.DefaultValueAttribute(null)]
    [ProtoMember(4, IsRequired = false, Name = "partial_result", DataFormat = DataFormat.Default)]
    public PartialResult partial_result
    {
      get { return _partial_result; }
      set { _partial_result = value; }
    }

    private RecognitionResult _combined_result = null;
    [System.ComponentModel.DefaultValueAttribute(null)]
    [ProtoMember(5, IsRequired = false, Name = "combined_result", DataFormat = DataFormat.Default)]
    public RecognitionResult combined_result
    {
      get { return _combined_result; }
      set { _combined_result = value; }
    }

    /// <summary>
    /// Varint long under tag 6; zero is omitted.
    /// </summary>
    private long _generation_time_ms = (long)0;
    [System.ComponentModel.DefaultValueAttribute((long)0)]
    [ProtoMember(6, IsRequired = false, Name = "generation_time_ms", DataFormat = DataFormat.TwosComplement)]
    public long generation_time_ms
    {
      get { return _generation_time_ms; }
      set { _generation_time_ms = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Settings for a recognizer session, each an optional tag with a default that is not written
  /// when left unchanged.
  /// </summary>
  [ProtoContract(Name = "RecognizerSessionParams")]
  public class RecognizerSessionParams : IExtensible
  {
    public RecognizerSessionParams()
    {
    }

    /// <summary>
    /// LINEAR16 is value 0, both initializer and default, so it is not written; any other audio
    /// type is written as its enum value.
    /// </summary>
    private AudioType _type = AudioType.LINEAR16;
    [ProtoContract(Name = "AudioType")]
    public enum AudioType
    {
      [ProtoEnum(Name = "LINEAR16", Value = 0)]
      LINEAR16 = 0,
      [ProtoEnum(Name = "FLOAT32", Value = 1)]
      FLOAT32 = 1,
      [ProtoEnum(Name = "FLAC", Value = 2)]
      FLAC = 2,
      [ProtoEnum(Name = "AMR", Value = 3)]
      AMR = 3,
      [ProtoEnum(Name = "MULAW", Value = 4)]
      MULAW = 4,
      [ProtoEnum(Name = "SPEEX_NB", Value = 5)]
      SPEEX_NB = 5,
      [ProtoEnum(Name = "SPEEX_WB", Value = 6)]
      SPEEX_WB = 6,
      [ProtoEnum(Name = "OGG_VORBIS", Value = 7)]
      OGG_VORBIS = 7
    }

    [System.ComponentModel.DefaultValueAttribute(AudioType.LINEAR16)]
    [ProtoMember(1, IsRequired = false, Name = "type", DataFormat = DataFormat.TwosComplement)]
    public AudioType type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Worked case: 16000 is written as a four-byte fixed32 under tag 2, while 8000 is omitted and
    /// a reader restores 8000 from this initializer. Changing only one of the initializer or the
    /// attribute would make an omitted rate read back differently from what was sent.
    /// </summary>
    private float _sample_rate = 8000.0f;
    [System.ComponentModel.DefaultValueAttribute(8000.0f)]
    [ProtoMember(2, IsRequired = false, Name = "sample_rate", DataFormat = DataFormat.FixedSize)]
    public float sample_rate
    {
      get { return _sample_rate; }
      set { _sample_rate = value; }
    }

    /// <summary>
    /// True in both the initializer and the attribute, so only false is written under tag 3.
    /// </summary>
    private bool _mask_offensive_words = true;
    [System.ComponentModel.DefaultValueAttribute(true)]
    [ProtoMember(3, IsRequired = false, Name = "mask_offensive_words", DataFormat = DataFormat.Default)]
    public bool mask_offensive_words
    {
      get { return _mask_offensive_words; }
      set { _mask_offensive_words = value; }
    }

    private bool _enable_alternates = false;
    [System.ComponentModel.DefaultValueAttribute(false)]
    [ProtoMember(4, IsRequired = false, Name = "enable_alternates", DataFormat = DataFormat.Default)]
    public bool enable_alternates
    {
      get { return _enable_alternates; }
      set { _enable_alternates = value; }
    }

    [ProtoMember(5, IsRequired = false, Name = "alternate_params", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValueAttribute(null)]
    public AlternateParams alternate_params
    {
      get { return _alternate_params; }
      set { _alternate_params = value; }
    }

    /// <summary>
    /// Varint int under tag 6; 0 is the default and is not written.
    /// </summary>
    private int _num_nbest = 0;
    [System.ComponentModel.DefaultValueAttribute(0)]
    [ProtoMember(6, IsRequired = false, Name = "num_nbest", DataFormat = DataFormat.TwosComplement)]
    public int num_nbest
    {
      get { return _num_nbest; }
      set { _num_nbest = value; }
    }

    /// <summary>
    /// True in both places, so only disabling partial results adds tag 7.
    /// </summary>
    private bool _enable_partial_results = true;
    [System.ComponentModel.DefaultValueAttribute(true)]
    [ProtoMember(7, IsRequired = false, Name = "enable_partial_results", DataFormat = DataFormat.Default)]
    public bool enable_partial_results
    {
      get { return _enable_partial_results; }
      set { _enable_partial_results = value; }
    }

    [System.ComponentModel.DefaultValueAttribute(0)]
    [ProtoMember(8, IsRequired = false, Name = "reset_interval_ms", DataFormat = DataFormat.TwosComplement)]
    public int reset_interval_ms
    {
      get { return _reset_interval_ms; }
      set { _reset_interval_ms = value; }
    }

    [System.ComponentModel.DefaultValueAttribute(0.0f)]
    [ProtoMember(9, IsRequired = false, Name = "hotword_decision_threshold", DataFormat = DataFormat.FixedSize)]
    public float hotword_decision_threshold
    {
      get { return _hotword_decision_threshold; }
      set { _hotword_decision_threshold = value; }
    }

    /// <summary>
    /// Defaults to 1 in both places: a count of 1 is omitted and restored on read, while 2 is
    /// written as a one-byte varint after the tag.
    /// </summary>
    private int _channel_count = 1;
    [ProtoMember(10, IsRequired = false, Name = "channel_count", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValueAttribute(1)]
    public int channel_count
    {
      get { return _channel_count; }
      set { _channel_count = value; }
    }

    [System.ComponentModel.DefaultValueAttribute(false)]
    [ProtoMember(11, IsRequired = false, Name = "enable_frame_logging", DataFormat = DataFormat.Default)]
    public bool enable_frame_logging
    {
      get { return _enable_frame_logging; }
      set { _enable_frame_logging = value; }
    }

    /// <summary>
    /// The empty string is the default, so an empty transcript writes nothing; any other text is
    /// written as length-prefixed UTF-8.
    /// </summary>
    private string _force_transcript = "";
    [ProtoMember(12, IsRequired = false, Name = "force_transcript", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string force_transcript
    {
      get { return _force_transcript; }
      set { _force_transcript = value; }
    }
    /// <summary>
    /// Backing fields declared after their properties with no initializers; their zero values of
    /// null, false, 0 and 0.0 line up with the DefaultValue attributes on alternate_params,
    /// enable_frame_logging, reset_interval_ms and hotword_decision_threshold.
    /// </summary>
    private AlternateParams _alternate_params;
    private bool _enable_frame_logging;
    private int _reset_interval_ms;
    private float _hotword_decision_threshold;
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Declares no members of its own, so every field read into it lands in the extension object and
  /// is written back out unchanged when serialized again.
  /// </summary>
  [ProtoContract(Name = "Loggable")]
  public class Loggable : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Like Loggable, it has no declared members, so all of its content is kept only in the extension
  /// object.
  /// </summary>
  [ProtoContract(Name = "Params")]
  public class Params : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
