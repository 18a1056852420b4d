/*
 * Small data holders for page navigation, photo caching and account authority text.
 * PAAuthorityInfo.Create parses a JSON string, sets HasDeleted from the "hasDeleted" entry and
 * appends one PAAuthorityItem for each element of the "descList" array.
 */
using System;
using System.Collections.Generic;
using Windows.UI.Xaml.Media.Imaging;

namespace prilalix.Data {
  public class PaCardNavigationParam {
    public string Pid { get; set; }
    public int Chanel { get; set; }
    public PACardPageNavigateSource Source { get; set; }

    public PaCardNavigationParam() {
      Source = PACardPageNavigateSource.None;
      // -1 means no channel. HasValidChanel checks only for that value, so any other value counts
      // as valid, even another negative one.
      Chanel = -1;
    }

    public bool HasValidChanel() {
      return Chanel != -1;
    }
  }

  public class LoginPageNavigationParam {
    public bool ClearPassword { get; set; }
  }


  public class CachedPhotoInfo {
    public string PhotoId { get; set; }
    /// <summary>
    /// The bitmap is held weakly, so it can be collected, and TryGetTarget may then fail.
    /// </summary>
    public WeakReference<BitmapImage> Source { get; set; }
  }

  //PhotoId=>info
  public class PhotoDictionary : Dictionary<string, CachedPhotoInfo> {

  }
  public class PAAuthorityItem {
    [Common.Utilities.Json(JsonTagField = "desc")]
    public string DescText { get; set; }

    [Common.Utilities.Json(JsonTagField = "isNew")]
    public bool IsNew { get; set; }
  }

  public class PAAuthorityInfo {
    private readonly string DescListTag = "descList";
    private readonly string HasDeletedTag = "hasDeleted";

    public List<PAAuthorityItem> Items { get; set; }
    public bool HasDeleted { get; set; }

    public PAAuthorityInfo() {
      Items = new List<PAAuthorityItem>();
    }

    public void Create(string desc) {
      // Null or empty input changes nothing. Otherwise items are appended, so a second call adds
      // to the existing list.
      if (string.IsNullOrEmpty(desc)) { return; }

      var authInfo = Json.JsonParser.FromJson(desc);
      bool hasDeleted = false;

      object itemObj = null;

      if (authInfo.TryGetValue(HasDeletedTag, out itemObj)) {
        // If bool.TryParse rejects the value, hasDeleted stays false, and false is what gets
        // stored.
        bool.TryParse(itemObj.ToString(), out hasDeleted);
        HasDeleted = hasDeleted;
      }

      if (authInfo.TryGetValue(DescListTag, out itemObj) && itemObj != null) {
        var arr = itemObj as IList<object>;
        foreach (var data in arr) {
          var dict = data as IDictionary<string, object>;
          var item = Common.Utilities.JsonUtil.CreateObjectFromJson(dict, typeof(PAAuthorityItem)) as PAAuthorityItem;

          Items.Add(item);
        }
      }
    }
  }
}
