using System;

namespace prilalix.Common
{
    /// <summary>
    /// 带参数命令。A parameter that is not a T (a null, or another type from a binding) reaches the
    /// delegates as default(T).
    /// </summary>
    public class DelegateCommand<T> : DelegateCommandBase
    {
        public DelegateCommand(Action<T> executeMethod)
            : this(executeMethod, null)
        {
        }

        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
            : base(
                  p => executeMethod(Cast(p)),
                  canExecuteMethod == null ? (Func<object, bool>)null : p => canExecuteMethod(Cast(p)))
        {
        }

        private static T Cast(object parameter)
        {
            return parameter is T ? (T)parameter : default(T);
        }
    }
}
