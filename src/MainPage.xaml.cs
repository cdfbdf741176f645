/*
 * Entry page that chooses between signing in and the client screen. Once loaded, it checks
 * isolated storage for a saved bb_password and either jumps to ClientPage or builds its own UI.
 * Sign-in awaits MainViewModel.Load, which yields an HTTP status, and only OK moves on.
 */
using System;
using System.IO.IsolatedStorage;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using DORBEZO.ViewModel;

namespace DORBEZO
{
    public partial class MainPage : PhoneApplicationPage
    {
        public MainPage()
        {          
                Loaded += MainPage_Loaded;                
        }

        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            base.OnBackKeyPress(e);
            Application.Current.Terminate();
        }

        void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            String password;
            IsolatedStorageSettings.ApplicationSettings.TryGetValue<String>("bb_password", out password);
            // InitializeComponent runs only in this branch, so the sign-in UI is built only when
            // no password is stored.
            if (!string.IsNullOrEmpty(password))
                NavigationService.Navigate(new Uri("/ClientPage.xaml", UriKind.Relative));
            else
                InitializeComponent();
        }

        private async void SignInClick(object sender, RoutedEventArgs e)
        {
            var context = (DataContext as MainViewModel);           
                var result = await context.Load();
                switch (result)
                {
                    case HttpStatusCode.OK:
                        this.NavigationService.Navigate(new Uri("/ClientPage.xaml", UriKind.Relative));
                        break;
                    // Status 0 ends silently; any other non-OK status is shown by its enum name,
                    // for example NotFound appears as "NotFound".
                    case 0:
                        break;
                    default:
                        MessageBox.Show(result.ToString());
                        break;
                }         
        }
    }
}
