/*
 * Shows one private message. On arrival it reads the messageUrl query value and hands it to
 * PrivateMessageReaderViewModel.Load, and it goes back if the value is missing. Reply forwards the
 * same URL, with the view model's Token, to the writer page.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using DORBEZO.Resources;
using DORBEZO.ViewModel;

namespace DORBEZO
{
    public partial class PrivateMessageReaderPage : PhoneApplicationPage
    {
        /// <summary>
        /// Kept from OnNavigatedTo so that ReplyClick can pass it on.
        /// </summary>
        private string messageUrl;


        public PrivateMessageReaderPage()
        {
            InitializeComponent();
        }

        protected async override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            NavigationContext.QueryString.TryGetValue("messageUrl", out messageUrl);

            if (string.IsNullOrEmpty(messageUrl))
            {
                NavigationService.GoBack();
                return;
            }

            var viewModel = this.DataContext as PrivateMessageReaderViewModel;

            await viewModel.Load(messageUrl);
        }

        private void ReplyClick(object sender, EventArgs e)
        {
            var viewModel = this.DataContext as PrivateMessageReaderViewModel;
            // Reply always requests the privatemsg_new form and sends no userName, so the writer
            // page receives null for it.
            NavigationService.Navigate(new Uri("/PrivateMessageWriterPage.xaml?requestUrl=" + messageUrl + "&token=" + viewModel.Token + "&formID=privatemsg_new", UriKind.Relative));
        }
   }
}
