// Stand-in for dorbezo.ru and chat.dorbezo.ru, which are gone: an ASP.NET Core app bound to
// 127.0.0.1 that serves both hosts, told apart by the Host header, from a JSON data file
// (site.json beside it, or the path given as the first argument). Sessions, private messages and
// chat messages written during a run are kept in memory. It serves only the pages and the chat
// calls that the app reads, in the shapes the app's XPaths and JSON classes expect.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace Site;

/// <summary>
/// Handle reads any posted form first, then, under one lock, finds the session by its cookie and
/// routes the request to Chat or Site; each returns a status, content type and body that Handle
/// writes after leaving the lock. Site signs in on a POST to "/" with form_id user_login_block and
/// builds the front-page blocks and the stream pages that carry data-channel-id. Its /messages
/// pages answer 403 without a session. Chat answers GetUserInfo and accepts WriteMessage only with
/// the session's chat token. It serves a channel's lines newest first. Sign-in, replies, new
/// threads and chat lines all change the shared SiteData and session table, so they run inside that
/// lock.
/// </summary>
public class SiteUser
{
    public string uid { get; set; }
    public string name { get; set; }
    public string pass { get; set; }
    public string role { get; set; }
    public string created { get; set; }
    public List<string> favorites { get; set; } = new();
    public bool chatBan { get; set; }
}

public class SiteStream
{
    public string block { get; set; }
    public string href { get; set; }
    public string title { get; set; }
    public string image { get; set; }
    public string rating { get; set; }
    public string description { get; set; }
    public string channel { get; set; }
}

public class SitePost
{
    public string uid { get; set; }
    public string date { get; set; }
    public string text { get; set; }
}

public class SiteThread
{
    public string id { get; set; }
    public string subject { get; set; }
    public List<string> participants { get; set; } = new();
    public List<SitePost> posts { get; set; } = new();
}

public class ChatLine
{
    public string id { get; set; }
    public string uid { get; set; }
    public string name { get; set; }
    public string message { get; set; }
    public string date { get; set; }
    public string channelId { get; set; }
    public List<int> roleIds { get; set; } = new();
    public string role { get; set; }
}

public class SiteData
{
    public List<SiteUser> users { get; set; } = new();
    public List<SiteStream> streams { get; set; } = new();
    public List<SiteThread> threads { get; set; } = new();
    public Dictionary<string, List<ChatLine>> channels { get; set; } = new();
}

public class Session
{
    public SiteUser User;
    public string FormToken;
    public string ChatToken;
}

public class SiteServer
{
    public const string SessionCookie = "SESS4a29996287c6a61196a9cfc443f0fdb3";
    const string ThumbError = "/sites/all/themes/dorbezo/images/thumb-error.jpg";

    readonly SiteData data;
    readonly Dictionary<string, Session> sessions = new();
    readonly object gate = new();

    public SiteServer(SiteData data)
    {
        this.data = data;
    }

    public static SiteData Read(string path)
    {
        return JsonSerializer.Deserialize<SiteData>(File.ReadAllText(path));
    }

    /// <summary>
    /// Builds the web app on the given address ("http://127.0.0.1:0" takes a free port).
    /// </summary>
    public static WebApplication Build(string dataPath, string url)
    {
        var builder = WebApplication.CreateSlimBuilder();
        builder.WebHost.UseUrls(url);
        builder.Logging.ClearProviders();
        var app = builder.Build();
        var server = new SiteServer(Read(dataPath));
        app.Run(server.Handle);
        return app;
    }

