namespace prilalix.Common
{
    /// <summary>
    /// What a tap command of the moment pages receives: the element that raised the event, its
    /// event arguments, and the item the element stands for (a feed, comment or shared content).
    /// </summary>
    public class CommandParameterEx
    {
        public object Sender { get; set; }
        public object EventArgs { get; set; }
        public object Parameter { get; set; }
    }
}
