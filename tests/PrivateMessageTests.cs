/*
 * Tests the private message view models. It loads a thread, replies with the token the reader
 * provides, starts a thread to a chat user and checks refusal texts. Send is a command that does
 * not hand back its task, so Phone.Shown with wait polls until a MessageBox text appears.
 */
using DORBEZO.ViewModel;
using Xunit;

namespace DORBEZO.Tests
{
    [Collection("Site")]
    public class PrivateMessageTests
    {
        private const string Thread = "http://dorbezo.ru/messages/view/11";

        [Fact]
        public async Task ReaderShowsTheThreadOnceAndAReplyComesBack()
        {
            await Phone.SignIn("alex", "secret");
            var reader = new PrivateMessageReaderViewModel();
            await reader.Load(Thread);

            // Participants keeps the trailing ", " after the last name, as every expected value
            // here does.
            Assert.Equal("alex, maria, ", reader.Participants);
            Assert.Equal(new[] { "maria", "alex" }, reader.Messages.Take(2).Select(m => m.User));
            Assert.Equal(new[] { "Придёшь на турнир \"Kings' Cup\"?", "12.12.2026 18:05" }, new[] { reader.Messages[0].Message, reader.Messages[0].MessageDate });
            // This token is what a reply needs; it is passed to the writer as the third argument.
            Assert.False(string.IsNullOrEmpty(reader.Token));

            // PrivateMessageReaderPage.ReplyClick -> PrivateMessageWriterPage
            var writer = new PrivateMessageWriterViewModel();
            // A reply passes the thread address, no recipient name and the reader's token. A new
            // message passes a recipient name and a null token.
            await writer.Load(Thread, null, reader.Token, "privatemsg_new");
            var text = "reply " + Guid.NewGuid();
            writer.Message.body = text;
            // The test waits until some text is shown, because Execute returns before the send
            // finishes.
            var shown = await Phone.Shown(async () => writer.Send.Execute(null), wait: true);
            Assert.Equal("Сообщение отправлено.", shown.Trim());

            // Back on the reader page, which loads again.
            var count = reader.Messages.Count;
            // Loading the same view model again must replace Messages, not append. So the count
            // grows by exactly the one reply.
            await reader.Load(Thread);
            Assert.Equal("alex, maria, ", reader.Participants);
            Assert.Equal(count + 1, reader.Messages.Count);
            Assert.Equal(text, reader.Messages.Last().Message);
        }

        [Fact]
        public async Task NewMessageToAChatUserReachesBothInboxes()
        {
            await Phone.SignIn("alex", "secret");
            // StreamPage.OpenPrivateChat to pek (uid 5)
            var writer = new PrivateMessageWriterViewModel();
            await writer.Load("http://dorbezo.ru/messages/new/5", "pek", null, "privatemsg_new");
            var subject = "subject " + Guid.NewGuid();
            writer.Message.subject = subject;
            writer.Message.body = "Привет!";

            var shown = await Phone.Shown(async () => writer.Send.Execute(null), wait: true);

            Assert.Equal("Сообщение отправлено.", shown.Trim());
            // SignIn clears the stored settings first, so each pass reads the inbox as that user
            // alone. Assert.Single then requires the new thread exactly once in each inbox.
            foreach (var user in new[] { ("alex", "secret"), ("pek", "stream") })
            {
                await Phone.SignIn(user.Item1, user.Item2);
                var client = new ClientViewModel();
                await client.Load();
                Assert.Single(client.PrivateMessages, m => m.Title == subject && m.Participants == "alex, pek, ");
            }
        }

        [Fact]
        public async Task RefusalsAreSaidAsWritten()
        {
            await Phone.SignIn("alex", "secret");
            var writer = new PrivateMessageWriterViewModel();
            await writer.Load("http://dorbezo.ru/messages/new/2", "maria", null, "privatemsg_new");
            // No body is set, so the site's required-field refusal must be shown word for word.
            writer.Message.subject = "empty";

            var shown = await Phone.Shown(async () => writer.Send.Execute(null), wait: true);

            Assert.Equal("Поле «Сообщение» обязательно для заполнения.", shown.Trim());

            // The apostrophe checks that the name comes back in the refusal text with its quote
            // intact.
            writer.Message.recipient = "d'Artagnan";
            writer.Message.body = "?";
            shown = await Phone.Shown(async () => writer.Send.Execute(null), wait: true);

            Assert.Equal("Пользователь «d'Artagnan» не найден.", shown.Trim());
        }
    }
}
