/*
 * Declares protobuf-net message contracts: recognizer settings (S3RecognizerInfo, with a nested
 * grammar selector and a profanity filter enum), recognizer debug settings, and a recognizer event
 * wrapper holding two optional greco event messages. ProtoMember binds each property to a fixed
 * field tag; tags, not property names, identify fields on the wire, so they must stay stable.
 * Every field initializer matches its DefaultValue attribute, so protobuf-net leaves default
 * values out when writing, and a message missing a field reads back with that same default. Each
 * class keeps fields it does not recognize in its own extension object, so they survive a read and
 * rewrite.
 */
using ProtoBuf;

namespace speech.s3
{
	/// <summary>
	/// Settings for one recognizer request. Tag numbers run 1 and 3 through 20, with no member on
	/// tag 2.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"S3RecognizerInfo")]
	public class S3RecognizerInfo : global::ProtoBuf.IExtensible
	{

		private speech.common.RecognitionContext _recognition_context = null;
		/// <summary>
		/// IsRequired = false lets a message without tag 1 deserialize, leaving the property null;
		/// a null value is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"recognition_context", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(speech.common.RecognitionContext))]
		public speech.common.RecognitionContext recognition_context
		{
			get { return _recognition_context; }
			set { _recognition_context = value; }
		}

		/// <summary>
		/// Written as a plain varint (TwosComplement), so a negative value costs ten bytes. The
		/// default of 1 is not written.
		/// </summary>
		private int _max_nbest = (int)1;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"max_nbest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)1)]
		public int max_nbest
		{
			get { return _max_nbest; }
			set { _max_nbest = value; }
		}

		private speech.common.AlternateParams _alternate_params = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"alternate_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(speech.common.AlternateParams))]
		public speech.common.AlternateParams alternate_params
		{
			get { return _alternate_params; }
			set { _alternate_params = value; }
		}

		/// <summary>
		/// Bool flags use the default varint encoding, 0 or 1, and false, the default, is omitted.
		/// </summary>
		private bool _enable_partial_results = default(bool);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"enable_partial_results", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool enable_partial_results
		{
			get { return _enable_partial_results; }
			set { _enable_partial_results = value; }
		}

		private bool _enable_lattice = default(bool);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"enable_lattice", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool enable_lattice
		{
			get { return _enable_lattice; }
			set { _enable_lattice = value; }
		}

		/// <summary>
		/// Stored as an int rather than as ProfanityFilterTypes. Its default 2 equals FSTARS, and
		/// the setter accepts any int.
		/// </summary>
		private int _profanity_filter = (int)2;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"profanity_filter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)2)]
		public int profanity_filter
		{
			get { return _profanity_filter; }
			set { _profanity_filter = value; }
		}

		/// <summary>
		/// FixedSize makes this a 4-byte fixed32 float on the wire. 0 is the default and is
		/// omitted.
		/// </summary>
		private float _confidence_threshold = default(float);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"confidence_threshold", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float confidence_threshold
		{
			get { return _confidence_threshold; }
			set { _confidence_threshold = value; }
		}

		/// <summary>
		/// Typed as the nested GrammarSelectorParams class below. Null leaves tag 9 out of the
		/// message.
		/// </summary>
		private GrammarSelectorParams _grammar_params = null;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"grammar_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(GrammarSelectorParams))]
		public GrammarSelectorParams grammar_params
		{
			get { return _grammar_params; }
			set { _grammar_params = value; }
		}

		/// <summary>
		/// The empty string is the default, so an empty condition is not written.
		/// </summary>
		private string _condition = "";
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"condition", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string condition
		{
			get { return _condition; }
			set { _condition = value; }
		}

		private bool _dictation_mode = default(bool);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"dictation_mode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool dictation_mode
		{
			get { return _dictation_mode; }
			set { _dictation_mode = value; }
		}

		private bool _enable_semantic_results = default(bool);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"enable_semantic_results", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool enable_semantic_results
		{
			get { return _enable_semantic_results; }
			set { _enable_semantic_results = value; }
		}

		private bool _enable_alternates = default(bool);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"enable_alternates", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool enable_alternates
		{
			get { return _enable_alternates; }
			set { _enable_alternates = value; }
		}

