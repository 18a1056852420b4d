/*
 * Bridges an interaction trigger to an ICommand: when the trigger fires, Execute builds one
 * CommandParameterEx carrying the sender, the raw event arguments and a chosen payload, asks
 * CanExecute with that same object, and only then runs the command. The five dependency properties
 * are read again on every call, so bindings that change between events take effect on the next
 * one.
 */
using System.Windows.Input;
using Microsoft.Xaml.Interactivity;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Common
{
    /// <summary>
    /// Runs Command when the action runs. The command gets a CommandParameterEx: the element that
    /// raised the event, the event's arguments, and CommandParameter when that is set (otherwise
    /// the event's arguments, passed through InputConverter when one is set).
    /// </summary>
    public class InvokeCommandActionEx : DependencyObject, IAction
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand), typeof(InvokeCommandActionEx), new PropertyMetadata(null));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register("CommandParameter", typeof(object), typeof(InvokeCommandActionEx), new PropertyMetadata(null));

        public static readonly DependencyProperty InputConverterProperty =
            DependencyProperty.Register("InputConverter", typeof(IValueConverter), typeof(InvokeCommandActionEx), new PropertyMetadata(null));

        public static readonly DependencyProperty InputConverterParameterProperty =
            DependencyProperty.Register("InputConverterParameter", typeof(object), typeof(InvokeCommandActionEx), new PropertyMetadata(null));

        /// <summary>
        /// The language string handed to InputConverter.Convert; it defaults to an empty string
        /// rather than null.
        /// </summary>
        public static readonly DependencyProperty InputConverterLanguageProperty =
            DependencyProperty.Register("InputConverterLanguage", typeof(string), typeof(InvokeCommandActionEx), new PropertyMetadata(string.Empty));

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
            var command = this.Command;
            if (command == null)
            {
                return false;
            }
            object item = this.CommandParameter;
            // The test is whether a local value exists, not whether it is null, so a
            // CommandParameter set to null or bound in markup counts as set: with
            // CommandParameter="{x:Null}" the command gets a null Parameter and InputConverter is
            // never called.
            if (ReadLocalValue(CommandParameterProperty) == DependencyProperty.UnsetValue)
            {
                // The converter is asked for typeof(object) and sees only the event's arguments,
                // never CommandParameter.
                item = this.InputConverter == null ? parameter
                    : this.InputConverter.Convert(parameter, typeof(object), this.InputConverterParameter, this.InputConverterLanguage);
            }
            // EventArgs always keeps the raw event arguments, even when Parameter holds their
            // converted form.
            var commandParameter = new CommandParameterEx { Sender = sender, EventArgs = parameter, Parameter = item };
            // CanExecute and Execute both receive the whole wrapper, not just Parameter, so a
            // bound command must unwrap CommandParameterEx itself.
            if (!command.CanExecute(commandParameter))
            {
                return false;
            }
            command.Execute(commandParameter);
            return true;
        }
    }
}
