/*
 * Change-notifying detail record for a recommended public account. Json attributes name the JSON
 * field each tagged property maps to, and most setters go through SetProperty. Unlike the
 * subscribed variant, TagBits here only stores its value, so HomePageExist and IsAccountShouldFold
 * are not derived from it. CanCancelFollow is a plain tagged bool rather than being derived from a
 * tag value.
 */
using nbiz.provider;
using prilalix.Common;
using prilalix.Common.Utilities;

namespace prilalix.Data {
  public class RecommendPublicAccountDetailedInfo : NotificationObject, IPaDetailedInfo {
    string _name;

    [Json(JsonTagField = "nick")]
    public string Name {
      get {
        return _name;
      }

      set {
        SetProperty(ref _name, value);
      }
    }

    string _yid;

    [Json(JsonTagField = "yid")]
    public string YID {
      get {
        return _yid;
      }
      set {
        SetProperty(ref _yid, value);
      }
    }

    string _signature;

    [Json(JsonTagField = "signature")]
    public string Signature {
      get {
        return _signature;
      }
      set {
        SetProperty(ref _signature, value);
      }
    }

    string _icon;
    [Json(JsonTagField = "icon")]
    public string Icon {
      get {
        return _icon;
      }

      set {
        SetProperty(ref _icon, value);
      }
    }

    uint _authTypeTagValue;

    /// <summary>
    /// No Json attribute here, and none on AuthorityDesc, the two provide flags, TagBits, Menu,
    /// HomePageExist, IsAccountShouldFold, CanbeFollowed or PAccountStatus.
    /// </summary>
    public uint AuthTypeTagValue {
      get {
        return _authTypeTagValue;
      }

      set {
        SetProperty(ref _authTypeTagValue, value);
      }
    }

    string _authInfo;
    [Json(JsonTagField = "authinfo")]
    public string AuthInfo {
      get {
        return _authInfo;
      }

      set {
        SetProperty(ref _authInfo, value);
      }
    }

    /// <summary>
    /// Of the three icon sizes, only IdentifyIcon30 carries a Json tag ("vicon"). All three are
    /// auto-properties that raise no change notification.
    /// </summary>
    public string IdentifyIcon20 { get; set; }

    [Json(JsonTagField = "vicon")]
    public string IdentifyIcon30 { get; set; }
    public string IdentifyIcon60 { get; set; }

    string _identifyName;
    [Json(JsonTagField = "vname")]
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



    uint _tagBits;
    /// <summary>
    /// Plain assignment, with no notification and no flags derived from the bits.
    /// </summary>
    public uint TagBits {
      get {
        return _tagBits;
      }
      set {
        _tagBits = value;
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

    /// <summary>
    /// Starts true, as does CanCancelFollow, so both read true until set. The subscribed variant
    /// starts CanCancelFollow as false.
    /// </summary>
    bool _canbeFollowed = true;
    public bool CanbeFollowed {
      get {
        return _canbeFollowed;
      }

      set {
        SetProperty(ref _canbeFollowed, value);
      }
    }


    bool _canCancelFollow = true;
    /// <summary>
    /// The JSON key "canUserCancelFocus" fills this directly, whereas the subscribed variant
    /// derives it from CanCancelFollowTagValue.
    /// </summary>
    [Json(JsonTagField = "canUserCancelFocus")]
    public bool CanCancelFollow {
      get {
        return _canCancelFollow;
      }
      set {
        SetProperty(ref _canCancelFollow, value);
      }
    }

    PaStatus _paStatus;

    /// <summary>
    /// Set directly with change notification; nothing here derives it from a numeric value.
    /// </summary>
    public PaStatus PAccountStatus {
      get {
        return _paStatus;
      }

      set {
        SetProperty(ref _paStatus, value);
      }
    }
  }
}
