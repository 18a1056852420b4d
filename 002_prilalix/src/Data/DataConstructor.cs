using System;
using System.Collections.Generic;
using System.Reflection;
using nbiz.provider;

namespace prilalix.Data
{
    /// <summary>
    /// Fills an object's properties from a tagged Property bag: each tag is mapped by name to one
    /// property of the object (InitTagMap registers the pairs), and the value is read with the
    /// accessor that fits the property's type.
    /// </summary>
    public class DataConstructor<T> where T : class, IDocTagMapInitialization
    {
        private readonly T target_;
        private readonly Dictionary<uint, string> tag_map_ = new Dictionary<uint, string>();

        public DataConstructor(T target)
        {
            target_ = target;
        }

        /// <summary>
        /// Asks the object for its tag to property pairs.
        /// </summary>
        public void CreateTagMap()
        {
            tag_map_.Clear();
            target_.InitTagMap();
        }

        public void AddTag(uint tag, string property_name)
        {
            tag_map_[tag] = property_name;
        }

        /// <summary>
        /// Sets every mapped property from the bag.
        /// </summary>
        public void Create(Property prop)
        {
            if (prop == null)
                return;
            foreach (var pair in tag_map_)
            {
                SetValue(pair.Value, pair.Key, prop);
            }
        }

        /// <summary>
        /// Sets only the property mapped to tag; an unmapped tag changes nothing.
        /// </summary>
        public void Update(uint tag, Property prop)
        {
            string name;
            if (prop == null || !tag_map_.TryGetValue(tag, out name))
                return;
            SetValue(name, tag, prop);
        }

        private void SetValue(string property_name, uint tag, Property prop)
        {
            PropertyInfo info = target_.GetType().GetRuntimeProperty(property_name);
            if (info == null || info.SetMethod == null)
                return;

            Type type = info.PropertyType;
            object value;
            if (type == typeof(string))
                value = prop.get_string(tag);
            else if (type == typeof(uint))
                value = prop.get_uint32(tag);
            else if (type.GetTypeInfo().IsEnum)
                value = Enum.ToObject(type, prop.get_uint32(tag));
            else
                return;

            info.SetValue(target_, value);
        }
    }
}
