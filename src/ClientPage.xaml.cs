/*
 * Code-behind of the signed-in screen. On arrival it awaits ClientViewModel.Load, and its list
 * selection handlers turn a chosen stream tile or private message into navigation to the stream
 * page or the message reader, adding the site's base address in front of the item's relative path.
 * Logout clears all stored settings, which stops MainPage from redirecting back here.
 */
using System;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using DORBEZO.Object;
using DORBEZO.ViewModel;
using System.ComponentModel;
using Microsoft.Phone.Shell;

namespace DORBEZO
{
    public partial class ClientPage : PhoneApplicationPage
    {
        public ClientPage()
        {
            InitializeComponent();
            // Back exits the app instead of returning to the previous page in the stack.
            BackKeyPress += (sender, args) => Application.Current.Terminate();

        }

        
        protected async override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

                // Loads only at run time, not in the designer preview.
                if (!DesignerProperties.IsInDesignTool) 
                {
                    var context = (DataContext as ClientViewModel);
                    await context.Load();
                }
        }

        private void StreamSelected(object sender, SelectionChangedEventArgs e)
        {
            LongListSelector selector = sender as LongListSelector;

            // Clearing SelectedItem at the end raises this event again with nothing selected, and
            // this guard ends that second pass.
            if (selector.SelectedItem == null) return;

            if (e.AddedItems.Count > 0)
            {
                StreamTile tile = e.AddedItems[0] as StreamTile;
                if (tile == null) return;
                // The channel title is escaped because it is free text; for example, a title of
                // "A&B" becomes "A%26B" and so is not split into another query parameter.
                NavigationService.Navigate(new Uri("/StreamPage.xaml?channelName=" + Uri.EscapeDataString(tile.Title) + "&stream=" + "http://dorbezo.ru" + tile.ChannelUri, UriKind.Relative));
            }

            selector.SelectedItem = null;
        }

        private void LogoutClick(object sender, EventArgs e)
        {
            // Clearing every setting also drops the stored bb_password, so MainPage shows the
            // sign-in form instead of redirecting.
            IsolatedStorageSettings.ApplicationSettings.Clear();
            IsolatedStorageSettings.ApplicationSettings.Save();
            NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        }

        private void PrivateMessageClick(object sender, SelectionChangedEventArgs e)
        {
            LongListSelector selector = sender as LongListSelector;
            
            // As with streams, resetting the selection below re-enters here with no item and stops
            // at this check.
            if (selector.SelectedItem == null) return;

            PrivateMessageIn tile = selector.SelectedItem as PrivateMessageIn;
            ClientViewModel client = this.DataContext as ClientViewModel;
            if (tile == null || client == null) return;
            NavigationService.Navigate(new Uri("/PrivateMessageReaderPage.xaml?messageUrl=" + "http://dorbezo.ru" + tile.MessageUrl, UriKind.Relative));
            selector.SelectedItem = null;
        }

        private void AboutClick(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/AboutPage.xaml", UriKind.Relative));
        }
    }
}
