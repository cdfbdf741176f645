using DORBEZO.Object;
using DORBEZO.Tools;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;

namespace DORBEZO.ViewModel
{
    /// <summary>
    /// Signs in by posting Login and Password to the site's sign-in form.
    /// </summary>
    public class MainViewModel : BaseViewModel
    {
        public string Login { get; set; }
        public string Password { get; set; }

        /// <summary>
        /// The site's cookies that a sign-in stores; the requests send them back.
        /// </summary>
        private static readonly string[] SiteCookies = { "bb_lastactivity", "bb_lastvisit", "bb_password", "bb_sessionhash", "bb_userid", "drupal_uid", "drupal_user", "SERP7q52486395n5k92227o6zeq673x3fgh1", "nocache" };

        /// <summary>
        /// Returns the reply's status when every cookie arrived. Returns 0, which is no HTTP
        /// status, after a failed sign-in or an exception.
        /// </summary>
        internal async Task<HttpStatusCode> Load()
        {
            try
            {
                Requester requester = new Requester("http://dorbezo.ru");
                var data = new Collection<KeyValuePair<string, string>>();
                data.Add(new KeyValuePair<string, string>("name", Login));
                data.Add(new KeyValuePair<string, string>("pass", Password));
                data.Add(new KeyValuePair<string, string>("form_id", "user_login_block"));

                Response response = await requester.Post(data);

                // Signed in only when the site set every cookie kept below: for a wrong name or
                // password it sets some of them, or none.
                if (SiteCookies.All(name => response.Cookies[name] != null))
                {
                    // Each setting keeps the cookie of the same name.
                    foreach (var name in SiteCookies)
                        IsolatedStorageSettings.ApplicationSettings[name] = response.Cookies[name].Value;
                    // A new client ID is stored on every successful sign-in, replacing the earlier
                    // one.
                    IsolatedStorageSettings.ApplicationSettings["clientID"] = Guid.NewGuid();
                    // The phone saves the settings only when told to; the app may end by Terminate.
                    IsolatedStorageSettings.ApplicationSettings.Save();
                }
                else
                {
                    MessageBox.Show("Неверное имя пользователя/пароль");
                    return 0;
                }

                return response.StatusCode;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return 0;
            }
        }
    }
}
