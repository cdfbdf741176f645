/*
 * Fetches the site's home page and its messages page, scrapes both with HtmlAgilityPack and fills
 * five observable collections for the view to bind to. Load clears every collection and requests
 * the home page. It reads four list blocks into stream tiles, then requests the messages page and
 * reads its table rows into private messages. A busy flag stops a second Load from starting while
 * one is awaiting, and Refresh is a command that just runs Load. Any exception is shown in a
 * message box and ends that load.
 */
using HtmlAgilityPack;
using DORBEZO.Object;
using DORBEZO.Tools;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace DORBEZO.ViewModel
{
    public class ClientViewModel : BaseViewModel
    {
        public ClientViewModel()
        {
            // Inside the designer the collections are left null, so bindings there see no data.
            if (DesignerProperties.IsInDesignTool) return;

            Favorites = new ObservableCollection<StreamTile>();
            FanStreams = new ObservableCollection<StreamTile>();
            RealStreams = new ObservableCollection<StreamTile>();
            GOSU = new ObservableCollection<StreamTile>();
            PrivateMessages = new ObservableCollection<PrivateMessageIn>();
        }

        public ObservableCollection<StreamTile> Favorites { get; set; }
        public ObservableCollection<StreamTile> FanStreams { get; set; }
        public ObservableCollection<StreamTile> RealStreams { get; set; }
        public ObservableCollection<StreamTile> GOSU { get; set; }
        public ObservableCollection<PrivateMessageIn> PrivateMessages { get; set; }

        /// <summary>
        /// Set for the whole of a Load and cleared in its finally block, so it resets even when a
        /// request or a parse throws.
        /// </summary>
        private bool busy;

        public async Task Load()
        {
            // A call made while another load is awaiting returns at once without waiting for it,
            // so repeated refreshes during a load are dropped.
            if (busy) return;

            busy = true;

            try
            {
                // Cleared before the request is sent, so the lists stay empty while it runs and
                // also after it fails.
                this.Favorites.Clear();
                this.FanStreams.Clear();
                this.RealStreams.Clear();
                this.GOSU.Clear();
                this.PrivateMessages.Clear();

                Requester requester = new Requester("http://dorbezo.ru");

                Response response = await requester.Get();

                HtmlDocument document = new HtmlDocument();
                document.LoadHtml(response.Html);

                // Each li of this player block becomes a fan stream tile, and the null check is
                // there because SelectNodes returns null when nothing matches. Within an li, the
                // img under div/div gives the thumbnail, and the strong and the two p elements of
                // the second inner div give the title, rating and description.
                HtmlNodeCollection FanStreamsHtmlNodes = document.DocumentNode.SelectNodes("//*[@id=\"block-dorbezo_player-2\"]/div/div[2]/ul/li");
                if (FanStreamsHtmlNodes != null)
                    foreach (HtmlNode node in FanStreamsHtmlNodes)
                    {
                        // The site's thumb-error image path is replaced by the app's own logo. Any
                        // other src goes to new Uri(image) without a UriKind, which throws on a
                        // relative path, and that throw ends the load.
                        var image = node.SelectSingleNode("div/div/img").GetAttributeValue("src", "");
                        // If any selected element is missing, SelectSingleNode gives null and
                        // reading it throws. The catch then shows the message, and the collections
                        // keep only the tiles added so far.
                        var item = new StreamTile()
                        {
                            Title = HtmlEntity.DeEntitize(node.SelectSingleNode("div/div[2]/strong").InnerText),
                            Picture = new BitmapImage(image == "/sites/all/themes/dorbezo/images/thumb-error.jpg" ? new Uri("/Assets/logo.png", UriKind.RelativeOrAbsolute) : new Uri(image)),
                            Rating = HtmlEntity.DeEntitize(node.SelectSingleNode("div/div[2]/p").InnerText),
                            Description = HtmlEntity.DeEntitize(node.SelectSingleNode("div/div[2]/p[2]").InnerText),
                            ChannelUri = node.SelectSingleNode("a").GetAttributeValue("href", "")
                        };

                        FanStreams.Add(item);
                    }

                // The GOSU list is read the same way from another player block.
                HtmlNodeCollection GOSUHtmlNodes = document.DocumentNode.SelectNodes("//*[@id=\"block-dorbezo_player-5\"]/div/div[2]/ul/li");
                if (GOSUHtmlNodes != null)
                    foreach (HtmlNode node in GOSUHtmlNodes)
                    {
                        var image = node.SelectSingleNode("div/div/img").GetAttributeValue("src", "");
                        var item = new StreamTile()
                        {
                            Title = HtmlEntity.DeEntitize(node.SelectSingleNode("div/div[2]/strong").InnerText),
                            Picture = new BitmapImage(image == "/sites/all/themes/dorbezo/images/thumb-error.jpg" ? new Uri("/Assets/logo.png", UriKind.RelativeOrAbsolute) : new Uri(image)),
                            Rating = HtmlEntity.DeEntitize(node.SelectSingleNode("div/div[2]/p").InnerText),
                            Description = HtmlEntity.DeEntitize(node.SelectSingleNode("div/div[2]/p[2]").InnerText),
                            ChannelUri = node.SelectSingleNode("a").GetAttributeValue("href", "")
                        };

                        GOSU.Add(item);
                    }

                HtmlNodeCollection RealStreamsHtmlNodes = document.DocumentNode.SelectNodes("//*[@id=\"block-dorbezo_player-6\"]/div/div[2]/ul/li");
                if (RealStreamsHtmlNodes != null)
                    foreach (HtmlNode node in RealStreamsHtmlNodes)
                    {
                        // The item linking to /content/stream-requirements is skipped rather than
                        // added as a tile. An li without an a element throws here, before the
                        // test.
                        if (!node.SelectSingleNode("a").GetAttributeValue("href", "").Equals("/content/stream-requirements"))
                        {
                            var image = node.SelectSingleNode("div/div/img").GetAttributeValue("src", "");
                            var item = new StreamTile()
                            {
                                Title = HtmlEntity.DeEntitize(node.SelectSingleNode("div/div[2]/strong").InnerText),
                                Picture = new BitmapImage(image == "/sites/all/themes/dorbezo/images/thumb-error.jpg" ? new Uri("/Assets/logo.png", UriKind.RelativeOrAbsolute) : new Uri(image)),
                                Rating = HtmlEntity.DeEntitize(node.SelectSingleNode("div/div[2]/p").InnerText),
                                Description = HtmlEntity.DeEntitize(node.SelectSingleNode("div/div[2]/p[2]").InnerText),
                                ChannelUri = node.SelectSingleNode("a").GetAttributeValue("href", "")
                            };

                            RealStreams.Add(item);
                        }
                    }

                // Favorites come from a separate block and always show the local logo, whatever
                // the thumbnail src is.
                HtmlNodeCollection FavoritesHtmlNodes = document.DocumentNode.SelectNodes("//*[@id=\"block-dorbezo_favorites-0\"]/div/div[2]/ul/li");
                if (FavoritesHtmlNodes != null)
                    foreach (HtmlNode node in FavoritesHtmlNodes)
                    {
                        var image = node.SelectSingleNode("div/div/img").GetAttributeValue("src", "");
                        var item = new StreamTile()
                        {
                            Title = HtmlEntity.DeEntitize(node.SelectSingleNode("div/div[2]/strong").InnerText),
                            Picture = new BitmapImage(new Uri("/Assets/logo.png", UriKind.RelativeOrAbsolute)),
                            Rating = HtmlEntity.DeEntitize(node.SelectSingleNode("div/div[2]/p").InnerText),
                            Description = HtmlEntity.DeEntitize(node.SelectSingleNode("div/div[2]/p[2]").InnerText),
                            ChannelUri = node.SelectSingleNode("a").GetAttributeValue("href", "")
                        };

                        Favorites.Add(item);
                    }
                // The status is checked only after the home page has been parsed, and a non-OK
                // code is just shown; the messages page is still requested.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    MessageBox.Show(response.StatusCode.ToString());
                }

                requester = new Requester("http://dorbezo.ru/messages");
                response = await requester.Get();

                // The same HtmlDocument is reloaded with the messages page, so nodes from the home
                // page are not used past this point.
                document.LoadHtml(response.Html);

                // Each body row of the message table gives one private message: the link in td[2]
                // holds the title and URL, the links in td[3] hold the participants, and td[4]
                // holds the date.
                var PrivateMessagesHtmlNodes = document.DocumentNode.SelectNodes("//table [@class=\"privatemsg-list sticky-enabled\"]/tbody/tr");
                if (PrivateMessagesHtmlNodes != null)
                    foreach (var node in PrivateMessagesHtmlNodes)
                    {
                        var participants = "";
                        var tdHtmlNodes = node.SelectNodes("td[3]/a");
                        // Each participant name is followed by a comma and a space, so links x and
                        // y give "x, y, ". A row with no such links leaves the string empty.
                        if (tdHtmlNodes != null) participants = tdHtmlNodes.Aggregate(participants, (current, participant) => current + (HtmlEntity.DeEntitize(participant.InnerText) + ", "));

                        PrivateMessages.Add(
                            new PrivateMessageIn()
                            {
                                Title = HtmlEntity.DeEntitize(node.SelectSingleNode("td[2]/a").InnerText),
                                MessageUrl = node.SelectSingleNode("td[2]/a").GetAttributeValue("href", ""),
                                Participants = participants,
                                Date = HtmlEntity.DeEntitize(node.SelectSingleNode("td[4]").InnerText)
                            });
                    }

            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
            finally
            {
                // Runs after success, after a handled exception, and after an early exit from the
                // try, so the next Load can start.
                busy = false;
            }
        }

        /// <summary>
        /// A new ActionCommand is built on each read of the property. Executing it starts Load, and
        /// the busy flag drops calls made while a load is running.
        /// </summary>
        public ICommand Refresh { get { return new ActionCommand(async () => await Load()); } }
    }
}
