/*
 * Shows a stream's chat page and forwards the user's actions to the StreamViewModel held in the
 * page's DataContext. Navigation drives the lifetime: OnNavigatedTo reads the channel and stream
 * from the query string and loads them, and OnNavigatedFrom stops the model. Each
 * ChatMessageLoaded event scrolls the chat to the bottom. Handlers toggle the emoticon panel,
 * append emoticon codes or a reply prefix to the outgoing message, render each message's markup,
 * and open the private message page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Windows.Navigation;
using DORBEZO.ViewModel;
using DORBEZO.Object;
using System.Windows.Markup;

namespace DORBEZO
{
    public partial class StreamPage : PhoneApplicationPage
    {
        public StreamPage()
        {
            InitializeComponent();

            // InitializeComponent has already set the DataContext from XAML, so the subscription
            // covers every later load.
            var vm = this.DataContext as StreamViewModel;
            vm.ChatMessageLoaded += vm_ChatMessageLoaded;
        }

        void vm_ChatMessageLoaded(object sender, EventArgs e)
        {
            // An offset past the content end scrolls to the bottom, where the newest message is.
            scrollViewer.ScrollToVerticalOffset(double.MaxValue);
        }

        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            if (DesignerProperties.IsInDesignTool)
            {
                return;
            }
            var viewModel = this.DataContext as StreamViewModel;
            // Both keys must be in the navigation URI, as the QueryString indexer throws when a
            // key is missing.
            var stream = this.NavigationContext.QueryString["stream"];
            var channelName = this.NavigationContext.QueryString["channelName"];            
            await viewModel.Load(channelName, stream);
        }

        /// <summary>
        /// The chat is kept current only while the page is shown; OnNavigatedTo loads it again.
        /// </summary>
        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            (this.DataContext as StreamViewModel).Stop();
        }

        private void OpenEmotionsList(object sender, EventArgs e)
        {
            // Both panels flip on each tap, so if they start in opposite states, exactly one of
            // them is visible.
            EmotionsGrid.Visibility = EmotionsGrid.Visibility.Equals(Visibility.Visible) ? Visibility.Collapsed : Visibility.Visible;
            ContentPanel.Visibility = ContentPanel.Visibility.Equals(Visibility.Collapsed) ? Visibility.Visible : Visibility.Collapsed;
        }

        private void EmotionSelected(object sender, SelectionChangedEventArgs e)
        {
            var emotion = (sender as LongListSelector).SelectedItem as Emotions;
            // Clearing SelectedItem below raises SelectionChanged again with no item, and this
            // check ends that second call.
            if (emotion == null)
            {
                return;
            }
            var vm = this.DataContext as StreamViewModel;
            // For a message "hi ", the result is "hi " followed by the code and one space.
            vm.Message += emotion.Code + " ";
            EmotionsGrid.Visibility = Visibility.Collapsed;
            ContentPanel.Visibility = Visibility.Visible;
            // Resetting the selection lets the same emoticon be picked again.
            (sender as LongListSelector).SelectedItem = null;

        }

        private void Reply(object sender, RoutedEventArgs e)
        {
            var chat = (sender as MenuItem).DataContext as ChatMessage;
            if (chat == null)
            {
                return;
            }
            var vm = this.DataContext as StreamViewModel;
            // This replaces any typed text: a name "abc" gives "[b]abc,[/b]".
            vm.Message = "[b]" + chat.name + ",[/b]";
        }        

        private void RichTextBoxLoaded(object sender, RoutedEventArgs e)
        {
            var rich = sender as RichTextBox;
            var chat = rich.DataContext as ChatMessage;
            if (chat == null)
            {
                return;
            }
            // The message text is parsed as XAML, and XamlReader.Load throws if the markup is not
            // valid.
            var section = (Section)XamlReader.Load(chat.message);
            var blocks = new List<Block>();
            blocks.AddRange(section.Blocks);
            // A block has only one parent, so the blocks are copied out and detached before moving
            // into the RichTextBox.
            section.Blocks.Clear();            
            // Loaded is raised again when the page is shown again; the message is shown once.
            rich.Blocks.Clear();
            foreach (var block in blocks)
            {
                rich.Blocks.Add(block);
            }            
        }

        private void OpenPrivateChat(object sender, RoutedEventArgs e)
        {
            var chat = (sender as MenuItem).DataContext as ChatMessage;
            if (chat == null)
            {
                return;
            }
            // The name is escaped for the query string, while the uid goes in unescaped as part of
            // requestUrl.
            NavigationService.Navigate(new Uri("/PrivateMessageWriterPage.xaml?requestUrl=http://dorbezo.ru/messages/new/" + chat.uid + "&userName=" + Uri.EscapeDataString(chat.name) + "&formID=privatemsg_new", UriKind.Relative));
        }
    }
}
