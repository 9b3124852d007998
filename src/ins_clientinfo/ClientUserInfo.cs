/*
 * Maps one user record to the protobuf wire format with protobuf-net. The outer ClientUserInfo
 * class holds scalar fields, optional sub-messages and repeated lists, and its nested types
 * describe the list entries and sub-records. No method here holds logic: the serializer reads and
 * writes every member through reflection over the ProtoMember attributes. When reading, it builds
 * each object with its parameterless constructor, so field initializers supply the value of any
 * field missing from the input, and it appends repeated entries to the read-only lists. Tags that
 * no type here declares are kept in each object's extension store and written out again on the
 * next serialization.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ins_clientinfo {
    /// <summary>
    /// The contract Name is the message name protobuf-net uses when it describes the schema. The
    /// wire bytes carry only tag numbers, so renaming the C# class or its properties leaves stored
    /// data readable. Changing a tag number or a DataFormat does not.
    /// </summary>
    [ProtoContract(Name = @"ClientUserInfo")]
    public class ClientUserInfo : IExtensible {
        private long _UserID;
        /// <summary>
        /// The empty-string initializer matches the DefaultValue("") on the property. A string
        /// equal to that default is not written, and a reader that finds the field absent sees this
        /// same "" again. Every other string field initialized to "" in this file follows the same
        /// pairing.
        /// </summary>
        private string _Email = "";
        /// <summary>
        /// A read-only list field: one list instance lives as long as the object, so the
        /// deserializer appends into it. Callers can add, remove or clear entries but cannot
        /// replace the list. The other repeated members below follow the same pattern.
        /// </summary>
        private readonly List<EmailInfo> _emailinfo = new List<EmailInfo>();
        private long _LastAddedEmailTimestamp;
        private long _LastRemovedEmailTimestamp;
        private readonly List<Memberships> _memberships = new List<Memberships>();
        private long _Timestamp;
        private long _PasswordTimestamp;
        private long _ValidSessionTimestamp;
        private long _RecoveryPromptTimestamp;
        private long _RecoveryPromptCount;
        private bool _DoForceRecoveryPrompt;
        private long _CreationTime;
        private bool _Verified;
        private long _VerifiedTimestamp;
        private long _ReverificationTimestamp;
        private bool _Disabled;
        private string _DisabledReason = "";
        private DisableAccountInfo _DisableInfo;
        private EnableAccountInfo _EnableInfo;
        private long _PurgeTime;
        private bool _IsNonUser;
        private long _CustomerId;
        private bool _AgreedToTerms;
        private long _ServiceFlag;
        private readonly List<ServiceInfo> _serviceinfo = new List<ServiceInfo>();
        private readonly List<PreviousLogins> _previouslogins = new List<PreviousLogins>();
        private long _LastLoginGeocode;
        private long _LastProgrammaticLoginTime;
        private int _ShardHint;
        private int _TimeZone;
        private int _PrivacySetting;
        private int _SecuritySetting;
        private bool _ContactSetting;
        private string _SecondaryPersonalEmail = "";
        private long _SecondaryPersonalEmailModTime;
        private GlobalTos _GlobalTos;
        private int _Language;
        private INSAddress _HomeAddress;
        private string _HomePhone = "";
        private string _WorkPhone = "";
        private string _Fax = "";
        private string _MobilePhone = "";
        private INSDate _Birth;
        private int _Gender;
        private int _Industry;
        private int _Occupation;
        private string _WorkEmail = "";
        private string _Title = "";
        private string _Organization = "";
        private INSAddress _WorkAddress;
        private string _HomePageURL = "";
        private string _HomeIMName = "";
        private string _HomeIMService = "";
        private string _WorkIMName = "";
        private string _WorkIMService = "";
        private INSName _Name;
        private string _Nickname = "";
        private string _PersonalizationSetting = "";
        private string _SecretQuestion = "";
        private string _SecretAnswer = "";
        private long _SecretQuestionModTime;
        private long _SecretAnswerModTime;
        private bool _OverThirteen_deprecated;
        private int _OverAge;
        private readonly List<ServiceFlagHistory> _serviceflaghistory = new List<ServiceFlagHistory>();
        private readonly List<EmailHistory> _emailhistory = new List<EmailHistory>();
        private bool _TruncatedHistory;
        private readonly List<GaiaCapabilityRecord> _Capabilities = new List<GaiaCapabilityRecord>();
        private readonly List<RemovedMemberships> _removedmemberships = new List<RemovedMemberships>();
        private bool _DoForcePasswdChange;
        private bool _IsAspUser;
        private bool _OptOutOfSmh;
        private MobileProfile _mobileprofile;
        private string _PreferredCountryCode = "";
        private int _ClusterScoreHigh;
        private int _ClusterScore;
        private int _BotScore;
        private int _SpamScore;
        private int _SpamScoreBeta;
        private int _SpamScoreBeta2;
        private UserContext _Ctx;
        private string _CtxReq = "";
        private string _ReferralSource = "";
        private uint _Birthday;
        private SmsRecoveryInfo _smsrecoveryinfo;
        private IdvChallengeInfo _idvchallengeinfo;
        private long _VerificationMask;
        private long _CookieUserUpdateMicros;
        /// <summary>
        /// Holds fields whose tags this type does not declare. protobuf-net fills it while reading
        /// and emits its contents again while writing, so such data survives a decode and
        /// re-encode. It stays null until something asks for it with createIfMissing set.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// protobuf-net needs this parameterless constructor to create an instance when reading.
        /// The field initializers have already run by then, so absent fields keep their initial
        /// values rather than being reset.
        /// </summary>
        public ClientUserInfo() { }

        /// <summary>
        /// Tag 1 in plain varint form. Worked example: UserID 300 is written as key byte 0x08
        /// followed by 0xAC 0x02. A negative value is sign-extended and always takes ten bytes.
        /// Because of the DefaultValue, 0 is not written at all, so a reader cannot tell "set to 0"
        /// from "never set".
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"UserID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long UserID {
            get { return _UserID; }
            set { _UserID = value; }
        }

        /// <summary>
        /// Setting this to "" writes nothing. Setting it to null also writes nothing, because
        /// protobuf-net skips null strings. Either way a reader gets "" from the initializer, so
        /// null does not survive a round trip.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"Email", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string Email {
            get { return _Email; }
            set { _Email = value; }
        }

        /// <summary>
        /// Group format brackets each entry with start and end markers instead of a length prefix.
        /// For tag 11 the start key is (11&lt;&lt;3)|3 = 91 and the end key is (11&lt;&lt;3)|4 =
        /// 92, repeated for every entry. An empty list writes nothing. Switching this to
        /// DataFormat.Default would change the wire type, and bytes already stored would no longer
        /// read correctly.
        /// </summary>
        [ProtoMember(11, Name = @"emailinfo", DataFormat = DataFormat.Group)]
        public List<EmailInfo> emailinfo {
            get { return _emailinfo; }
        }

        /// <summary>
        /// Tags of 16 and above need a key of two or more bytes. Here (135&lt;&lt;3)|0 = 1080
        /// encodes as 0xB8 0x08. Tags 1 to 15 fit in a single key byte. The order of tags in the
        /// class does not affect reading, since each field is matched by its number.
        /// </summary>
        [ProtoMember(135, IsRequired = false, Name = @"LastAddedEmailTimestamp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long LastAddedEmailTimestamp {
            get { return _LastAddedEmailTimestamp; }
            set { _LastAddedEmailTimestamp = value; }
        }

        [ProtoMember(136, IsRequired = false, Name = @"LastRemovedEmailTimestamp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long LastRemovedEmailTimestamp {
            get { return _LastRemovedEmailTimestamp; }
            set { _LastRemovedEmailTimestamp = value; }
        }

        /// <summary>
        /// Each Memberships entry is a separate group under tag 22, and each one carries its own
        /// required GroupID. Nothing here stops two entries from having the same GroupID.
        /// </summary>
        [ProtoMember(22, Name = @"memberships", DataFormat = DataFormat.Group)]
        public List<Memberships> memberships {
            get { return _memberships; }
        }

        /// <summary>
        /// Tag 13 fits in one key byte, 0x68. Like every other optional long here, a value of 0 is
        /// left out of the output.
        /// </summary>
        [ProtoMember(13, IsRequired = false, Name = @"Timestamp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long Timestamp {
            get { return _Timestamp; }
            set { _Timestamp = value; }
        }

        [ProtoMember(18, IsRequired = false, Name = @"PasswordTimestamp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long PasswordTimestamp {
            get { return _PasswordTimestamp; }
            set { _PasswordTimestamp = value; }
        }

        [ProtoMember(151, IsRequired = false, Name = @"ValidSessionTimestamp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long ValidSessionTimestamp {
            get { return _ValidSessionTimestamp; }
            set { _ValidSessionTimestamp = value; }
        }

        [ProtoMember(157, IsRequired = false, Name = @"RecoveryPromptTimestamp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long RecoveryPromptTimestamp {
            get { return _RecoveryPromptTimestamp; }
            set { _RecoveryPromptTimestamp = value; }
        }

        [ProtoMember(159, IsRequired = false, Name = @"RecoveryPromptCount", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long RecoveryPromptCount {
            get { return _RecoveryPromptCount; }
            set { _RecoveryPromptCount = value; }
        }

        /// <summary>
        /// A bool with default false: false is omitted, and true is written as the single varint
        /// byte 0x01 after a two-byte key, since tag 158 is above 15.
        /// </summary>
        [ProtoMember(158, IsRequired = false, Name = @"DoForceRecoveryPrompt", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool DoForceRecoveryPrompt {
            get { return _DoForceRecoveryPrompt; }
            set { _DoForceRecoveryPrompt = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"CreationTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long CreationTime {
            get { return _CreationTime; }
            set { _CreationTime = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"Verified", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool Verified {
            get { return _Verified; }
            set { _Verified = value; }
        }

        [ProtoMember(137, IsRequired = false, Name = @"VerifiedTimestamp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long VerifiedTimestamp {
            get { return _VerifiedTimestamp; }
            set { _VerifiedTimestamp = value; }
        }

        [ProtoMember(165, IsRequired = false, Name = @"ReverificationTimestamp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long ReverificationTimestamp {
            get { return _ReverificationTimestamp; }
            set { _ReverificationTimestamp = value; }
        }

        /// <summary>
        /// Disabled, DisabledReason, DisableInfo, EnableInfo and PurgeTime are stored
        /// independently. Nothing in this class keeps them consistent with one another, so any such
        /// rule has to be enforced by whoever sets them.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"Disabled", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool Disabled {
            get { return _Disabled; }
            set { _Disabled = value; }
        }

        [ProtoMember(40, IsRequired = false, Name = @"DisabledReason", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string DisabledReason {
            get { return _DisabledReason; }
            set { _DisabledReason = value; }
        }

        /// <summary>
        /// DefaultValue(null) on a sub-message means null is not written, and a reader that finds
        /// tag 120 absent leaves this property null, so callers must null-check it. A non-null but
        /// empty object is written as its key (120&lt;&lt;3)|2 = 962 plus a zero length, and reads
        /// back as non-null. The null-versus-empty difference therefore survives.
        /// </summary>
        [ProtoMember(120, IsRequired = false, Name = @"DisableInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public DisableAccountInfo DisableInfo {
            get { return _DisableInfo; }
            set { _DisableInfo = value; }
        }

        [ProtoMember(121, IsRequired = false, Name = @"EnableInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public EnableAccountInfo EnableInfo {
            get { return _EnableInfo; }
            set { _EnableInfo = value; }
        }

        /// <summary>
        /// Zero is the omitted default, so a record with PurgeTime 0 and one that never had the
        /// field look the same after decoding.
        /// </summary>
        [ProtoMember(129, IsRequired = false, Name = @"PurgeTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long PurgeTime {
            get { return _PurgeTime; }
            set { _PurgeTime = value; }
        }

        [ProtoMember(145, IsRequired = false, Name = @"IsNonUser", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool IsNonUser {
            get { return _IsNonUser; }
            set { _IsNonUser = value; }
        }

        /// <summary>
        /// Tags 6 and 7 fit in single-byte keys, 0x30 and 0x38, because both use varint wire type
        /// 0.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"CustomerId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long CustomerId {
            get { return _CustomerId; }
            set { _CustomerId = value; }
        }

        [ProtoMember(7, IsRequired = false, Name = @"AgreedToTerms", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool AgreedToTerms {
            get { return _AgreedToTerms; }
            set { _AgreedToTerms = value; }
        }

        /// <summary>
        /// This single long and the per-service FlagBits values in serviceinfo are separate fields.
        /// No code here derives one from the other or keeps them in step.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"ServiceFlag", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long ServiceFlag {
            get { return _ServiceFlag; }
            set { _ServiceFlag = value; }
        }

        /// <summary>
        /// Repeated ServiceInfo entries, each written as its own group under tag 21. Each entry's
        /// ServiceId and FlagBits are required, so both are written even when 0.
        /// </summary>
        [ProtoMember(21, Name = @"serviceinfo", DataFormat = DataFormat.Group)]
        public List<ServiceInfo> serviceinfo {
            get { return _serviceinfo; }
        }

        /// <summary>
        /// The list has no size limit here. The NUM_LOGIN_KEPT constant in PreviousLogins is not
        /// consulted by any code in this class, so any cap is up to the code that adds entries.
        /// </summary>
        [ProtoMember(9, Name = @"previouslogins", DataFormat = DataFormat.Group)]
        public List<PreviousLogins> previouslogins {
            get { return _previouslogins; }
        }

        [ProtoMember(14, IsRequired = false, Name = @"LastLoginGeocode", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long LastLoginGeocode {
            get { return _LastLoginGeocode; }
            set { _LastLoginGeocode = value; }
        }

        [ProtoMember(164, IsRequired = false, Name = @"LastProgrammaticLoginTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long LastProgrammaticLoginTime {
            get { return _LastProgrammaticLoginTime; }
            set { _LastProgrammaticLoginTime = value; }
        }

        /// <summary>
        /// An int in TwosComplement form is sign-extended to 64 bits before varint encoding. For
        /// example, -1 becomes nine 0xFF bytes followed by 0x01, ten bytes in all, while small
        /// positive values take one or two bytes.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name = @"ShardHint", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int ShardHint {
            get { return _ShardHint; }
            set { _ShardHint = value; }
        }

        /// <summary>
        /// A plain int: the TimeZoneType enum below is not its declared type, so any int
        /// round-trips unchanged. The value 0 is not a TimeZoneType member and is also the omitted
        /// default.
        /// </summary>
        [ProtoMember(51, IsRequired = false, Name = @"TimeZone", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int TimeZone {
            get { return _TimeZone; }
            set { _TimeZone = value; }
        }

        [ProtoMember(57, IsRequired = false, Name = @"PrivacySetting", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int PrivacySetting {
            get { return _PrivacySetting; }
            set { _PrivacySetting = value; }
        }

        [ProtoMember(58, IsRequired = false, Name = @"SecuritySetting", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int SecuritySetting {
            get { return _SecuritySetting; }
            set { _SecuritySetting = value; }
        }

        [ProtoMember(59, IsRequired = false, Name = @"ContactSetting", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool ContactSetting {
            get { return _ContactSetting; }
            set { _ContactSetting = value; }
        }

        [ProtoMember(64, IsRequired = false, Name = @"SecondaryPersonalEmail", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string SecondaryPersonalEmail {
            get { return _SecondaryPersonalEmail; }
            set { _SecondaryPersonalEmail = value; }
        }

        [ProtoMember(154, IsRequired = false, Name = @"SecondaryPersonalEmailModTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long SecondaryPersonalEmailModTime {
            get { return _SecondaryPersonalEmailModTime; }
            set { _SecondaryPersonalEmailModTime = value; }
        }

        /// <summary>
        /// Declared with the same name as its type, which C# allows. As a reference-type
        /// sub-message it defaults to null and follows the same null rules as DisableInfo.
        /// </summary>
        [ProtoMember(20, IsRequired = false, Name = @"GlobalTos", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GlobalTos GlobalTos {
            get { return _GlobalTos; }
            set { _GlobalTos = value; }
        }

        /// <summary>
        /// Stored as an int rather than as LanguageType, so values outside the two enum members are
        /// kept as they are.
        /// </summary>
        [ProtoMember(52, IsRequired = false, Name = @"Language", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Language {
            get { return _Language; }
            set { _Language = value; }
        }

        /// <summary>
        /// HomeAddress (tag 17) and WorkAddress (tag 19) share the INSAddress type but are
        /// independent objects. Both are length-prefixed sub-messages that default to null.
        /// </summary>
        [ProtoMember(17, IsRequired = false, Name = @"HomeAddress", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public INSAddress HomeAddress {
            get { return _HomeAddress; }
            set { _HomeAddress = value; }
        }

        [ProtoMember(53, IsRequired = false, Name = @"HomePhone", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string HomePhone {
            get { return _HomePhone; }
            set { _HomePhone = value; }
        }

        [ProtoMember(54, IsRequired = false, Name = @"WorkPhone", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string WorkPhone {
            get { return _WorkPhone; }
            set { _WorkPhone = value; }
        }

        [ProtoMember(55, IsRequired = false, Name = @"Fax", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string Fax {
            get { return _Fax; }
            set { _Fax = value; }
        }

        [ProtoMember(56, IsRequired = false, Name = @"MobilePhone", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string MobilePhone {
            get { return _MobilePhone; }
            set { _MobilePhone = value; }
        }

        /// <summary>
        /// Birth here and Birthday at tag 128 are separate fields with different types. Nothing in
        /// this class keeps them in agreement.
        /// </summary>
        [ProtoMember(60, IsRequired = false, Name = @"Birth", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public INSDate Birth {
            get { return _Birth; }
            set { _Birth = value; }
        }

        /// <summary>
        /// Gender, Industry and Occupation are ints whose enums start at 1. The value 0 matches no
        /// member, is the omitted default, and is what a reader sees when the field is absent.
        /// </summary>
        [ProtoMember(61, IsRequired = false, Name = @"Gender", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Gender {
            get { return _Gender; }
            set { _Gender = value; }
        }

        [ProtoMember(62, IsRequired = false, Name = @"Industry", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Industry {
            get { return _Industry; }
            set { _Industry = value; }
        }

        [ProtoMember(63, IsRequired = false, Name = @"Occupation", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Occupation {
            get { return _Occupation; }
            set { _Occupation = value; }
        }

        [ProtoMember(65, IsRequired = false, Name = @"WorkEmail", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string WorkEmail {
            get { return _WorkEmail; }
            set { _WorkEmail = value; }
        }

        [ProtoMember(66, IsRequired = false, Name = @"Title", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string Title {
            get { return _Title; }
            set { _Title = value; }
        }

        [ProtoMember(67, IsRequired = false, Name = @"Organization", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string Organization {
            get { return _Organization; }
            set { _Organization = value; }
        }

        [ProtoMember(19, IsRequired = false, Name = @"WorkAddress", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public INSAddress WorkAddress {
            get { return _WorkAddress; }
            set { _WorkAddress = value; }
        }

        [ProtoMember(68, IsRequired = false, Name = @"HomePageURL", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string HomePageURL {
            get { return _HomePageURL; }
            set { _HomePageURL = value; }
        }

        [ProtoMember(69, IsRequired = false, Name = @"HomeIMName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string HomeIMName {
            get { return _HomeIMName; }
            set { _HomeIMName = value; }
        }

        [ProtoMember(70, IsRequired = false, Name = @"HomeIMService", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string HomeIMService {
            get { return _HomeIMService; }
            set { _HomeIMService = value; }
        }

        [ProtoMember(71, IsRequired = false, Name = @"WorkIMName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string WorkIMName {
            get { return _WorkIMName; }
            set { _WorkIMName = value; }
        }

        [ProtoMember(72, IsRequired = false, Name = @"WorkIMService", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string WorkIMService {
            get { return _WorkIMService; }
            set { _WorkIMService = value; }
        }

        /// <summary>
        /// [Obsolete] only makes the compiler warn where the property is used. protobuf-net still
        /// reads and writes tag 16, and tag 50 on Nickname, exactly as before.
        /// </summary>
        [ProtoMember(16, IsRequired = false, Name = @"Name", DataFormat = DataFormat.Default)]
        [Obsolete]
        [DefaultValue(null)]
        public INSName Name {
            get { return _Name; }
            set { _Name = value; }
        }

        [ProtoMember(50, IsRequired = false, Name = @"Nickname", DataFormat = DataFormat.Default)]
        [Obsolete]
        [DefaultValue("")]
        public string Nickname {
            get { return _Nickname; }
            set { _Nickname = value; }
        }

        [ProtoMember(73, IsRequired = false, Name = @"PersonalizationSetting", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string PersonalizationSetting {
            get { return _PersonalizationSetting; }
            set { _PersonalizationSetting = value; }
        }

        [ProtoMember(74, IsRequired = false, Name = @"SecretQuestion", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string SecretQuestion {
            get { return _SecretQuestion; }
            set { _SecretQuestion = value; }
        }

        [ProtoMember(75, IsRequired = false, Name = @"SecretAnswer", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string SecretAnswer {
            get { return _SecretAnswer; }
            set { _SecretAnswer = value; }
        }

        [ProtoMember(155, IsRequired = false, Name = @"SecretQuestionModTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long SecretQuestionModTime {
            get { return _SecretQuestionModTime; }
            set { _SecretQuestionModTime = value; }
        }

        [ProtoMember(156, IsRequired = false, Name = @"SecretAnswerModTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long SecretAnswerModTime {
            get { return _SecretAnswerModTime; }
            set { _SecretAnswerModTime = value; }
        }

        /// <summary>
        /// Unlike Name and Nickname, this property carries no [Obsolete] attribute, so using it
        /// gives no compiler warning. OverAge at tag 78 is a separate int field.
        /// </summary>
        [ProtoMember(76, IsRequired = false, Name = @"OverThirteen_deprecated", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool OverThirteen_deprecated {
            get { return _OverThirteen_deprecated; }
            set { _OverThirteen_deprecated = value; }
        }

        [ProtoMember(78, IsRequired = false, Name = @"OverAge", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int OverAge {
            get { return _OverAge; }
            set { _OverAge = value; }
        }

        /// <summary>
        /// Each ServiceFlagHistory entry is a group under tag 80 with three required fields. Its
        /// ChangeType int is not typed as ServiceFlagChangeType, so the enum is not checked on
        /// read.
        /// </summary>
        [ProtoMember(80, Name = @"serviceflaghistory", DataFormat = DataFormat.Group)]
        public List<ServiceFlagHistory> serviceflaghistory {
            get { return _serviceflaghistory; }
        }

        /// <summary>
        /// Email history entries are stored in whatever order callers add them. TruncatedHistory at
        /// tag 130 is an independent flag that no code here sets.
        /// </summary>
        [ProtoMember(109, Name = @"emailhistory", DataFormat = DataFormat.Group)]
        public List<EmailHistory> emailhistory {
            get { return _emailhistory; }
        }

        [ProtoMember(130, IsRequired = false, Name = @"TruncatedHistory", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool TruncatedHistory {
            get { return _TruncatedHistory; }
            set { _TruncatedHistory = value; }
        }

        /// <summary>
        /// This is the one repeated member using DataFormat.Default, not Group, so each entry is
        /// length-prefixed with key (119&lt;&lt;3)|2 = 954. Changing it to Group, or making the
        /// other lists Default, would alter the bytes and break existing data.
        /// </summary>
        [ProtoMember(119, Name = @"Capabilities", DataFormat = DataFormat.Default)]
        public List<GaiaCapabilityRecord> Capabilities {
            get { return _Capabilities; }
        }

        /// <summary>
        /// RemovedMemberships entries use their own tags (115, 132, 116, 117), not those of
        /// Memberships. Moving an entry from memberships into this list therefore means copying its
        /// fields by hand, not reusing the object.
        /// </summary>
        [ProtoMember(114, Name = @"removedmemberships", DataFormat = DataFormat.Group)]
        public List<RemovedMemberships> removedmemberships {
            get { return _removedmemberships; }
        }

        [ProtoMember(86, IsRequired = false, Name = @"DoForcePasswdChange", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool DoForcePasswdChange {
            get { return _DoForcePasswdChange; }
            set { _DoForcePasswdChange = value; }
        }

        [ProtoMember(88, IsRequired = false, Name = @"IsAspUser", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool IsAspUser {
            get { return _IsAspUser; }
            set { _IsAspUser = value; }
        }

        [ProtoMember(89, IsRequired = false, Name = @"OptOutOfSmh", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool OptOutOfSmh {
            get { return _OptOutOfSmh; }
            set { _OptOutOfSmh = value; }
        }

        /// <summary>
        /// A single optional group, not a list. It stays null unless set or present in the input.
        /// </summary>
        [ProtoMember(91, IsRequired = false, Name = @"mobileprofile", DataFormat = DataFormat.Group)]
        [DefaultValue(null)]
        public MobileProfile mobileprofile {
            get { return _mobileprofile; }
            set { _mobileprofile = value; }
        }

        [ProtoMember(105, IsRequired = false, Name = @"PreferredCountryCode", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string PreferredCountryCode {
            get { return _PreferredCountryCode; }
            set { _PreferredCountryCode = value; }
        }

        [ProtoMember(144, IsRequired = false, Name = @"ClusterScoreHigh", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int ClusterScoreHigh {
            get { return _ClusterScoreHigh; }
            set { _ClusterScoreHigh = value; }
        }

        [ProtoMember(133, IsRequired = false, Name = @"ClusterScore", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int ClusterScore {
            get { return _ClusterScore; }
            set { _ClusterScore = value; }
        }

        /// <summary>
        /// BotScore and the three SpamScore members are all [Obsolete], which triggers compiler
        /// warnings at use sites. The serializer still reads and writes them under tags 134, 113,
        /// 118 and 126.
        /// </summary>
        [ProtoMember(134, IsRequired = false, Name = @"BotScore", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        [Obsolete]
        public int BotScore {
            get { return _BotScore; }
            set { _BotScore = value; }
        }

        [ProtoMember(113, IsRequired = false, Name = @"SpamScore", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        [Obsolete]
        public int SpamScore {
            get { return _SpamScore; }
            set { _SpamScore = value; }
        }

        [ProtoMember(118, IsRequired = false, Name = @"SpamScoreBeta", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        [Obsolete]
        public int SpamScoreBeta {
            get { return _SpamScoreBeta; }
            set { _SpamScoreBeta = value; }
        }

        [ProtoMember(126, IsRequired = false, Name = @"SpamScoreBeta2", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        [Obsolete]
        public int SpamScoreBeta2 {
            get { return _SpamScoreBeta2; }
            set { _SpamScoreBeta2 = value; }
        }

        /// <summary>
        /// Ctx is a length-prefixed sub-message that defaults to null. CtxReq at tag 123 is a
        /// separate string that no code here ties to it.
        /// </summary>
        [ProtoMember(122, IsRequired = false, Name = @"Ctx", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public UserContext Ctx {
            get { return _Ctx; }
            set { _Ctx = value; }
        }

        [ProtoMember(123, IsRequired = false, Name = @"CtxReq", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string CtxReq {
            get { return _CtxReq; }
            set { _CtxReq = value; }
        }

        [ProtoMember(127, IsRequired = false, Name = @"ReferralSource", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string ReferralSource {
            get { return _ReferralSource; }
            set { _ReferralSource = value; }
        }

        /// <summary>
        /// FixedSize makes this a fixed32 field. The key (128&lt;&lt;3)|5 = 1029 encodes as 0x85
        /// 0x08 and is always followed by exactly four little-endian bytes, even for small values.
        /// The value 0 is still omitted.
        /// </summary>
        [ProtoMember(128, IsRequired = false, Name = @"Birthday", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(uint))]
        public uint Birthday {
            get { return _Birthday; }
            set { _Birthday = value; }
        }

        /// <summary>
        /// An optional group whose inner type has three required members. A null value writes
        /// nothing, while a non-null value writes all three required members.
        /// </summary>
        [ProtoMember(138, IsRequired = false, Name = @"smsrecoveryinfo", DataFormat = DataFormat.Group)]
        [DefaultValue(null)]
        public SmsRecoveryInfo smsrecoveryinfo {
            get { return _smsrecoveryinfo; }
            set { _smsrecoveryinfo = value; }
        }

        [ProtoMember(146, IsRequired = false, Name = @"idvchallengeinfo", DataFormat = DataFormat.Group)]
        [DefaultValue(null)]
        public IdvChallengeInfo idvchallengeinfo {
            get { return _idvchallengeinfo; }
            set { _idvchallengeinfo = value; }
        }

        /// <summary>
        /// A raw long; no bit names are defined for it in this file, so this class gives its bits
        /// no meaning.
        /// </summary>
        [ProtoMember(152, IsRequired = false, Name = @"VerificationMask", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long VerificationMask {
            get { return _VerificationMask; }
            set { _VerificationMask = value; }
        }

        /// <summary>
        /// Tag 168 is the highest in use. Tag numbers across the outer class and all its nested
        /// types form one set with no repeats, so a new field should take a number not used
        /// anywhere in the file.
        /// </summary>
        [ProtoMember(168, IsRequired = false, Name = @"CookieUserUpdateMicros", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long CookieUserUpdateMicros {
            get { return _CookieUserUpdateMicros; }
            set { _CookieUserUpdateMicros = value; }
        }

        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an IExtensible
        /// reference. The shared helper takes the field by ref so it can create the store when
        /// createIfMissing is true, and it returns null when the flag is false and nothing is
        /// stored.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        /// <summary>
        /// Nested types are separate messages to protobuf-net. Being declared inside ClientUserInfo
        /// affects only the C# name, not the encoding.
        /// </summary>
        [ProtoContract(Name = @"EmailInfo")]
        public class EmailInfo : IExtensible {
            private string _Email;
            /// <summary>
            /// The true initializer matches DefaultValue(true), so true is omitted, false is
            /// written, and a missing field reads back as true. If the initializer and the
            /// attribute ever disagreed, an omitted value would decode differently from what was
            /// set.
            /// </summary>
            private bool _LoginAllowed = true;
            private bool _DeliveryDisabled;
            private bool _IsXmppJid;
            private bool _IsPublicId;
            private bool _IsPrimaryId;
            private bool _RecoveryDisabled;
            private bool _IsShadow;
            private bool _HasShadow;
            private bool _FederatedAuthnRequired;
            private bool _FederatedAuthnEnabled;
            private IExtension extensionObject;

            public EmailInfo() { }

            /// <summary>
            /// IsRequired=true means this field is written even when it equals the type's default.
            /// An empty string is written as key 0x62, (12&lt;&lt;3)|2, followed by a zero length
            /// byte. With no initializer, a new EmailInfo starts with Email null.
            /// </summary>
            [ProtoMember(12, IsRequired = true, Name = @"Email", DataFormat = DataFormat.Default)]
            public string Email {
                get { return _Email; }
                set { _Email = value; }
            }

            [ProtoMember(85, IsRequired = false, Name = @"LoginAllowed", DataFormat = DataFormat.Default)]
            [DefaultValue(true)]
            public bool LoginAllowed {
                get { return _LoginAllowed; }
                set { _LoginAllowed = value; }
            }

            [ProtoMember(90, IsRequired = false, Name = @"DeliveryDisabled", DataFormat = DataFormat.Default)]
            [DefaultValue(default(bool))]
            public bool DeliveryDisabled {
                get { return _DeliveryDisabled; }
                set { _DeliveryDisabled = value; }
            }

            [ProtoMember(112, IsRequired = false, Name = @"IsXmppJid", DataFormat = DataFormat.Default)]
            [DefaultValue(default(bool))]
            public bool IsXmppJid {
                get { return _IsXmppJid; }
                set { _IsXmppJid = value; }
            }

            [ProtoMember(124, IsRequired = false, Name = @"IsPublicId", DataFormat = DataFormat.Default)]
            [DefaultValue(default(bool))]
            public bool IsPublicId {
                get { return _IsPublicId; }
                set { _IsPublicId = value; }
            }

            /// <summary>
            /// IsPublicId, IsPrimaryId, IsShadow and HasShadow are independent bools. Nothing here
            /// limits how many entries in the list have IsPrimaryId set.
            /// </summary>
            [ProtoMember(125, IsRequired = false, Name = @"IsPrimaryId", DataFormat = DataFormat.Default)]
            [DefaultValue(default(bool))]
            public bool IsPrimaryId {
                get { return _IsPrimaryId; }
                set { _IsPrimaryId = value; }
            }

            [ProtoMember(149, IsRequired = false, Name = @"RecoveryDisabled", DataFormat = DataFormat.Default)]
            [DefaultValue(default(bool))]
            public bool RecoveryDisabled {
                get { return _RecoveryDisabled; }
                set { _RecoveryDisabled = value; }
            }

            [ProtoMember(160, IsRequired = false, Name = @"IsShadow", DataFormat = DataFormat.Default)]
            [DefaultValue(default(bool))]
            public bool IsShadow {
                get { return _IsShadow; }
                set { _IsShadow = value; }
            }

            [ProtoMember(161, IsRequired = false, Name = @"HasShadow", DataFormat = DataFormat.Default)]
            [DefaultValue(default(bool))]
            public bool HasShadow {
                get { return _HasShadow; }
                set { _HasShadow = value; }
            }

            /// <summary>
            /// FederatedAuthnRequired and FederatedAuthnEnabled are stored separately, and no code
            /// here checks one against the other.
            /// </summary>
            [ProtoMember(162, IsRequired = false, Name = @"FederatedAuthnRequired", DataFormat = DataFormat.Default)]
            [DefaultValue(default(bool))]
            public bool FederatedAuthnRequired {
                get { return _FederatedAuthnRequired; }
                set { _FederatedAuthnRequired = value; }
            }

            [ProtoMember(163, IsRequired = false, Name = @"FederatedAuthnEnabled", DataFormat = DataFormat.Default)]
            [DefaultValue(default(bool))]
            public bool FederatedAuthnEnabled {
                get { return _FederatedAuthnEnabled; }
                set { _FederatedAuthnEnabled = value; }
            }
            /// <summary>
            /// The same extension-store pattern as the outer class: unknown tags inside one email
            /// entry are kept with that entry.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        [ProtoContract(Name = @"Memberships")]
        public class Memberships : IExtensible {
            private long _GroupID;
            private string _Tag = "";
            private long _AddTimeMS;
            private IExtension extensionObject;

            public Memberships() { }

            /// <summary>
            /// Required, so the value is written even when 0, as key bytes 0xB8 0x05,
            /// (87&lt;&lt;3)|0 = 696, then 0x00.
            /// </summary>
            [ProtoMember(87, IsRequired = true, Name = @"GroupID", DataFormat = DataFormat.TwosComplement)]
            public long GroupID {
                get { return _GroupID; }
                set { _GroupID = value; }
            }

            [ProtoMember(131, IsRequired = false, Name = @"Tag", DataFormat = DataFormat.Default)]
            [DefaultValue("")]
            public string Tag {
                get { return _Tag; }
                set { _Tag = value; }
            }

            /// <summary>
            /// Optional; 0 is omitted and reads back as 0. Tag 106 sits between numbers used by
            /// other types, which is harmless because the tags never repeat.
            /// </summary>
            [ProtoMember(106, IsRequired = false, Name = @"AddTimeMS", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(long))]
            public long AddTimeMS {
                get { return _AddTimeMS; }
                set { _AddTimeMS = value; }
            }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// No member in this file is typed as FlagBitsEnum; its values 0 to 4 are available only as
        /// named constants. ServiceFlag and FlagBits stay plain longs.
        /// </summary>
        [ProtoContract(Name = @"FlagBitsEnum")]
        public enum FlagBitsEnum {

            [ProtoEnum(Name = @"REGISTERED", Value = 0)]
            REGISTERED = 0,

            [ProtoEnum(Name = @"SUSPENDED", Value = 1)]
            SUSPENDED = 1,

            [ProtoEnum(Name = @"FORCE_HTTPS_CONTINUE", Value = 2)]
            FORCE_HTTPS_CONTINUE = 2,

            [ProtoEnum(Name = @"FORCE_HTTPS_CONTINUE_SET_BY_USER", Value = 3)]
            FORCE_HTTPS_CONTINUE_SET_BY_USER = 3,

            [ProtoEnum(Name = @"DASHER_ADMIN_DISABLED", Value = 4)]
            DASHER_ADMIN_DISABLED = 4
        }

        /// <summary>
        /// ProtoEnum fixes the wire number of each member. These enum types are not used as
        /// property types here, so the matching int fields read and write raw numbers and accept
        /// values outside the enum.
        /// </summary>
        [ProtoContract(Name = @"GenderType")]
        public enum GenderType {

            [ProtoEnum(Name = @"MALE", Value = 1)]
            MALE = 1,

            [ProtoEnum(Name = @"FEMALE", Value = 2)]
            FEMALE = 2
        }

        /// <summary>
        /// Holds named constants for Industry values; the Industry property stores a plain int and
        /// accepts any number.
        /// </summary>
        [ProtoContract(Name = @"IndustryType")]
        public enum IndustryType {

            [ProtoEnum(Name = @"IND_AEROSPACE", Value = 1)]
            IND_AEROSPACE = 1,

            [ProtoEnum(Name = @"IND_AGRICULTURE", Value = 2)]
            IND_AGRICULTURE = 2
        }

        /// <summary>
        /// Holds named constants for Language values; Language at tag 52 stores a plain int.
        /// </summary>
        [ProtoContract(Name = @"LanguageType")]
        public enum LanguageType {

            [ProtoEnum(Name = @"LAN_ABKHAZIAN", Value = 1)]
            LAN_ABKHAZIAN = 1,

            [ProtoEnum(Name = @"LAN_AFAR", Value = 2)]
            LAN_AFAR = 2
        }

        /// <summary>
        /// Holds named constants for Occupation values; Occupation at tag 63 stores a plain int.
        /// </summary>
        [ProtoContract(Name = @"OCCUPATION")]
        public enum OCCUPATION {

            [ProtoEnum(Name = @"OCP_ACCOUNTING_MANAGER", Value = 1)]
            OCP_ACCOUNTING_MANAGER = 1,

            [ProtoEnum(Name = @"OCP_ANALYST", Value = 2)]
            OCP_ANALYST = 2
        }
        /// <summary>
        /// Both members are required, so a ServiceInfo is always written with both tags, even when
        /// ServiceId or FlagBits is 0.
        /// </summary>
        [ProtoContract(Name = @"ServiceInfo")]
        public class ServiceInfo : IExtensible {
            private int _ServiceId;
            private long _FlagBits;
            private IExtension extensionObject;

            public ServiceInfo() { }

            [ProtoMember(107, IsRequired = true, Name = @"ServiceId", DataFormat = DataFormat.TwosComplement)]
            public int ServiceId {
                get { return _ServiceId; }
                set { _ServiceId = value; }
            }

            [ProtoMember(108, IsRequired = true, Name = @"FlagBits", DataFormat = DataFormat.TwosComplement)]
            public long FlagBits {
                get { return _FlagBits; }
                set { _FlagBits = value; }
            }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Each entry holds one required Time, so the list of entries makes the login record.
        /// </summary>
        [ProtoContract(Name = @"PreviousLogins")]
        public class PreviousLogins : IExtensible {
            private long _Time;
            private IExtension extensionObject;

            public PreviousLogins() { }

            [ProtoMember(77, IsRequired = true, Name = @"Time", DataFormat = DataFormat.TwosComplement)]
            public long Time {
                get { return _Time; }
                set { _Time = value; }
            }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }

            /// <summary>
            /// Only a named constant. previouslogins is a plain list, and no code here trims it to
            /// this count.
            /// </summary>
            [ProtoContract(Name = @"Const")]
            public enum Const {

                [ProtoEnum(Name = @"NUM_LOGIN_KEPT", Value = 3)]
                NUM_LOGIN_KEPT = 3
            }
        }

        /// <summary>
        /// All three members are required and are written for every entry, including zero values.
        /// </summary>
        [ProtoContract(Name = @"ServiceFlagHistory")]
        public class ServiceFlagHistory : IExtensible {
            private int _ServiceID;
            private long _Time;
            private int _ChangeType;
            private IExtension extensionObject;

            public ServiceFlagHistory() { }

            [ProtoMember(81, IsRequired = true, Name = @"ServiceID", DataFormat = DataFormat.TwosComplement)]
            public int ServiceID {
                get { return _ServiceID; }
                set { _ServiceID = value; }
            }

            [ProtoMember(82, IsRequired = true, Name = @"Time", DataFormat = DataFormat.TwosComplement)]
            public long Time {
                get { return _Time; }
                set { _Time = value; }
            }

            [ProtoMember(83, IsRequired = true, Name = @"ChangeType", DataFormat = DataFormat.TwosComplement)]
            public int ChangeType {
                get { return _ChangeType; }
                set { _ChangeType = value; }
            }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Holds constants for ChangeType values. Since ChangeType is an int, a value such as 0 or
        /// 3 is kept as it is.
        /// </summary>
        [ProtoContract(Name = @"ServiceFlagChangeType")]
        public enum ServiceFlagChangeType {

            [ProtoEnum(Name = @"SERVICE_FLAG_ADDED", Value = 1)]
            SERVICE_FLAG_ADDED = 1,

            [ProtoEnum(Name = @"SERVICE_FLAG_REMOVED", Value = 2)]
            SERVICE_FLAG_REMOVED = 2
        }
        /// <summary>
        /// Both Email and Date are required and are written on every entry. Email has no
        /// initializer, so it starts null.
        /// </summary>
        [ProtoContract(Name = @"EmailHistory")]
        public class EmailHistory : IExtensible {
            private string _Email;
            private long _Date;
            private IExtension extensionObject;

            public EmailHistory() { }

            [ProtoMember(110, IsRequired = true, Name = @"Email", DataFormat = DataFormat.Default)]
            public string Email {
                get { return _Email; }
                set { _Email = value; }
            }

            [ProtoMember(111, IsRequired = true, Name = @"Date", DataFormat = DataFormat.TwosComplement)]
            public long Date {
                get { return _Date; }
                set { _Date = value; }
            }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Mirrors Memberships and adds RemoveTimeMS, but every tag differs. Bytes written for one
        /// type would land in the other's extension store rather than in its properties.
        /// </summary>
        [ProtoContract(Name = @"RemovedMemberships")]
        public class RemovedMemberships : IExtensible {
            private long _GroupID;
            private string _Tag = "";
            private long _AddTimeMS;
            private long _RemoveTimeMS;
            private IExtension extensionObject;

            public RemovedMemberships() { }

            [ProtoMember(115, IsRequired = true, Name = @"GroupID", DataFormat = DataFormat.TwosComplement)]
            public long GroupID {
                get { return _GroupID; }
                set { _GroupID = value; }
            }

            [ProtoMember(132, IsRequired = false, Name = @"Tag", DataFormat = DataFormat.Default)]
            [DefaultValue("")]
            public string Tag {
                get { return _Tag; }
                set { _Tag = value; }
            }

            [ProtoMember(116, IsRequired = false, Name = @"AddTimeMS", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(long))]
            public long AddTimeMS {
                get { return _AddTimeMS; }
                set { _AddTimeMS = value; }
            }

            [ProtoMember(117, IsRequired = false, Name = @"RemoveTimeMS", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(long))]
            public long RemoveTimeMS {
                get { return _RemoveTimeMS; }
                set { _RemoveTimeMS = value; }
            }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Wraps a single MobileDevices group at tag 92, not a list. The MAX_DEVICE_COUNT constant
        /// below is not applied by any code here.
        /// </summary>
        [ProtoContract(Name = @"MobileProfile")]
        public class MobileProfile : IExtensible {
            private MobileDevices _mobiledevices;
            private IExtension extensionObject;

            public MobileProfile() { }

            [ProtoMember(92, IsRequired = false, Name = @"mobiledevices", DataFormat = DataFormat.Group)]
            [DefaultValue(null)]
            public MobileDevices mobiledevices {
                get { return _mobiledevices; }
                set { _mobiledevices = value; }
            }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }

            /// <summary>
            /// Nested two levels down; it travels as a group inside the MobileProfile group.
            /// </summary>
            [ProtoContract(Name = @"MobileDevices")]
            public class MobileDevices : IExtensible {
                private string _UserDefinedMobilePhoneNumber = "";
                private string _FormattedMobilePhoneNumber = "";
                private int _CountryCode;
                private int _TimeZone;
                private int _TextEncoding;
                private string _MobileEmailAddress = "";
                private bool _SmsConfirmed;
                private bool _MobileEmailConfirmed;
                private bool _IsPrimaryDevice;
                private bool _PreferSmsOverEmail;
                private int _ConfirmationCodeSms;
                private int _ConfirmationCodeMobileEmail;
                private IExtension extensionObject;

                public MobileDevices() { }

                [ProtoMember(93, IsRequired = false, Name = @"UserDefinedMobilePhoneNumber", DataFormat = DataFormat.Default)]
                [DefaultValue("")]
                public string UserDefinedMobilePhoneNumber {
                    get { return _UserDefinedMobilePhoneNumber; }
                    set { _UserDefinedMobilePhoneNumber = value; }
                }

                [ProtoMember(94, IsRequired = false, Name = @"FormattedMobilePhoneNumber", DataFormat = DataFormat.Default)]
                [DefaultValue("")]
                public string FormattedMobilePhoneNumber {
                    get { return _FormattedMobilePhoneNumber; }
                    set { _FormattedMobilePhoneNumber = value; }
                }

                [ProtoMember(95, IsRequired = false, Name = @"CountryCode", DataFormat = DataFormat.TwosComplement)]
                [DefaultValue(default(int))]
                public int CountryCode {
                    get { return _CountryCode; }
                    set { _CountryCode = value; }
                }

                [ProtoMember(96, IsRequired = false, Name = @"TimeZone", DataFormat = DataFormat.TwosComplement)]
                [DefaultValue(default(int))]
                public int TimeZone {
                    get { return _TimeZone; }
                    set { _TimeZone = value; }
                }

                /// <summary>
                /// An int whose related enum has TEXT_ENCODING_SEVEN_BIT = 0. Since 0 is also the
                /// omitted default, seven-bit is never written and is what a reader gets when this
                /// field is absent.
                /// </summary>
                [ProtoMember(97, IsRequired = false, Name = @"TextEncoding", DataFormat = DataFormat.TwosComplement)]
                [DefaultValue(default(int))]
                public int TextEncoding {
                    get { return _TextEncoding; }
                    set { _TextEncoding = value; }
                }

                [ProtoMember(98, IsRequired = false, Name = @"MobileEmailAddress", DataFormat = DataFormat.Default)]
                [DefaultValue("")]
                public string MobileEmailAddress {
                    get { return _MobileEmailAddress; }
                    set { _MobileEmailAddress = value; }
                }

                [ProtoMember(99, IsRequired = false, Name = @"SmsConfirmed", DataFormat = DataFormat.Default)]
                [DefaultValue(default(bool))]
                public bool SmsConfirmed {
                    get { return _SmsConfirmed; }
                    set { _SmsConfirmed = value; }
                }

                [ProtoMember(100, IsRequired = false, Name = @"MobileEmailConfirmed", DataFormat = DataFormat.Default)]
                [DefaultValue(default(bool))]
                public bool MobileEmailConfirmed {
                    get { return _MobileEmailConfirmed; }
                    set { _MobileEmailConfirmed = value; }
                }

                [ProtoMember(101, IsRequired = false, Name = @"IsPrimaryDevice", DataFormat = DataFormat.Default)]
                [DefaultValue(default(bool))]
                public bool IsPrimaryDevice {
                    get { return _IsPrimaryDevice; }
                    set { _IsPrimaryDevice = value; }
                }

                [ProtoMember(102, IsRequired = false, Name = @"PreferSmsOverEmail", DataFormat = DataFormat.Default)]
                [DefaultValue(default(bool))]
                public bool PreferSmsOverEmail {
                    get { return _PreferSmsOverEmail; }
                    set { _PreferSmsOverEmail = value; }
                }

                [ProtoMember(103, IsRequired = false, Name = @"ConfirmationCodeSms", DataFormat = DataFormat.TwosComplement)]
                [DefaultValue(default(int))]
                public int ConfirmationCodeSms {
                    get { return _ConfirmationCodeSms; }
                    set { _ConfirmationCodeSms = value; }
                }

                [ProtoMember(104, IsRequired = false, Name = @"ConfirmationCodeMobileEmail", DataFormat = DataFormat.TwosComplement)]
                [DefaultValue(default(int))]
                public int ConfirmationCodeMobileEmail {
                    get { return _ConfirmationCodeMobileEmail; }
                    set { _ConfirmationCodeMobileEmail = value; }
                }
                IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
                    return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                }

                /// <summary>
                /// The only enum here with a member equal to 0, which makes that member the value a
                /// reader gets for an absent TextEncoding.
                /// </summary>
                [ProtoContract(Name = @"TEXT_ENCODING")]
                public enum TEXT_ENCODING {

                    [ProtoEnum(Name = @"TEXT_ENCODING_SEVEN_BIT", Value = 0)]
                    TEXT_ENCODING_SEVEN_BIT = 0,

                    [ProtoEnum(Name = @"TEXT_ENCODING_UNICODE", Value = 1)]
                    TEXT_ENCODING_UNICODE = 1
                }
            }

            /// <summary>
            /// A named constant only; nothing in MobileProfile counts devices against it.
            /// </summary>
            [ProtoContract(Name = @"Const")]
            public enum Const {

                [ProtoEnum(Name = @"MAX_DEVICE_COUNT", Value = 3)]
                MAX_DEVICE_COUNT = 3
            }
        }

        /// <summary>
        /// Named constants starting at 1; neither TimeZone property is typed as this enum.
        /// </summary>
        [ProtoContract(Name = @"TimeZoneType")]
        public enum TimeZoneType {

            [ProtoEnum(Name = @"GMT_DATELINE", Value = 1)]
            GMT_DATELINE = 1,

            [ProtoEnum(Name = @"GMT_MIDWAY_ISLAND_SAMOA", Value = 2)]
            GMT_MIDWAY_ISLAND_SAMOA = 2,

            [ProtoEnum(Name = @"GMT_HAWAII", Value = 3)]
            GMT_HAWAII = 3,

            [ProtoEnum(Name = @"GMT_MARQUESAS", Value = 4)]
            GMT_MARQUESAS = 4,

            [ProtoEnum(Name = @"GMT_PITCAIRN", Value = 5)]
            GMT_PITCAIRN = 5,

            [ProtoEnum(Name = @"GMT_US_PACIFIC", Value = 6)]
            GMT_US_PACIFIC = 6,

            [ProtoEnum(Name = @"GMT_US_MOUNTAIN", Value = 7)]
            GMT_US_MOUNTAIN = 7
        }
        /// <summary>
        /// RecoveryEnabled, DeviceAddress and DeviceCountry are required. The two strings have no
        /// initializer and start null on a new instance, while DeviceCarrier starts as "".
        /// </summary>
        [ProtoContract(Name = @"SmsRecoveryInfo")]
        public class SmsRecoveryInfo : IExtensible {
            private bool _RecoveryEnabled;
            private string _DeviceAddress;
            private string _DeviceCountry;
            private string _DeviceCarrier = "";
            private long _ModificationTime;
            private bool _BroadUse;
            private long _VerificationTimeMillis;
            private IExtension extensionObject;

            public SmsRecoveryInfo() { }

            /// <summary>
            /// Required, so false is written here as 0x00 after its two-byte key, unlike the
            /// optional bools elsewhere, which omit false.
            /// </summary>
            [ProtoMember(139, IsRequired = true, Name = @"RecoveryEnabled", DataFormat = DataFormat.Default)]
            public bool RecoveryEnabled {
                get { return _RecoveryEnabled; }
                set { _RecoveryEnabled = value; }
            }

            [ProtoMember(140, IsRequired = true, Name = @"DeviceAddress", DataFormat = DataFormat.Default)]
            public string DeviceAddress {
                get { return _DeviceAddress; }
                set { _DeviceAddress = value; }
            }

            [ProtoMember(141, IsRequired = true, Name = @"DeviceCountry", DataFormat = DataFormat.Default)]
            public string DeviceCountry {
                get { return _DeviceCountry; }
                set { _DeviceCountry = value; }
            }

            [ProtoMember(142, IsRequired = false, Name = @"DeviceCarrier", DataFormat = DataFormat.Default)]
            [DefaultValue("")]
            public string DeviceCarrier {
                get { return _DeviceCarrier; }
                set { _DeviceCarrier = value; }
            }

            [ProtoMember(143, IsRequired = false, Name = @"ModificationTime", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(long))]
            public long ModificationTime {
                get { return _ModificationTime; }
                set { _ModificationTime = value; }
            }

            /// <summary>
            /// BroadUse (166) and VerificationTimeMillis (167) are optional and omitted at false
            /// and 0.
            /// </summary>
            [ProtoMember(166, IsRequired = false, Name = @"BroadUse", DataFormat = DataFormat.Default)]
            [DefaultValue(default(bool))]
            public bool BroadUse {
                get { return _BroadUse; }
                set { _BroadUse = value; }
            }

            [ProtoMember(167, IsRequired = false, Name = @"VerificationTimeMillis", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(long))]
            public long VerificationTimeMillis {
                get { return _VerificationTimeMillis; }
                set { _VerificationTimeMillis = value; }
            }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Members are declared with tags 147, 153 and 148, out of numeric order. Reading matches
        /// by tag, so declaration order has no effect on the data.
        /// </summary>
        [ProtoContract(Name = @"IdvChallengeInfo")]
        public class IdvChallengeInfo : IExtensible {
            private bool _SmsVerified;
            private bool _ClickToCallVerified;
            private bool _SecondaryEmailVerified;
            private IExtension extensionObject;

            public IdvChallengeInfo() { }

            [ProtoMember(147, IsRequired = false, Name = @"SmsVerified", DataFormat = DataFormat.Default)]
            [DefaultValue(default(bool))]
            public bool SmsVerified {
                get { return _SmsVerified; }
                set { _SmsVerified = value; }
            }

            [ProtoMember(153, IsRequired = false, Name = @"ClickToCallVerified", DataFormat = DataFormat.Default)]
            [DefaultValue(default(bool))]
            public bool ClickToCallVerified {
                get { return _ClickToCallVerified; }
                set { _ClickToCallVerified = value; }
            }

            [ProtoMember(148, IsRequired = false, Name = @"SecondaryEmailVerified", DataFormat = DataFormat.Default)]
            [DefaultValue(default(bool))]
            public bool SecondaryEmailVerified {
                get { return _SecondaryEmailVerified; }
                set { _SecondaryEmailVerified = value; }
            }
            /// <summary>
            /// The same extension pattern: unknown tags inside this sub-message are kept with it
            /// and written back.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
}
