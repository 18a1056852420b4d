// Stands in for Microsoft.Xaml.Interactions.Core.CallMethodAction of the XAML Behaviors SDK (not
// served by the package registry here): calls the public method named MethodName on TargetObject
// (or on the trigger's sender), either one without parameters or an event-handler-like one
// (object sender, T args) whose T takes the trigger's parameter.
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Xaml.Interactivity;
using Windows.UI.Xaml;

namespace Microsoft.Xaml.Interactions.Core
{
    public sealed class CallMethodAction : DependencyObject, IAction
    {
        public static readonly DependencyProperty MethodNameProperty = DependencyProperty.Register(
            "MethodName", typeof(string), typeof(CallMethodAction), new PropertyMetadata(null));

        public static readonly DependencyProperty TargetObjectProperty = DependencyProperty.Register(
            "TargetObject", typeof(object), typeof(CallMethodAction), new PropertyMetadata(null));

        public string MethodName
        {
            get { return (string)GetValue(MethodNameProperty); }
            set { SetValue(MethodNameProperty, value); }
        }

        public object TargetObject
        {
            get { return GetValue(TargetObjectProperty); }
            set { SetValue(TargetObjectProperty, value); }
        }

        /// <summary>
        /// Returns true when a matching method was called.
        /// </summary>
        public object Execute(object sender, object parameter)
        {
            var target = ReadLocalValue(TargetObjectProperty) != DependencyProperty.UnsetValue ? TargetObject : sender;
            if (target == null || string.IsNullOrEmpty(MethodName))
            {
                return false;
            }
            var methods = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => m.Name == MethodName && m.ReturnType == typeof(void));
            foreach (var method in methods)
            {
                var parameters = method.GetParameters();
                if (parameters.Length == 2
                    && parameters[0].ParameterType == typeof(object)
                    && (parameter == null ? !parameters[1].ParameterType.GetTypeInfo().IsValueType
                                          : parameters[1].ParameterType.IsInstanceOfType(parameter)))
                {
                    method.Invoke(target, new[] { sender, parameter });
                    return true;
                }
            }
            var plain = methods.FirstOrDefault(m => m.GetParameters().Length == 0);
            if (plain == null)
            {
                throw new ArgumentException(string.Format("{0} has no method {1} that can be called here.", target.GetType().Name, MethodName));
            }
            plain.Invoke(target, null);
            return true;
        }
    }
}
