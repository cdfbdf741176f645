// Stand-in for the Windows Phone 8 platform: only the members of its types that the app's own
// files call, so that src/Object, src/Tools, src/ViewModel and src/Network build and run on .NET.
// It is not the phone's runtime: pages and App are not built here.
using System;
using System.Collections.Generic;

namespace System.Windows
{
    /// <summary>
    /// The phone's message box; here the text is written out.
    /// </summary>
    public static class MessageBox
    {
        public static void Show(string messageBoxText)
        {
            Console.WriteLine(messageBoxText);
        }
    }

    public class DataTemplate
    {
    }
}

namespace System.Windows.Controls
{
    internal static class ControlsNamespace
    {
    }
}

namespace Microsoft.Phone.Controls
{
    internal static class PhoneControlsNamespace
    {
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage
    {
        public BitmapImage(Uri uriSource)
        {
            UriSource = uriSource;
        }

        public Uri UriSource { get; private set; }
    }
}

namespace System.ComponentModel
{
    public static class DesignerProperties
    {
        public static bool IsInDesignTool
        {
            get { return false; }
        }
    }
}

namespace System.IO.IsolatedStorage
{
    /// <summary>
    /// The app's settings store; here a dictionary kept for the run.
    /// </summary>
    public class IsolatedStorageSettings : Dictionary<string, object>
    {
        private static readonly IsolatedStorageSettings applicationSettings = new IsolatedStorageSettings();

        public static IsolatedStorageSettings ApplicationSettings
        {
            get { return applicationSettings; }
        }

        public bool TryGetValue<T>(string key, out T value)
        {
            object item;
            if (base.TryGetValue(key, out item) && item is T)
            {
                value = (T)item;
                return true;
            }
            value = default(T);
            return false;
        }

        public void Save()
        {
        }
    }
}
