/*
 * Declares protobuf-net contracts for an audio description, a block of raw audio bytes and mobile
 * network details. S3AudioInfo takes its encoding type from
 * greco.RecognizerSessionParams.AudioType, so its wire values follow that enum. The other classes
 * hold only primitive fields and a byte array. Each class keeps unrecognized fields in an
 * extension object.
 */
using ProtoBuf;
using System.Diagnostics.CodeAnalysis;
using ProtoBuf.Meta;

namespace speech.s3
{
	[global::ProtoBuf.ProtoContractAttribute(Name=@"S3AudioInfo")]
	public class S3AudioInfo : global::ProtoBuf.IExtensible
	{
		public S3AudioInfo() {}
		
		/// <summary>
		/// The initializer and DefaultValue both name AMR. On write, AMR is left out; on read, a
		/// missing field leaves the initializer's AMR in place. If the two ever named different
		/// values, a value equal to DefaultValue would be dropped and read back as the
		/// initializer's value.
		/// </summary>
		private greco.RecognizerSessionParams.AudioType _encoding = greco.RecognizerSessionParams.AudioType.AMR;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"encoding", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(greco.RecognizerSessionParams.AudioType.AMR)]
		public greco.RecognizerSessionParams.AudioType encoding
		{
			get { return _encoding; }
			set { _encoding = value; }
		}
		/// <summary>
		/// Field numbers here run 3, 2, 4 in declaration order. protobuf-net writes by number, so
		/// sample_rate_hz comes first, as a 4-byte fixed32 such as 16000.0, and is omitted when it
		/// is 0.
		/// </summary>
		private float _sample_rate_hz;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"sample_rate_hz", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float sample_rate_hz
		{
			get { return _sample_rate_hz; }
			set { _sample_rate_hz = value; }
		}
		/// <summary>
		/// The initializer 1 and DefaultValue 1 must match. For example, mono audio (1) writes
		/// nothing for this field and reads back as 1. Stereo (2) writes tag byte 32 and value 2. 0
		/// differs from the default, so it is written.
		/// </summary>
		private int _channel_count = 1;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"channel_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(1)]
		public int channel_count
		{
			get { return _channel_count; }
			set { _channel_count = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	[global::ProtoBuf.ProtoContractAttribute(Name=@"S3AudioData")]
	public class S3AudioData : global::ProtoBuf.IExtensible
	{
		public S3AudioData() {}
		
		/// <summary>
		/// audio is written as a length-prefixed bytes field. A null array equals the DefaultValue
		/// and is skipped.
		/// </summary>
		private byte[] _audio;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"audio", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(default(byte[]))]
		public byte[] audio
		{
			get { return _audio; }
			set { _audio = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	[global::ProtoBuf.ProtoContractAttribute(Name=@"MobileUserInfo")]
	public class MobileUserInfo : global::ProtoBuf.IExtensible
	{
		public MobileUserInfo() {}
		
		/// <summary>
		/// The five ints are optional varints defaulting to 0, so an instance with all values at 0
		/// writes nothing for them.
		/// </summary>
		private int _network_mcc;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"network_mcc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int network_mcc
		{
			get { return _network_mcc; }
			set { _network_mcc = value; }
		}
		private int _network_mnc;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"network_mnc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int network_mnc
		{
			get { return _network_mnc; }
			set { _network_mnc = value; }
		}
		private int _sim_mcc;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"sim_mcc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int sim_mcc
		{
			get { return _sim_mcc; }
			set { _sim_mcc = value; }
		}
		private int _sim_mnc;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"sim_mnc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int sim_mnc
		{
			get { return _sim_mnc; }
			set { _sim_mnc = value; }
		}
		/// <summary>
		/// network_type is stored as int. 0 is not written, and a reader that finds it absent sees
		/// 0, the same number as NetworkType.UNKNOWN.
		/// </summary>
		private int _network_type;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"network_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int network_type
		{
			get { return _network_type; }
			set { _network_type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			/// <summary>
			/// Wire values run contiguously from 0 to 20, so any of them fits in a single varint
			/// byte when network_type is written.
			/// </summary>
			[global::ProtoBuf.ProtoContractAttribute(Name=@"NetworkType")]
		public enum NetworkType
		{
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"UNKNOWN", Value=0)]
			UNKNOWN = 0,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"WIFI", Value=1)]
			WIFI = 1,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"RTT", Value=2)]
			RTT = 2,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"CDMA", Value=3)]
			CDMA = 3,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"EDGE", Value=4)]
			EDGE = 4,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"EHRPD", Value=5)]
			EHRPD = 5,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"EVDO_0", Value=6)]
			EVDO_0 = 6,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"EVDO_A", Value=7)]
			EVDO_A = 7,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"EVDO_B", Value=8)]
			EVDO_B = 8,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"GPRS", Value=9)]
			GPRS = 9,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HSDPA", Value=10)]
			HSDPA = 10,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HSPA", Value=11)]
			HSPA = 11,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HSPAP", Value=12)]
			HSPAP = 12,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HSUPA", Value=13)]
			HSUPA = 13,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"IDEN", Value=14)]
			IDEN = 14,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"LTE", Value=15)]
			LTE = 15,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"UMTS", Value=16)]
			UMTS = 16,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BLUETOOTH", Value=17)]
			BLUETOOTH = 17,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ETHERNET", Value=18)]
			ETHERNET = 18,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"WIMAX", Value=19)]
			WIMAX = 19,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"UNKNOWN_CELLULAR", Value=20)]
			UNKNOWN_CELLULAR = 20,
		}

	}
	
}
