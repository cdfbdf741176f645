/*
 * List entry for a private message; ClientPage puts the site address in front of MessageUrl.
 */
namespace DORBEZO.Object
{
    public class PrivateMessageIn
    {
        public string Participants { get; set; }
        public string Title { get; set; }
        public string Date { get; set; }
        public string MessageUrl { get; set; }
    }
}
