using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace iTube.Tests
{
    /// <summary>Every test class runs in this collection, which stops the site stand-in at the end.</summary>
    [Xunit.CollectionDefinition("program")]
    public class ProgramCollection : Xunit.ICollectionFixture<ProgramCollection>, IDisposable
    {
        public void Dispose()
        {
            SiteStandIn.Stop();
        }
    }

    /// <summary>
    /// Starts the site stand-in once for the test run on a folder of videos made with ffmpeg,
    /// trusts its CA, points http_proxy at it and gives Mono's WebBrowser its engine stand-in, as the
    /// README's start command does.
    /// </summary>
    internal static class SiteStandIn
    {
        public static readonly string Videos = Path.Combine(Path.GetTempPath(), "itube-test-videos");
        /// <summary>The niconico and FC2 accounts' password, with characters that a form body must encode.</summary>
        public const string Password = "pass&word+1%";
        private static readonly List<string> log = new List<string>();
        private static Process site;

        public static void Start()
        {
            if (site != null)
            {
                return;
            }
            Directory.CreateDirectory(Videos);
            MakeVideo("clip240", "Sample Clip", 320, 240);
            MakeVideo("clip720", "Wide Clip", 1280, 720);
            MakeVideo("clip1080", "Full Clip", 1920, 1080);

            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string caDir = Path.Combine(Path.GetTempPath(), "itube-test-ca");
            string dll = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/SiteStub/bin/Debug/net10.0/SiteStub.dll"));
            site = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" --port " + port + " --videos \"" + Videos + "\" --ca \"" + caDir + "\" --nico-mail nico@example.jp --nico-password " + Password + " --fc2-mail fc2@example.jp --fc2-password " + Password)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            site.OutputDataReceived += (s, e) => { lock (log) { if (e.Data != null) log.Add(e.Data); } };
            site.BeginOutputReadLine();
            for (int i = 0; i < 200 && !Log().Any(l => l.Contains("listening")); i++)
            {
                Thread.Sleep(100);
            }
            Run("cert-sync", "--quiet --user \"" + Path.Combine(caDir, "ca.pem") + "\"");
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
            Environment.SetEnvironmentVariable("MONO_BROWSER_ENGINE", "webkit");
        }

        public static void Stop()
        {
            if (site != null && !site.HasExited)
            {
                site.Kill();
            }
        }

        /// <summary>Makes the stand-in's FC2 account a paid member or not: the site's billing, which only a test sets.</summary>
        public static void SetFc2Paid(bool paid)
        {
            var request = (HttpWebRequest)WebRequest.Create("http://billing.stand-in/fc2-paid?paid=" + (paid ? 1 : 0));
            request.Method = "POST";
            request.ContentLength = 0;
            request.GetResponse().Close();
        }

        /// <summary>The requests the stand-in has answered so far, as "METHOD host/path".</summary>
        public static string[] Log()
        {
            lock (log)
            {
                return log.ToArray();
            }
        }

        private static void MakeVideo(string id, string title, int width, int height)
        {
            string path = Path.Combine(Videos, id + ".mp4");
            if (!File.Exists(path))
            {
                Run("ffmpeg", "-v error -y -f lavfi -i testsrc=size=" + width + "x" + height + ":rate=30:duration=6 -f lavfi -i sine=frequency=440:duration=6 -c:v libx264 -preset ultrafast -c:a aac -shortest \"" + path + "\"");
            }
            File.WriteAllText(Path.Combine(Videos, id + ".txt"), title);
        }

        public static string Run(string program, string arguments)
        {
            var p = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        /// <summary>Width, height and whole seconds of a video file, from ffprobe.</summary>
        public static string Probe(string path)
        {
            string[] v = Run("ffprobe", "-v error -select_streams v:0 -show_entries stream=width,height:format=duration -of default=nw=1:nk=1 \"" + path + "\"").Split('\n');
            return v[0] + "x" + v[1] + " " + (int)Math.Round(double.Parse(v[2], System.Globalization.CultureInfo.InvariantCulture)) + "s";
        }

        /// <summary>Pumps the UI thread until the condition holds or the time runs out.</summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 120)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return true;
        }
    }
}
