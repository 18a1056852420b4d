/*
 * A list of Feature items that can also be indexed by FeatureType value or by enum member name,
 * returning the first match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml.Media.Imaging;
using Exception = System.Exception;

namespace prilalix.Data {
  public class FeatureCollection : List<Feature> {

    public FeatureCollection() { }

    public FeatureCollection(IEnumerable<Feature> list) : base(list) { }

    public Feature this[FeatureType feature_type] {
      get {
        return this.FirstOrDefault(c => feature_type == c.FetureType);
      }
    }

    public Feature this[string feature_type] {
      get {
        // Names compare case-sensitively; no match returns the default Feature value.
        return this.FirstOrDefault(c => Enum.GetName(typeof(FeatureType), c.FetureType) == feature_type);
      }
    }
  }
}
