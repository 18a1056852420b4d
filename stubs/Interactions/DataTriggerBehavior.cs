// Stands in for Microsoft.Xaml.Interactions.Core.DataTriggerBehavior of the XAML Behaviors SDK (not
// served by the package registry here): each time Binding (or Value, or the condition) changes
// while attached, compares Binding with Value by ComparisonCondition and runs its Actions when the
// comparison holds.
using System;
using System.Globalization;
using Microsoft.Xaml.Interactivity;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Markup;

namespace Microsoft.Xaml.Interactions.Core
{
    [ContentProperty(Name = "Actions")]
    public sealed class DataTriggerBehavior : DependencyObject, IBehavior
    {
        public static readonly DependencyProperty ActionsProperty = DependencyProperty.Register(
            "Actions", typeof(ActionCollection), typeof(DataTriggerBehavior), new PropertyMetadata(null));

        public static readonly DependencyProperty BindingProperty = DependencyProperty.Register(
            "Binding", typeof(object), typeof(DataTriggerBehavior), new PropertyMetadata(null, OnConditionChanged));

        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(object), typeof(DataTriggerBehavior), new PropertyMetadata(null, OnConditionChanged));

        public static readonly DependencyProperty ComparisonConditionProperty = DependencyProperty.Register(
            "ComparisonCondition", typeof(ComparisonConditionType), typeof(DataTriggerBehavior),
            new PropertyMetadata(ComparisonConditionType.Equal, OnConditionChanged));

        public ActionCollection Actions
        {
            get
            {
                var actions = (ActionCollection)GetValue(ActionsProperty);
                if (actions == null)
                {
                    actions = new ActionCollection();
                    SetValue(ActionsProperty, actions);
                }
                return actions;
            }
        }

        public object Binding
        {
            get { return GetValue(BindingProperty); }
            set { SetValue(BindingProperty, value); }
        }

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public ComparisonConditionType ComparisonCondition
        {
            get { return (ComparisonConditionType)GetValue(ComparisonConditionProperty); }
            set { SetValue(ComparisonConditionProperty, value); }
        }

        public DependencyObject AssociatedObject { get; private set; }

        public void Attach(DependencyObject associatedObject)
        {
            if (associatedObject == AssociatedObject)
            {
                return;
            }
            if (AssociatedObject != null)
            {
                throw new InvalidOperationException("DataTriggerBehavior is already attached to another object.");
            }
            AssociatedObject = associatedObject;
        }

        public void Detach()
        {
            AssociatedObject = null;
        }

        private static void OnConditionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var behavior = (DataTriggerBehavior)d;
            if (behavior.AssociatedObject == null)
            {
                return;
            }
            if (Compare(behavior.Binding, behavior.ComparisonCondition, behavior.Value))
            {
                Interaction.ExecuteActions(behavior.AssociatedObject, behavior.Actions, e);
            }
        }

        private static bool Compare(object left, ComparisonConditionType condition, object right)
        {
            // A XAML Value arrives as text: bring it to the bound value's type before comparing.
            if (left != null && right != null && right.GetType() != left.GetType())
            {
                right = ConvertTo(right, left.GetType());
            }
            if (condition == ComparisonConditionType.Equal)
            {
                return Equals(left, right);
            }
            if (condition == ComparisonConditionType.NotEqual)
            {
                return !Equals(left, right);
            }
            var comparable = left as IComparable;
            // An ordering condition with a null or non-IComparable operand gives false in this
            // stub, while the SDK's DataTriggerBehavior throws an ArgumentException for it.
            if (comparable == null || right == null)
            {
                return false;
            }
            int order = comparable.CompareTo(right);
            switch (condition)
            {
                case ComparisonConditionType.LessThan:
                    return order < 0;
                case ComparisonConditionType.LessThanOrEqual:
                    return order <= 0;
                case ComparisonConditionType.GreaterThan:
                    return order > 0;
                default:
                    return order >= 0;
            }
        }

        private static object ConvertTo(object value, Type type)
        {
            try
            {
                if (type.IsEnum)
                {
                    return Enum.Parse(type, value.ToString(), true);
                }
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                // Not convertible: compare as given, which makes Equal false and NotEqual true.
                return value;
            }
        }
    }
}
