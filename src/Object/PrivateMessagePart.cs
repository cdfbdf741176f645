/*
 * Holds a user, a message date and the message text as strings.
 */
namespace DORBEZO.Object
{
    public class PrivateMessagePart
    {
        public string User { get; set; }
        public string MessageDate { get; set; }
        public string Message { get; set; }
    }
}
