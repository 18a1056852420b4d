// Stands in for Microsoft.Xaml.Interactions.Core.ComparisonConditionType of the XAML Behaviors SDK
// (not served by the package registry here): how DataTriggerBehavior compares its Binding with its
// Value.
namespace Microsoft.Xaml.Interactions.Core
{
    public enum ComparisonConditionType
    {
        Equal,
        NotEqual,
        LessThan,
        LessThanOrEqual,
        GreaterThan,
        GreaterThanOrEqual,
    }
}
