// The pages and answers of each video site, as the program's download helpers read them,
// built from the requested id and the video folder.
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace SiteStub;

public class Sites
{
    private readonly VideoFolder videos;
    private readonly string nicoMail;
    private readonly string nicoPassword;
    private readonly HashSet<string> nicoSessions = new();
    private readonly string fc2Mail;
    private readonly string fc2Password;
    private readonly HashSet<string> fc2Sessions = new();
    private bool fc2Paid;

    public Sites(VideoFolder videos, string nicoMail, string nicoPassword, string fc2Mail, string fc2Password)
    {
        this.videos = videos;
        this.nicoMail = nicoMail;
        this.nicoPassword = nicoPassword;
        this.fc2Mail = fc2Mail;
        this.fc2Password = fc2Password;
    }

    public Response Handle(Request r)
    {
        string path = r.PathOnly;
        if (r.Host == "www.youtube.com" && path == "/watch") return YouTubeWatch(r.Query("v"));
        if (r.Host.StartsWith("r") && r.Host.EndsWith(".googlevideo.com") && path == "/videoplayback") return YouTubeVideo(r.Query("id"), r.Query("itag"));
        if (r.Host == "video.google.com" && path == "/videohosted") return GoogleVideoPage(r.Query("docid"));
        if (r.Host == "vp.video.google.com" && path == "/videodownload") return FileOf(r.Query("docid"));
        if (r.Host == "secure.nicovideo.jp" && path == "/secure/login.php" && r.Method == "POST") return NicoLogin(r);
        if (r.Host.EndsWith(".nicovideo.jp") && !NicoSession(r)) return Response.NotFound();
        if (r.Host == "www.nicovideo.jp" && path.StartsWith("/watch/")) return NicoWatch(path.Substring(7));
        if (r.Host == "www.nicovideo.jp" && path == "/api/getflv") return NicoGetFlv(r.Query("v"));
        if (r.Host == "smile.nicovideo.jp" && path == "/smile") return FileOf(r.Query("v"));
        if (r.Host == "www.dailymotion.com" && path.StartsWith("/video/")) return DailymotionPage(path.Substring(7));
        if (r.Host == "www.dailymotion.com" && path.StartsWith("/embed/video/")) return DailymotionEmbed(path.Substring(13));
        if (r.Host == "www.dailymotion.com" && path.StartsWith("/cdn/H264-")) return DailymotionVideo(path);
        if (r.Host == "www.ustream.tv" && path.StartsWith("/recorded/")) return UstreamPage(path.Substring(10).Split('/')[0]);
        if (r.Host == "rgw.ustream.tv" && path == "/gateway.php" && r.Method == "POST") return UstreamGateway(r.Body);
        if (r.Host == "tcdn.ustream.tv" && path.StartsWith("/video/")) return FileOf(System.IO.Path.GetFileNameWithoutExtension(path));
        if (r.Host == "video.fc2.com" && (path.StartsWith("/content/") || path.StartsWith("/a/content/"))) return Fc2Page(path.Substring(path.IndexOf("/content/") + 9));
        if (r.Host == "video.fc2.com" && path == "/ginfo.php") return Fc2Ginfo(r);
        if (r.Host == "cdn.video.fc2.com" && path.StartsWith("/up/hq/")) return Fc2MemberVideo(System.IO.Path.GetFileNameWithoutExtension(path), r.Query("px-time"), r.Query("px-hash"));
        if (r.Host == "cdn.video.fc2.com" && path.StartsWith("/up/")) return Fc2Video(System.IO.Path.GetFileNameWithoutExtension(path), r.Query("mid"));
        if (r.Host == "secure.id.fc2.com" && path == "/index.php" && r.Method == "POST") return Fc2Login(r);
        if (r.Host == "video.fc2.com" && path == "/logoff.php") return Fc2Logoff(r);
        if (r.Host == "video.fc2.com" && path == "/payment_register") return Fc2PaymentRegister(r);
        if (r.Host == "video.fc2.com" && path == "/ginfo_payment.php") return Fc2GinfoPayment(r);
        if (r.Host == "video.fc2.com" || r.Host == "secure.id.fc2.com") return Response.Html("<html><head><title>FC2動画</title></head><body>FC2動画</body></html>\n");
        if (r.Host == "billing.stand-in" && path == "/fc2-paid" && r.Method == "POST") return Fc2SetPaid(r.Query("paid") == "1");
        return Response.NotFound();
    }

    Response FileOf(string id)
    {
        var v = videos.Find(id);
        return v == null ? Response.NotFound() : Response.File(v.Path);
    }

    // ---- YouTube ----

