// The site stand-in's videos: one video file per video in a folder, its id the file name
// without extension, its title in <id>.txt beside it. Length and height come from ffprobe.
using System.Diagnostics;
using System.Globalization;

namespace SiteStub;

public class Video
{
    public string Id;
    public string Path;
    public string Title;
    public double Seconds;
    public int Height;
}

public class VideoFolder
{
    private readonly string folder;

    public VideoFolder(string folder)
    {
        this.folder = folder;
    }

    /// <summary>The video with this id, or null when the folder has none.</summary>
    public Video Find(string id)
    {
        if (string.IsNullOrEmpty(id) || id.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0 || !Directory.Exists(folder)) return null;
        string path = Directory.GetFiles(folder, id + ".*").FirstOrDefault(f => !f.EndsWith(".txt"));
        if (path == null) return null;
        string titleFile = System.IO.Path.Combine(folder, id + ".txt");
        var video = new Video { Id = id, Path = path, Title = File.Exists(titleFile) ? File.ReadAllText(titleFile).Trim() : id };
        var probe = Process.Start(new ProcessStartInfo("ffprobe", "-v error -show_entries format=duration:stream=height -of default=nw=1 \"" + path + "\"")
        {
            RedirectStandardOutput = true,
            UseShellExecute = false
        });
        foreach (var line in probe.StandardOutput.ReadToEnd().Split('\n'))
        {
            var kv = line.Trim().Split('=');
            if (kv[0] == "duration") double.TryParse(kv[1], NumberStyles.Float, CultureInfo.InvariantCulture, out video.Seconds);
            if (kv[0] == "height" && int.TryParse(kv[1], out int h)) video.Height = Math.Max(video.Height, h);
        }
        probe.WaitForExit();
        return video;
    }
}
