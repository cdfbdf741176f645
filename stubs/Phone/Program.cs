// The short example: it does the phone's part and no more. With the login and password from its
// arguments it creates the view models that the pages declare and calls them as the pages do
// (MainPage's sign-in, ClientPage's lists, the first stream's StreamPage chat, the first thread's
// PrivateMessageReaderPage), printing what each page would show.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Xml.Linq;
using DORBEZO.Object;
using DORBEZO.ViewModel;

namespace DORBEZO
{
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.WriteLine("usage: Phone LOGIN PASSWORD");
                return 2;
            }

            // MainPage.SignInClick
            var main = new MainViewModel() { Login = args[0], Password = args[1] };
            var result = await main.Load();
            if (result == 0) return 1;
            if (result != HttpStatusCode.OK)
            {
                Console.WriteLine(result.ToString());
                return 1;
            }

            // ClientPage.OnNavigatedTo
            var client = new ClientViewModel();
            await client.Load();
            Print("Избранное", client.Favorites);
            Print("Фан-стримы", client.FanStreams);
            Print("Реальные стримы", client.RealStreams);
            Print("GOSU", client.GOSU);
            Console.WriteLine("== Сообщения");
            foreach (var thread in client.PrivateMessages)
                Console.WriteLine("  " + thread.Title + " | " + thread.Participants + " | " + thread.Date);

            // ClientPage.StreamSelected -> StreamPage.OnNavigatedTo
            var tile = client.Favorites.Concat(client.FanStreams).Concat(client.RealStreams).Concat(client.GOSU).FirstOrDefault();
            if (tile != null)
            {
                var stream = new StreamViewModel();
                await stream.Load(tile.Title, "http://dorbezo.ru" + tile.ChannelUri);
                stream.Stop();
                Console.WriteLine("== Чат: " + tile.Title);
                foreach (var message in stream.Chat)
                    Console.WriteLine("  " + Text(message.message));
            }

            // ClientPage.PrivateMessageClick -> PrivateMessageReaderPage.OnNavigatedTo
            var first = client.PrivateMessages.FirstOrDefault();
            if (first != null)
            {
                var reader = new PrivateMessageReaderViewModel();
                await reader.Load("http://dorbezo.ru" + first.MessageUrl);
                Console.WriteLine("== " + first.Title + ": " + reader.Participants);
                foreach (var part in reader.Messages)
                    Console.WriteLine("  " + part.User + " (" + part.MessageDate + "): " + part.Message);
            }
            return 0;
        }

        private static void Print(string title, IEnumerable<StreamTile> tiles)
        {
            Console.WriteLine("== " + title);
            foreach (var tile in tiles)
                Console.WriteLine("  " + tile.Title + " | " + tile.Rating + " | " + tile.Description + " | " + tile.Picture.UriSource + " | " + tile.ChannelUri);
        }

        /// <summary>
        /// What the page's RichTextBox shows of a message's markup: its runs and links, and each
        /// emoticon as its picture's address.
        /// </summary>
        private static string Text(string markup)
        {
            return string.Concat(XElement.Parse(markup).Descendants().Select(element =>
                Literal((string)element.Attribute("Text")) ?? (element.Name.LocalName == "Hyperlink" ? element.Value : (string)element.Attribute("Source"))));
        }

        /// <summary>
        /// XAML takes a value that starts with `{}` as the literal text after it.
        /// </summary>
        private static string Literal(string value)
        {
            return value != null && value.StartsWith("{}") ? value.Substring(2) : value;
        }
    }
}