    /// <summary>The itags offered for a video: the higher ones only when its height reaches them.</summary>
    static IEnumerable<int> YouTubeItags(Video v)
    {
        if (v.Height >= 1080) yield return 37;
        if (v.Height >= 720) yield return 22;
        if (v.Height >= 480) yield return 35;
        yield return 34;
        yield return 18;
        yield return 5;
    }

    static string YouTubeEntry(string id, int itag, string type)
    {
        return "url=" + WebUtility.UrlEncode("http://r1---sn-stub.googlevideo.com/videoplayback?id=" + id + "&itag=" + itag) + "\\u0026type=" + WebUtility.UrlEncode(type);
    }

    Response YouTubeWatch(string id)
    {
        var v = videos.Find(id);
        if (v == null) return Response.NotFound();
        var map = YouTubeItags(v).Select(itag => YouTubeEntry(id, itag, itag == 37 || itag == 22 || itag == 18 ? "video/mp4" : "video/x-flv"));
        return Response.Html("<html><head><title>" + WebUtility.HtmlEncode(v.Title) + " - YouTube</title></head><body>\n" +
            "<script>var ytplayer = ytplayer || {};ytplayer.config = {\"args\":{\"length_seconds\":\"" + (int)v.Seconds + "\"," +
            "\"url_encoded_fmt_stream_map\":\"" + string.Join(",", map) + "\"," +
            "\"adaptive_fmts\":\"" + YouTubeEntry(id, 140, "audio/mp4") + "\"}};</script>\n</body></html>\n");
    }

    Response YouTubeVideo(string id, string itag)
    {
        var v = videos.Find(id);
        if (v == null || !YouTubeItags(v).Contains(int.Parse(itag ?? "0"))) return Response.NotFound();
        return Response.File(v.Path);
    }

    // ---- Google Video ----

    Response GoogleVideoPage(string docid)
    {
        var v = videos.Find(docid);
        if (v == null) return Response.NotFound();
        string link = WebUtility.UrlEncode("http://vp.video.google.com/videodownload?docid=" + docid);
        return Response.Html("<html><head><title>" + WebUtility.HtmlEncode(v.Title) + "</title></head><body>\n" +
            "<script>var VP_videoDurationMs=" + (int)(v.Seconds * 1000) + ";\n" +
            "var flashvars = 'videoUrl\\x3d" + link + "\\x26thumbnailUrl\\x3dhttp%3A%2F%2Fvp.video.google.com%2Fthumbnail%3Fdocid%3D" + docid + "';</script>\n</body></html>\n");
    }

    // ---- niconico ----

    Response NicoLogin(Request r)
    {
        bool ok = nicoMail != null && r.Form("mail") == nicoMail && r.Form("password") == nicoPassword;
        var response = Response.Html("<html><body>" + (ok ? "logged in" : "login failed") + "</body></html>");
        response.Headers.Add("x-niconico-authflag: " + (ok ? "1" : "0"));
        if (ok)
        {
            string session = "user_session_" + Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
            lock (nicoSessions) nicoSessions.Add(session);
            response.Headers.Add("Set-Cookie: user_session=" + session + "; path=/; domain=.nicovideo.jp");
            // The browser's login post names the page to go on to; the download helper's does not.
            if (r.Form("next_url") != null)
            {
                response.Status = 302;
                response.Headers.Add("Location: " + r.Form("next_url"));
            }
        }
        return response;
    }

    bool NicoSession(Request r)
    {
        string session = r.Cookie("user_session");
        lock (nicoSessions) return session != null && nicoSessions.Contains(session);
    }

    Response NicoWatch(string id)
    {
        var v = videos.Find(id);
        if (v == null) return Response.NotFound();
        return Response.Html("<html><head><title>" + WebUtility.HtmlEncode(v.Title) + " - ニコニコ動画</title></head><body>\n" +
            "<p class=\"videoHeaderTitle\"><span class=\"originalVideoTitle\">" + WebUtility.HtmlEncode(v.Title) + "</span></p>\n</body></html>\n");
    }

    /// <summary>Form-encoded fields; the code url-decodes the body once, then the url once more.</summary>
    Response NicoGetFlv(string id)
    {
        var v = videos.Find(id);
        if (v == null) return Response.NotFound();
        string url = WebUtility.UrlEncode("http://smile.nicovideo.jp/smile?v=" + id);
        return Response.Text("thread_id=1&l=" + (int)(v.Seconds * 1000) + "&url=" + WebUtility.UrlEncode(url) + "&done=true");
    }

    // ---- Dailymotion ----

    static readonly (int Width, int Height)[] DailymotionSizes = { (1920, 1080), (1280, 720), (848, 480), (512, 384), (320, 240) };

    Response DailymotionPage(string id)
    {
        var v = videos.Find(id);
        if (v == null) return Response.NotFound();
        return Response.Html("<html><head><title>" + WebUtility.HtmlEncode(v.Title) + " - デイリーモーション動画</title></head><body>\n" +
            "<script>var DM_CurrentVideoXID='" + id + "';</script>\n</body></html>\n");
    }

