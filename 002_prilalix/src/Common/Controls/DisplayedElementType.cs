/*
 * Lists the kinds of list element, and which element a list shows first: first, last or a custom
 * one.
 */
namespace prilalix.Common.Controls
{
    public enum DisplayedElementType
    {
        None,
        Header,
        Item,
        Footer
    }

    public enum InitiallyDisplayedElementType
    {
        First,
        Last,
        Custom
    }
}
