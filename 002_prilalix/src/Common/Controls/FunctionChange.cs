/*
 * Pairs one function item with the kind of change to apply to it.
 */
namespace prilalix.Common.Controls
{
    /// <summary>
    /// 功能项改变
    /// </summary>
    public class FunctionChange
    {
        public FunctionChangeType ChangeType { get; set; }
        public FunctionEnum Function { get; set; }
    }
}
