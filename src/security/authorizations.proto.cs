/*
 * Defines protobuf-net message contracts that describe principals. PrincipalProto pairs a scope
 * enum with one optional sub-message slot for each kind of principal. UserPrincipalProto wraps a
 * single PrincipalProto, and PrincipalExpressionProto nests principals in two levels of lists. The
 * classes hold data only: serialization, validation and any check that scope matches the filled
 * slot happen outside them. Each class implements IExtensible, so fields with tags it does not
 * declare are kept during deserialization and written back on serialization. Scalar and message
 * fields carry DefaultValue attributes, so a value equal to its default is not written to the
 * wire.
 */
#pragma warning disable CS1591, CS0612, CS3021
#region Designer generated code

using System.Collections.Generic;
using System.Xml.Serialization;

namespace security {
namespace credentials {
  #region Messages

  /// <summary>
  /// Message naming one principal. The scope field says which kind it is, and the slot for that
  /// kind carries the details. Every slot is independent, so several slots or none may be non-null
  /// at once, and nothing in this class ties them to scope.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PrincipalProto")]
  public class PrincipalProto : global::ProtoBuf.IExtensible {
    #region IExtensible

    /// <summary>
    /// Holds unknown fields captured while reading. It stays null until protobuf-net asks for it
    /// with createIfMissing true, so a message with only known fields allocates nothing extra.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Explicit interface implementation, so it is reachable only through an IExtensible reference.
    /// It delegates to Extensible.GetExtensionObject, which may create the object and store it in
    /// the field through the ref.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
    public PrincipalProto() {}

