/*
 * Adapts parameterless execute and can-execute delegates to DelegateCommandBase's object-parameter
 * form, using lambdas that ignore the parameter.
 */
using System;

namespace prilalix.Common
{
    /// <summary>
    /// 无参数命令，命令参数被忽略。
    /// </summary>
    public class DelegateCommand : DelegateCommandBase
    {
        public DelegateCommand(Action executeMethod)
            : this(executeMethod, null)
        {
        }

        /// <summary>
        /// A null predicate stays null instead of being wrapped.
        /// </summary>
        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
            : base(
                  p => executeMethod(),
                  canExecuteMethod == null ? (Func<object, bool>)null : p => canExecuteMethod())
        {
        }
    }
}
