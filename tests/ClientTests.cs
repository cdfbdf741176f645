/*
 * Tests ClientViewModel after Phone.SignIn. Load must fill the favorites, the three stream lists
 * and the inbox that the page already holds, and Refresh must replace their contents in those same
 * collections. A failed sign-in still gives the public fan streams but leaves favorites and the
 * inbox empty.
 */
using DORBEZO.ViewModel;
using Xunit;

namespace DORBEZO.Tests
{
    [Collection("Site")]
    public class ClientTests
    {
        [Fact]
        public async Task ListsAndInboxFillTheCollectionsThePageBound()
        {
            await Phone.SignIn("alex", "secret");
            var client = new ClientViewModel();
            // The page binds these before Load runs.
            var favorites = client.Favorites;
            var fan = client.FanStreams;
            var real = client.RealStreams;
            var gosu = client.GOSU;
            var inbox = client.PrivateMessages;

            // An empty string means Load showed no MessageBox.
            var shown = await Phone.Shown(client.Load);

            Assert.Equal("", shown);
            Assert.Equal(new[] { "StarCraft Pro", "Dota Cup" }, favorites.Select(t => t.Title));
            Assert.All(favorites, t => Assert.Equal("/Assets/logo.png", t.Picture.UriSource.OriginalString));
            Assert.Equal(new[] { "/streams/starcraft-pro", "/streams/warcraft-night" }, fan.Select(t => t.ChannelUri));
            Assert.Equal("http://dorbezo.ru/sites/default/files/thumbs/starcraft-pro.jpg", fan[0].Picture.UriSource.OriginalString);
            // The second fan stream is expected to carry the same logo the favorites use instead
            // of a thumbnail URL.
            Assert.Equal("/Assets/logo.png", fan[1].Picture.UriSource.OriginalString);
            Assert.Equal(new[] { "1520", "Ladder & cup games from the top" }, new[] { fan[0].Rating, fan[0].Description });
            Assert.Equal(new[] { "Dota Cup" }, real.Select(t => t.Title));
            Assert.Equal(new[] { "GOSU League" }, gosu.Select(t => t.Title));
            Assert.Equal(new[] { "/messages/view/11", "/messages/view/12" }, inbox.Take(2).Select(m => m.MessageUrl));
            Assert.Equal(new[] { "Стрим", "alex, pek, ", "13.12.2026 10:00" }, new[] { inbox[1].Title, inbox[1].Participants, inbox[1].Date });

            // Refresh loads the lists again in place of the old ones.
            var count = inbox.Count;
            var cleared = false;
            // Refresh does not hand back its task, so the test watches for a Reset notification.
            // Phone.Until then polls until the count returns to its earlier value.
            inbox.CollectionChanged += (sender, e) => cleared |= e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset;
            client.Refresh.Execute(null);
            await Phone.Until(() => cleared && inbox.Count == count);
            // The pause lets any late additions arrive, so the counts below would catch a Refresh
            // that appends items on top of the old ones.
            await Task.Delay(200);
            Assert.Equal(2, fan.Count);
            Assert.Equal(count, inbox.Count);
        }

        [Fact]
        public async Task WithoutSigningInThereAreNoFavoritesNorInbox()
        {
            // The wrong password still lets Load run, so the test below sees what an anonymous
            // user gets.
            await Phone.SignIn("alex", "wrong");
            var client = new ClientViewModel();

            await client.Load();

            Assert.Empty(client.Favorites);
            Assert.Equal(2, client.FanStreams.Count);
            Assert.Empty(client.PrivateMessages);
        }
    }
}
