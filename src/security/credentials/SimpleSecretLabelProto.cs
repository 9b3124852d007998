namespace security.credentials
{
	[global::ProtoBuf.ProtoContract(Name=@"SimpleSecretLabelProto")]
	public partial class SimpleSecretLabelProto : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
