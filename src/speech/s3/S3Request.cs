/*
 * Defines the protobuf-net message contracts for a speech request: S3Request is the top message
 * and holds optional nested messages for experiment, user, client, session, connection and debug
 * data, and S3UserInfo in turn holds AuthToken entries and Locale values. The types only store
 * values. The serializer reads and writes each public property by the tag number in its
 * ProtoMember attribute, so those numbers, not member names or declaration order, define the wire
 * format and must stay fixed for peers to interoperate. Each scalar member pairs a field
 * initializer with a matching DefaultValue, which decides what is left out on write and what an
 * absent field reads back as.
 */
using System;

namespace speech.s3 {
	/// <summary>
	/// Top-level request message. Every scalar starts at its DefaultValue and every nested message
	/// starts null, and protobuf-net writes neither, so a freshly constructed S3Request serializes
	/// to zero bytes. Readers must null-check each nested member, because an absent field leaves it
	/// null.
	/// </summary>
	[ProtoBuf.ProtoContract(Name=@"S3Request")]
	public class S3Request : ProtoBuf.IExtensible
	{
		private bool _debugging_enabled;
		private bool _end_of_data;
		private S3ExperimentInfo _experiment_info;
		private S3ClientInfo _client_info;
		private S3SessionInfo _session_info;
		private S3ConnectionInfo _connection_info;
		private S3DebugInfo _debug_info;
		/// <summary>
		/// Holds fields read from the wire that have no matching member here, so they are written
		/// back out when the object is serialized again instead of being dropped.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		private S3UserInfo _user_info;
		/// <summary>
		/// The initializer and DefaultValue("") must agree. An empty string is not written, and a
		/// reader that sees no tag 1 keeps the initializer's "". A null service is also skipped on
		/// write and comes back as "".
		/// </summary>
		private string _service = "";

