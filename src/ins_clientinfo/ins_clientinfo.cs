/*
 * Defines plain data carriers that protobuf-net maps to Protocol Buffers messages: each class
 * pairs private backing fields with public properties whose ProtoMember attributes fix a tag
 * number and a wire encoding. No method here reads or writes bytes; a caller hands instances to
 * protobuf-net's serializer, which walks the attributed properties and skips optional values equal
 * to their DefaultValue. Tags a class does not map are kept in that class's extension slot, so
 * they survive a read followed by a write. The classes share no state and do not reference one
 * another. No field is declared with an enum type: codes such as Type, DisableReason and
 * RecoveryAction are plain ints.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace ins_clientinfo {
    /// <summary>
    /// Five optional name parts, tags 1 to 5, each a length-delimited UTF-8 string; a part left at
    /// "" is not written, so an empty INSName serializes to zero bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"INSName")]
    public class INSName : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The initializer must stay equal to the DefaultValue below it. If it became "x" while
        /// DefaultValue stayed "", a Prefix set to "" would be skipped on write and then read back
        /// as "x". A null value is also not emitted, so it too reads back as the initializer.
        /// </summary>
        private string _Prefix = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Prefix", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string Prefix
        {
            get { return _Prefix; }
            set { _Prefix = value; }
        }
        private string _FirstName = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"FirstName", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string FirstName
        {
            get { return _FirstName; }
            set { _FirstName = value; }
        }
        private string _MiddleName = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"MiddleName", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string MiddleName
        {
            get { return _MiddleName; }
            set { _MiddleName = value; }
        }
        private string _LastName = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"LastName", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string LastName
        {
            get { return _LastName; }
            set { _LastName = value; }
        }
        private string _Suffix = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Suffix", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string Suffix
        {
            get { return _Suffix; }
            set { _Suffix = value; }
        }
        /// <summary>
        /// Holds the fields whose tags this class does not map, and stays null until protobuf-net
        /// asks for it with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so the method is reachable only through an
        /// IExtensible reference; the shared helper takes the field by ref so it can create and
        /// store the extension lazily.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Four strings in tags 1 to 4 and an Ip string in tag 5, plus a signed Time in tag 6; every
    /// field is optional and is omitted while it equals its default.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GlobalTos")]
    public class GlobalTos : global::ProtoBuf.IExtensible
    {
        private string _RequestedLocation = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"RequestedLocation", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string RequestedLocation
        {
            get { return _RequestedLocation; }
            set { _RequestedLocation = value; }
        }
        private string _RequestedLanguage = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"RequestedLanguage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string RequestedLanguage
        {
            get { return _RequestedLanguage; }
            set { _RequestedLanguage = value; }
        }
        private string _AgreedLocation = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"AgreedLocation", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string AgreedLocation
        {
            get { return _AgreedLocation; }
            set { _AgreedLocation = value; }
        }
        private string _AgreedLanguage = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"AgreedLanguage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string AgreedLanguage
        {
            get { return _AgreedLanguage; }
            set { _AgreedLanguage = value; }
        }
        private string _Ip = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Ip", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string Ip
        {
            get { return _Ip; }
            set { _Ip = value; }
        }
        private long _Time = default(long);
        /// <summary>
        /// TwosComplement writes the long as a plain varint: 1 takes one byte, while a negative
        /// value such as -1 is sign-extended to 64 bits and takes ten bytes. Zero is the
        /// DefaultValue, so a Time of 0 is not written at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(long))]
        public long Time
        {
            get { return _Time; }
            set { _Time = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The only class in this namespace with a required member. Tag numbers follow no declaration
    /// order: tags 11, 12, 13 and 15 sit among 1 to 10, and tag 14 is unmapped, so any tag 14 data
    /// lands in the extension slot.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GaiaCapabilityRecord")]
    public class GaiaCapabilityRecord : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Wire names and values match one to one, 0 through 5. The class itself never uses this
        /// enum, because Type below is an int.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"CapabilityType")]
        public enum CapabilityType
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"NEW_ACCOUNT", Value=0)]
            NEW_ACCOUNT = 0,
            
            [global::ProtoBuf.ProtoEnum(Name=@"CHANGE_EMAIL", Value=1)]
            CHANGE_EMAIL = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"REVOKE_EMAIL_CHANGE", Value=2)]
            REVOKE_EMAIL_CHANGE = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"CHANGE_PASSWORD", Value=3)]
            CHANGE_PASSWORD = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ADD_ALT_EMAIL", Value=4)]
            ADD_ALT_EMAIL = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN", Value=5)]
            UNKNOWN = 5
        }
        
        private ulong _UserID = default(ulong);
        /// <summary>
        /// The ulong uses an unsigned varint, so values up to 127 take one byte and the largest
        /// value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(ulong))]
        public ulong UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        private ulong _CapabilityID = default(ulong);
        /// <summary>
        /// Tag 11 is declared second, but only the tag number identifies the field on the wire, so
        /// moving the property changes nothing. Renumbering it would make old and new data
        /// disagree.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"CapabilityID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(ulong))]
        public ulong CapabilityID
        {
            get { return _CapabilityID; }
            set { _CapabilityID = value; }
        }
        private int _Type;
        /// <summary>
        /// IsRequired = true with no DefaultValue means Type is always written, even when it is 0.
        /// Because it is an int rather than CapabilityType, a value such as 9 decodes without any
        /// enum check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        private string _RedirectURL = "";
        /// <summary>
        /// Optional string in tag 3. Like the other strings here, it is written only when it is
        /// neither "" nor null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"RedirectURL", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string RedirectURL
        {
            get { return _RedirectURL; }
            set { _RedirectURL = value; }
        }
        private ulong _ExpirationTime = default(ulong);
        /// <summary>
        /// ExpirationTime, RevokeTime and ExerciseTime are unsigned varints whose default is 0. A
        /// zero is therefore indistinguishable from an absent field after a round trip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ExpirationTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(ulong))]
        public ulong ExpirationTime
        {
            get { return _ExpirationTime; }
            set { _ExpirationTime = value; }
        }
        private ulong _RevokeTime = default(ulong);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"RevokeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(ulong))]
        public ulong RevokeTime
        {
            get { return _RevokeTime; }
            set { _RevokeTime = value; }
        }
        private string _NewEmail = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"NewEmail", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string NewEmail
        {
            get { return _NewEmail; }
            set { _NewEmail = value; }
        }
        private string _RecoveryEmail = "";
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"RecoveryEmail", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string RecoveryEmail
        {
            get { return _RecoveryEmail; }
            set { _RecoveryEmail = value; }
        }
        private ulong _EmailChangeCapability = default(ulong);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"EmailChangeCapability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(ulong))]
        public ulong EmailChangeCapability
        {
            get { return _EmailChangeCapability; }
            set { _EmailChangeCapability = value; }
        }
        private ulong _ExerciseTime = default(ulong);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ExerciseTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(ulong))]
        public ulong ExerciseTime
        {
            get { return _ExerciseTime; }
            set { _ExerciseTime = value; }
        }
        private bool _LoginAllowed = false;
        /// <summary>
        /// The three bool flags in tags 8 to 10 default to false and are written only when true,
        /// one varint byte of 1 after the key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"LoginAllowed", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(false)]
        public bool LoginAllowed
        {
            get { return _LoginAllowed; }
            set { _LoginAllowed = value; }
        }
        private bool _NewEmailIsPrimary = false;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"NewEmailIsPrimary", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(false)]
        public bool NewEmailIsPrimary
        {
            get { return _NewEmailIsPrimary; }
            set { _NewEmailIsPrimary = value; }
        }
        private bool _DeliveryDisabled = false;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"DeliveryDisabled", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(false)]
        public bool DeliveryDisabled
        {
            get { return _DeliveryDisabled; }
            set { _DeliveryDisabled = value; }
        }
        private ulong _Reserved = default(ulong);
        /// <summary>
        /// Tag 15 is the highest tag number in this class. It still takes a one-byte key, because
        /// tags up to 15 fit with the wire type in a single byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"Reserved", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(ulong))]
        public ulong Reserved
        {
            get { return _Reserved; }
            set { _Reserved = value; }
        }
        /// <summary>
        /// Same lazy extension slot as in INSName; for this class it also keeps tag 14 and any
        /// other unmapped tag.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Declares no ProtoMember at all, so an instance serializes to nothing but its extension slot.
    /// Any incoming field is preserved there rather than exposed as a property.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"AccountRecoveryCodes")]
    public class AccountRecoveryCodes : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Five recovery action codes, 0 to 4, matching their wire names exactly.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"EnableActionType")]
        public enum EnableActionType
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"ACTION_CAPTCHA", Value=0)]
            ACTION_CAPTCHA = 0,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ACTION_MANUAL", Value=1)]
            ACTION_MANUAL = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ACTION_SMS", Value=2)]
            ACTION_SMS = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ACTION_PARENTAL_CONTROLS", Value=3)]
            ACTION_PARENTAL_CONTROLS = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ACTION_DOMAIN_ADMIN_RECOVERABLE", Value=4)]
            ACTION_DOMAIN_ADMIN_RECOVERABLE = 4
        }
        
        /// <summary>
        /// Twenty-nine codes numbered 0 to 28 with no gaps; UNKNOWN is 0, the value an unset int
        /// field reads as.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"DisableReasonType")]
        public enum DisableReasonType
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN", Value=0)]
            UNKNOWN = 0,
            
            [global::ProtoBuf.ProtoEnum(Name=@"SPAMMING", Value=1)]
            SPAMMING = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FILE_SHARING", Value=2)]
            FILE_SHARING = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HIJACKING", Value=3)]
            HIJACKING = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"SPOOFING", Value=4)]
            SPOOFING = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"MULTIPLE_ACCOUNTS", Value=5)]
            MULTIPLE_ACCOUNTS = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"BROKE_TOS", Value=6)]
            BROKE_TOS = 6,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HARRASSMENT", Value=7)]
            HARRASSMENT = 7,
            
            [global::ProtoBuf.ProtoEnum(Name=@"IMPERSONATION", Value=8)]
            IMPERSONATION = 8,
            
            [global::ProtoBuf.ProtoEnum(Name=@"LEGAL", Value=9)]
            LEGAL = 9,
            
            [global::ProtoBuf.ProtoEnum(Name=@"SELLING_ACCOUNTS", Value=10)]
            SELLING_ACCOUNTS = 10,
            
            [global::ProtoBuf.ProtoEnum(Name=@"SELLING_ESTABLISHED_ACCOUNTS", Value=11)]
            SELLING_ESTABLISHED_ACCOUNTS = 11,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ACCOUNT_MAINTENANCE", Value=12)]
            ACCOUNT_MAINTENANCE = 12,
            
            [global::ProtoBuf.ProtoEnum(Name=@"PHISHING", Value=13)]
            PHISHING = 13,
            
            [global::ProtoBuf.ProtoEnum(Name=@"CHILD_PORN", Value=14)]
            CHILD_PORN = 14,
            
            [global::ProtoBuf.ProtoEnum(Name=@"INVESTIGATION", Value=15)]
            INVESTIGATION = 15,
            
            [global::ProtoBuf.ProtoEnum(Name=@"OFAC_VIOLATIONS", Value=16)]
            OFAC_VIOLATIONS = 16,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FRAUD", Value=17)]
            FRAUD = 17,
            
            [global::ProtoBuf.ProtoEnum(Name=@"CREDIT_CARD_FRAUD", Value=18)]
            CREDIT_CARD_FRAUD = 18,
            
            [global::ProtoBuf.ProtoEnum(Name=@"DOS_ATTACK", Value=19)]
            DOS_ATTACK = 19,
            
            [global::ProtoBuf.ProtoEnum(Name=@"MALWARE", Value=20)]
            MALWARE = 20,
            
            [global::ProtoBuf.ProtoEnum(Name=@"VIRUSES", Value=21)]
            VIRUSES = 21,
            
            [global::ProtoBuf.ProtoEnum(Name=@"OTHER", Value=22)]
            OTHER = 22,
            
            [global::ProtoBuf.ProtoEnum(Name=@"GMAIL_ABUSE", Value=23)]
            GMAIL_ABUSE = 23,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UNDER_13", Value=24)]
            UNDER_13 = 24,
            
            [global::ProtoBuf.ProtoEnum(Name=@"NUDITY", Value=25)]
            NUDITY = 25,
            
            [global::ProtoBuf.ProtoEnum(Name=@"GAUSS", Value=26)]
            GAUSS = 26,
            
            [global::ProtoBuf.ProtoEnum(Name=@"INVESTIGATION_SECURITY", Value=27)]
            INVESTIGATION_SECURITY = 27,
            
            [global::ProtoBuf.ProtoEnum(Name=@"DMCA", Value=28)]
            DMCA = 28
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Tags 1 to 5 are declared in order, with Description moved to tag 6. The layout differs from
    /// EnableAccountInfo, so one class's bytes cannot be read as the other.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DisableAccountInfo")]
    public class DisableAccountInfo : global::ProtoBuf.IExtensible
    {
        private int _ServiceID = default(int);
        /// <summary>
        /// ServiceID and DisableReason are int varints with default 0. A negative int is
        /// sign-extended and costs ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ServiceID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ServiceID
        {
            get { return _ServiceID; }
            set { _ServiceID = value; }
        }
        private long _Timestamp = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(long))]
        public long Timestamp
        {
            get { return _Timestamp; }
            set { _Timestamp = value; }
        }
        private int _DisableReason = default(int);
        /// <summary>
        /// An int, not DisableReasonType, so values beyond 28 pass through deserialization
        /// unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"DisableReason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int DisableReason
        {
            get { return _DisableReason; }
            set { _DisableReason = value; }
        }
        private string _Description = "";
        /// <summary>
        /// Tag 6 is declared between tags 3 and 4, with tag 6 chosen over the unused 5; only the
        /// number matters on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Description", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        private int _RecoveryAction = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"RecoveryAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int RecoveryAction
        {
            get { return _RecoveryAction; }
            set { _RecoveryAction = value; }
        }
        private long _RecoveryActionExpiration = default(long);
        /// <summary>
        /// The long defaults to 0, so an expiration of 0 is never written and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"RecoveryActionExpiration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(long))]
        public long RecoveryActionExpiration
        {
            get { return _RecoveryActionExpiration; }
            set { _RecoveryActionExpiration = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Shares ServiceID and Timestamp tags with DisableAccountInfo, but RecoveryAction is tag 3
    /// here and Description is tag 4, so the two messages' shared field names do not share tags.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EnableAccountInfo")]
    public class EnableAccountInfo : global::ProtoBuf.IExtensible
    {
        private int _ServiceID = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ServiceID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ServiceID
        {
            get { return _ServiceID; }
            set { _ServiceID = value; }
        }
        private long _Timestamp = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(long))]
        public long Timestamp
        {
            get { return _Timestamp; }
            set { _Timestamp = value; }
        }
        private int _RecoveryAction = default(int);
        /// <summary>
        /// Plain int with default 0. A zero value is omitted, so it reads back the same as an unset
        /// field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"RecoveryAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int RecoveryAction
        {
            get { return _RecoveryAction; }
            set { _RecoveryAction = value; }
        }
        private string _Description = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Description", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::ProtoBuf.ProtoContract(Name=@"UserContext")]
    public class UserContext : global::ProtoBuf.IExtensible
    {
        private uint _IpAddress = default(uint);
        /// <summary>
        /// FixedSize stores the uint as fixed32, always four bytes when nonzero. A value at or
        /// above 2^28 would need five bytes as a varint, so four is the cheaper size in that range.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"IpAddress", DataFormat = global::ProtoBuf.DataFormat.FixedSize), DefaultValue(default(uint))]
        public uint IpAddress
        {
            get { return _IpAddress; }
            set { _IpAddress = value; }
        }
        private byte[] _IP46 = null;
        /// <summary>
        /// Length-delimited bytes with no size rule enforced here. Null is the default, so a null
        /// array is not written and reads back as null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"IP46", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public byte[] IP46
        {
            get { return _IP46; }
            set { _IP46 = value; }
        }
        private string _Cookie = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Cookie", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        [ObsoleteAttribute]
        public string Cookie
        {
            get { return _Cookie; }
            set { _Cookie = value; }
        }
        private string _AdminNotes = "";
        /// <summary>
        /// Tag 4 follows tag 2 with tag 3 unmapped; any tag 3 data on the wire goes to the
        /// extension slot.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"AdminNotes", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string AdminNotes
        {
            get { return _AdminNotes; }
            set { _AdminNotes = value; }
        }
        /// <summary>
        /// A repeated string field with no setter. protobuf-net adds decoded items to this existing
        /// list, so deserializing into a reused instance appends to its current items. An empty
        /// list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _PubsubKeywords = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(5, Name=@"PubsubKeywords", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> PubsubKeywords
        {
            get { return _PubsubKeywords; }
        }
  
        private int _ServiceSuspendReason = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ServiceSuspendReason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ServiceSuspendReason
        {
            get { return _ServiceSuspendReason; }
            set { _ServiceSuspendReason = value; }
        }
        private string _locale = "";
        /// <summary>
        /// The lowercase property name is also the wire name in the attribute. Renaming one without
        /// the other changes the names used by name-based tooling.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"locale", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string locale
        {
            get { return _locale; }
            set { _locale = value; }
        }
        private ulong _TlsChannelId = default(ulong);
        /// <summary>
        /// fixed64 always takes eight bytes when nonzero, whatever the magnitude; 0 is the
        /// DefaultValue and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"TlsChannelId", DataFormat = global::ProtoBuf.DataFormat.FixedSize), DefaultValue(default(ulong))]
        public ulong TlsChannelId
        {
            get { return _TlsChannelId; }
            set { _TlsChannelId = value; }
        }
        /// <summary>
        /// Lazily created slot that keeps tag 3 and any other unmapped tags from incoming
        /// UserContext data.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
