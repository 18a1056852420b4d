/*
 * Returns the name of an instance property read in a lambda; for example, () => RealValue gives
 * "RealValue". It throws for a null expression, a body that is not a plain member access, a field
 * access, and a static property.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace prilalix.Common
{
    public static class PropertyHelper
    {
        public static string ExtractPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            if (propertyExpression == null)
            {
                throw new ArgumentNullException("propertyExpression");
            }

            // The body must be the member access itself; a lambda whose result needs a conversion,
            // such as an int property read as object, has a Convert node here and is rejected.
            var memberExpression = propertyExpression.Body as MemberExpression;
            if (memberExpression == null)
            {
                throw new ArgumentException("memberExpression can not be null", "propertyExpression");
            }

            // A field access passes the previous check but fails here, because its member is a
            // FieldInfo.
            var property = memberExpression.Member as PropertyInfo;
            if (property == null)
            {
                throw new ArgumentException("memberExpression can not be null", "propertyExpression");
            }

            // Whether the property is static is judged from its getter.
            var method = property.GetMethod;
            if (method.IsStatic)
            {
                throw new ArgumentException("memberExpression can not be static expression", "propertyExpression");
            }

            return memberExpression.Member.Name;
        }
    }
}
