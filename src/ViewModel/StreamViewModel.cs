using HtmlAgilityPack;
using DORBEZO.Network;
using DORBEZO.Object;
using DORBEZO.Tools;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace DORBEZO.ViewModel
{
    public class StreamViewModel : BaseViewModel
    {
        public StreamViewModel()
        {
            Chat = new ObservableCollection<ChatMessage>();

            if (DesignerProperties.IsInDesignTool) return;

            Emotions = ChatParser.Emotions;
        }

        /// <summary>
        /// Raised when new messages were added to Chat, so the page can scroll to them.
        /// </summary>
        public event EventHandler ChatMessageLoaded;

        /// <summary>
        /// The channel's messages, oldest first; each message's text is rich-text markup.
        /// </summary>
        public ObservableCollection<ChatMessage> Chat { get; set; }

        public List<Emotions> Emotions { get; set; }

        private string message;
        public string Message
        {
            get { return message; }
            set
            {
                message = value;
                OnPropertyChanged("Message");
            }
        }

        /// <summary>
        /// How long the chat waits between two reads of the channel while the page is shown.
        /// </summary>
        private static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(5);

        private readonly ChatClient client = new ChatClient();
        private string channelId;
        private UserInfo user;
        private CancellationTokenSource polling;

        /// <summary>
        /// Reads the stream page for its chat channel, the user's chat token and the channel's
        /// messages, then keeps the chat current until Stop.
        /// </summary>
        public async Task Load(string channelName, string stream)
        {
            try
            {
                var response = await new Requester(stream).Get();
                HtmlDocument document = new HtmlDocument();
                document.LoadHtml(response.Html);
                channelId = document.DocumentNode.SelectSingleNode("//*[@data-channel-id]").GetAttributeValue("data-channel-id", "");

                user = (await client.GetUserInfo(stream)).Item;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                return;
            }

            await LoadMessages();

            if (polling != null) return;
            polling = new CancellationTokenSource();
            Poll(polling.Token);
        }

        /// <summary>
        /// Ends the polling that Load started; the page calls it when it is left.
        /// </summary>
        public void Stop()
        {
            if (polling == null) return;
            polling.Cancel();
            polling = null;
        }

        private async void Poll(CancellationToken token)
        {
            while (true)
            {
                await Task.Delay(PollInterval);
                if (token.IsCancellationRequested) return;
                await LoadMessages();
            }
        }

        private async Task LoadMessages()
        {
            try
            {
                var chat = (await client.GetChat(channelId)).Item;
                var added = false;

                // The chat server gives the newest message first.
                foreach (var item in Enumerable.Reverse(chat.messages))
                {
                    if (Chat.Any(m => m.id == item.id)) continue;

                    item.message = item.message.TransformTags().TransformEmotions().AddLogin(item.name, item.role).CloseRunTag();
                    Chat.Add(item);
                    added = true;
                }

                if (added && ChatMessageLoaded != null) ChatMessageLoaded(this, EventArgs.Empty);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private async Task SendMessage()
        {
            try
            {
                var error = await client.WriteMessage(channelId, Message, user.token);
                if (error != null)
                {
                    MessageBox.Show(error);
                    return;
                }
                Message = "";
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                return;
            }

            await LoadMessages();
        }

        public ICommand Send { get { return new ActionCommand(async () => await SendMessage()); } }
    }
}
