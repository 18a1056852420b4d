/*
 * Declares an empty internal class whose only member is a parameterless constructor.
 */
namespace prilalix.Data
{
    class RichTextMessage
    {
        public RichTextMessage()
        {

        }
    }
}
