/*
 * Loads one private message thread from its URL and scrapes the page into a participant list, a
 * collection of messages and a token value. The content area's child divs are read by position:
 * the first holds participant links, the last holds form inputs, and every div between them is one
 * message. Any failure, including a page without the expected divs, is shown in a message box.
 */
using HtmlAgilityPack;
using DORBEZO.Object;
using DORBEZO.Tools;
using System;
using System.Windows;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace DORBEZO.ViewModel
{
    public class PrivateMessageReaderViewModel : BaseViewModel
    {
        public PrivateMessageReaderViewModel()
        {
            Messages = new ObservableCollection<PrivateMessagePart>();
        }

        private string participants;
        public string Participants
        {
            get { return participants; }
            set
            {
                participants = value;
                // Raised on every set, so each += in Load updates the bound text as each name is
                // added.
                OnPropertyChanged("Participants");
            }
        }

        public ObservableCollection<PrivateMessagePart> Messages { get; set; }

        public string Token;

        public async Task Load(string messageUrl)
        {
            try
            {
                // The page loads again each time it is shown; the thread is read from empty.
                Participants = "";
                Messages.Clear();
                Requester requester = new Requester(messageUrl);
                var response = await requester.Get();

                HtmlDocument document = new HtmlDocument();
                document.LoadHtml(response.Html);

                var outerNodes = document.DocumentNode.SelectNodes("//*[@id=\"content\"]/div[1]/div[2]/div");

                // Names are appended with a trailing comma and space, so links x and y give "x, y,
                // ". If no content divs match, outerNodes is null and the resulting throw lands in
                // the catch.
                foreach (var node in outerNodes[0].SelectNodes("a")) Participants += (HtmlEntity.DeEntitize(node.InnerText) + ", ");

                // With five child divs, indices 1 to 3 become messages and index 4 is left for the
                // token.
                for (int i = 1; i < outerNodes.Count - 1; i++)
                {
                    var item = new PrivateMessagePart()
                    {
                        User = HtmlEntity.DeEntitize(outerNodes[i].SelectSingleNode("div[2]/div[1]/span[1]").InnerText),
                        Message = HtmlEntity.DeEntitize(outerNodes[i].SelectSingleNode("div[2]/div[2]/p").InnerText),
                        MessageDate = HtmlEntity.DeEntitize(outerNodes[i].SelectSingleNode("div[2]/div[1]/span[2]").InnerText)
                    };

                    Messages.Add(item);
                }
                // Taken from the second input of the last div, or empty when that input has no
                // value attribute.
                Token = outerNodes[outerNodes.Count - 1].SelectSingleNode("input[2]").GetAttributeValue("value", "");

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
    }
}
