/*
 * Tests MainViewModel sign-in. A right password must store exactly the listed setting keys in
 * IsolatedStorageSettings, a wrong one shows the site's message and stores nothing, and Requester
 * returns a non-OK status to its caller.
 */
using System.IO.IsolatedStorage;
using System.Net;
using DORBEZO.Tools;
using DORBEZO.ViewModel;
using Xunit;

namespace DORBEZO.Tests
{
    [Collection("Site")]
    public class SignInTests
    {
        /// <summary>
        /// These are the exact keys expected after a successful sign-in. Both sides are sorted,
        /// because the settings' key order is not fixed.
        /// </summary>
        private static readonly string[] StoredNames =
        {
            "bb_lastactivity", "bb_lastvisit", "bb_password", "bb_sessionhash", "bb_userid",
            "drupal_uid", "drupal_user", "SESS4a29996287c6a61196a9cfc443f0fdb3", "nocache", "clientID"
        };

        [Fact]
        public async Task RightPasswordStoresTheSiteCookies()
        {
            // Continue is a value sign-in is not expected to return. The equality below therefore
            // also proves the assignment inside the lambda ran.
            var result = HttpStatusCode.Continue;
            var shown = await Phone.Shown(async () => result = await Phone.SignIn("alex", "secret"));

            Assert.Equal(HttpStatusCode.OK, result);
            Assert.Equal("", shown);
            var settings = IsolatedStorageSettings.ApplicationSettings;
            Assert.Equal(StoredNames.OrderBy(n => n), settings.Keys.OrderBy(n => n));
            Assert.Equal("1", settings["drupal_uid"]);
            Assert.Equal("alex", settings["drupal_user"]);
            Assert.NotEqual("", settings["SESS4a29996287c6a61196a9cfc443f0fdb3"]);

            // Again over the stored settings: each key takes its own cookie, a new session hash
            // and the same password hash.
            var first = settings.ToDictionary(s => s.Key, s => s.Value);
            // This second sign-in skips Phone.SignIn, so it runs over the stored settings instead
            // of a cleared store.
            Assert.Equal(HttpStatusCode.OK, await new MainViewModel() { Login = "alex", Password = "secret" }.Load());
            Assert.Equal(first["bb_password"], settings["bb_password"]);
            Assert.NotEqual(first["bb_sessionhash"], settings["bb_sessionhash"]);
        }

        [Fact]
        public async Task WrongPasswordIsSaidAndStoresNothing()
        {
            var result = HttpStatusCode.Continue;
            var shown = await Phone.Shown(async () => result = await Phone.SignIn("alex", "wrong"));

            // A refused sign-in gives status 0 rather than an HTTP code.
            Assert.Equal((HttpStatusCode)0, result);
            Assert.Equal("Неверное имя пользователя/пароль", shown.Trim());
            Assert.Empty(IsolatedStorageSettings.ApplicationSettings);
        }

        [Fact]
        public async Task RequesterHandsBackAStatusOtherThanOk()
        {
            await Phone.SignIn("alex", "secret");

            // Signing in first means this call is made with the stored session; only the status
            // code is checked.
            var response = await new Requester("http://dorbezo.ru/no-such-page").Get();

            Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
        }
    }
}
