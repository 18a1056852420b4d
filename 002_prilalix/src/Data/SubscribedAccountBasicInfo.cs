/*
 * Extends the basic account info with tag-driven loading. A DataConstructor helper keeps a map
 * from numeric field tags to property names, and Create and Update pass property data through it.
 */
using nbiz.provider;
using prilalix.Common;
namespace prilalix.Data {
  public class SubscribedAccountBasicInfo : PublicAccountBasicInfo {

    /// <summary>
    /// Typed on the base class, which declares every property mapped below.
    /// </summary>
    DataConstructor<PublicAccountBasicInfo> _dataContructorHelper;
    public SubscribedAccountBasicInfo() {
      _dataContructorHelper = new DataConstructor<PublicAccountBasicInfo>(this);
      _dataContructorHelper.CreateTagMap();
    }


    public void Update(uint tag, Property DataMap) {
      _dataContructorHelper.Update(tag, DataMap);
    }

    public override void InitTagMap() {
      // Property names are given as strings and must match the base property names exactly.
      _dataContructorHelper.AddTag((uint)PaMetaFieldTagEditable.meta_field_uid, "Uid");
      _dataContructorHelper.AddTag((uint)PaMetaFieldTagEditable.meta_field_pid, "Pid");

      _dataContructorHelper.AddTag((uint)PaMetaFieldTagEditable.meta_field_focust, "FollowStatus");

      _dataContructorHelper.AddTag((uint)PaMetaFieldTagReadonly.meta_field_configBits, "ConfigBits");
      _dataContructorHelper.AddTag((uint)PaMetaFieldTagEditable.meta_field_doctime, "TimeTag");
    }

    public void Create(Property prop) {
      _dataContructorHelper.Create(prop);
    }

  }
}
