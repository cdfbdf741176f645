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
    public class MainViewModel : BaseViewModel
    {
        public string Login { get; set; }
        public string Password { get; set; }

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
                if (new[] { "bb_lastactivity", "bb_lastvisit", "bb_password", "bb_sessionhash", "bb_userid", "drupal_uid", "drupal_user", "SESS4a29996287c6a61196a9cfc443f0fdb3", "nocache" }.All(name => response.Cookies[name] != null))
                {
                    IsolatedStorageSettings.ApplicationSettings["bb_lastactivity"] = response.Cookies["bb_lastactivity"].Value;
                    IsolatedStorageSettings.ApplicationSettings["bb_lastvisit"] = response.Cookies["bb_lastvisit"].Value;
                    IsolatedStorageSettings.ApplicationSettings["bb_password"] = response.Cookies["bb_password"].Value;
                    IsolatedStorageSettings.ApplicationSettings["bb_sessionhash"] = response.Cookies["bb_sessionhash"].Value;
                    IsolatedStorageSettings.ApplicationSettings["bb_userid"] = response.Cookies["bb_userid"].Value;
                    IsolatedStorageSettings.ApplicationSettings["drupal_uid"] = response.Cookies["drupal_uid"].Value;
                    IsolatedStorageSettings.ApplicationSettings["drupal_user"] = response.Cookies["drupal_user"].Value;
                    IsolatedStorageSettings.ApplicationSettings["SESS4a29996287c6a61196a9cfc443f0fdb3"] = response.Cookies["SESS4a29996287c6a61196a9cfc443f0fdb3"].Value;
                    IsolatedStorageSettings.ApplicationSettings["nocache"] = response.Cookies["nocache"].Value;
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
