/*
 * Builds WPF flow-content markup for one chat message: a Section with one Paragraph of Runs, where
 * the sender's name is coloured by role, `[url]` and `[b]` spans become Hyperlink and bold Run
 * elements, and `:s:name:` codes become inline pictures. The extension methods share one
 * convention: the text between them sits inside an open `<Run Text="` attribute, and each fragment
 * they insert closes that Run with `"/>` and reopens a new one. TransformTags must run first,
 * because it escapes its whole input and would turn markup added earlier into entities.
 * CloseRunTag runs last. The Emotions property pairs picture codes with BitmapImage objects.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DORBEZO.Object;
using System.Windows.Media.Imaging;

namespace DORBEZO.Tools
{
    /// <summary>
    /// Holds no fields. Each method takes the message string and returns a new one, so the only
    /// state in a chain is the string passed from call to call. A chain that keeps the order the
    /// markup needs is `text.TransformTags().TransformEmotions().AddLogin(login,
    /// role).CloseRunTag()`. TransformTags escapes the raw text and leaves it inside an open Run.
    /// TransformEmotions inserts pictures into that text. AddLogin prepends the name Run and opens
    /// the Run the text continues in. CloseRunTag closes the last Run and wraps the result.
    /// </summary>
    public static class ChatParser
    {
        /// <summary>
        /// Final step of the chain, to be called exactly once. It expects the string to end inside
        /// an open `&lt;Run Text="`, as AddLogin, TransformTags and TransformEmotions leave it, and
        /// it supplies the missing close. It then wraps everything in a Section with a single
        /// Paragraph. A second call would append `"/&gt;` after `&lt;/Section&gt;` and nest that
        /// Section inside a new Paragraph, which no longer forms valid flow content.
        /// </summary>
        public static String CloseRunTag(this String item)
        {            
            // Closes the last open Text attribute together with its Run. For example, `<Run
            // Text="u: "/><Run Text="hi` becomes `<Run Text="u: "/><Run Text="hi"/>`. If no Run is
            // open at this point, the `"/>` ends up as stray text in the markup.
            item += "\"/>";
            // The default xmlns places Section, Paragraph, Run, Hyperlink, Image and
            // InlineUIContainer in the WPF presentation namespace, so the names resolve to WPF
            // elements. Section and Paragraph are opened and closed only here, so every fragment
            // the other methods insert ends up inside this one Paragraph.
            item = "<Section xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"><Paragraph>" + item + "</Paragraph></Section>";
            return item;
        }

        /// <summary>
        /// Makes text fit inside a double-quoted XAML attribute, which is where every caller places
        /// it. The five XML special characters become entities, so user text can neither end the
        /// Text attribute early nor open an element of its own. For example, `a&lt;b &amp; "c"`
        /// becomes `a&amp;lt;b &amp;amp; &amp;quot;c&amp;quot;`, and the parser reads it back as
        /// the original characters.
        /// </summary>
        private static String EscapeMarkup(String value)
        {
            // Null and empty input come back unchanged. A null login therefore stays null here,
            // and the string concatenation in AddLogin treats it as an empty string, so the name
            // Run shows only `: `.
            if (String.IsNullOrEmpty(value))
                return value;
            // `&` is replaced first so that the entities added by the later replacements are not
            // escaped a second time. If the order were reversed, `<` would end up as `&amp;lt;`.
            value = value.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;");
            // In XAML, an attribute value that starts with `{` is read as a markup extension. The
            // `{}` prefix makes the parser take the rest literally. Here only the start of the
            // string is checked, where AddLogin places it; the values that TransformTags and
            // TransformEmotions open inside the text are guarded by them.
            if (value.StartsWith("{"))
                value = "{}" + value;
            // Example of the brace rule: `{Binding}` becomes `{}{Binding}`, and a Text attribute
            // holding that value displays `{Binding}` instead of being read as a markup extension.
            // The other callers depend on one rule: after this method, the text contains no raw
            // `"`, `<` or `>`.
            return value;
        }

        /// <summary>
        /// First step of the chain. It escapes the raw message and then rewrites the two supported
        /// tags. The result is meant to follow an open `&lt;Run Text="`, which AddLogin supplies,
        /// and CloseRunTag finishes it. Tags are matched case-sensitively, so `[URL]` or `[B]` stay
        /// as plain text. An opening tag without its closing tag is also left as it is. A span that
        /// contains a line break is not converted, because `.` in the patterns does not match `\n`.
        /// </summary>
        public static String TransformTags(this String item)
        {
            // Escaping runs before the regex passes so that the markup they insert is not escaped
            // in turn. Escaping leaves `[`, `]` and `/` untouched, so the tag patterns still match
            // afterwards. A message that is only `{x}` comes out of this step as `{}{x}`.
            item = EscapeMarkup(item);

            // `.+?` is lazy and every span is converted: each `[url]` ends at its own `[/url]`.
            // After escaping, the link text is used both as NavigateUri and as the visible
            // text. TargetName `_blank` asks for the link to open outside the page.
            // Each inserted fragment first closes the current Run with `"/>` and then reopens
            // `<Run Text="` so the surrounding text stays balanced. For example, `a
            // [url]x[/url] b` becomes `a "/><Hyperlink ...>x</Hyperlink><Run Text=" b`.
            item = Regex.Replace(item, @"\[url\](.+?)\[/url\]", "\"/><Hyperlink TargetName=\"_blank\" NavigateUri=\"$1\">$1</Hyperlink><Run Text=\"");

            // The same lazy, every-span rule as for urls applies here. It runs after the url
            // step, so a `[b]` span inside a converted link matches against the already-rewritten
            // text. The bold text becomes a self-closed Run of its own, followed by a fresh open
            // Run for the rest of the message.
            item = Regex.Replace(item, @"\[b](.+?)\[/b]", "\"/><Run FontWeight=\"Bold\" Text=\"$1\" /><Run Text=\"");

            // Each value opened above may start with the user's `{` too. Escaping leaves no `"` in
            // the text, so `="` is always markup.
            item = item.Replace("=\"{", "=\"{}{");

            // Worked example: `[b]hi[/b] there` becomes `"/><Run FontWeight="Bold" Text="hi"
            // /><Run Text=" there`. After AddLogin, the leading `"/>` closes the `<Run Text="`
            // that AddLogin opened, so an empty Run sits before the bold one. A link such as
            // `[url]a&b[/url]` gets `NavigateUri="a&amp;b"`, which the parser reads as `a&b`.
            return item;
        }

        /// <summary>
        /// Prepends the sender's name as its own Run, coloured by role, then opens the Run in which
        /// the message text continues. The message itself is not escaped here, so it must already
        /// be in the open-Run form that TransformTags produces. The role is compared with
        /// String.Equals, which is ordinal and case-sensitive, so `Admin`, or `user` with a
        /// trailing space, falls through to the default branch.
        /// </summary>
        public static String AddLogin(this String input, String login, String role)
        {
            // The login is written straight into a Text attribute, so it has to be escaped. A
            // login of `a"b` would otherwise end the attribute early; here it becomes `a&quot;b`.
            // A login starting with `{` also gets the `{}` prefix from EscapeMarkup, because it
            // directly follows `Text="`.
            login = EscapeMarkup(login);
            // A null role throws here. Any role outside the six listed below gets a name Run in
            // the default colour.
            if (role.Equals("user"))
            {
                // Worked example: login `u`, role `user` and input `hi` give `<Run
                // Foreground="#7797be" Text="u: "/><Run Text="hi`. The result still ends inside an
                // open Text attribute, which CloseRunTag closes.
                input = "<Run Foreground=\"#7797be\" Text=\""+ login + ": \"/><Run Text=\"" + input;
                // Returning at once skips the remaining role checks. The role strings are all
                // distinct, so the order of the checks does not change which branch runs.
                return input;
            }
            // The branches differ only in the Foreground value, a `#rrggbb` hex colour. Everything
            // after the name Run is the same in all of them.
            if (role.Equals("admin"))
            {
                input = "<Run Foreground=\"#bc3c3e\" Text=\"" + login + ": \"/><Run Text=\"" + input;
                return input;
            }
            if (role.Equals("moderator"))
            {
                // This colour is written in upper-case hex while the others use lower case. XAML
                // colour parsing accepts either, so the case has no effect on the colour shown.
                input = "<Run Foreground=\"#C57C08\" Text=\"" + login + ": \"/><Run Text=\"" + input;
                return input;
            }
            // To add a role, write another branch of this same shape before the default. The name
            // Run must end with `"/>` and be followed by `<Run Text="`, so that the message text
            // lands in an open Run.
            if (role.Equals("streamer"))
            {
                input = "<Run Foreground=\"#5DA130\" Text=\"" + login + ": \"/><Run Text=\"" + input;
                return input;
            }
            if (role.Equals("editor"))
            {
                input = "<Run Foreground=\"#dad871\" Text=\"" + login + ": \"/><Run Text=\"" + input;
                return input;
            }
            // `userstream-editor` is compared as a whole string. It does not reach the `editor`
            // branch above, because Equals requires the entire value to be equal, not just to
            // contain `editor`.
            if (role.Equals("userstream-editor"))
            {
                input = "<Run Foreground=\"#009999\" Text=\"" + login + ": \"/><Run Text=\"" + input;
                return input;
            }
            // An unlisted role still opens the `<Run Text="` that CloseRunTag closes.
            input = "<Run Text=\"" + login + ": \"/><Run Text=\"" + input;
            // The default name Run has no Foreground, so the name takes the foreground the
            // Paragraph passes down to its text. For example, role `guest` with login `u` and
            // input `hi` gives `<Run Text="u: "/><Run Text="hi`.
            return input;
        }

        /// <summary>
        /// Replaces each known `:s:name:` code with an InlineUIContainer holding an Image of a
        /// remote picture, closing the current Run before it and opening a new one after it. It
        /// does not escape its input, so it must run after TransformTags. The codes contain only
        /// letters, digits, `-` and colons, which escaping leaves unchanged, so they are still
        /// found in escaped text. Unknown codes, and known codes written in another case, stay as
        /// plain text.
        /// </summary>
        public static String TransformEmotions(this String input)
        {
            // Each Replace works on the result of the previous one, and String.Replace is ordinal
            // and case-sensitive, so every occurrence of a code is converted. Stretch `None` shows
            // each picture at its own pixel size. When two codes share a colon, as in
            // `:s:gg:s:ff:`, the one earlier in this chain uses up that colon, and the text after
            // the picture is `s:ff:`. The inserted markup contains no `:s:`, so a later Replace
            // never matches inside a picture already inserted.
            input = input.Replace(":s:happy:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/a.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:aws:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/awesome.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:nc:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/nocomments.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:manul:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/manul.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:crazy:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/crazy.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:cry:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/cry.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:glory:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/glory.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:kawai:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/kawai.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:mee:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/mee.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:omg:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/omg.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:whut:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/mhu.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:sad:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/sad.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:spk:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/slowpoke.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:hmhm:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/2.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:mad:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/mad.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:angry:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/aangry.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:xd:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/ii.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:huh:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/huh.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:tears:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/happycry.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:notch:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/notch.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:vaga:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/vaganych.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:ra:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/ra.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:fp:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/facepalm.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:neo:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/smith.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:peka:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/mini-happy.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:trf:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/trollface.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:fu:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/fuuuu.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:why:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/why.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:yao:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/yao.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:fyeah:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/fyeah.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:lucky:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/lol.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:okay:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/okay.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:alone:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/alone.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:joyful:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/ewbte.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:wtf:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/wtf.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:danu:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/daladno.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:gusta:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/megusta.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:bm:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/bm.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:lol:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/loool.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:notbad:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/notbad.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:rly:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/really.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:cap:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/cap.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:adolf:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/adolf.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:vdv:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/vitya.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:crab:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/crab.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:dobro:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/dobre.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:nook:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/no-okay.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:fire:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/fire.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:epeka:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/epeka.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:opeka:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/opeka.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:ocry:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/ocry.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:neponi:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/neponi.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:grumpy:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/grumpy.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:bin:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/bin.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:trash:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/trash.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:daaa:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/daaa.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:gg:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/gg.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:lgun:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/lgun.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:lknife:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/lknife.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:mule:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/mule.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:pushka:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/pushka.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:rgun:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/rgun.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:rknife:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/rknife.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:pekaking:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/pekaking.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:coupeka:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/coupeka.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:imbaimba:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/imbaimba.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:nelson:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/nelson.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:vsem:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/vsem.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:wat:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/wat.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:ban:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/banan.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:br:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/br.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:fpl:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/leefacepalm.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:ht:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/heart.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:bratok:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/bratok.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:strelok:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/strelok.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:white-ra:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/white-ra.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:dimaga:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/dimaga.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:bruce:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/bruce.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:jae:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/jaedong.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:flash:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/flash1.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:bisu:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/bisu.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:jangbi:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/jangbi.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:idra:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/idra.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:imba:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/djigurda.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:chuck:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/chan.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:tgirl:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/brucelove.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:top1sng:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/happy.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:slavik:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/slavik.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:olsilove:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/olsilove.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:kas:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/kas.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:pool:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/pool.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:ej:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/ejik.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:mario:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/mario.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:tort:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/tort.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:arni:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/terminator.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:hero:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/heroes3.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:mc:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/mine.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:osu:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/osu.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:q3:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/q3.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:tigra:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/tigrica.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:volck:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/voOlchik1.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:hpeka:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/harupeka.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:slow:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/spok.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:alex:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/alfi.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:panda:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/panda.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:sun:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/sunl.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:cou:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/cougar.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:wb:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/wormban.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:theweedle:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/weedle.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:apc:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/apochai.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:globus:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/globus.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:cow:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/cow.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:fpd:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/fp.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:hg:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/hg.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:yoko:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/yoko.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:miku:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/miku.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:winry:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/winry.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:asuka:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/asuka.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:konata:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/konata.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:reimu:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/reimu.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:sex:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/sex.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:mimo:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/mimo.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:mandarin:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/mandarin.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:grafon:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/grafon.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:moon:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/moon.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:ghost:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/gay.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:omsk:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/omsk.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:bobr:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/bobr.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:yeah:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/yeah.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:probe:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/probe.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:ling:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/ling.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:marine:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/marine.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:mvp:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/mvp.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:kim:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/kim.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:kot:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/kot.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:sm1:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/sm1.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:warn:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/warn.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:blue:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/blue.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:gold:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/gold.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:grey:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/grey.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:purp:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/purp.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:red:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/red.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:op:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/op.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:666:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/666.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:bear:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/bear.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:drone:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/drone.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:no:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/no.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:ploho:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/ploho.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:support:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/support.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:plasma:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/plasma.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:ff:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/ff.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:rage:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/rage.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:kingalf:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/alfi-crown.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:mofgod:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/mother-of-the-god.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:prime:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/fredy18.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:ilied:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/ilied.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:gogo:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/gogo.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:pekling:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/pekling.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:zeal:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/zeal.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:infe:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/infe.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:cheese:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/cheese.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:dark:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/dark.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:reaper:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/reaper.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:maro:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/maro.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:butth:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/butth.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:pri21:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/pri21.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:daya:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/daya.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:ggwp:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/ggwp.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:kid:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/kid.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:num1:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/num1.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:poker:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/poker.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:povar:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/povar.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:vuvu:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/vuvu.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:angryling:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/angryling.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:casterling:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/casterling.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:kawailing:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/kawailing.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:richpeka:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/richpeka.png\"/></InlineUIContainer><Run Text=\"")
            .Replace(":s:uprls:", "\"/><InlineUIContainer><Image Stretch=\"None\" Source=\"http://chat.dorbezo.ru/img/uprls.png\"/></InlineUIContainer><Run Text=\"");

            // The returned string is still inside an open `<Run Text="`, as it was when it came
            // in. The Run reopened after a picture may start with the user's `{`: it gets the `{}`
            // prefix, as in TransformTags.
            return input.Replace("</InlineUIContainer><Run Text=\"{", "</InlineUIContainer><Run Text=\"{}{");
        }

        /// <summary>
        /// Each read builds a new list with a new BitmapImage for every entry, so two reads return
        /// different objects, and a caller that needs the list more than once can keep the first
        /// result. The entries come out in the order they are added here. That order has no effect
        /// on TransformEmotions, which uses its own Replace chain. The property has the same name
        /// as the Emotions type, and inside the getter `new Emotions()` still refers to the type.
        /// </summary>
        public static List<Emotions> Emotions
        {
            // There is no backing field, so nothing carries over between reads: sorting or
            // removing items in one returned list does not change what the next read returns.
            get
            {
                // The list is local, so the caller ends up holding the only reference to it.
                List<Emotions> list = new List<Emotions>();
                // A Code must equal one of the Replace keys in TransformEmotions for the picture
                // to render once it is sent in a message. This entry and the first Replace in that
                // chain both map `:s:happy:` to the same image path.
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/a.png")), Code = ":s:happy:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/awesome.png")), Code = ":s:aws:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/nocomments.png")), Code = ":s:nc:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/manul.png")), Code = ":s:manul:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/crazy.png")), Code = ":s:crazy:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/cry.png")), Code = ":s:cry:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/glory.png")), Code = ":s:glory:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/kawai.png")), Code = ":s:kawai:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/mee.png")), Code = ":s:mee:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/omg.png")), Code = ":s:omg:" });
                // Here the code and the file name differ. The code is what users type and what
                // TransformEmotions looks for; the path only decides which picture is shown.
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/mhu.png")), Code = ":s:whut:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/sad.png")), Code = ":s:sad:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/slowpoke.png")), Code = ":s:spk:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/2.png")), Code = ":s:hmhm:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/mad.png")), Code = ":s:mad:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/aangry.png")), Code = ":s:angry:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/ii.png")), Code = ":s:xd:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/huh.png")), Code = ":s:huh:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/happycry.png")), Code = ":s:tears:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/notch.png")), Code = ":s:notch:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/vaganych.png")), Code = ":s:vaga:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/ra.png")), Code = ":s:ra:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/facepalm.png")), Code = ":s:fp:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/smith.png")), Code = ":s:neo:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/mini-happy.png")), Code = ":s:peka:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/trollface.png")), Code = ":s:trf:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/fuuuu.png")), Code = ":s:fu:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/why.png")), Code = ":s:why:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/yao.png")), Code = ":s:yao:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/fyeah.png")), Code = ":s:fyeah:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/lol.png")), Code = ":s:lucky:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/okay.png")), Code = ":s:okay:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/alone.png")), Code = ":s:alone:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/ewbte.png")), Code = ":s:joyful:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/wtf.png")), Code = ":s:wtf:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/daladno.png")), Code = ":s:danu:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/megusta.png")), Code = ":s:gusta:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/bm.png")), Code = ":s:bm:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/loool.png")), Code = ":s:lol:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/notbad.png")), Code = ":s:notbad:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/really.png")), Code = ":s:rly:" });
                // From here on, the order of this list departs from the order of the Replace
                // chain: `:s:ban:` comes right after `:s:rly:` here but much later there. Each
                // sequence has its own order.
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/banan.png")), Code = ":s:ban:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/cap.png")), Code = ":s:cap:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/br.png")), Code = ":s:br:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/leefacepalm.png")), Code = ":s:fpl:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/heart.png")), Code = ":s:ht:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/adolf.png")), Code = ":s:adolf:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/bratok.png")), Code = ":s:bratok:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/strelok.png")), Code = ":s:strelok:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/white-ra.png")), Code = ":s:white-ra:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/dimaga.png")), Code = ":s:dimaga:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/bruce.png")), Code = ":s:bruce:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/jaedong.png")), Code = ":s:jae:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/flash1.png")), Code = ":s:flash:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/bisu.png")), Code = ":s:bisu:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/jangbi.png")), Code = ":s:jangbi:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/idra.png")), Code = ":s:idra:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/vitya.png")), Code = ":s:vdv:" });
                // `:s:imba:` and `:s:imbaimba:` are separate codes. The closing colon keeps
                // `:s:imba:` from matching inside the longer code, because `:s:imba` is followed
                // there by `i`, not `:`. The order of the two in either sequence therefore does
                // not matter.
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/djigurda.png")), Code = ":s:imba:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/chan.png")), Code = ":s:chuck:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/brucelove.png")), Code = ":s:tgirl:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/happy.png")), Code = ":s:top1sng:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/slavik.png")), Code = ":s:slavik:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/olsilove.png")), Code = ":s:olsilove:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/kas.png")), Code = ":s:kas:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/pool.png")), Code = ":s:pool:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/ejik.png")), Code = ":s:ej:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/mario.png")), Code = ":s:mario:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/tort.png")), Code = ":s:tort:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/terminator.png")), Code = ":s:arni:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/crab.png")), Code = ":s:crab:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/heroes3.png")), Code = ":s:hero:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/mine.png")), Code = ":s:mc:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/osu.png")), Code = ":s:osu:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/q3.png")), Code = ":s:q3:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/tigrica.png")), Code = ":s:tigra:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/voOlchik1.png")), Code = ":s:volck:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/harupeka.png")), Code = ":s:hpeka:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/spok.png")), Code = ":s:slow:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/alfi.png")), Code = ":s:alex:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/panda.png")), Code = ":s:panda:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/sunl.png")), Code = ":s:sun:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/cougar.png")), Code = ":s:cou:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/wormban.png")), Code = ":s:wb:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/dobre.png")), Code = ":s:dobro:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/weedle.png")), Code = ":s:theweedle:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/apochai.png")), Code = ":s:apc:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/globus.png")), Code = ":s:globus:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/cow.png")), Code = ":s:cow:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/no-okay.png")), Code = ":s:nook:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/fp.png")), Code = ":s:fpd:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/hg.png")), Code = ":s:hg:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/yoko.png")), Code = ":s:yoko:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/miku.png")), Code = ":s:miku:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/winry.png")), Code = ":s:winry:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/asuka.png")), Code = ":s:asuka:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/konata.png")), Code = ":s:konata:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/reimu.png")), Code = ":s:reimu:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/sex.png")), Code = ":s:sex:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/mimo.png")), Code = ":s:mimo:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/fire.png")), Code = ":s:fire:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/mandarin.png")), Code = ":s:mandarin:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/grafon.png")), Code = ":s:grafon:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/epeka.png")), Code = ":s:epeka:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/opeka.png")), Code = ":s:opeka:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/ocry.png")), Code = ":s:ocry:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/neponi.png")), Code = ":s:neponi:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/moon.png")), Code = ":s:moon:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/gay.png")), Code = ":s:ghost:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/omsk.png")), Code = ":s:omsk:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/grumpy.png")), Code = ":s:grumpy:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/bobr.png")), Code = ":s:bobr:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/yeah.png")), Code = ":s:yeah:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/probe.png")), Code = ":s:probe:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/ling.png")), Code = ":s:ling:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/marine.png")), Code = ":s:marine:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/mvp.png")), Code = ":s:mvp:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/bin.png")), Code = ":s:bin:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/kim.png")), Code = ":s:kim:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/kot.png")), Code = ":s:kot:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/sm1.png")), Code = ":s:sm1:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/warn.png")), Code = ":s:warn:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/trash.png")), Code = ":s:trash:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/blue.png")), Code = ":s:blue:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/gold.png")), Code = ":s:gold:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/grey.png")), Code = ":s:grey:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/purp.png")), Code = ":s:purp:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/red.png")), Code = ":s:red:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/daaa.png")), Code = ":s:daaa:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/gg.png")), Code = ":s:gg:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/op.png")), Code = ":s:op:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/666.png")), Code = ":s:666:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/bear.png")), Code = ":s:bear:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/drone.png")), Code = ":s:drone:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/lgun.png")), Code = ":s:lgun:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/lknife.png")), Code = ":s:lknife:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/mule.png")), Code = ":s:mule:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/no.png")), Code = ":s:no:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/ploho.png")), Code = ":s:ploho:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/pushka.png")), Code = ":s:pushka:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/rgun.png")), Code = ":s:rgun:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/rknife.png")), Code = ":s:rknife:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/support.png")), Code = ":s:support:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/plasma.png")), Code = ":s:plasma:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/ff.png")), Code = ":s:ff:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/rage.png")), Code = ":s:rage:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/alfi-crown.png")), Code = ":s:kingalf:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/mother-of-the-god.png")), Code = ":s:mofgod:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/fredy18.png")), Code = ":s:prime:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/pekaking.png")), Code = ":s:pekaking:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/ilied.png")), Code = ":s:ilied:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/coupeka.png")), Code = ":s:coupeka:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/gogo.png")), Code = ":s:gogo:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/pekling.png")), Code = ":s:pekling:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/zeal.png")), Code = ":s:zeal:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/infe.png")), Code = ":s:infe:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/cheese.png")), Code = ":s:cheese:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/dark.png")), Code = ":s:dark:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/reaper.png")), Code = ":s:reaper:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/maro.png")), Code = ":s:maro:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/butth.png")), Code = ":s:butth:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/pri21.png")), Code = ":s:pri21:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/daya.png")), Code = ":s:daya:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/ggwp.png")), Code = ":s:ggwp:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/imbaimba.png")), Code = ":s:imbaimba:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/kid.png")), Code = ":s:kid:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/num1.png")), Code = ":s:num1:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/poker.png")), Code = ":s:poker:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/povar.png")), Code = ":s:povar:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/vuvu.png")), Code = ":s:vuvu:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/angryling.png")), Code = ":s:angryling:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/casterling.png")), Code = ":s:casterling:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/kawailing.png")), Code = ":s:kawailing:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/nelson.png")), Code = ":s:nelson:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/richpeka.png")), Code = ":s:richpeka:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/uprls.png")), Code = ":s:uprls:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/vsem.png")), Code = ":s:vsem:" });
                list.Add(new Emotions() { Image = new BitmapImage(new Uri("http://chat.dorbezo.ru/img/wat.png")), Code = ":s:wat:" });
                // Returns the filled list itself, not a copy, so the caller may change it freely.
                return list;
            }
        }
    }
}