		private bool _enable_combined_nbest = default(bool);
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"enable_combined_nbest", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool enable_combined_nbest
		{
			get { return _enable_combined_nbest; }
			set { _enable_combined_nbest = value; }
		}

		private bool _greco2_compat_mode = default(bool);
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"greco2_compat_mode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool greco2_compat_mode
		{
			get { return _greco2_compat_mode; }
			set { _greco2_compat_mode = value; }
		}

		private bool _enable_personalization = default(bool);
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"enable_personalization", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool enable_personalization
		{
			get { return _enable_personalization; }
			set { _enable_personalization = value; }
		}

		private bool _logging_data_requested = default(bool);
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"logging_data_requested", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool logging_data_requested
		{
			get { return _logging_data_requested; }
			set { _logging_data_requested = value; }
		}

		private bool _log_features = default(bool);
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"log_features", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool log_features
		{
			get { return _log_features; }
			set { _log_features = value; }
		}

		/// <summary>
		/// Varint int. 0 is the default and is omitted.
		/// </summary>
		private int _reset_interval_ms = default(int);
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"reset_interval_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int reset_interval_ms
		{
			get { return _reset_interval_ms; }
			set { _reset_interval_ms = value; }
		}

		private bool _enable_endpointer_events = default(bool);
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"enable_endpointer_events", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool enable_endpointer_events
		{
			get { return _enable_endpointer_events; }
			set { _enable_endpointer_events = value; }
		}
		/// <summary>
		/// Holds fields read from the wire that match no member. Extensible.GetExtensionObject
		/// creates it on demand when createIfMissing is true and stores it back through the ref.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

		/// <summary>
		/// The wire names and values match the C# members one to one. No property in these classes
		/// uses this enum as its type.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name="ProfanityFilterTypes")]
		public enum ProfanityFilterTypes
		{
			[global::ProtoBuf.ProtoEnum(Name="NONE", Value=0)]
			NONE = 0,
			[global::ProtoBuf.ProtoEnum(Name="HASHES", Value=1)]
			HASHES = 1,
			[global::ProtoBuf.ProtoEnum(Name="FSTARS", Value=2)]
			FSTARS = 2,
		}


		/// <summary>
		/// Nested message carried on tag 9 of S3RecognizerInfo. Both strings default to empty and
		/// are then left out.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"GrammarSelectorParams")]
		public class GrammarSelectorParams : global::ProtoBuf.IExtensible
		{

			private string _selected_application = "";
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"selected_application", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string selected_application
			{
				get { return _selected_application; }
				set { _selected_application = value; }
			}

			private string _selected_slot = "";
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"selected_slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string selected_slot
			{
				get { return _selected_slot; }
				set { _selected_slot = value; }
			}
			/// <summary>
			/// Same on-demand extension storage as the outer class, kept separately for each
			/// GrammarSelectorParams instance.
			/// </summary>
			private ProtoBuf.IExtension extensionObject;
			ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

	}

	/// <summary>
	/// Two debug settings, a bool on tag 1 and a string on tag 2, with the same rule of leaving out
	/// defaults.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"S3RecognizerDebugInfo")]
	public class S3RecognizerDebugInfo : global::ProtoBuf.IExtensible
	{
		private bool _enable_alignments = default(bool);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"enable_alignments", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool enable_alignments
		{
			get { return _enable_alignments; }
			set { _enable_alignments = value; }
		}

		private string _force_align_transcript = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"force_align_transcript", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string force_align_transcript
		{
			get { return _force_align_transcript; }
			set { _force_align_transcript = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Wraps two optional nested event messages on tags 1 and 2. Nothing here stops both from being
	/// set or both from being null.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"RecognizerEvent")]
	public class RecognizerEvent : global::ProtoBuf.IExtensible
	{

		/// <summary>
		/// Null by default, so an event with only one part set writes only that tag.
		/// </summary>
		private greco.RecognitionEvent _recognition_event = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"recognition_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(greco.RecognitionEvent))]
		public greco.RecognitionEvent recognition_event
		{
			get { return _recognition_event; }
			set { _recognition_event = value; }
		}

		private greco.EndpointerEvent _endpointer_event = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"endpointer_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(greco.EndpointerEvent))]
		public greco.EndpointerEvent endpointer_event
		{
			get { return _endpointer_event; }
			set { _endpointer_event = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