        [ProtoBuf.ProtoMember(1, IsRequired = false, Name="service", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string service
		{
			get { return _service; } set { _service = value; }
		}
		
		
		/// <summary>
		/// Worked case for a true default: true is omitted on write, false is written as tag 2 with
		/// varint 0, and a reader that finds no tag 2 keeps true from this initializer. If the
		/// initializer and DefaultValue ever differed, an omitted value would read back as the
		/// wrong one.
		/// </summary>
		private bool _logging_enabled = true;
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name="logging_enabled", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(true)]
		public bool logging_enabled
		{
			get { return _logging_enabled; } set { _logging_enabled = value; }
		}
        /// <summary>
        /// Tag 4 is declared before tag 3. The serializer matches fields by number, so declaration
        /// order has no effect on the wire. A false value equals the default and is not written.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name="debugging_enabled", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
		public bool debugging_enabled
		{
			get { return _debugging_enabled; } set { _debugging_enabled = value; }
		}
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name="end_of_data", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
		public bool end_of_data
		{
			get { return _end_of_data; } set { _end_of_data = value; }
		}
        /// <summary>
        /// Large tags cost bytes on every write. The key is the varint of tag*8 plus the wire type,
        /// so 33357560*8+2 = 266,860,482, which is below 2^28 and takes 4 bytes, while tag 1 takes
        /// 1 byte.
        /// </summary>
        [ProtoBuf.ProtoMember(33357560, IsRequired = false, Name="experiment_info", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
		public S3ExperimentInfo experiment_info
		{
			get { return _experiment_info; } set { _experiment_info = value; }
		}
        /// <summary>
        /// Tags 293000 and 294000 sit next to each other but identify unrelated fields. Only the
        /// number matters, so swapping them would silently exchange user and client data between
        /// peers.
        /// </summary>
        [ProtoBuf.ProtoMember(293000, IsRequired = false, Name="user_info", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
		public S3UserInfo user_info
		{
			get { return _user_info; } set { _user_info = value; }
		}
        [ProtoBuf.ProtoMember(294000, IsRequired = false, Name="client_info", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
		public S3ClientInfo client_info
		{
			get { return _client_info; } set { _client_info = value; }
		}
        [ProtoBuf.ProtoMember(27423252, IsRequired = false, Name="session_info", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
		public S3SessionInfo session_info
		{
			get { return _session_info; } set { _session_info = value; }
		}
        [ProtoBuf.ProtoMember(34552679, IsRequired = false, Name="connection_info", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
		public S3ConnectionInfo connection_info
		{
			get { return _connection_info; } set { _connection_info = value; }
		}
        /// <summary>
        /// 47096292*8+2 = 376,770,338, which exceeds 2^28, so this field's key is a 5-byte varint
        /// whenever debug_info is non-null.
        /// </summary>
        [ProtoBuf.ProtoMember(47096292, IsRequired = false, Name="debug_info", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
		public S3DebugInfo debug_info
		{
			get { return _debug_info; } set { _debug_info = value; }
		}

		/// <summary>
		/// With createIfMissing false, this returns null when no unknown field has been stored.
		/// With true, the protobuf-net helper allocates the holder on first use and saves it
		/// through the ref into extensionObject, so later calls reuse the same one.
		/// </summary>
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	
    [ProtoBuf.ProtoContract(Name=@"AuthToken")]
	public partial class AuthToken : ProtoBuf.IExtensible
	{
		private long _user_id;
		/// <summary>
		/// Kept as an int rather than UserIdType, so any integer is accepted. Zero equals the
		/// default and is not written.
		/// </summary>
		private int _user_id_type;
		private ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// Supplies the values meant for user_id_type. Because that property is an int, callers
		/// cast, for example user_id_type = (int)UserIdType.GAIA stores and writes 1.
		/// </summary>
		[ProtoBuf.ProtoContract(Name=@"UserIdType")]
		public enum UserIdType
		{
			[ProtoBuf.ProtoEnum(Name=@"GAIA", Value=1)]
			GAIA = 1,
			[ProtoBuf.ProtoEnum(Name=@"ZWIEBACK", Value=2)]
			ZWIEBACK = 2
		}
		
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; } set { _name = value; }
		}
		private string _name = "";
		
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"token", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string token
		{
			get { return _token; } set { _token = value; }
		}
		private string _token = "";
        /// <summary>
        /// TwosComplement writes a plain varint with no zigzag step. 300 takes 2 bytes, but any
        /// negative user_id, such as -1, takes 10 bytes. Zero is not written.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"user_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
		public long user_id
		{
			get { return _user_id; } set { _user_id = value; }
		}
        /// <summary>
        /// Tag 5 is declared ahead of tag 4. Declaration order does not affect encoding.
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"email", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string email
		{
			get { return _email; } set { _email = value; }
		}
		
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"user_id_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
		public int user_id_type
		{
			get { return _user_id_type; } set { _user_id_type = value; }
		}
		private string _email = "";

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}


    [ProtoBuf.ProtoContract(Name=@"Locale")]
	public partial class Locale : ProtoBuf.IExtensible
	{
		/// <summary>
		/// Stored as an int, not as LocaleFormat. Zero is outside the enum, equals the default and
		/// is never written, so an absent format reads back as 0.
		/// </summary>
		private int _format;
		private ProtoBuf.IExtension extensionObject;
		
		[ProtoBuf.ProtoContract(Name=@"LocaleFormat")]
		public enum LocaleFormat
		{
			
			[ProtoBuf.ProtoEnum(Name=@"BCP_47", Value=1)]
			BCP_47 = 1,
			[ProtoBuf.ProtoEnum(Name=@"JAVA", Value=2)]
			JAVA = 2
		}

        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"locale", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string locale
		{
			get { return _locale; } set { _locale = value; }
		}
		private string _locale = "";
        /// <summary>
        /// Assign through a cast from LocaleFormat, for example (int)LocaleFormat.JAVA gives 2.
        /// Nothing here rejects other integers.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"format", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
		public int format
		{
			get { return _format; } set { _format = value; }
		}

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}



    [ProtoBuf.ProtoContract(Name=@"S3ExperimentInfo")]
	public partial class S3ExperimentInfo : ProtoBuf.IExtensible
	{
        /// <summary>
        /// Repeated and not packed, so each element gets its own key. [3, 7] becomes two tag-1
        /// entries of 2 bytes each, 4 bytes in total. The list is getter-only and never null, and
        /// deserialization appends to it, so reading into a reused instance merges with the entries
        /// already there. An empty list writes nothing.
        /// </summary>
        [ProtoBuf.ProtoMember(1, Name = "applicable_experiments", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> applicable_experiments => _applicable_experiments;
        private readonly global::System.Collections.Generic.List<int> _applicable_experiments = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Independent of applicable_experiments on the wire. No code here checks any relation
        /// between the two lists.
        /// </summary>
        [ProtoBuf.ProtoMember(2, Name = "enabled_experiments", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> enabled_experiments => _enabled_experiments;
        private readonly global::System.Collections.Generic.List<int> _enabled_experiments = new global::System.Collections.Generic.List<int>();
		private ProtoBuf.IExtension extensionObject;

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}


    [ProtoBuf.ProtoContract(Name=@"S3UserInfo")]
	public partial class S3UserInfo : ProtoBuf.IExtensible
	{
        /// <summary>
        /// Each AuthToken is written as its own length-delimited tag-9 entry in list order, and on
        /// read they are appended in the order they arrive.
        /// </summary>
        [ProtoBuf.ProtoMember(9, Name = "auth_token", DataFormat = ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AuthToken> auth_token
        {
            get { return _auth_token; }
        }
        private readonly global::System.Collections.Generic.List<AuthToken> _auth_token = new global::System.Collections.Generic.List<AuthToken>();
		private ProtoBuf.IExtension extensionObject;
		private Locale _spoken_language;

        /// <summary>
        /// spoken_language and user_locale are separate Locale instances with different tags. A
        /// null one is not written and reads back as null.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"spoken_language", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
		public Locale spoken_language
		{
			get { return _spoken_language; } set { _spoken_language = value; }
		}
		
		
		private Locale _user_locale;
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"user_locale", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
		public Locale user_locale
		{
			get { return _user_locale; } set { _user_locale = value; }
		}
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"install_id", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string install_id
		{
			get { return _install_id; } set { _install_id = value; }
		}
		private string _install_id = "";
        /// <summary>
        /// Tag 12 sits between tags 5 and 6 in the source. Only the number defines the field.
        /// </summary>
        [ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"adaptation_id", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string adaptation_id
		{
			get { return _adaptation_id; } set { _adaptation_id = value; }
		}
		
		private string _adaptation_id = "";
        /// <summary>
        /// Carried as an opaque string. This class does no parsing or validation of its content.
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"lat_long", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string lat_long
		{
			get { return _lat_long; } set { _lat_long = value; }
		}
		private string _lat_long = "";
        [ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"x_geo_location", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string x_geo_location
		{
			get { return _x_geo_location; } set { _x_geo_location = value; }
		}
        /// <summary>
        /// A nested message from another namespace. It follows the same null rule: absent on the
        /// wire means null after reading.
        /// </summary>
        [ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"trusted_descriptors", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
		public location.unified.LocationDescriptorSet trusted_descriptors
		{
			get { return _trusted_descriptors; } set { _trusted_descriptors = value; }
		}
		
		private string _x_geo_location = "";
		private location.unified.LocationDescriptorSet _trusted_descriptors;
		
        /// <summary>
        /// Same true-default rule as S3Request.logging_enabled: only false is written, and a
        /// missing tag 13 reads back as true from the initializer.
        /// </summary>
        [ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"use_precise_geolocation", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(true)]
		public bool use_precise_geolocation
		{
			get { return _use_precise_geolocation; } set { _use_precise_geolocation = value; }
		}
		private bool _use_precise_geolocation = true;

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	
	
    [ProtoBuf.ProtoContract(Name=@"S3ClientInfo")]
	public partial class S3ClientInfo : ProtoBuf.IExtensible
	{
		/// <summary>
		/// The display fields default to 0, which is not written. A negative value would be written
		/// as a 10-byte varint.
		/// </summary>
		private int _device_display_width_pixels;
		private int _device_display_height_pixels;
		private int _device_display_density_dpi;
		private ProtoBuf.IExtension extensionObject;
		
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"client_id", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string client_id
		{
			get { return _client_id; } set { _client_id = value; }
		}
		private string _client_id = "";
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"user_agent", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string user_agent
		{
			get { return _user_agent; } set { _user_agent = value; }
		}
		private string _user_agent = "";
        /// <summary>
        /// Repeated strings, one tag-5 entry per element. The list is never null, and reads append
        /// to it.
        /// </summary>
        [ProtoBuf.ProtoMember(5, Name = "experiment_id", DataFormat = ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> experiment_id => _experiment_id;
        private readonly global::System.Collections.Generic.List<string> _experiment_id = new global::System.Collections.Generic.List<string>();
        [ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"platform_id", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string platform_id
		{
			get { return _platform_id; } set { _platform_id = value; }
		}
		private string _platform_id = "";
        [ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"platform_version", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string platform_version
		{
			get { return _platform_version; } set { _platform_version = value; }
		}
		private string _platform_version = "";
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"application_id", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string application_id
		{
			get { return _application_id; } set { _application_id = value; }
		}
		private string _application_id = "";
        [ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"application_version", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string application_version
		{
			get { return _application_version; } set { _application_version = value; }
		}
		private string _application_version = "";
        [ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"device_model", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string device_model
		{
			get { return _device_model; } set { _device_model = value; }
		}
        [ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"device_display_width_pixels", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
		public int device_display_width_pixels
		{
			get { return _device_display_width_pixels; } set { _device_display_width_pixels = value; }
		}
        [ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"device_display_height_pixels", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
		public int device_display_height_pixels
		{
			get { return _device_display_height_pixels; } set { _device_display_height_pixels = value; }
		}
        [ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"device_display_density_dpi", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
		public int device_display_density_dpi
		{
			get { return _device_display_density_dpi; } set { _device_display_density_dpi = value; }
		}
		private string _device_model = "";
        /// <summary>
        /// Same repeated-string behaviour under tag 15. An empty list contributes no bytes.
        /// </summary>
        [ProtoBuf.ProtoMember(15, Name = "noise_suppressor_id", DataFormat = ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> noise_suppressor_id => _noise_suppressor_id;
        private readonly global::System.Collections.Generic.List<string> _noise_suppressor_id = new global::System.Collections.Generic.List<string>();
        [ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"trigger_application_id", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string trigger_application_id
		{
			get { return _trigger_application_id; } set { _trigger_application_id = value; }
		}
		private string _trigger_application_id = "";

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	

    [ProtoBuf.ProtoContract(Name=@"S3SessionInfo")]
	public partial class S3SessionInfo : ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The only declared field. Any other data read into this message is kept in
        /// extensionObject.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"session_id", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string session_id
		{
			get { return _session_id; } set { _session_id = value; }
		}
		private string _session_id = "";

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
    [ProtoBuf.ProtoContract(Name=@"S3ConnectionInfo")]
    public partial class S3ConnectionInfo : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts as STREAMING_STUBBY (1) from the initializer further down, matching this
        /// DefaultValue, so tag 1 is written only for the other types. Setting TCP writes tag 1
        /// with value 3.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(Type.STREAMING_STUBBY)]
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public Type type
        {
            get { return _type; }
            set { _type = value; }
        }
        
        /// <summary>
        /// Written as its integer value. No member is 0, so a zero read from the wire does not
        /// match any named member.
        /// </summary>
        [ProtoBuf.ProtoContract(Name=@"Type")]
        public enum Type
        {
            [ProtoBuf.ProtoEnum(Name=@"STREAMING_STUBBY", Value=1)]
            STREAMING_STUBBY = 1,
            [ProtoBuf.ProtoEnum(Name=@"BLOCKING_STUBBY", Value=2)]
            BLOCKING_STUBBY = 2,
            [ProtoBuf.ProtoEnum(Name=@"TCP", Value=3)]
            TCP = 3,
            [ProtoBuf.ProtoEnum(Name=@"PAIRED_HTTP", Value=4)]
            PAIRED_HTTP = 4,
            [ProtoBuf.ProtoEnum(Name=@"SINGLE_HTTP", Value=5)]
            SINGLE_HTTP = 5
        }

        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"client_ip", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string client_ip
		{
			get { return _client_ip; } set { _client_ip = value; }
		}
		
		/// <summary>
		/// Zero means unset here and is skipped on write. A reader cannot tell an explicit 0 from
		/// an absent field.
		/// </summary>
		private int _client_port;
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"client_port", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
		public int client_port
		{
			get { return _client_port; } set { _client_port = value; }
		}
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"debug_ip", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
		public bool debug_ip
		{
			get { return _debug_ip; } set { _debug_ip = value; }
		}
		
		private bool _debug_ip;
        /// <summary>
        /// Both the DefaultValue and the initializer are "ZZ", so "ZZ" is never written and an
        /// absent tag 10 reads back as "ZZ". Setting "" does get written, because it differs from
        /// the default.
        /// </summary>
        [ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"client_country_code", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("ZZ")]
		public string client_country_code
		{
			get { return _client_country_code; } set { _client_country_code = value; }
		}
        [ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"immediate_client_ip", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string immediate_client_ip
		{
			get { return _immediate_client_ip; } set { _immediate_client_ip = value; }
		}
        [ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"immediate_client_port", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
		public int immediate_client_port
		{
			get { return _immediate_client_port; } set { _immediate_client_port = value; }
		}
        [ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"legacy_client_target_vip", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string legacy_client_target_vip
		{
			get { return _legacy_client_target_vip; } set { _legacy_client_target_vip = value; }
		}
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gfe_frontline_info", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string gfe_frontline_info
		{
			get { return _gfe_frontline_info; } set { _gfe_frontline_info = value; }
		}
        [ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"host", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string host
		{
			get { return _host; } set { _host = value; }
		}
		/// <summary>
		/// These initializers must keep matching the DefaultValue attributes on their properties,
		/// or the omit-on-default rule makes written and read-back values disagree.
		/// </summary>
		private Type _type = Type.STREAMING_STUBBY;
		private string _client_ip = "";
		private string _client_country_code = "ZZ";
		private string _immediate_client_ip = "";
		private string _legacy_client_target_vip = "";
		private string _gfe_frontline_info = "";
		private string _host = "";
		private int _immediate_client_port;
		private ProtoBuf.IExtension extensionObject;

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}



    [ProtoBuf.ProtoContract(Name=@"S3DebugInfo")]
	public partial class S3DebugInfo : ProtoBuf.IExtensible
	{
		/// <summary>
		/// Declares no fields, so everything read into this message ends up in extensionObject and
		/// is written back unchanged.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