    /// <summary>
    /// Kinds of principal. Each member's value is one less than the tag of its matching slot below.
    /// For example, GAIA_GROUP = 2 pairs with gaia_group at tag 3, and YOUTUBE_USER = 22 pairs with
    /// youtube_user at tag 23.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"PrincipalScope")]
    public enum PrincipalScope {
      /// <summary>
      /// INVALID is 0, the enum default, so a new PrincipalProto, or one read without tag 1,
      /// reports INVALID.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"INVALID", Value=0)]
      INVALID = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"GAIA_USER", Value=1)]
      GAIA_USER = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"GAIA_GROUP", Value=2)]
      GAIA_GROUP = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"LDAP_USER", Value=3)]
      LDAP_USER = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"LDAP_GROUP", Value=4)]
      LDAP_GROUP = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"MDB_USER", Value=5)]
      MDB_USER = 5,
      [global::ProtoBuf.ProtoEnum(Name=@"MDB_GROUP", Value=6)]
      MDB_GROUP = 6,
      [global::ProtoBuf.ProtoEnum(Name=@"POSTINI_USER", Value=7)]
      POSTINI_USER = 7,
      [global::ProtoBuf.ProtoEnum(Name=@"CONTACT_GROUP", Value=8)]
      CONTACT_GROUP = 8,
      [global::ProtoBuf.ProtoEnum(Name=@"SIMPLE_SECRET_HOLDER", Value=9)]
      SIMPLE_SECRET_HOLDER = 9,
      [global::ProtoBuf.ProtoEnum(Name=@"SIGNING_KEY_POSSESSOR", Value=10)]
      SIGNING_KEY_POSSESSOR = 10,
      [global::ProtoBuf.ProtoEnum(Name=@"ALL_AUTHENTICATED_USERS", Value=11)]
      ALL_AUTHENTICATED_USERS = 11,
      [global::ProtoBuf.ProtoEnum(Name=@"OAUTH_CONSUMER", Value=12)]
      OAUTH_CONSUMER = 12,
      [global::ProtoBuf.ProtoEnum(Name=@"HOST", Value=13)]
      HOST = 13,
      [global::ProtoBuf.ProtoEnum(Name=@"SOCIAL_GRAPH_NODE", Value=14)]
      SOCIAL_GRAPH_NODE = 14,
      [global::ProtoBuf.ProtoEnum(Name=@"EMAIL_OWNER", Value=15)]
      EMAIL_OWNER = 15,
      [global::ProtoBuf.ProtoEnum(Name=@"CAP_TOKEN_HOLDER", Value=16)]
      CAP_TOKEN_HOLDER = 16,
      [global::ProtoBuf.ProtoEnum(Name=@"CIRCLE", Value=17)]
      CIRCLE = 17,
      [global::ProtoBuf.ProtoEnum(Name=@"SQUARE", Value=18)]
      SQUARE = 18,
      [global::ProtoBuf.ProtoEnum(Name=@"EVENT", Value=19)]
      EVENT = 19,
      [global::ProtoBuf.ProtoEnum(Name=@"RESOURCE_ROLE", Value=20)]
      RESOURCE_ROLE = 20,
      [global::ProtoBuf.ProtoEnum(Name=@"CHAT", Value=21)]
      CHAT = 21,
      [global::ProtoBuf.ProtoEnum(Name=@"YOUTUBE_USER", Value=22)]
      YOUTUBE_USER = 22,
    }

    /// <summary>
    /// Tag 1 is written as a plain varint (TwosComplement) rather than zigzag. Because DefaultValue
    /// is INVALID, a scope of INVALID is omitted on write and comes back as INVALID on read.
    /// </summary>
    private PrincipalScope _scope = PrincipalScope.INVALID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"scope", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(PrincipalScope.INVALID)]
    public PrincipalScope scope {
      get { return _scope; }
      set { _scope = value; }
    }

    /// <summary>
    /// Tag 2. Like every slot below, it defaults to null and is not written when null; on read,
    /// only the slots present in the data are set.
    /// </summary>
    private GaiaUserProto _gaia_user = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gaia_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GaiaUserProto gaia_user {
      get { return _gaia_user; }
      set { _gaia_user = value; }
    }

    private GaiaGroupProto _gaia_group = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gaia_group", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GaiaGroupProto gaia_group {
      get { return _gaia_group; }
      set { _gaia_group = value; }
    }

    private LdapUserProto _ldap_user = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ldap_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LdapUserProto ldap_user {
      get { return _ldap_user; }
      set { _ldap_user = value; }
    }

    private LdapGroupProto _ldap_group = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ldap_group", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LdapGroupProto ldap_group {
      get { return _ldap_group; }
      set { _ldap_group = value; }
    }

    private MdbUserProto _mdb_user = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mdb_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MdbUserProto mdb_user {
      get { return _mdb_user; }
      set { _mdb_user = value; }
    }

    private MdbGroupProto _mdb_group = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mdb_group", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MdbGroupProto mdb_group {
      get { return _mdb_group; }
      set { _mdb_group = value; }
    }

    private PostiniUserProto _postini_user = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"postini_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PostiniUserProto postini_user {
      get { return _postini_user; }
      set { _postini_user = value; }
    }

    private ContactGroupProto _contact_group = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"contact_group", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ContactGroupProto contact_group {
      get { return _contact_group; }
      set { _contact_group = value; }
    }

    private SimpleSecretHolderProto _simple_secret_holder = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"simple_secret_holder", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SimpleSecretHolderProto simple_secret_holder {
      get { return _simple_secret_holder; }
      set { _simple_secret_holder = value; }
    }

    private SigningKeyPossessorProto _signing_key_possessor = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"signing_key_possessor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SigningKeyPossessorProto signing_key_possessor {
      get { return _signing_key_possessor; }
      set { _signing_key_possessor = value; }
    }

    private AllAuthenticatedUsersProto _all_authenticated_users = null;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"all_authenticated_users", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllAuthenticatedUsersProto all_authenticated_users {
      get { return _all_authenticated_users; }
      set { _all_authenticated_users = value; }
    }

    private OAuthConsumerProto _oauth_consumer = null;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"oauth_consumer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public OAuthConsumerProto oauth_consumer {
      get { return _oauth_consumer; }
      set { _oauth_consumer = value; }
    }

    private HostProto _host = null;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"host", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HostProto host {
      get { return _host; }
      set { _host = value; }
    }

    private SocialGraphNodeProto _social_graph_node = null;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"social_graph_node", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SocialGraphNodeProto social_graph_node {
      get { return _social_graph_node; }
      set { _social_graph_node = value; }
    }

    private EmailOwnerProto _email_owner = null;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"email_owner", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EmailOwnerProto email_owner {
      get { return _email_owner; }
      set { _email_owner = value; }
    }

    private CapTokenHolderProto _cap_token_holder = null;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"cap_token_holder", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CapTokenHolderProto cap_token_holder {
      get { return _cap_token_holder; }
      set { _cap_token_holder = value; }
    }

    private CircleProto _circle = null;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"circle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CircleProto circle {
      get { return _circle; }
      set { _circle = value; }
    }

    private SquareProto _square = null;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"square", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SquareProto square {
      get { return _square; }
      set { _square = value; }
    }

    private EventProto _event = null;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventProto @event {
      get { return _event; }
      set { _event = value; }
    }

    private ResourceRoleProto _resource_role = null;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"resource_role", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ResourceRoleProto resource_role {
      get { return _resource_role; }
      set { _resource_role = value; }
    }

    private ChatProto _chat = null;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"chat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChatProto chat {
      get { return _chat; }
      set { _chat = value; }
    }

    /// <summary>
    /// Tag 23 is the highest tag in this message. A new slot needs an unused tag, because reusing
    /// one would make existing data decode into the wrong type.
    /// </summary>
    private YoutubeUserProto _youtube_user = null;
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"youtube_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public YoutubeUserProto youtube_user {
      get { return _youtube_user; }
      set { _youtube_user = value; }
    }
  }

  /// <summary>
  /// Message with a single PrincipalProto at tag 1 and nothing else apart from retained unknown
  /// fields, so a fresh instance serializes to zero bytes.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"UserPrincipalProto")]
  public class UserPrincipalProto : global::ProtoBuf.IExtensible {
    #region IExtensible

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
    public UserPrincipalProto() {}

    /// <summary>
    /// Starts null and is omitted when null, so readers must handle a UserPrincipalProto whose
    /// principal is absent.
    /// </summary>
    private PrincipalProto _internal_use_only = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"internal_use_only", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PrincipalProto internal_use_only {
      get { return _internal_use_only; }
      set { _internal_use_only = value; }
    }
  }

  /// <summary>
  /// Message holding principals in two levels: an outer list of PrincipalDisjunction groups, each
  /// an inner list of PrincipalProto. The names suggest each inner list is an OR over its
  /// principals; how the groups combine is left to the code that evaluates them.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PrincipalExpressionProto")]
  public class PrincipalExpressionProto : global::ProtoBuf.IExtensible {
    #region IExtensible

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
    public PrincipalExpressionProto() {}
    
    /// <summary>
    /// Readonly list created at construction, so the property never returns null and has no setter.
    /// Callers add to it, and protobuf-net appends each tag-1 entry it reads, keeping wire order.
    /// An empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PrincipalDisjunction> _disjunctive_clause = new global::System.Collections.Generic.List<PrincipalDisjunction>();
    [global::ProtoBuf.ProtoMember(1, Name=@"disjunctive_clause", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PrincipalDisjunction> disjunctive_clause {
      get { return _disjunctive_clause; }
    }
  
    /// <summary>
    /// Nested message for one group. It is written as a length-delimited entry of the outer list
    /// even when its own list is empty.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"PrincipalDisjunction")]
    public class PrincipalDisjunction : global::ProtoBuf.IExtensible {
      #region IExtensible

      private global::ProtoBuf.IExtension extensionObject;

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }

      #endregion
      public PrincipalDisjunction() {}
      
      /// <summary>
      /// Same readonly pattern as the outer list: tag 1 here repeats PrincipalProto, each written
      /// as its own length-delimited entry in insertion order.
      /// </summary>
      private readonly global::System.Collections.Generic.List<PrincipalProto> _principal = new global::System.Collections.Generic.List<PrincipalProto>();
      [global::ProtoBuf.ProtoMember(1, Name=@"principal", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<PrincipalProto> principal {
        get { return _principal; }
      }
    }

  }

  #endregion
  
}
}

#pragma warning restore CS1591, CS0612, CS3021
#endregion