    /// <summary>Each H264 link offered for the video's height, each in its own object.</summary>
    Response DailymotionEmbed(string id)
    {
        var v = videos.Find(id);
        if (v == null) return Response.NotFound();
        var qualities = DailymotionSizes.Where(s => v.Height >= s.Height || s.Width == 320)
            .Select(s => "\"" + s.Height + "\":[{\"type\":\"video\\/mp4\",\"url\":\"http:\\/\\/www.dailymotion.com\\/cdn\\/H264-" + s.Width + "x" + s.Height + "\\/video\\/" + id + ".mp4\"}]");
        return Response.Html("<html><body><script>var config = {\"metadata\":{\"id\":\"" + id + "\",\"qualities\":{" + string.Join(",", qualities) + "}}};</script></body></html>\n");
    }

    Response DailymotionVideo(string path)
    {
        string id = System.IO.Path.GetFileNameWithoutExtension(path);
        var v = videos.Find(id);
        if (v == null || !DailymotionSizes.Any(s => path.StartsWith("/cdn/H264-" + s.Width + "x" + s.Height + "/") && (v.Height >= s.Height || s.Width == 320))) return Response.NotFound();
        return Response.File(v.Path);
    }

    // ---- USTREAM ----

    Response UstreamPage(string id)
    {
        var v = videos.Find(id);
        if (v == null) return Response.NotFound();
        return Response.Html("<html><head><meta property=\"og:title\" content=\"" + WebUtility.HtmlEncode(v.Title) + "\" /></head><body>\n" +
            "<script>var flashvars = \"vid=" + id + "&autoplay=false\";</script>\n" +
            "<img src=\"http://static-cdn1.ustream.tv/i/video/picture/0/1/" + id + "/" + id + "_1,120x90,r:1.jpg\" />\n</body></html>\n");
    }

    /// <summary>
    /// The AMF0 gateway: reads the videoId string field out of the posted Viewer.getVideo call
    /// and answers /1/onResult with an object whose flv field is the tcdn link of that video.
    /// </summary>
    Response UstreamGateway(byte[] body)
    {
        string id = AmfString(body, "videoId");
        if (AmfString(body, "Viewer.getVideo", false) == null || videos.Find(id) == null) return Response.NotFound();
        var amf = new List<byte> { 0, 0, 0, 0, 0, 1 };
        AddUtf(amf, "/1/onResult");
        AddUtf(amf, "null");
        amf.AddRange(new byte[] { 0xff, 0xff, 0xff, 0xff, 0x03 });
        AddUtf(amf, "flv");
        amf.Add(0x02);
        AddUtf(amf, "http://tcdn.ustream.tv/video/" + id + ".flv");
        amf.AddRange(new byte[] { 0, 0, 0x09 });
        return new Response { ContentType = "application/x-amf", Body = amf.ToArray() };
    }

    static void AddUtf(List<byte> amf, string s)
    {
        var bytes = Encoding.UTF8.GetBytes(s);
        amf.Add((byte)(bytes.Length >> 8));
        amf.Add((byte)bytes.Length);
        amf.AddRange(bytes);
    }

    /// <summary>
    /// The string after the length-prefixed name in an AMF0 body: with a value, the string that
    /// follows the field name and its 0x02 marker; without, the name itself when it is there.
    /// </summary>
    static string AmfString(byte[] body, string name, bool value = true)
    {
        var key = new List<byte>();
        AddUtf(key, name);
        if (value) key.Add(0x02);
        for (int i = 0; i + key.Count <= body.Length; i++)
        {
            if (!body.AsSpan(i, key.Count).SequenceEqual(key.ToArray())) continue;
            if (!value) return name;
            int at = i + key.Count;
            if (at + 2 > body.Length) return null;
            int length = (body[at] << 8) | body[at + 1];
            return at + 2 + length <= body.Length ? Encoding.UTF8.GetString(body, at + 2, length) : null;
        }
        return null;
    }

    // ---- FC2 ----

