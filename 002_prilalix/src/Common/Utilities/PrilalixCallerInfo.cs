/*
 * Holds a caller's display name, phone numbers and description as settable properties.
 */
using System.Collections.Generic;

namespace prilalix.Common.Utilities
{
  public class PrilalixCallerInfo
  {
    public string DisplayName { get; set; }
    public List<string> PhoneNumberList { get; set; }

    public string Description { get; set; }
  }
}
