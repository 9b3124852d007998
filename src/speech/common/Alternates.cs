/*
 * Declares protobuf-net contracts for alternative recognition text. They include a parameter
 * message with span limits and a unit, and a client result made of spans, each listing alternates
 * with confidences. A second result shape holds slots and their alternates, written as protobuf
 * groups rather than length-prefixed messages. Ownership runs downward:
 * RecognitionClientAlternates holds AlternateSpan items, which hold Alternate items, and
 * RecognitionAlternates holds Slot items, which hold Slot.Alternate items. Each class keeps
 * undeclared fields in an extension object, so they are carried through a read and rewrite.
 */
using System.Collections.Generic;
using ProtoBuf;
using System.Diagnostics.CodeAnalysis;
using ProtoBuf.Meta;

namespace speech.common
{
	/// <summary>
	/// All three fields are optional varints that default to 0. An instance with every value at 0
	/// and no extension data therefore serializes to zero bytes.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"AlternateParams")]
	public class AlternateParams : global::ProtoBuf.IExtensible
	{
		public AlternateParams() {}
		
		/// <summary>
		/// TwosComplement writes an int as a plain varint. A value from 1 to 127 takes one byte,
		/// while a negative value is sign-extended and takes ten bytes.
		/// </summary>
		private int _max_span_length;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"max_span_length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int max_span_length
		{
			get { return _max_span_length; }
			set { _max_span_length = value; }
		}
		private int _max_total_span_length;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"max_total_span_length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int max_total_span_length
		{
			get { return _max_total_span_length; }
			set { _max_total_span_length = value; }
		}
		/// <summary>
		/// Stored as int. 0 equals AlternateUnit.WORD and, being the DefaultValue, is never
		/// written. 1 equals UTF8_BYTES and is written as a one-byte varint after a one-byte tag.
		/// </summary>
		private int _unit;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int unit
		{
			get { return _unit; }
			set { _unit = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			/// <summary>
			/// The ProtoEnum attributes fix each member's wire number. A new member must not reuse
			/// 0 or 1, or readers would confuse it with an existing unit.
			/// </summary>
			[global::ProtoBuf.ProtoContractAttribute(Name=@"AlternateUnit")]
		public enum AlternateUnit
		{
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"WORD", Value=0)]
			WORD = 0,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"UTF8_BYTES", Value=1)]
			UTF8_BYTES = 1,
		}

	}
	
	[global::ProtoBuf.ProtoContractAttribute(Name=@"RecognitionClientAlternates")]
	public class RecognitionClientAlternates : global::ProtoBuf.IExtensible
	{
		public RecognitionClientAlternates() {}
		
		/// <summary>
		/// Each AlternateSpan is written as a length-prefixed nested message under field 1, one
		/// entry per span, in list order. Like all list properties here, the list is appended to on
		/// read.
		/// </summary>
		private readonly global::System.Collections.Generic.List<AlternateSpan> _span = new global::System.Collections.Generic.List<AlternateSpan>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"span", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<AlternateSpan> span
		{
			get { return _span; }
		}
  
		/// <summary>
		/// IsRequired true means this value is written on every serialize, even when it is 0. The
		/// optional int fields in this file are dropped at 0 instead.
		/// </summary>
		private int _max_span_length;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"max_span_length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int max_span_length
		{
			get { return _max_span_length; }
			set { _max_span_length = value; }
		}
		private int _unit;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int unit
		{
			get { return _unit; }
			set { _unit = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	[global::ProtoBuf.ProtoContractAttribute(Name=@"AlternateSpan")]
	public class AlternateSpan : global::ProtoBuf.IExtensible
	{
		public AlternateSpan() {}
		
		/// <summary>
		/// Both start and length are required, so they are always written. For example, start 3 and
		/// length 2 encode as tag byte 8, value 3, tag byte 16, value 2, four bytes in all.
		/// </summary>
		private int _start;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int start
		{
			get { return _start; }
			set { _start = value; }
		}
		private int _length;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int length
		{
			get { return _length; }
			set { _length = value; }
		}
		private readonly global::System.Collections.Generic.List<Alternate> _alternates = new global::System.Collections.Generic.List<Alternate>();
		[global::ProtoBuf.ProtoMemberAttribute(3, Name=@"alternates", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Alternate> alternates
		{
			get { return _alternates; }
		}
  
		/// <summary>
		/// This confidence is optional: 0 is not sent and reads back as 0, while any other value
		/// costs one tag byte plus four fixed32 bytes.
		/// </summary>
		private float _confidence;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"confidence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float confidence
		{
			get { return _confidence; }
			set { _confidence = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	[global::ProtoBuf.ProtoContractAttribute(Name=@"Alternate")]
	public class Alternate : global::ProtoBuf.IExtensible
	{
		public Alternate() {}
		
		/// <summary>
		/// text is a required string, written as UTF-8 bytes behind a length prefix on every
		/// serialize.
		/// </summary>
		private string _text;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string text
		{
			get { return _text; }
			set { _text = value; }
		}
		private float _confidence;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"confidence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float confidence
		{
			get { return _confidence; }
			set { _confidence = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	[global::ProtoBuf.ProtoContractAttribute(Name=@"RecognitionAlternates")]
	public class RecognitionAlternates : global::ProtoBuf.IExtensible
	{
		public RecognitionAlternates() {}
		
		private readonly global::System.Collections.Generic.List<RecognitionAlternates.Slot> _slot = new global::System.Collections.Generic.List<RecognitionAlternates.Slot>();
		/// <summary>
		/// Unlike RecognitionClientAlternates.span, these entries use DataFormat.Group. Each Slot
		/// is framed by start-group and end-group markers for field 1 instead of a length prefix,
		/// so any reader must accept the group wire type here.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.Group)]
		public global::System.Collections.Generic.List<RecognitionAlternates.Slot> slot
		{
			get { return _slot; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			[global::ProtoBuf.ProtoContractAttribute(Name=@"Slot")]
		public class Slot : global::ProtoBuf.IExtensible
		{
			public Slot() {}
			
			/// <summary>
			/// Field numbers inside Slot start at 2. Together with the nested Alternate's 5 and 6
			/// and the following 7, each number from 2 to 7 names exactly one value across Slot and
			/// its alternates.
			/// </summary>
			private int _first_word;
			[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"first_word", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int first_word
			{
				get { return _first_word; }
				set { _first_word = value; }
			}
			private int _phrase_length;
			[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"phrase_length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int phrase_length
			{
				get { return _phrase_length; }
				set { _phrase_length = value; }
			}
			private readonly global::System.Collections.Generic.List<RecognitionAlternates.Slot.Alternate> _alternate = new global::System.Collections.Generic.List<RecognitionAlternates.Slot.Alternate>();
			/// <summary>
			/// Nested Alternate items are also group-encoded, framed by start and end markers for
			/// field 4 inside the enclosing Slot group.
			/// </summary>
			[global::ProtoBuf.ProtoMemberAttribute(4, Name=@"alternate", DataFormat = global::ProtoBuf.DataFormat.Group)]
			public global::System.Collections.Generic.List<RecognitionAlternates.Slot.Alternate> alternate
			{
				get { return _alternate; }
			}
  
			/// <summary>
			/// This confidence is required, so it is always written as one tag byte plus four
			/// fixed32 bytes, even when it is 0.
			/// </summary>
			private float _original_phrase_confidence;
			[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"original_phrase_confidence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
			public float original_phrase_confidence
			{
				get { return _original_phrase_confidence; }
				set { _original_phrase_confidence = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
					/// <summary>
					/// This type shares the name Alternate with speech.common.Alternate but is
					/// separate, with field numbers 5 and 6 and a required confidence. Inside Slot,
					/// plain Alternate resolves to this nested type; elsewhere in the namespace it
					/// resolves to the outer class.
					/// </summary>
					[global::ProtoBuf.ProtoContractAttribute(Name=@"Alternate")]
			public class Alternate : global::ProtoBuf.IExtensible
			{
				public Alternate() {}
				
				private string _text;
				[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public string text
				{
					get { return _text; }
					set { _text = value; }
				}
				private float _confidence;
				/// <summary>
				/// Unlike the outer Alternate.confidence, this one is required, so a 0 confidence
				/// is still written.
				/// </summary>
				[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"confidence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
				public float confidence
				{
					get { return _confidence; }
					set { _confidence = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
  
		}
		
	}
  
}