    public static void Main(string[] args)
    {
        var dataPath = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "site.json");
        var port = Environment.GetEnvironmentVariable("SITE_PORT") ?? "8080";
        var app = Build(dataPath, "http://127.0.0.1:" + port);
        Console.WriteLine("dorbezo.ru and chat.dorbezo.ru stand-in on http://127.0.0.1:" + port + " from " + dataPath);
        app.Run();
    }

    public async Task Handle(HttpContext context)
    {
        var request = context.Request;
        var form = request.HasFormContentType ? await request.ReadFormAsync() : null;
        (int status, string type, string body) answer;
        lock (gate)
        {
            sessions.TryGetValue(request.Cookies[SessionCookie] ?? "", out var session);
            answer = request.Host.Host.StartsWith("chat.")
                ? Chat(request, form, session)
                : Site(context, form, session);
        }
        context.Response.StatusCode = answer.status;
        context.Response.ContentType = answer.type;
        await context.Response.WriteAsync(answer.body);
    }

    // dorbezo.ru

    (int, string, string) Site(HttpContext context, IFormCollection form, Session session)
    {
        var path = context.Request.Path.Value ?? "/";
        var post = form != null;

        if (path == "/" && post && form["form_id"] == "user_login_block")
        {
            var user = data.users.FirstOrDefault(u => u.name == form["name"] && u.pass == form["pass"]);
            if (user == null)
            {
                Visit(context.Response);
                return Page(200, "Главная", Front(null), Status("error", "Неверное имя пользователя или пароль."));
            }
            session = SignIn(context.Response, user);
            return Page(200, "Главная", Front(session));
        }
        if (path == "/")
            return Page(200, "Главная", Front(session));

        var stream = data.streams.FirstOrDefault(s => s.href == path && !string.IsNullOrEmpty(s.channel));
        if (stream != null)
            return Page(200, stream.title, "<h1>" + Html(stream.title) + "</h1><div id=\"chat\" data-channel-id=\"" + stream.channel + "\"></div>");

        if (path.StartsWith("/messages") && session == null)
            return Page(403, "Доступ запрещён", "<p>Войдите на сайт.</p>");

        if (path == "/messages")
            return Page(200, "Сообщения", Inbox(session));

        if (path.StartsWith("/messages/view/"))
        {
            var thread = data.threads.FirstOrDefault(t => "/messages/view/" + t.id == path && t.participants.Contains(session.User.uid));
            if (thread == null)
                return Page(404, "Страница не найдена", "");
            var status = "";
            if (post)
                status = Reply(thread, form, session);
            return Page(200, thread.subject, View(thread, session), status);
        }

        if (path.StartsWith("/messages/new/"))
        {
            var recipient = data.users.FirstOrDefault(u => "/messages/new/" + u.uid == path);
            if (recipient == null)
                return Page(404, "Страница не найдена", "");
            var status = post ? Write(form, session) : "";
            return Page(200, "Новое сообщение", NewForm(recipient, session), status);
        }

        return Page(404, "Страница не найдена", "");
    }

    Session SignIn(HttpResponse response, SiteUser user)
    {
        var id = Random();
        var session = new Session() { User = user, FormToken = Random(), ChatToken = Random() };
        sessions[id] = session;
        var options = Visit(response);
        // The forum's password cookie: a hash of the password, the same at every sign-in.
        response.Cookies.Append("bb_password", Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(user.pass))).ToLowerInvariant(), options);
        response.Cookies.Append("bb_userid", user.uid, options);
        response.Cookies.Append("drupal_uid", user.uid, options);
        response.Cookies.Append("drupal_user", user.name, options);
        response.Cookies.Append(SessionCookie, id, options);
        response.Cookies.Append("nocache", "1", options);
        return session;
    }

    /// <summary>
    /// The forum's cookies that every visitor gets, signed in or not; gives their options.
    /// </summary>
    static CookieOptions Visit(HttpResponse response)
    {
        var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
        var options = new CookieOptions() { Domain = ".dorbezo.ru", Path = "/" };
        response.Cookies.Append("bb_lastactivity", now, options);
        response.Cookies.Append("bb_lastvisit", now, options);
        response.Cookies.Append("bb_sessionhash", Random(), options);
        return options;
    }

    string Front(Session session)
    {
        var html = new StringBuilder();
        if (session != null)
            html.Append(Block("block-dorbezo_favorites-0", "Избранное", session.User.favorites.Select(f => data.streams.FirstOrDefault(s => s.href == f)).Where(s => s != null)));
        html.Append(Block("block-dorbezo_player-2", "Фан-стримы", data.streams.Where(s => s.block == "fan")));
        html.Append(Block("block-dorbezo_player-6", "Реальные стримы", data.streams.Where(s => s.block == "real")));
        html.Append(Block("block-dorbezo_player-5", "GOSU", data.streams.Where(s => s.block == "gosu")));
        return html.ToString();
    }

    static string Block(string id, string title, IEnumerable<SiteStream> streams)
    {
        var html = new StringBuilder("<div id=\"" + id + "\" class=\"block\"><div class=\"block-inner\"><div class=\"title\"><h2>" + title + "</h2></div><div class=\"item-list\"><ul>");
        foreach (var s in streams)
            html.Append("<li><a href=\"" + Html(s.href) + "\">" + Html(s.title) + "</a><div class=\"stream\"><div class=\"thumb\"><img src=\"" + Html(s.image) + "\"/></div>"
                + "<div class=\"info\"><strong>" + Html(s.title) + "</strong><p>" + Html(s.rating) + "</p><p>" + Html(s.description) + "</p></div></div></li>");
        return html.Append("</ul></div></div></div>").ToString();
    }

    string Inbox(Session session)
    {
        var html = new StringBuilder("<table class=\"privatemsg-list sticky-enabled\"><thead><tr><th></th><th>Тема</th><th>Участники</th><th>Последнее</th></tr></thead><tbody>");
        foreach (var t in data.threads.Where(t => t.participants.Contains(session.User.uid)))
            html.Append("<tr><td><input type=\"checkbox\"/></td><td><a href=\"/messages/view/" + t.id + "\">" + Html(t.subject) + "</a></td><td>"
                + Participants(t)
                + "</td><td>" + Html(t.posts.Last().date) + "</td></tr>");
        return html.Append("</tbody></table>").ToString();
    }

    string View(SiteThread thread, Session session)
    {
        var html = new StringBuilder("<div class=\"participants\">");
        html.Append(Participants(thread));
        html.Append("</div>");
        foreach (var p in thread.posts)
            html.Append("<div class=\"privatemsg-box\"><div class=\"avatar\"></div><div class=\"message\"><div class=\"header\"><span>" + Html(Name(p.uid)) + "</span><span>" + Html(p.date)
                + "</span></div><div class=\"body\"><p>" + Html(p.text) + "</p></div></div></div>");
        html.Append("<div class=\"reply\"><input type=\"hidden\" name=\"form_build_id\" value=\"form-" + Random() + "\"/>"
            + "<input type=\"hidden\" name=\"form_token\" value=\"" + session.FormToken + "\"/><input type=\"hidden\" name=\"form_id\" value=\"privatemsg_new\"/>"
            + "<textarea name=\"body\"></textarea></div>");
        return html.ToString();
    }

    string NewForm(SiteUser recipient, Session session)
    {
        return "<form method=\"post\"><input type=\"text\" name=\"recipient\" value=\"" + Html(recipient.name) + "\"/><input type=\"text\" name=\"subject\"/><textarea name=\"body\"></textarea>"
            + "<input type=\"hidden\" name=\"form_build_id\" value=\"form-" + Random() + "\"/><input type=\"hidden\" name=\"form_token\" value=\"" + session.FormToken + "\"/>"
            + "<input type=\"hidden\" name=\"form_id\" value=\"privatemsg_new\"/><input type=\"submit\" name=\"op\" value=\"Отправить сообщение\"/></form>";
    }

    /// <summary>
    /// The form's own checks; gives the error, or null when the form may be taken.
    /// </summary>
    static string Check(IFormCollection form, Session session)
    {
        if (form["form_token"] != session.FormToken)
            return "Форма устарела. Обновите страницу и отправьте её ещё раз.";
        if (string.IsNullOrWhiteSpace(form["body"]))
            return "Поле «Сообщение» обязательно для заполнения.";
        return null;
    }

    string Reply(SiteThread thread, IFormCollection form, Session session)
    {
        var error = Check(form, session);
        if (error != null)
            return Status("error", error);
        thread.posts.Add(new SitePost() { uid = session.User.uid, date = Now(), text = form["body"] });
        return Status("status", "Сообщение отправлено.");
    }

    string Write(IFormCollection form, Session session)
    {
        var error = Check(form, session);
        var recipient = data.users.FirstOrDefault(u => u.name == form["recipient"]);
        if (error == null && recipient == null)
            error = "Пользователь «" + form["recipient"] + "» не найден.";
        if (error != null)
            return Status("error", error);
        var id = NextId(data.threads.Select(t => t.id));
        data.threads.Add(new SiteThread()
        {
            id = id,
            subject = string.IsNullOrWhiteSpace(form["subject"]) ? "(без темы)" : form["subject"].ToString(),
            participants = new List<string>() { session.User.uid, recipient.uid }.Distinct().ToList(),
            posts = new List<SitePost>() { new SitePost() { uid = session.User.uid, date = Now(), text = form["body"] } }
        });
        return Status("status", "Сообщение отправлено.");
    }

    // chat.dorbezo.ru

    (int, string, string) Chat(HttpRequest request, IFormCollection form, Session session)
    {
        var path = request.Path.Value ?? "/";
        const string json = "application/json; charset=utf-8";

        if (path == "/gate.php" && form == null && request.Query["task"] == "GetUserInfo")
            return (200, json, JsonSerializer.Serialize(UserInfo(session)));

        if (path == "/gate.php" && form != null && form["task"] == "WriteMessage")
        {
            string error = null;
            if (session == null || form["token"] != session.ChatToken)
                error = "Неверный токен. Обновите страницу.";
            else if (session.User.chatBan)
                error = "Вы заблокированы в чате.";
            else if (!IsChannel(form["channel_id"]))
                error = "Канал не найден.";
            if (error != null)
                return (200, json, JsonSerializer.Serialize(new { error }));

            var channel = ChannelOf(form["channel_id"]);
            channel.Add(new ChatLine()
            {
                id = NextId(channel.Select(m => m.id)),
                uid = session.User.uid,
                name = session.User.name,
                message = form["message"],
                date = Now(),
                channelId = form["channel_id"],
                role = session.User.role
            });
            return (200, json, "{}");
        }

        if (path.StartsWith("/memfs/channel-") && path.EndsWith(".json"))
        {
            var id = path.Substring("/memfs/channel-".Length, path.Length - "/memfs/channel-".Length - ".json".Length);
            if (!IsChannel(id))
                return (404, json, "{}");
            // The newest message first, as the chat server keeps them.
            return (200, json, JsonSerializer.Serialize(new { messages = ChannelOf(id).AsEnumerable().Reverse() }));
        }

        return (404, "text/plain", "not found");
    }

    object UserInfo(Session session)
    {
        if (session == null)
            return new { uid = "0", name = "", type = "anon", rights = 0, roleIds = new List<int>() };
        var user = session.User;
        return new
        {
            uid = user.uid,
            name = user.name,
            created = user.created,
            rid = user.role,
            banExpirationTime = user.chatBan ? "0" : null,
            banTime = user.chatBan ? "1" : null,
            ban = user.chatBan,
            isModerator = user.role == "moderator" ? "1" : "0",
            isAdmin = user.role == "admin" ? "1" : "0",
            isRoot = user.role == "root" ? "1" : "0",
            roleIds = new List<int>(),
            type = "user",
            rights = user.chatBan ? 0 : 1,
            token = session.ChatToken
        };
    }

    bool IsChannel(string id)
    {
        return data.channels.ContainsKey(id) || data.streams.Any(s => s.channel == id);
    }

    List<ChatLine> ChannelOf(string id)
    {
        if (!data.channels.TryGetValue(id, out var channel))
            data.channels[id] = channel = new List<ChatLine>();
        return channel;
    }

    /// <summary>
    /// The thread's participants, each a link to their page.
    /// </summary>
    string Participants(SiteThread thread)
    {
        return string.Join(", ", thread.participants.Select(p => "<a href=\"/users/" + p + "\">" + Html(Name(p)) + "</a>"));
    }

    string Name(string uid)
    {
        return data.users.FirstOrDefault(u => u.uid == uid)?.name ?? uid;
    }

    /// <summary>
    /// The site's page frame: the status or error message above the content, which stands in
    /// the section's second div.
    /// </summary>
    static (int, string, string) Page(int status, string title, string content, string message = "")
    {
        return (status, "text/html; charset=utf-8", "<!DOCTYPE html><html><head><title>" + Html(title) + " | DORBEZO</title></head><body>" + message
            + "<div id=\"content\"><div class=\"section\"><h1 class=\"title\">" + Html(title) + "</h1><div class=\"tabs\"></div><div class=\"content\">" + content + "</div></div></div></body></html>");
    }

    static string Status(string kind, string text)
    {
        return "<div class=\"messages " + kind + "\">" + Html(text) + "</div>";
    }

    /// <summary>
    /// Escapes as the site does: only the characters that HTML itself needs.
    /// </summary>
    static string Html(string text)
    {
        return (text ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&#039;");
    }

    /// <summary>
    /// The id after the highest one given, as the site numbers threads and chat messages.
    /// </summary>
    static string NextId(IEnumerable<string> ids)
    {
        return (ids.Select(int.Parse).DefaultIfEmpty(0).Max() + 1).ToString();
    }

    static string Now()
    {
        return DateTime.Now.ToString("dd.MM.yyyy HH:mm");
    }

    static string Random()
    {
        return Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
    }
}
