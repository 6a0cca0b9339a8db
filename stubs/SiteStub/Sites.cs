// The pages and answers of each video site, as the program's download helpers read them,
// built from the requested id and the video folder.
using System.Net;

namespace SiteStub;

public class Sites
{
    private readonly VideoFolder videos;

    public Sites(VideoFolder videos, string nicoMail, string nicoPassword)
    {
        this.videos = videos;
    }

    public Response Handle(Request r)
    {
        if (r.Host == "www.youtube.com" && r.PathOnly == "/watch") return YouTubeWatch(r.Query("v"));
        if (r.Host.StartsWith("r") && r.Host.EndsWith(".googlevideo.com") && r.PathOnly == "/videoplayback") return YouTubeVideo(r.Query("id"), r.Query("itag"));
        return Response.NotFound();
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
}
