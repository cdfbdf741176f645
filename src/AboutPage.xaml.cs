/*
 * Static page code-behind whose constructor only builds the XAML-defined content and holds no
 * logic.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using DORBEZO.Resources;

namespace DORBEZO
{
    public partial class AboutPage : PhoneApplicationPage
    {
        public AboutPage()
        {
            InitializeComponent();           
        }
    }
}
