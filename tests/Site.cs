using System.IO.IsolatedStorage;
using System.Net;
using DORBEZO.ViewModel;
using Microsoft.AspNetCore.Builder;
using Site;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DORBEZO.Tests
{
    /// <summary>
    /// One stand-in site for the whole run, reached through the process-wide default proxy, as the
    /// app's own addresses (dorbezo.ru, chat.dorbezo.ru) stay as they are.
    /// </summary>
    public class SiteFixture : IDisposable
    {
        private readonly WebApplication app;

        public SiteFixture()
        {
            app = SiteServer.Build(Path.Combine(AppContext.BaseDirectory, "site.json"), "http://127.0.0.1:0");
            app.StartAsync().Wait();
            HttpClient.DefaultProxy = new WebProxy(app.Urls.First());
        }

        public void Dispose()
        {
            app.StopAsync().Wait();
        }
    }

    [CollectionDefinition("Site")]
    public class SiteCollection : ICollectionFixture<SiteFixture>
    {
    }

    public static class Phone
    {
        /// <summary>
        /// Signs in as MainPage does, from a fresh start with no stored settings.
        /// </summary>
        public static Task<HttpStatusCode> SignIn(string login, string password)
        {
            IsolatedStorageSettings.ApplicationSettings.Clear();
            return new MainViewModel() { Login = login, Password = password }.Load();
        }

        /// <summary>
        /// What the app showed with MessageBox (the stand-in writes it out) while the action ran;
        /// with wait, until something is shown (a command does not hand back its task).
        /// </summary>
        public static async Task<string> Shown(Func<Task> action, bool wait = false)
        {
            var before = Console.Out;
            var shown = new StringWriter();
            Console.SetOut(shown);
            try
            {
                await action();
                if (wait) await Until(() => shown.ToString().Length > 0);
            }
            finally
            {
                Console.SetOut(before);
            }
            return shown.ToString();
        }

        /// <summary>
        /// Waits for what a command started (the app's commands do not hand back their task).
        /// </summary>
        public static async Task Until(Func<bool> condition, int seconds = 10)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!condition() && DateTime.UtcNow < end)
                await Task.Delay(50);
            Assert.True(condition());
        }
    }
}
