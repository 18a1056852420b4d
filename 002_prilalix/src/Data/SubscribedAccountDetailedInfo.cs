/*
 * Detail record for a subscribed public account, filled through a DataConstructor tag map in the
 * same way as the basic info. Numeric tag values land on raw properties whose setters derive
 * display flags. TagBits gives HomePageExist and IsAccountShouldFold, BlockFollowTagValue gives
 * CanbeFollowed, CanCancelFollowTagValue gives CanCancelFollow, PaRightsTagValue gives
 * PAccountStatus, and the two Provide…Bits give the provide flags. The constructor first sets
 * every declared string and uint property by reflection, then builds the tag map.
 */
using System.Reflection;
using nbiz.provider;
using prilalix.Common;

namespace prilalix.Data {
  public class SubscribedAccountDetailedInfo : NotificationObject, IDocTagMapInitialization, IPaDetailedInfo {
    #region properties

    string _name;

    public string Name {
      get {
        return _name;
      }

      set {
        SetProperty(ref _name, value);
      }
    }

    string _yid;
    public string YID {
      get {
        return _yid;
      }
      set {
        SetProperty(ref _yid, value);
      }
    }

    string _signature;

    public string Signature {
      get {
        return _signature;
      }
      set {
        SetProperty(ref _signature, value);
      }
    }

    string _icon;
    public string Icon {
      get {
        return _icon;
      }

      set {
        SetProperty(ref _icon, value);
      }
    }

    uint _authTypeTagValue;

    public uint AuthTypeTagValue {
      get {
        return _authTypeTagValue;
      }

      set {
        SetProperty(ref _authTypeTagValue, value);
      }
    }

    string _authInfo;

    public string AuthInfo {
      get {
        return _authInfo;
      }

      set {
        SetProperty(ref _authInfo, value);
      }
    }

    public string IdentifyIcon20 { get; set; }
    public string IdentifyIcon30 { get; set; }
    public string IdentifyIcon60 { get; set; }

    string _identifyName;
    public string IdentifyName {
      get {
        return _identifyName;
      }
      set {
        SetProperty(ref _identifyName, value);
      }
    }

    string _authorityDesc;
    public string AuthorityDesc {
      get {
        return _authorityDesc;
      }

      set {
        SetProperty(ref _authorityDesc, value);
      }
    }

    bool _isProvideLocation;
    public bool IsProvideLocation {
      get {
        return _isProvideLocation;
      }
      set {
        SetProperty(ref _isProvideLocation, value);
      }
    }

    bool _isProvideFriendRelationship;
    public bool IsProvideFriendRelationship {
      get {
        return _isProvideFriendRelationship;
      }

      set {
        SetProperty(ref _isProvideFriendRelationship, value);
      }
    }



    /// <summary>
    /// There is no change check, so every assignment re-derives both flags.
    /// </summary>
    uint _tagBits;
    public uint TagBits {
      get {
        return _tagBits;
      }
      set {
        _tagBits = value;

        // For example, a value with the home-page bit set and the fold bit clear gives
        // HomePageExist true and IsAccountShouldFold true.
        if ((_tagBits & (uint)PaOptionTag.TAG_BITS_ENABLE_HOME_PAGE_OPTION) != 0) {
          HomePageExist = true;
        } else {
          HomePageExist = false;
        }

        // Inverted sense: when the fold-ability bit is set, the account should not fold.
        if ((_tagBits & (uint)PaOptionTag.TAG_BITS_ENABLE_FOLD_ABILITY) != 0) {
          IsAccountShouldFold = false;
        } else {
          IsAccountShouldFold = true;
        }
      }
    }

    public string Menu { get; set; }

    bool _homePageExist;
    public bool HomePageExist {
      get {
        return _homePageExist;
      }

      private set {
        SetProperty(ref _homePageExist, value);
      }
    }

