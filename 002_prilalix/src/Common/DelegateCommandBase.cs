/*
 * Implements ICommand by handing CanExecute and Execute to the object-taking delegates given at
 * construction; DelegateCommand<T> builds those delegates from typed ones, so the wrapping of the
 * parameter happens there and this class only forwards.
 */
using System;
using System.Windows.Input;

namespace prilalix.Common
{
    /// <summary>
    /// 命令基类：以委托实现 ICommand，DelegateCommand 与 DelegateCommand&lt;T&gt; 在此之上包装参数类型。
    /// </summary>
    public abstract class DelegateCommandBase : ICommand
    {
        private readonly Action<object> _executeMethod;
        private readonly Func<object, bool> _canExecuteMethod;

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// A null canExecuteMethod means the command can always run.
        /// </summary>
        protected DelegateCommandBase(Action<object> executeMethod, Func<object, bool> canExecuteMethod)
        {
            _executeMethod = executeMethod;
            _canExecuteMethod = canExecuteMethod;
        }

        public bool CanExecute(object parameter)
        {
            return _canExecuteMethod == null || _canExecuteMethod(parameter);
        }

        public void Execute(object parameter)
        {
            // Runs without consulting CanExecute itself; callers such as SelectorCommand check
            // CanExecute first.
            _executeMethod(parameter);
        }
    }
}
