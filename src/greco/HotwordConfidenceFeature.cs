/*
 * Defines a protobuf-net contract holding single float scores and several repeated float and bool
 * lists, each bound to a numbered protobuf field. The class has no logic of its own. The
 * protobuf-net serializer reads and writes the public properties through their ProtoMember
 * attributes. Single floats use fixed 32-bit encoding and are left out on write when they equal
 * zero. Lists are filled by appending on read. Fields the contract does not declare are kept in an
 * extension object, so they survive a read followed by a write.
 */
using System.Collections.Generic;
using ProtoBuf;
using System.Diagnostics.CodeAnalysis;
using ProtoBuf.Meta;

namespace greco
{
	/// <summary>
	/// The contract Name is what protobuf-net uses when it describes the schema. Data already on
	/// the wire is matched only by the field numbers below. Renaming a property therefore leaves
	/// old data readable, while changing a number breaks every reader of it.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"HotwordConfidenceFeature")]
	public class HotwordConfidenceFeature : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net builds instances through this parameterless constructor before filling in
		/// fields. That is why every list is created at its declaration and never assigned anywhere
		/// else.
		/// </summary>
		public HotwordConfidenceFeature() {}
		
		/// <summary>
		/// FixedSize stores the float as a 4-byte fixed32 value instead of a varint. With
		/// DefaultValue 0, a value of exactly 0 is omitted on write. A reader that finds the field
		/// absent keeps the backing field's initial 0, so a sent 0 and an unsent value cannot be
		/// told apart.
		/// </summary>
		private float _phone_duration_score;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"phone_duration_score", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float phone_duration_score
		{
			get { return _phone_duration_score; }
			set { _phone_duration_score = value; }
		}
		private float _speaker_rate;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"speaker_rate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float speaker_rate
		{
			get { return _speaker_rate; }
			set { _speaker_rate = value; }
		}
		/// <summary>
		/// Repeated field 3. The list exists from construction and is exposed only through a
		/// getter, so deserialization adds items to this same instance. Reading into an object that
		/// already holds distances appends to them rather than replacing them. IsPacked is not set,
		/// so each float carries its own tag: three distances cost 3 × (1 tag byte + 4 value bytes)
		/// = 15 bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<float> _frame_distance = new global::System.Collections.Generic.List<float>();
		[global::ProtoBuf.ProtoMemberAttribute(3, Name=@"frame_distance", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public global::System.Collections.Generic.List<float> frame_distance
		{
			get { return _frame_distance; }
		}
  
		private float _word_duration_frames;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"word_duration_frames", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float word_duration_frames
		{
			get { return _word_duration_frames; }
			set { _word_duration_frames = value; }
		}
		/// <summary>
		/// Field number 8 follows 4 here. Values on the wire are identified by these numbers, not
		/// by declaration order, so a new member must take a number no other member in this class
		/// uses.
		/// </summary>
		private float _num_phones;
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"num_phones", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float num_phones
		{
			get { return _num_phones; }
			set { _num_phones = value; }
		}
		private float _normalized_word_duration;
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"normalized_word_duration", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float normalized_word_duration
		{
			get { return _normalized_word_duration; }
			set { _normalized_word_duration = value; }
		}
		private float _ascore_mean;
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"ascore_mean", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float ascore_mean
		{
			get { return _ascore_mean; }
			set { _ascore_mean = value; }
		}
		private float _ascore_stddev;
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"ascore_stddev", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float ascore_stddev
		{
			get { return _ascore_stddev; }
			set { _ascore_stddev = value; }
		}
		private float _ascore_worst;
		[global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"ascore_worst", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float ascore_worst
		{
			get { return _ascore_worst; }
			set { _ascore_worst = value; }
		}
		private float _ascore_meandiff;
		[global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"ascore_meandiff", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float ascore_meandiff
		{
			get { return _ascore_meandiff; }
			set { _ascore_meandiff = value; }
		}
		private float _ascore_best;
		[global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"ascore_best", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float ascore_best
		{
			get { return _ascore_best; }
			set { _ascore_best = value; }
		}
		private float _lm_score;
		[global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"lm_score", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float lm_score
		{
			get { return _lm_score; }
			set { _lm_score = value; }
		}
		private float _dur_score;
		[global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name=@"dur_score", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float dur_score
		{
			get { return _dur_score; }
			set { _dur_score = value; }
		}
		private float _am_score;
		[global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name=@"am_score", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float am_score
		{
			get { return _am_score; }
			set { _am_score = value; }
		}
		/// <summary>
		/// Like the other single floats, start_frame is a 4-byte fixed32. A whole frame index such
		/// as 120 is therefore stored as a float, not as an integer varint.
		/// </summary>
		private float _start_frame;
		[global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name=@"start_frame", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float start_frame
		{
			get { return _start_frame; }
			set { _start_frame = value; }
		}
		/// <summary>
		/// Repeated bool field 26. DataFormat.Default writes each bool as a one-byte varint with
		/// its own tag. Field numbers from 16 upward need a two-byte tag, so each element here
		/// costs 3 bytes, and a 10-element list costs 30 bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<bool> _ph_align = new global::System.Collections.Generic.List<bool>();
		[global::ProtoBuf.ProtoMemberAttribute(26, Name=@"ph_align", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<bool> ph_align
		{
			get { return _ph_align; }
		}
  
		private readonly global::System.Collections.Generic.List<bool> _ph_align_delete = new global::System.Collections.Generic.List<bool>();
		[global::ProtoBuf.ProtoMemberAttribute(27, Name=@"ph_align_delete", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<bool> ph_align_delete
		{
			get { return _ph_align_delete; }
		}
  
		private readonly global::System.Collections.Generic.List<bool> _ph_align_insert = new global::System.Collections.Generic.List<bool>();
		[global::ProtoBuf.ProtoMemberAttribute(28, Name=@"ph_align_insert", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<bool> ph_align_insert
		{
			get { return _ph_align_insert; }
		}
  
		private readonly global::System.Collections.Generic.List<bool> _ph_nn = new global::System.Collections.Generic.List<bool>();
		[global::ProtoBuf.ProtoMemberAttribute(29, Name=@"ph_nn", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<bool> ph_nn
		{
			get { return _ph_nn; }
		}
  
		private readonly global::System.Collections.Generic.List<bool> _ph_nn_delete = new global::System.Collections.Generic.List<bool>();
		[global::ProtoBuf.ProtoMemberAttribute(30, Name=@"ph_nn_delete", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<bool> ph_nn_delete
		{
			get { return _ph_nn_delete; }
		}
  
		private readonly global::System.Collections.Generic.List<bool> _ph_nn_insert = new global::System.Collections.Generic.List<bool>();
		[global::ProtoBuf.ProtoMemberAttribute(31, Name=@"ph_nn_insert", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<bool> ph_nn_insert
		{
			get { return _ph_nn_insert; }
		}
  
		/// <summary>
		/// This field is declared after fields 26 to 31 but numbered 19. protobuf-net orders its
		/// output by field number, so this list is written before ph_align even though it appears
		/// later in the source.
		/// </summary>
		private readonly global::System.Collections.Generic.List<bool> _ph_expectation_align = new global::System.Collections.Generic.List<bool>();
		[global::ProtoBuf.ProtoMemberAttribute(19, Name=@"ph_expectation_align", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<bool> ph_expectation_align
		{
			get { return _ph_expectation_align; }
		}
  
		private readonly global::System.Collections.Generic.List<bool> _ph_expectation_nn = new global::System.Collections.Generic.List<bool>();
		[global::ProtoBuf.ProtoMemberAttribute(20, Name=@"ph_expectation_nn", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<bool> ph_expectation_nn
		{
			get { return _ph_expectation_nn; }
		}
  
		private readonly global::System.Collections.Generic.List<bool> _ph_expectation_delete_align = new global::System.Collections.Generic.List<bool>();
		[global::ProtoBuf.ProtoMemberAttribute(21, Name=@"ph_expectation_delete_align", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<bool> ph_expectation_delete_align
		{
			get { return _ph_expectation_delete_align; }
		}
  
		private readonly global::System.Collections.Generic.List<bool> _ph_expectation_insert_align = new global::System.Collections.Generic.List<bool>();
		[global::ProtoBuf.ProtoMemberAttribute(22, Name=@"ph_expectation_insert_align", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<bool> ph_expectation_insert_align
		{
			get { return _ph_expectation_insert_align; }
		}
  
		/// <summary>
		/// stability is a single fixed32 float with number 23, placed among the repeated bool
		/// lists. It still follows the same omit-when-zero rule as the other floats.
		/// </summary>
		private float _stability;
		[global::ProtoBuf.ProtoMemberAttribute(23, IsRequired = false, Name=@"stability", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float stability
		{
			get { return _stability; }
			set { _stability = value; }
		}
		/// <summary>
		/// Field numbers 24 and 25 complete the run from 19 to 31, which the bool lists share with
		/// stability. Each element of these two lists also takes a two-byte tag plus one value
		/// byte.
		/// </summary>
		private readonly global::System.Collections.Generic.List<bool> _ph_expectation_delete_nn = new global::System.Collections.Generic.List<bool>();
		[global::ProtoBuf.ProtoMemberAttribute(24, Name=@"ph_expectation_delete_nn", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<bool> ph_expectation_delete_nn
		{
			get { return _ph_expectation_delete_nn; }
		}
  
		private readonly global::System.Collections.Generic.List<bool> _ph_expectation_insert_nn = new global::System.Collections.Generic.List<bool>();
		[global::ProtoBuf.ProtoMemberAttribute(25, Name=@"ph_expectation_insert_nn", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<bool> ph_expectation_insert_nn
		{
			get { return _ph_expectation_insert_nn; }
		}
  
		/// <summary>
		/// This field holds wire data for field numbers the class does not declare. It stays null
		/// until protobuf-net calls GetExtensionObject with createIfMissing true.
		/// Extensible.GetExtensionObject then stores the new buffer through the ref, so later calls
		/// return that same buffer.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
}
