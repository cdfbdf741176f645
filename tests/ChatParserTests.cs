/*
 * Tests the chat markup pipeline. Each text goes through TransformTags, TransformEmotions,
 * AddLogin and CloseRunTag, and the result is parsed as XML. Its Run, Hyperlink and Image elements
 * are then checked for escaping, link and bold conversion, emoticon pictures and the sender's role
 * colour.
 */
using System.Xml.Linq;
using DORBEZO.Tools;
using Xunit;

namespace DORBEZO.Tests
{
    public class ChatParserTests
    {
        /// <summary>
        /// The four calls run in this order, and a missing one leaves the string unparsable. Any
        /// output that is not well-formed XML fails at XElement.Parse before a single assert runs.
        /// </summary>
        private static XElement Markup(string text, string role = "user")
        {
            return XElement.Parse(text.TransformTags().TransformEmotions().AddLogin("bob", role).CloseRunTag());
        }

        private static IEnumerable<XElement> All(XElement markup, string name)
        {
            // Matching on LocalName makes the lookup ignore whatever XML namespace the markup
            // declares.
            return markup.Descendants().Where(e => e.Name.LocalName == name);
        }

        [Fact]
        public void TextIsEscaped()
        {
            var runs = All(Markup("a<b & \"c\" 'd'"), "Run").ToList();
            // Index 1 skips the sender Run that AddLogin puts first ("bob: ", then the text).
            Assert.Equal("a<b & \"c\" 'd'", (string)runs[1].Attribute("Text"));

            // A Text value that starts with { would be read as a markup extension.
            Assert.Contains("Text=\"{}{Binding}", "{Binding}".TransformTags().AddLogin("bob", "user").CloseRunTag());
            // So would every value that a span or an emoticon opens.
            var opened = Markup("[b]{a}[/b]{b} :s:happy:{c} [url]{d}[/url]").Descendants().Attributes().Select(a => a.Value).Where(v => v.Contains("{"));
            // Only values containing a brace are kept, in document order. The space before the
            // next tag stays inside the preceding Run, as "{}{b} " shows.
            Assert.Equal(new[] { "{}{a}", "{}{b} ", "{}{c} ", "{}{d}" }, opened);
            // The login is escaped as well: a sender named <b> comes out as the literal text "<b>:
            // ".
            Assert.Equal("<b>: ", (string)All(XElement.Parse("hi".TransformTags().AddLogin("<b>", "user").CloseRunTag()), "Run").First().Attribute("Text"));
        }

        [Fact]
        public void EveryLinkAndBoldSpanIsConverted()
        {
            var markup = Markup("see [url]http://a.ru/1[/url] and [url]http://b.ru/2[/url], [b]one[/b] [b]two[/b]");

            Assert.Equal(new[] { "http://a.ru/1", "http://b.ru/2" }, All(markup, "Hyperlink").Select(h => (string)h.Attribute("NavigateUri")));
            Assert.Equal(new[] { "http://a.ru/1", "http://b.ru/2" }, All(markup, "Hyperlink").Select(h => h.Value));
            Assert.Equal(new[] { "one", "two" }, All(markup, "Run").Where(r => (string)r.Attribute("FontWeight") == "Bold").Select(r => (string)r.Attribute("Text")));
            // With no "[" left anywhere, no tag survives unconverted.
            Assert.DoesNotContain("[", markup.ToString());
        }

        [Fact]
        public void EveryEmoticonBecomesItsPicture()
        {
            var markup = Markup(":s:happy: x :s:happy: :s:wat: :s:nosuch:");

            Assert.Equal(new[] { "http://chat.dorbezo.ru/img/a.png", "http://chat.dorbezo.ru/img/a.png", "http://chat.dorbezo.ru/img/wat.png" },
                All(markup, "Image").Select(i => (string)i.Attribute("Source")));
            // An unknown code makes no Image and stays as plain text at the end of the last Run.
            Assert.EndsWith(":s:nosuch:", (string)All(markup, "Run").Last().Attribute("Text"));
            // Each picker code has its picture in messages.
            Assert.All(ChatParser.Emotions, e => Assert.Contains(e.Image.UriSource.ToString(), e.Code.TransformEmotions()));
        }

        [Theory]
        [InlineData("moderator", "#C57C08")]
        [InlineData("root", null)]
        public void SenderIsColouredByRole(string role, string colour)
        {
            var runs = All(Markup("hi", role), "Run").ToList();

            Assert.Equal(new[] { "bob: ", "hi" }, runs.Select(r => (string)r.Attribute("Text")));
            Assert.Equal(colour, (string)runs[0].Attribute("Foreground"));
        }
    }
}
