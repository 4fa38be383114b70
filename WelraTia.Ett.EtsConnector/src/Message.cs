/*
 * Internal class with no state and only an empty constructor.
 */
namespace WelraTia.Ett.EtsConnector
{
    internal class Message
    {
        public Message()
        {
        }
    }
}
