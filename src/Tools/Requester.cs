using DORBEZO.Object;
using System;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace DORBEZO.Tools
{
    /// <summary>
    /// One request to the site. The cookies that MainViewModel.Load stored in the settings go
    /// with it, for the whole dorbezo.ru domain, so a signed-in user stays signed in on
    /// chat.dorbezo.ru too. The Response holds the page, its status (a status other than OK comes
    /// back there, not as an error) and the cookies held for the address after the request: those
    /// sent and those the site set.
    /// </summary>
    public class Requester
    {
        private readonly Uri uri;

        public Requester(string url)
        {
            uri = new Uri(url);
        }

        public Task<Response> Get()
        {
            return Send(client => client.GetAsync(uri));
        }

        public Task<Response> Post(IEnumerable<KeyValuePair<string, string>> data)
        {
            return Send(client => client.PostAsync(uri, new FormUrlEncodedContent(data)));
        }

        private async Task<Response> Send(Func<HttpClient, Task<HttpResponseMessage>> request)
        {
            var cookies = new CookieContainer();
            foreach (var setting in IsolatedStorageSettings.ApplicationSettings)
                if (setting.Value is string)
                    cookies.Add(new Uri("http://dorbezo.ru"), new Cookie(setting.Key, (string)setting.Value, "/", ".dorbezo.ru"));

            using (var client = new HttpClient(new HttpClientHandler() { CookieContainer = cookies }))
            using (var message = await request(client))
            {
                return new Response()
                {
                    Html = await message.Content.ReadAsStringAsync(),
                    StatusCode = message.StatusCode,
                    Cookies = cookies.GetCookies(uri)
                };
            }
        }
    }
}
