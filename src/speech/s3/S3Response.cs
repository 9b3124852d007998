/*
 * Declares the protobuf-net contracts for the reply side. S3Response carries a status, an error
 * code, an error description and repeated debug lines, S3Acknowledgement declares no fields, and
 * the two batch types wrap repeated S3Request and S3Response messages. As on the request side, tag
 * numbers define the wire format, and each type keeps an extension object so undeclared fields
 * survive a read and rewrite.
 */
namespace speech.s3 {
	[ProtoBuf.ProtoContract(Name=@"S3Response")]
	public partial class S3Response : ProtoBuf.IExtensible
	{
		private S3Response.S3Status _status;
		private int _error_code;
		private ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// IN_PROGRESS is 0, and _status has no initializer, so a new response starts at 0. That
		/// matches the DefaultValue, so IN_PROGRESS is never written and a missing status reads as
		/// IN_PROGRESS.
		/// </summary>
		[ProtoBuf.ProtoContract(Name=@"S3Status")]
		public enum S3Status
		{
			
			[ProtoBuf.ProtoEnum(Name=@"IN_PROGRESS", Value=0)]
			IN_PROGRESS = 0,
			[ProtoBuf.ProtoEnum(Name=@"DONE_SUCCESS", Value=1)]
			DONE_SUCCESS = 1,
			[ProtoBuf.ProtoEnum(Name=@"DONE_ERROR", Value=2)]
			DONE_ERROR = 2,
			[ProtoBuf.ProtoEnum(Name=@"NOT_STARTED", Value=3)]
			NOT_STARTED = 3
		}
		
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(S3Response.S3Status.IN_PROGRESS)]
		public S3Response.S3Status status
		{
			get { return _status; } set { _status = value; }
		}
		
        /// <summary>
        /// Zero is skipped on write, so a DONE_ERROR response with error_code 0 carries only the
        /// status on the wire.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"error_code", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
		public int error_code
		{
			get { return _error_code; } set { _error_code = value; }
		}
		private string _error_description = "";
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"error_description", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string error_description
		{
			get { return _error_description; } set { _error_description = value; }
		}
        /// <summary>
        /// Each line is a separate tag-4 entry. The list is never null, and reads append to it.
        /// </summary>
        [ProtoBuf.ProtoMember(4, Name = "debug_line", DataFormat = ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> debug_line => _debug_line;
        private readonly global::System.Collections.Generic.List<string> _debug_line = new global::System.Collections.Generic.List<string>();

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}


    [ProtoBuf.ProtoContract(Name=@"S3Acknowledgement")]
	public partial class S3Acknowledgement : ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension extensionObject;

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

    [ProtoBuf.ProtoContract(Name = @"S3RequestBatch")]
    public partial class S3RequestBatch : ProtoBuf.IExtensible
    {
        [ProtoBuf.ProtoMember(1, Name = "requests", DataFormat = ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<S3Request> requests => _requests;
        private readonly global::System.Collections.Generic.List<S3Request> _requests = new global::System.Collections.Generic.List<S3Request>();
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoBuf.ProtoContract(Name = @"S3ResponseBatch")]
    public partial class S3ResponseBatch : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Responses use tag 2, not the tag 1 that S3RequestBatch uses for requests, so each batch
        /// type must be read with its own contract.
        /// </summary>
        [ProtoBuf.ProtoMember(2, Name = "responses", DataFormat = ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<S3Response> responses => _responses;
        private readonly global::System.Collections.Generic.List<S3Response> _responses = new global::System.Collections.Generic.List<S3Response>();
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