    bool _isAccountShouldFold;
    public bool IsAccountShouldFold {
      get {
        return _isAccountShouldFold;
      }

      set {
        SetProperty(ref _isAccountShouldFold, value);
      }
    }

    uint _blockFollowTagValue;
    public uint BlockFollowTagValue {
      get {
        return _blockFollowTagValue;
      }

      // Any non-zero value blocks following and 0 allows it; for example, 5 gives CanbeFollowed
      // false.
      set {
        _blockFollowTagValue = value;

        if (value == 0) {
          CanbeFollowed = true;
        } else {
          CanbeFollowed = false;
        }
      }
    }

    bool _canbeFollowed = true;
    public bool CanbeFollowed {
      get {
        return _canbeFollowed;
      }

      set {
        SetProperty(ref _canbeFollowed, value);
      }
    }

    uint _canCancelFollowTagValue;
    public uint CanCancelFollowTagValue {
      get {
        return _canCancelFollowTagValue;
      }

      set {
        // The opposite sense to BlockFollowTagValue: 0 here means the user cannot cancel, and any
        // non-zero value means they can.
        _canCancelFollowTagValue = value;

        if (value == 0) {
          CanCancelFollow = false;
        } else {
          CanCancelFollow = true;
        }
      }
    }

    /// <summary>
    /// Starts false, unlike the recommended-account record. The constructor's reflection pass sets
    /// CanCancelFollowTagValue to 0, which keeps it false.
    /// </summary>
    bool _canCancelFollow;
    public bool CanCancelFollow {
      get {
        return _canCancelFollow;
      }
      set {
        SetProperty(ref _canCancelFollow, value);
      }
    }

    uint _paRightsTagValue;
    public uint PaRightsTagValue {
      get {
        return _paRightsTagValue;
      }

      set {
        _paRightsTagValue = value;
        // Any uint becomes a PaStatus, including numbers the enum does not define. In the default
        // unchecked context, values above int.MaxValue turn negative first.
        PAccountStatus = (PaStatus)(int)value;
      }
    }

    PaStatus _paStatus;

    public PaStatus PAccountStatus {
      get {
        return _paStatus;
      }

      set {
        SetProperty(ref _paStatus, value);
      }
    }
    #endregion

    DataConstructor<SubscribedAccountDetailedInfo> _dataContructorHelper;
    public SubscribedAccountDetailedInfo() {
      //初始化所有String field,假如不初始化在TagMap时，重新从DB load的时候
      //还是会出现NULL 值
      var t = GetType();

      // DeclaredProperties returns both public and non-public properties, but only those declared
      // on the runtime type that GetType() reports. The loop order does not matter, because each
      // derived flag depends on a single property.
      var pros = t.GetTypeInfo().DeclaredProperties;

      foreach (var pro in pros) {
        if (pro.PropertyType == typeof(string)) {
          pro.SetValue(this, string.Empty);
        }

        // Setting the uint properties through their setters also derives flags. TagBits 0 gives
        // HomePageExist false and IsAccountShouldFold true, BlockFollowTagValue 0 gives
        // CanbeFollowed true, and PaRightsTagValue 0 gives PAccountStatus (PaStatus)0. The two
        // Provide…Bits setters see no change and do nothing.
        if (pro.PropertyType == typeof(uint)) {
          pro.SetValue(this, (uint)0);
        }
      }

      // CreateTagMap runs last, once all fields hold their starting values.
      _dataContructorHelper = new DataConstructor<SubscribedAccountDetailedInfo>(this);
      _dataContructorHelper.CreateTagMap();
    }

    /// <summary>
    /// Indicates to which level does this person want to provide her location relative to this Public Account
    /// (0 means NOT to provide)
    /// </summary>
    uint _provideLocationBits;
    public uint ProvideLocationBits {
      get {
        return _provideLocationBits;
      }
      set {
        // Only a change runs the update. Starting from 0 with IsProvideLocation false keeps the
        // two consistent, and any non-zero level, such as 2, sets the flag true.
        if (_provideLocationBits != value) {
          _provideLocationBits = value;
          if (_provideLocationBits != 0) {
            IsProvideLocation = true;
          } else {
            IsProvideLocation = false;
          }
        }
      }
    }

