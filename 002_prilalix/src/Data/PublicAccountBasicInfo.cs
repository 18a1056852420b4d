/*
 * Basic public-account state as a change-notifying object. Assigning ConfigBits derives four flags
 * from single bits. Those flags, like FollowStatus, raise property-changed only when their value
 * changes. InitTagMap is an empty virtual hook for subclasses.
 */
using prilalix.Common;
using nbiz.provider;

namespace prilalix.Data {
  public class PublicAccountBasicInfo : NotificationObject, IPaBasicInfo, IDocTagMapInitialization {
    PublicFollowStatusTag _followStatus;

    public PublicFollowStatusTag FollowStatus {
      get {
        return _followStatus;
      }

      set {
        if (_followStatus != value) {
          _followStatus = value;
          RaisePropertyChanged(() => FollowStatus);
        }
      }
    }
    /// <summary>
    /// Starts at 0, matching the flag defaults below, so assigning 0 first skips the derivation
    /// without leaving the flags out of step.
    /// </summary>
    uint _confitBits = 0;
    public uint ConfigBits {
      get {
        return _confitBits;
      }

      set {
        // ConfigBits raises no notification itself; only the derived flags do.
        if (_confitBits != value) {
          _confitBits = value;
          SetAccountStateByConfigBits(value);
        }
      }
    }

    public uint TimeTag { get; set; }
    public string Uid { get; set; }
    public string Pid { get; set; }

    bool _msgRemind = true;
    public bool MsgRemind {
      get {
        return _msgRemind;
      }

      private set {
        if (_msgRemind != value) {
          _msgRemind = value;
          RaisePropertyChanged(() => MsgRemind);
        }
      }
    }

    bool _receieveingMessage = true;
    public bool ReceieveingMessage {
      get {
        return _receieveingMessage;
      }

      private set {
        if (_receieveingMessage != value) {
          _receieveingMessage = value;
          RaisePropertyChanged(() => ReceieveingMessage);
        }
      }
    }
    bool _needProvideLocation = false;
    public bool NeedProvideLocation {
      get {
        return _needProvideLocation;
      }
      private set {
        if (_needProvideLocation != value) {
          _needProvideLocation = value;
          RaisePropertyChanged(() => NeedProvideLocation);
        }
      }
    }

    bool _needProvideFriend = false;

    public bool NeedProvideFriend {
      get {
        return _needProvideFriend;
      }

      private set {
        if (_needProvideFriend != value) {
          _needProvideFriend = value;
          RaisePropertyChanged(() => NeedProvideFriend);
        }
      }
    }

    /// <summary>
    /// The message flags are true when their bit is clear, and the friend and location flags are
    /// true when their bit is set. For bits = 0, MsgRemind and ReceieveingMessage are true and the
    /// other two are false.
    /// </summary>
    void SetAccountStateByConfigBits(uint bits) {
      MsgRemind = ((bits & (uint)PaConfigTag.kUser_Config_Account_Msg_Remind_Bit) == 0);
      ReceieveingMessage = ((bits & (uint)PaConfigTag.kUser_Config_Account_Msg_Tips_Bit) == 0);
      NeedProvideFriend = ((bits & (uint)PaConfigTag.kUser_Config_Account_Friend_Bit) != 0);
      NeedProvideLocation = ((bits & (uint)PaConfigTag.kUser_Config_Account_Location_Bit) != 0);
    }


    /// <summary>
    /// Empty here; SubscribedAccountBasicInfo overrides it to register its tags.
    /// </summary>
    public virtual void InitTagMap() {}
  }
}
