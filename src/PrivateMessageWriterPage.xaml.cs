/*
 * Compose page: it reads requestUrl, userName, formID and token from the query string and passes
 * them to PrivateMessageWriterViewModel.Load, or goes back when requestUrl is absent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using DORBEZO.Resources;
using DORBEZO.ViewModel;

namespace DORBEZO
{
    public partial class PrivateMessageWriterPage : PhoneApplicationPage
    {
        public PrivateMessageWriterPage()
        {
            InitializeComponent();
            
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            string requestUrl;
            if (NavigationContext.QueryString.TryGetValue("requestUrl", out requestUrl))
            {
                string userName;
                string formID;
                string token;

                // Only requestUrl is required; these three stay null when absent, as userName does
                // when coming from PrivateMessageReaderPage.
                NavigationContext.QueryString.TryGetValue("userName", out userName);
                NavigationContext.QueryString.TryGetValue("formID", out formID);
                NavigationContext.QueryString.TryGetValue("token", out token);

                var viewModel = this.DataContext as PrivateMessageWriterViewModel;
                // In this call token comes before formID, the reverse of the order they are read
                // above.
                viewModel.Load(requestUrl, userName, token, formID);
            }
            else
                NavigationService.GoBack();
        }
    }
}
