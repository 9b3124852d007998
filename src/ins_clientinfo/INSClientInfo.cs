/*
 * Protobuf-net contracts for a date made of three integers and a postal address made of seven
 * strings. Every field is optional, and the DefaultValue attributes match the field initializers.
 * As a result, protobuf-net skips writing a field that equals its default, and a missing field
 * reads back as that default. Each class keeps an extension object through IExtensible, so
 * undeclared fields survive a read and a later write.
 */
namespace ins_clientinfo
{
    [global::ProtoBuf.ProtoContract(Name = @"INSDate")]
    public class INSDate : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Month, Day and Year are plain varints with no range check, so any integer is accepted as
        /// is, and a stored 0 cannot be told apart from an absent field.
        /// </summary>
        private int _Month = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Month", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Month
        {
            get { return _Month; }
            set { _Month = value; }
        }
        private int _Day = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Day
        {
            get { return _Day; }
            set { _Day = value; }
        }
        private int _Year = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Year", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Year
        {
            get { return _Year; }
            set { _Year = value; }
        }
        /// <summary>
        /// Created on demand by Extensible.GetExtensionObject when createIfMissing is true;
        /// otherwise it stays null for messages with no extra fields.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"INSAddress")]
    public class INSAddress : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The address lines are fields 1 to 3 in order; a line equal to its default is not
        /// written.
        /// </summary>
        private string _Address1 = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Address1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Address1
        {
            get { return _Address1; }
            set { _Address1 = value; }
        }
        private string _Address2 = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Address2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Address2
        {
            get { return _Address2; }
            set { _Address2 = value; }
        }
        private string _Address3 = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Address3", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Address3
        {
            get { return _Address3; }
            set { _Address3 = value; }
        }
        private string _City = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"City", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string City
        {
            get { return _City; }
            set { _City = value; }
        }
        private string _State = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"State", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string State
        {
            get { return _State; }
            set { _State = value; }
        }
        private string _ZIP = "";
        /// <summary>
        /// ZIP is a string rather than a number, so leading zeros and letters are kept.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"ZIP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string ZIP
        {
            get { return _ZIP; }
            set { _ZIP = value; }
        }
        /// <summary>
        /// Country is the highest field number, 7; any added field needs a number not already used
        /// in this type.
        /// </summary>
        private string _Country = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"Country", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Country
        {
            get { return _Country; }
            set { _Country = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
