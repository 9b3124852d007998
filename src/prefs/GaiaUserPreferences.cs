/*
 * Protobuf-net contracts for user preferences. There is a locale-preferences message with one
 * optional string, a wrapper that nests it as an optional sub-message, and a cached-preferences
 * message with one optional string. Each keeps an extension object for fields it does not declare.
 */
namespace prefs
{
    [global::ProtoBuf.ProtoContract(Name = @"ServiceLocalePreferences")]
    public class ServiceLocalePreferences : global::ProtoBuf.IExtensible
    {
        private string _Mail = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Mail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Mail
        {
            get { return _Mail; }
            set { _Mail = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"GaiaUserPreferences")]
    public class GaiaUserPreferences : global::ProtoBuf.IExtensible
    {
        private ServiceLocalePreferences _ServiceLocalePreferences;
        /// <summary>
        /// The default is null, so when unset the sub-message is not written and reads back as
        /// null; callers must check it before reading Mail.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ServiceLocalePreferences", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ServiceLocalePreferences ServiceLocalePreferences
        {
            get { return _ServiceLocalePreferences; }
            set { _ServiceLocalePreferences = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"GaiaCachedUserPreferences")]
    public class GaiaCachedUserPreferences : global::ProtoBuf.IExtensible
    {
        private string _GmailOemDomain = "";
        /// <summary>
        /// Declared as field 2, with no field 1 in this type, so any field 1 in the data goes into
        /// the extension object rather than a property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"GmailOemDomain", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string GmailOemDomain
        {
            get { return _GmailOemDomain; }
            set { _GmailOemDomain = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
