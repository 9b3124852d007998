/*
 * Protobuf-net contracts for a service key configuration: a list of entries, each pairing a key
 * that holds a numeric service ID with a string. The numbers in the ProtoMember attributes are the
 * wire field numbers, so changing one breaks reading existing data. Each class implements
 * IExtensible and keeps an extension object that holds any fields the contract does not declare.
 */
namespace gaia_property
{
    [global::ProtoBuf.ProtoContract(Name = @"GaiaKey")]
    public class GaiaKey : global::ProtoBuf.IExtensible
    {
        private int _ServiceID;
        /// <summary>
        /// The ID is required and encoded as a plain varint, so a negative ID takes ten bytes on
        /// the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ServiceID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ServiceID
        {
            get { return _ServiceID; }
            set { _ServiceID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract(Name = @"GaiaServiceKeyConfig")]
    public class GaiaServiceKeyConfig : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<GaiaServiceKeyConfig.GaiaServiceKey> _gaiaservicekey = new global::System.Collections.Generic.List<GaiaServiceKeyConfig.GaiaServiceKey>();
        /// <summary>
        /// Encoded as a group rather than a length-prefixed message. The list has no setter, so
        /// deserialization adds entries to this existing list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"gaiaservicekey", DataFormat = global::ProtoBuf.DataFormat.Group)]
        public global::System.Collections.Generic.List<GaiaServiceKeyConfig.GaiaServiceKey> gaiaservicekey
        {
            get { return _gaiaservicekey; }
        }

        [global::ProtoBuf.ProtoContract(Name = @"GaiaServiceKey")]
        public class GaiaServiceKey : global::ProtoBuf.IExtensible
        {
            private GaiaKey _Key;
            /// <summary>
            /// Field numbers start at 2 in this type, and both fields are marked required.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public GaiaKey Key
            {
                get { return _Key; }
                set { _Key = value; }
            }
            private string _ProtocolBuffer;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ProtocolBuffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string ProtocolBuffer
            {
                get { return _ProtocolBuffer; }
                set { _ProtocolBuffer = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
