/*
 * An object-keyed dictionary built either from explicit pairs or from a comma-separated string of
 * alternating keys and values.
 */
using System;
using System.Collections.Generic;

namespace prilalix.Data {
  public class ParameterDictionary : Dictionary<object, object> {
    public ParameterDictionary() { }

    public ParameterDictionary(IDictionary<object, object> dict) : base(dict) { }

    public static ParameterDictionary CreateParameters(params KeyValuePair<object, object>[] values) {
      ParameterDictionary
          dict = new ParameterDictionary();

      foreach (KeyValuePair<object, object> pair in values) {
        dict.Add(pair.Key, pair.Value);
      }

      return dict;
    }

    /// <summary>
    /// Only support key pair value
    /// </summary>
    /// <param name="parameters"></param>
    /// <returns></returns>
    public static ParameterDictionary TryParse(string parameters) {
      string[]
          pairs = parameters.Split(',');

      // Split always returns at least one element, so an empty string gives a count of one and
      // throws. "a,1,b,2" gives two pairs.
      if (pairs.Length == 0 || (pairs.Length % 2) != 0) {
        throw new ArgumentOutOfRangeException("parameters value pair must be even.");
      }

      var dict = new ParameterDictionary();

      for (int i = 0; i < pairs.Length; i += 2) {
        if (string.IsNullOrWhiteSpace(pairs[i]))
          throw new ArgumentException("key must be not empty");

        // Assigning through the indexer means a repeated key keeps its last value: "a,1,a,2" gives
        // a=2. CreateParameters uses Add instead and throws on duplicates.
        dict[pairs[i]] = pairs[i + 1];
      }

      return dict;
    }
  }
}
