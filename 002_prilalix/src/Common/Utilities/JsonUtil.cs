/*
 * Maps objects to and from the dictionary form ("bag") that JsonParser reads and writes, using
 * only the declared properties tagged with JsonAttribute. Reading parses text into a bag and
 * creates the target with its parameterless constructor. It then converts each matching value by
 * the property's type, recursing into nested bags, embedded JSON text and lists. Writing walks the
 * readable tagged properties the same way, skipping nulls and turning nested objects and list
 * items into bags. Failures while filling an object give null plus a log entry, while write
 * failures are rethrown with a prefixed message.
 */
namespace prilalix.Common.Utilities
{
    using Json;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using prilalix.Service.Helpers;

    public class JsonUtil
    {
        /// <summary>
        /// Parsing happens here, before and outside the catch of the bag overload, so a parse error
        /// reaches the caller directly.
        /// </summary>
        public static object CreateObjectFromJson(string jsonString, Type objType)
        {
            var jsonBag = JsonParser.FromJson(jsonString);
            return CreateObjectFromJson(jsonBag, objType);
        }

        public static object CreateObjectFromJson(IDictionary<string, object> jsonBag, Type objType)
        {
            // Created before the try, so a type without a public parameterless constructor throws
            // to the caller instead of returning null.
            var retObj = Activator.CreateInstance(objType);
            try
            {
                // DeclaredProperties holds only properties declared on objType itself, so tagged
                // properties inherited from a base class are not filled.
                var props = objType.GetTypeInfo().DeclaredProperties;
                foreach (PropertyInfo prop in props)
                {
                    if (prop.CanWrite)
                    {
                        var jsonAttri = GetJsonAttribute(prop);
                        if (jsonAttri != null)
                        {
                            var propertyType = prop.PropertyType;

                            object existFieldValue;
                            // A missing key or a null value leaves the property at whatever the
                            // constructor set.
                            if (jsonBag.TryGetValue(jsonAttri.JsonTagField, out existFieldValue)
                                && existFieldValue != null)
                            {
                                SetPropertyValue(retObj, prop, existFieldValue);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A failure inside a nested object is caught by that nested call, so the parent
                // goes on with that property set to null and only the failing level becomes null.
                retObj = null;
                var message = String.Format("CreateObjectFromJson failed,message:{0}", e.Message);
                LogHelper.LogApp(message);
            }

            return retObj;
        }

        public static void ConvertToJsonBag(object obj, Dictionary<string, object> bag)
        {
            // obj must not be null, since GetType runs before the try.
            Type objType = obj.GetType();
            var props = objType.GetTypeInfo().DeclaredProperties;
            try
            {
                foreach (PropertyInfo prop in props)
                {
                    if (prop.CanRead)
                    {
                        GetPropertyValue(obj, prop, bag);
                    }
                }
            }
            catch (Exception e)
            {
                // When reached through ConvertToJson, the resulting message carries this prefix
                // twice.
                throw new Exception("ConvertToJson error:" + e.Message);
            }
        }

        public static string ConvertToJson(object obj)
        {
            string json = string.Empty;
            try
            {
                var bag = new Dictionary<string, object>();
                ConvertToJsonBag(obj, bag);
                json = JsonParser.ToJson(bag);
            }
            catch (Exception e)
            {
                throw new Exception("ConvertToJson error:" + e.Message);
            }

            return json;
        }

        private static JsonAttribute GetJsonAttribute(PropertyInfo property)
        {
            var jsonAttri = property.GetCustomAttribute<JsonAttribute>();
            return jsonAttri;
        }

        /// <summary>
        /// Picks a conversion from the declared property type, not the value's runtime type. Types
        /// with no branch, such as float, decimal or nullable structs, are left unset. Convert
        /// methods throw on overflow or bad format, for example 70000 into a ushort, and that
        /// exception ends in the catch of CreateObjectFromJson.
        /// </summary>
        private static void SetPropertyValue(object outputObj, PropertyInfo property, object value)
        {
            Type propType = property.PropertyType;
            // string and object are tested before the IsClass branch because both are classes and
            // would otherwise be treated as nested objects.
            if (propType == typeof(string))
            {
                property.SetValue(outputObj, value.ToString());
            }
            else if (propType == typeof(ushort))
            {
                property.SetValue(outputObj, Convert.ToUInt16(value));
            }
            else if (propType == typeof(Int32))
            {
                property.SetValue(outputObj, Convert.ToInt32(value));
            }
            else if (propType == typeof(UInt32))
            {
                property.SetValue(outputObj, Convert.ToUInt32(value));
            }
            else if (propType == typeof(Int64))
            {
                property.SetValue(outputObj, Convert.ToInt64(value));
            }
            else if (propType == typeof(UInt64))
            {
                property.SetValue(outputObj, Convert.ToUInt64(value));
            }
            else if (propType == typeof(double))
            {
                property.SetValue(outputObj, Convert.ToDouble(value));
            }
            else if (propType == typeof(bool))
            {
                property.SetValue(outputObj, Convert.ToBoolean(value));
            }
            else if (propType.GetTypeInfo().IsEnum)
            {
                // Enum.Parse accepts a member name or numeric text, so both "Red" and 1 (as "1")
                // resolve.
                var enumVal = Enum.Parse(propType, value.ToString());
                property.SetValue(outputObj, enumVal);
            }
            else if (propType == typeof(object))
            {
                property.SetValue(outputObj, value);
            }
            else if (propType.GetTypeInfo().IsClass)
            {
                // value should be a json bag, or a json array for list and array types
                IDictionary<string, object> propJonBag = value as IDictionary<string, object>;
                // Stays null when the value is neither a bag, JSON text nor a list matching an
                // IList property, and the property is then set to null.
                object propObj = null;

                if (propJonBag != null)
                {
                    propObj = CreateObjectFromJson(propJonBag, property.PropertyType);
                }
                else if (value is String)
                {
                    // A string given for a class-typed property is taken as embedded JSON and
                    // parsed again.
                    propObj = CreateObjectFromJson(value.ToString(), property.PropertyType);
                }
                else if (value is IList && typeof(IList).GetTypeInfo().IsAssignableFrom(propType.GetTypeInfo()))
                {
                    // Arrays and list types implementing IList are rebuilt element by element with
                    // the property type as the target.
                    propObj = CreateListFromJson((IList)value, propType);
                }

                property.SetValue(outputObj, propObj);
            }
        }

        /// <summary>
        /// Untagged properties and null values add no key, so a reader sees an absent key in both
        /// cases.
        /// </summary>
        private static void GetPropertyValue(object obj, PropertyInfo prop, Dictionary<string, object> bag)
        {
            Type propType = prop.PropertyType;
            var jsonAttri = GetJsonAttribute(prop);
            if (jsonAttri == null)
            {
                return;
            }

            var tagField = jsonAttri.JsonTagField;
            var propVal = prop.GetValue(obj);

            if (propVal == null)
            {
                return;
            }

            // Only these primitive types go through Convert; others such as ushort, Int64 and
            // structs fall through to the last branch and are stored as they are.
            if (propType == typeof(string))
            {
                bag[tagField] = propVal.ToString();
            }
            else if (propType == typeof(Int32))
            {
                bag[tagField] = Convert.ToInt32(propVal);
            }
            else if (propType == typeof(UInt32))
            {
                bag[tagField] = Convert.ToUInt32(propVal);
            }
            else if (propType == typeof(double))
            {
                bag[tagField] = Convert.ToDouble(propVal);
            }
            else if (propType == typeof(bool))
            {
                bag[tagField] = Convert.ToBoolean(propVal);
            }
            else if (propType.GetTypeInfo().IsEnum)
            {
                // Parsing the enum's own text yields the same enum value, so the bag holds the
                // enum itself rather than its number or name.
                var enumVal = Enum.Parse(propType, propVal.ToString());
                bag[tagField] = enumVal;
            }
            else if (propVal is IList)
            {
                // Checked before IsClass so lists and arrays become JSON arrays rather than
                // property bags.
                var items = new List<object>();
                foreach (var item in (IList)propVal)
                {
                    items.Add(ConvertToJsonElement(item));
                }

                bag[tagField] = items;
            }
            else if (propType.GetTypeInfo().IsClass)
            {
                var propBag = new Dictionary<string, object>();
                // The nested bag is stored before it is filled; it is the same dictionary
                // instance, so the filling shows in the parent.
                bag[tagField] = propBag;
                ConvertToJsonBag(propVal, propBag);
            }
            else
            {
                bag[tagField] = propVal;
            }
        }

        /// <summary>
        /// Leaves null, strings and value types as they are, and turns any other class instance
        /// into a bag of its tagged properties.
        /// </summary>
        private static object ConvertToJsonElement(object item)
        {
            if (item == null || item is string || !item.GetType().GetTypeInfo().IsClass)
            {
                return item;
            }

            var itemBag = new Dictionary<string, object>();
            ConvertToJsonBag(item, itemBag);
            return itemBag;
        }

        private static object CreateListFromJson(IList items, Type listType)
        {
            var genericArgs = listType.GetTypeInfo().GenericTypeArguments;
            // Takes the array element type, else the first generic argument (int for List<int>),
            // else object for non-generic lists such as ArrayList.
            Type elemType = listType.IsArray ? listType.GetElementType() : (genericArgs.Length > 0 ? genericArgs[0] : typeof(object));
            // Arrays get a fixed length and are filled by index; other lists need a parameterless
            // constructor and are appended to.
            IList list = listType.IsArray ? Array.CreateInstance(elemType, items.Count) : (IList)Activator.CreateInstance(listType);
            for (int i = 0; i < items.Count; i++)
            {
                object elem = items[i];
                var elemBag = elem as IDictionary<string, object>;
                if (elemBag != null)
                {
                    // A nested element that fails to build comes back as null and is stored as
                    // null.
                    elem = CreateObjectFromJson(elemBag, elemType);
                }
                else if (elem != null && elemType.GetTypeInfo().IsEnum)
                {
                    elem = Enum.Parse(elemType, elem.ToString());
                }
                else if (elem != null && !elemType.GetTypeInfo().IsAssignableFrom(elem.GetType().GetTypeInfo()))
                {
                    // Values of another type are converted, for example a double 2.0 becomes int 2
                    // for a List<int>; an impossible conversion throws into the catch of the
                    // calling CreateObjectFromJson.
                    elem = Convert.ChangeType(elem, elemType);
                }

                if (listType.IsArray)
                {
                    list[i] = elem;
                }
                else
                {
                    list.Add(elem);
                }
            }

            return list;
        }
    }
}
