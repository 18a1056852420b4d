/*
 * Base class for bindable objects that raise PropertyChanged. RaisePropertyChanged, the params
 * overload, the expression overload and SetAndRaiseProperty all pass through the virtual
 * RaisePropertyChangedEx(string), so an override of it sees their notifications. SetProperty
 * instead goes through OnPropertyChanged, which raises the event directly and skips that override.
 * Both setter helpers leave the field unchanged and raise nothing when the new value equals the
 * old.
 */
using System;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Runtime.Serialization;
using prilalix.Common;
namespace prilalix.Common
{
    /// <summary>
    /// 通知对象
    /// </summary>
    [DataContract]
    public abstract class NotificationObject : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged Members

        /// <summary>
        /// 属性改变事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 引发属性改变事件
        /// </summary>
        /// <param name="propertyName">发生改变的属性名</param>
        protected virtual void RaisePropertyChangedEx(string propertyName)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot make the call run on null.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 多属性的改变事件
        /// </summary>
        /// <param name="propertyNames">属性名列表</param>
        protected void RaisePropertyChangedEx(params string[] propertyNames)
        {
            if (propertyNames == null)
            {
                // A null array throws, but a null name inside the array is passed on unchanged.
                throw new ArgumentNullException("propertyNames");
            }

            for (int i = 0; i < propertyNames.Length; i++)
            {
                string propertyName = propertyNames[i];
                // One event is raised per name, in array order. For example, ("A", "B") raises A
                // first, then B.
                this.RaisePropertyChangedEx(propertyName);
            }
        }

        /// <summary>
        /// 属性改变
        /// </summary>
        /// <param name="propertyName">属性名</param>
        protected void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName]string propertyName= "")
        {
            // CallerMemberName fills in the calling member's name, so a call from inside a
            // property setter reports that property.
            this.RaisePropertyChangedEx(propertyName);
        }

        /// <summary>
        /// 属性设置
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="orignal">原始值</param>
        /// <param name="value">新值</param>
        /// <param name="propertyName">属性名</param>
        protected void SetAndRaiseProperty<T>(ref T orignal, T value, [System.Runtime.CompilerServices.CallerMemberName]string propertyName = "")
        {
            // object.Equals treats two nulls as equal, so setting null over null raises nothing.
            // Setting 5 over 5 likewise returns here.
            if (object.Equals(orignal, value))
            {
                return;
            }

            // The field is assigned before raising, so handlers that read the property see the new
            // value.
            orignal = value;
            RaisePropertyChangedEx(propertyName);
        }

        /// <summary>
        /// 属性改变
        /// </summary>
        /// <typeparam name="T">属性类型</typeparam>
        /// <param name="propertyExpression">属性</param>
        protected void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            var propertyName = PropertyHelper.ExtractPropertyName(propertyExpression);
            this.RaisePropertyChangedEx(propertyName);
        }
        #endregion

        /// <summary>
        /// 设置属性
        /// </summary>
        /// <typeparam name="T">属性类型</typeparam>
        /// <param name="storage">原始值</param>
        /// <param name="value">新值</param>
        /// <param name="propertyName">属性名</param>
        /// <returns>设置成功则返回true</returns>
        protected bool SetProperty<T>(ref T storage, T value, [System.Runtime.CompilerServices.CallerMemberName]string propertyName = null)
        {
            // Returning false on an equal value lets callers run follow-up work only when
            // something really changed.
            if (object.Equals(storage, value))
            {
                return false;
            }

            storage = value;

            this.OnPropertyChanged(propertyName);

            return true;
        }

        /// <summary>
        /// Here propertyName defaults to null, while RaisePropertyChanged defaults to an empty
        /// string.
        /// </summary>
        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName]string propertyName = null)
        {
            var propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