    private readonly string fc2Secret = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));

    /// <summary>A token of this run for the video: the page's tk ("tk"), the link's mid ("mid").</summary>
    string Fc2Token(string what, string id)
    {
        return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(fc2Secret + what + id)), 0, 16).ToLowerInvariant();
    }

    /// <summary>The player page: its FlashVars name the video and its token, the player's address is the info request's referer.</summary>
    Response Fc2Page(string id)
    {
        var v = videos.Find(id);
        if (v == null) return Response.NotFound();
        return Response.Html("<html><head><title>" + WebUtility.HtmlEncode(v.Title) + " - FC2動画</title>\n" +
            "<script type=\"text/javascript\">\nfunction getKey() {\n  return \"" + Fc2Token("gk", id) + "\";\n}\n</script>\n</head><body>\n" +
            "<object data=\"http://video.fc2.com/flv3_payment.swf?t=" + DateTime.UtcNow.ToString("yyyyMMdd") + "\">\n" +
            "<param name=\"FlashVars\" value=\"i=" + id + "&tk=" + Fc2Token("tk", id) + "&from=2&lang=ja&\">\n</object>\n</body></html>\n");
    }

    /// <summary>
    /// The video info for upid (also in v), asked from the player: with the page's tk, a mimi of
    /// 32 lowercase hex digits and the player as referer, the video's path and its mid; else an
    /// error text.
    /// </summary>
    Response Fc2Ginfo(Request r)
    {
        string id = r.Query("upid");
        var v = Fc2InfoAsked(r) ? videos.Find(id) : null;
        return Response.Text(v == null ? "err_code=403&" : "filepath=http://cdn.video.fc2.com/up/" + id + System.IO.Path.GetExtension(v.Path) + "&mid=" + Fc2Token("mid", id) + "&");
    }

    /// <summary>Whether the info request names its video in upid and v, with the page's tk, a mimi of 32 lowercase hex digits and the player as referer.</summary>
    bool Fc2InfoAsked(Request r)
    {
        string id = r.Query("upid");
        return id != null && r.Query("v") == id && r.Query("tk") == Fc2Token("tk", id)
            && System.Text.RegularExpressions.Regex.IsMatch(r.Query("mimi") ?? "", "^[0-9a-f]{32}$")
            && r.Headers.GetValueOrDefault("Referer", "").StartsWith("http://video.fc2.com/flv3_payment.swf?t=");
    }

    /// <summary>
    /// The paid member's info: the mp4 link, with the time and hash (cdnt, cdnh, the last field)
    /// that its download needs as px-time and px-hash.
    /// </summary>
    Response Fc2GinfoPayment(Request r)
    {
        string id = r.Query("upid");
        if (!Fc2InfoAsked(r) || !fc2Paid || !Fc2Session(r) || videos.Find(id) == null) return Response.Text("err_code=403&");
        string time = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
        return Response.Text("filepath=http://cdn.video.fc2.com/up/hq/" + id + ".mp4&mid=" + Fc2Token("mid", id) + "&cdnt=" + time + "&cdnh=" + Fc2Token("px" + time, id));
    }

    Response Fc2MemberVideo(string id, string time, string hash)
    {
        return time != null && hash == Fc2Token("px" + time, id) ? FileOf(id) : Response.NotFound();
    }

    /// <summary>The account's login post: with the right email and password, a session cookie for .fc2.com.</summary>
    Response Fc2Login(Request r)
    {
        bool ok = fc2Mail != null && r.Form("mode") == "login" && r.Form("email") == fc2Mail && r.Form("password") == fc2Password;
        var response = Response.Html("<html><body>" + (ok ? "ログインしました" : "メールアドレスまたはパスワードが違います") + "</body></html>");
        if (ok)
        {
            string session = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
            lock (fc2Sessions) fc2Sessions.Add(session);
            response.Headers.Add("Set-Cookie: fc2_session=" + session + "; path=/; domain=.fc2.com");
        }
        return response;
    }

    bool Fc2Session(Request r)
    {
        string session = r.Cookie("fc2_session");
        lock (fc2Sessions) return session != null && fc2Sessions.Contains(session);
    }

    Response Fc2Logoff(Request r)
    {
        string session = r.Cookie("fc2_session");
        lock (fc2Sessions) if (session != null) fc2Sessions.Remove(session);
        var response = Response.Html("<html><body>ログアウトしました</body></html>");
        response.Headers.Add("Set-Cookie: fc2_session=; path=/; domain=.fc2.com; expires=Thu, 01 Jan 1970 00:00:00 GMT");
        return response;
    }

    /// <summary>The membership page: it says that the account is a paid member only when it is one.</summary>
    Response Fc2PaymentRegister(Request r)
    {
        bool paid = fc2Paid && Fc2Session(r);
        return Response.Html("<html><head><title>FC2動画 有料会員</title></head><body>\n<p>" +
            (paid ? "有料会員として登録されています" : "有料会員に登録すると高画質で見られます") + "</p>\n</body></html>\n");
    }

    /// <summary>
    /// The site's billing, which is not rebuilt: the account is unpaid unless a test's own call
    /// (POST http://billing.stand-in/fc2-paid?paid=1) makes it paid.
    /// </summary>
    Response Fc2SetPaid(bool paid)
    {
        fc2Paid = paid;
        return Response.Html("paid=" + (paid ? 1 : 0));
    }

    Response Fc2Video(string id, string mid)
    {
        return mid == Fc2Token("mid", id) ? FileOf(id) : Response.NotFound();
    }
}
