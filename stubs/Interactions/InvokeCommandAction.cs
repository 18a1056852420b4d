// Stands in for Microsoft.Xaml.Interactions.Core.InvokeCommandAction of the XAML Behaviors SDK (not
// served by the package registry here): runs Command when its trigger fires. The command gets
// CommandParameter when one is set, else the trigger's parameter, passed through InputConverter
// when there is one.
using System;
using System.Windows.Input;
using Microsoft.Xaml.Interactivity;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace Microsoft.Xaml.Interactions.Core
{
    public sealed class InvokeCommandAction : DependencyObject, IAction
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(
            "Command", typeof(ICommand), typeof(InvokeCommandAction), new PropertyMetadata(null));

        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register(
            "CommandParameter", typeof(object), typeof(InvokeCommandAction), new PropertyMetadata(null));

        public static readonly DependencyProperty InputConverterProperty = DependencyProperty.Register(
            "InputConverter", typeof(IValueConverter), typeof(InvokeCommandAction), new PropertyMetadata(null));

        public static readonly DependencyProperty InputConverterParameterProperty = DependencyProperty.Register(
            "InputConverterParameter", typeof(object), typeof(InvokeCommandAction), new PropertyMetadata(null));

        public static readonly DependencyProperty InputConverterLanguageProperty = DependencyProperty.Register(
            "InputConverterLanguage", typeof(string), typeof(InvokeCommandAction), new PropertyMetadata(string.Empty));

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public IValueConverter InputConverter
        {
            get { return (IValueConverter)GetValue(InputConverterProperty); }
            set { SetValue(InputConverterProperty, value); }
        }

        public object InputConverterParameter
        {
            get { return GetValue(InputConverterParameterProperty); }
            set { SetValue(InputConverterParameterProperty, value); }
        }

        public string InputConverterLanguage
        {
            get { return (string)GetValue(InputConverterLanguageProperty); }
            set { SetValue(InputConverterLanguageProperty, value); }
        }

        /// <summary>
        /// Returns true when the command ran, false when there is none or it cannot run now.
        /// </summary>
        public object Execute(object sender, object parameter)
        {
            var command = Command;
            if (command == null)
            {
                return false;
            }
            object argument;
            if (ReadLocalValue(CommandParameterProperty) != DependencyProperty.UnsetValue)
            {
                argument = CommandParameter;
            }
            else if (InputConverter != null)
            {
                argument = InputConverter.Convert(parameter, typeof(object), InputConverterParameter, InputConverterLanguage);
            }
            else
            {
                argument = parameter;
            }
            if (!command.CanExecute(argument))
            {
                return false;
            }
            command.Execute(argument);
            return true;
        }
    }
}
