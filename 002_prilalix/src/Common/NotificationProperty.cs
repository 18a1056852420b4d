/*
 * Wraps a single value of T in a NotificationObject. Reads and writes go through RealValue, and
 * the setter stores through the base class's SetProperty.
 */
using System.Linq.Expressions;

namespace prilalix.Common
{
    public class NotificationProperty<T> : NotificationObject
    {
        private T _obj;
      
        public T RealValue
        {
            get { return _obj; }
            set { SetProperty(ref _obj, value); }
        }

        /// <summary>
        /// Each cast builds a new wrapper; for example, (NotificationProperty&lt;int&gt;)5 gives a
        /// fresh instance with RealValue 5.
        /// </summary>
        public static explicit operator NotificationProperty<T>(T t)
        {
            return new NotificationProperty<T>(t);
        }

        private void NotifyPropertyChanged()
        {
            RaisePropertyChanged(() => RealValue);
        }

        public NotificationProperty()
        {
            // default(T) is null for reference types and zero or false for value types.
            _obj = default(T);
        }
        public NotificationProperty(T t)
        {
            _obj = t;
        }
    }
}
