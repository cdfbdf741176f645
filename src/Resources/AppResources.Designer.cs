namespace DORBEZO.Resources
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The app's strings, from AppResources.resx.
    /// </summary>
    public class AppResources
    {
        private static ResourceManager resourceManager;

        internal AppResources()
        {
        }

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                    resourceManager = new ResourceManager("DORBEZO.Resources.AppResources", typeof(AppResources).Assembly);
                return resourceManager;
            }
        }

        public static CultureInfo Culture { get; set; }

        public static string ApplicationTitle
        {
            get { return ResourceManager.GetString("ApplicationTitle", Culture); }
        }
    }
}
