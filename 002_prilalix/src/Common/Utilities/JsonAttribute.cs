/*
 * Tags a property with the JSON key JsonUtil maps it to.
 */
namespace prilalix.Common.Utilities
{
    using System;

    [AttributeUsage(AttributeTargets.Property)]
    public class JsonAttribute : Attribute
    {
        public string JsonTagField { get; set; }
    }
}