    /// <summary>
    /// Indicates to what extent does this person want to provide her friend relationship relative to this Public Account
    /// (0 means NOT to provide).
    /// </summary>
    uint _provideFriendRelationshipBits;
    public uint ProvideFriendRelationshipBits {
      get {
        return _provideFriendRelationshipBits;
      }

      set {
        // The same rule as ProvideLocationBits: 0 clears IsProvideFriendRelationship, and any
        // other level sets it.
        if (_provideFriendRelationshipBits != value) {
          _provideFriendRelationshipBits = value;
          if (_provideFriendRelationshipBits != 0) {
            IsProvideFriendRelationship = true;
          } else {
            IsProvideFriendRelationship = false;
          }
        }
      }
    }

    public void Update(uint tag, Property DataMap) {
      _dataContructorHelper.Update(tag, DataMap);
    }

    public void Create(Property prop) {
      _dataContructorHelper.Create(prop);
    }

    #region tag map
    /// <summary>
    /// Tags point at the raw value properties, not at the flags derived from them.
    /// </summary>
    public void InitTagMap() {
      _dataContructorHelper.AddTag((uint)PaMetaFieldTagReadonly.meta_field_nick, "Name");
      _dataContructorHelper.AddTag((uint)PaMetaFieldTagReadonly.meta_field_yid, "YID");
      _dataContructorHelper.AddTag((uint)PaMetaFieldTagReadonly.meta_field_icon, "Icon");
      _dataContructorHelper.AddTag((uint)PaMetaFieldTagReadonly.meta_field_signature, "Signature");

      _dataContructorHelper.AddTag((uint)PaMetaFieldTagReadonly.meta_field_auth_type, "AuthTypeTagValue");
      _dataContructorHelper.AddTag((uint)PaMetaFieldTagReadonly.meta_field_tagbits, "TagBits");

      _dataContructorHelper.AddTag((uint)PaMetaFieldTagReadonly.meta_field_vname, "IdentifyName");
      _dataContructorHelper.AddTag((uint)PaMetaFieldTagReadonly.meta_field_vicon20, "IdentifyIcon20");
      _dataContructorHelper.AddTag((uint)PaMetaFieldTagReadonly.meta_field_vicon30, "IdentifyIcon30");
      _dataContructorHelper.AddTag((uint)PaMetaFieldTagReadonly.meta_field_vicon60, "IdentifyIcon60");
      _dataContructorHelper.AddTag((uint)PaMetaFieldTagReadonly.meta_field_authority_desc, "AuthorityDesc");
      _dataContructorHelper.AddTag((uint)PaMetaFieldTagReadonly.meta_field_menu, "Menu");

      // The location and friend tags go to the Bits properties, whose setters update
      // IsProvideLocation and IsProvideFriendRelationship.
      _dataContructorHelper.AddTag((uint)PaMetaFieldTagReadonly.meta_field_localtion, "ProvideLocationBits");
      _dataContructorHelper.AddTag((uint)PaMetaFieldTagReadonly.meta_field_friendfocus, "ProvideFriendRelationshipBits");

      _dataContructorHelper.AddTag((uint)PaMetaFieldTagReadonly.meta_field_blockfocus, "BlockFollowTagValue");
      // Tags come from both the editable and the read-only enums, cast to uint.
      _dataContructorHelper.AddTag((uint)PaMetaFieldTagEditable.meta_field_cancel_focus_flag, "CanCancelFollowTagValue");
      _dataContructorHelper.AddTag((uint)PaMetaFieldTagReadonly.meta_field_papower, "PaRightsTagValue");

      _dataContructorHelper.AddTag((uint)PaMetaFieldTagEditable.meta_field_authinfo, "AuthInfo");
    }
    #endregion
  }
}
