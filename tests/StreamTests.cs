/*
 * Tests StreamViewModel chat. Load must fill Chat oldest first as parsed Section markup, raise
 * ChatMessageLoaded once and not duplicate on a second Load. Messages posted elsewhere must arrive
 * while the view is shown, and Send must clear the input on success but keep it and report a
 * refusal. Each test calls Stop so the updates Load starts end.
 */
using System.Xml.Linq;
using DORBEZO.Network;
using DORBEZO.ViewModel;
using Xunit;

namespace DORBEZO.Tests
{
    [Collection("Site")]
    public class StreamTests
    {
        private const string Stream = "http://dorbezo.ru/streams/starcraft-pro";

        [Fact]
        public async Task LoadFillsTheChatOldestFirstOnce()
        {
            await Phone.SignIn("alex", "secret");
            var stream = new StreamViewModel();
            var loaded = 0;
            // Counting events checks that ChatMessageLoaded fires once, even across two Loads.
            stream.ChatMessageLoaded += (sender, e) => loaded++;
            // Stop sits in finally so a failed assert still ends the updates before the next test
            // runs.
            try
            {
                var shown = await Phone.Shown(() => stream.Load("StarCraft Pro", Stream));

                Assert.Equal("", shown);
                Assert.Equal(new[] { "1", "2", "3", "4" }, stream.Chat.Take(4).Select(m => m.id));
                // Every chat entry's message must parse as XML whose root is Section.
                Assert.All(stream.Chat, m => Assert.Equal("Section", XElement.Parse(m.message).Name.LocalName));
                // Chat[2] is a message from another user; its first Run is that sender's name
                // prefix.
                var root = XElement.Parse(stream.Chat[2].message).Descendants().First(e => e.Name.LocalName == "Run");
                Assert.Equal("boss: ", (string)root.Attribute("Text"));
                Assert.Equal(1, loaded);

                // The page loads again when the user comes back to it.
                var count = stream.Chat.Count;
                // A second Load on the same instance must neither add messages nor raise the event
                // again.
                await stream.Load("StarCraft Pro", Stream);
                Assert.Equal(count, stream.Chat.Count);
                Assert.Equal(1, loaded);
            }
            finally
            {
                stream.Stop();
            }
        }

        [Fact]
        public async Task ChatStaysCurrentWhileShown()
        {
            await Phone.SignIn("maria", "qwerty");
            var stream = new StreamViewModel();
            try
            {
                await stream.Load("StarCraft Pro", Stream);
                var chat = new ChatClient();
                var text = "poll " + Guid.NewGuid();
                // A separate ChatClient posts with its own token. The message can then only reach
                // stream.Chat through the updates Load started.
                var token = (await chat.GetUserInfo(Stream)).Item.token;

                // Null from WriteMessage is the success case.
                Assert.Null(await chat.WriteMessage("101", text, token));

                await Phone.Until(() => stream.Chat.Any(m => m.message.Contains(text)));
            }
            finally
            {
                stream.Stop();
            }
        }

        [Fact]
        public async Task SentMessageComesBackAndIsCleared()
        {
            await Phone.SignIn("alex", "secret");
            var stream = new StreamViewModel();
            await stream.Load("StarCraft Pro", Stream);
            // Stopping before sending means the message can only appear in Chat through Send
            // itself.
            stream.Stop();
            var text = "hello " + Guid.NewGuid();
            stream.Message = text;

            stream.Send.Execute(null);

            await Phone.Until(() => stream.Chat.Any(m => m.message.Contains(text)));
            // A successful send empties Message.
            Assert.Equal("", stream.Message);
            Assert.Equal("alex: ", (string)XElement.Parse(stream.Chat.Last().message).Descendants().First(e => e.Name.LocalName == "Run").Attribute("Text"));
        }

        [Fact]
        public async Task RefusedPostIsSaid()
        {
            await Phone.SignIn("troll", "troll");
            var stream = new StreamViewModel();
            await stream.Load("StarCraft Pro", Stream);
            stream.Stop();
            var count = stream.Chat.Count;
            stream.Message = "spam";

            var shown = await Phone.Shown(async () => stream.Send.Execute(null), wait: true);

            Assert.Equal("Вы заблокированы в чате.", shown.Trim());
            // On refusal the text stays in Message and Chat gains nothing.
            Assert.Equal("spam", stream.Message);
            Assert.Equal(count, stream.Chat.Count);
        }
    }
}
