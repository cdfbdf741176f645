using System.Windows;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;

namespace DORBEZO
{
    public partial class App : Application
    {
        public static PhoneApplicationFrame RootFrame { get; private set; }

        /// <summary>
        /// Creates the frame; it opens the manifest's start page, MainPage, by itself.
        /// </summary>
        public App()
        {
            InitializeComponent();

            RootFrame = new PhoneApplicationFrame();
            RootFrame.Navigated += CompleteInitializePhoneApplication;
        }

        /// <summary>
        /// The frame becomes the root visual once the first page is there.
        /// </summary>
        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            if (RootVisual != RootFrame) RootVisual = RootFrame;
            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }
    }
}
