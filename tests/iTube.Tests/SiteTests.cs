/*
 * Drives FormMain on the shared UI thread through the Ui helpers for each video site. A test
 * queues a site URL with a menu item, answers the save dialog, waits for the job, then checks the
 * status label, the frame size and length that SiteStandIn.Probe reports for the saved file, the
 * title in the last history row, and the request lines in SiteStandIn.Log(). Each test calls
 * SiteStandIn.Start and rebuilds the Movie_DL4 folder before opening the form, because FormMain
 * keeps its settings in static fields and in that folder.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace iTube.Tests
{
    [Collection("program")]
    public class SiteTests
    {
        /// <summary>
        /// settings.ini text with the Niconico id and password encrypted under Ui.Key, as FormMain
        /// reads them at start; the password is SiteStandIn.Password, so the login succeeds.
        /// </summary>
        private static readonly string NicoAccount = "[general]\nn_id=" + FormMain.EncryptString("nico@example.jp", Ui.Key) +
            "\nn_pw=" + FormMain.EncryptString(SiteStandIn.Password, Ui.Key) + "\n";
        /// <summary>
        /// The same layout for the FC2 account (f_id and f_pw), used only by the paid-member test.
        /// </summary>
        private static readonly string Fc2Account = "[general]\nf_id=" + FormMain.EncryptString("fc2@example.jp", Ui.Key) +
            "\nf_pw=" + FormMain.EncryptString(SiteStandIn.Password, Ui.Key) + "\n";

        /// <summary>Queues the URL for a file through PC用, waits, and returns the frame size and length.</summary>
        private static string Job(string settings, string url, string menuItem, out string title)
        {
            // The lambda runs on the UI thread, and C# does not let a lambda assign an out
            // parameter, so the results go through these locals and are copied out after Ui.Run
            // returns.
            string result = null, lastTitle = null;
            Ui.Run(() =>
            {
                SiteStandIn.Start();
                Ui.FreshHome(settings);
                using (var form = Ui.Start())
                {
                    // Every test in this file saves to this one path; QueueToFile deletes it
                    // first, so a file left by an earlier test cannot pass the checks.
                    string target = Path.Combine(Path.GetTempPath(), "itube-site.mp4");
                    // File type 1 is the first entry of the save dialog; the call returns once the
                    // queue is empty and a new history row exists.
                    Ui.QueueToFile(form, url, menuItem, "saveFileDialog1", target, 1);
                    // "完了" is checked before probing, so a job that stopped early fails here
                    // rather than on the file.
                    Assert.Equal("完了", Ui.Get<Label>(form, "lblStatus").Text);
                    result = SiteStandIn.Probe(target);
                    // Column 1 of the newest history row holds the title the job found.
                    lastTitle = Ui.Get<ListView>(form, "listViewLog").Items.Cast<ListViewItem>().Last().SubItems[1].Text;
                }
            }, 300);
            title = lastTitle;
            return result;
        }

        [Fact]
        public void GoogleVideoGoesThroughTheVideohostedPage()
        {
            // The iPod standard-size item gives 320x240.
            Assert.Equal("320x240 5s", Job("[general]\n", "http://video.google.com/videoplay?docid=clip240", "ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem", out string title));
            Assert.Equal("Sample Clip", title);
        }

        [Fact]
        public void NiconicoLogsInThenFetchesWatchPageGetflvAndVideo()
        {
            // The iPhone standard-size item gives 480x320; NicoAccount makes the job log in before
            // it reads the watch page.
            Assert.Equal("480x320 5s", Job(NicoAccount, "http://www.nicovideo.jp/watch/clip240", "ToFileSizeiPhoneNomalQualitySizeStandardToolStripMenuItem", out string title));
            Assert.Equal("Sample Clip", title);
        }

        [Fact]
        public void DailymotionTakesTheLargestH264LinkOfTheEmbedPage()
        {
            Assert.Equal("320x180 5s", Job("[general]\n", "http://www.dailymotion.com/video/clip720", "ToFileSizeiPodNomalQualitySizeWideToolStripMenuItem", out string title));
            Assert.StartsWith("Wide Clip", title);
            // The 1280x720 H264 link is fetched and the 848x480 one is not, which shows the
            // largest link was chosen.
            Assert.Contains(SiteStandIn.Log(), l => l.EndsWith("/cdn/H264-1280x720/video/clip720.mp4"));
            Assert.DoesNotContain(SiteStandIn.Log(), l => l.Contains("/cdn/H264-848x480/video/clip720"));
        }

        [Fact]
        public void UstreamAsksTheAmfGatewayForTheTcdnLink()
        {
            Assert.Equal("1024x576 5s", Job("[general]\n", "http://www.ustream.tv/recorded/clip240", "ToFileSizeiPadNomalQualitySizeWideToolStripMenuItem", out string title));
            Assert.Contains("Sample Clip", title);
            // This exact log line shows one POST went to the gateway.
            Assert.Contains(SiteStandIn.Log(), l => l == "POST rgw.ustream.tv/gateway.php");
        }

        [Fact]
        public void Fc2CutsTheExtraParametersAndAsksGinfoWithThePageTokens()
        {
            // The URL carries "&otag=1" after the id; the ginfo request must begin with
            // otag=0&upid=clip240&, which shows the extra parameter was cut.
            Assert.Equal("320x240 5s", Job("[general]\n", "http://video.fc2.com/a/content/clip240&otag=1", "ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem", out string title));
            Assert.Equal("SampleClip", title);
            Assert.Contains(SiteStandIn.Log(), l => l.StartsWith("GET video.fc2.com/ginfo.php?otag=0&upid=clip240&"));
        }

        [Fact]
        public void Fc2PaidMemberLogsInOnThePageAndTakesTheHighQualityLink()
        {
            Ui.Run(() =>
            {
                SiteStandIn.Start();
                // Paid mode is switched on before the form starts; the finally block switches it
                // off again so later tests fetch as a free account.
                SiteStandIn.SetFc2Paid(true);
                try
                {
                    Ui.FreshHome(Fc2Account);
                    using (var form = Ui.Start())
                    {
                        var url = Ui.Get<TextBox>(form, "txtURL");
                        url.Text = "http://video.fc2.com/content/clip240";
                        // Simulates pressing Enter in the URL box by invoking the private handler
                        // with '\r', before the job is queued with the same text.
                        Ui.Call(form, "txtURL_KeyPress", url, new KeyPressEventArgs('\r'));
                        string target = Path.Combine(Path.GetTempPath(), "itube-site.mp4");
                        Ui.QueueToFile(form, url.Text, "ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem", "saveFileDialog1", target, 1);
                        Assert.Equal("完了", Ui.Get<Label>(form, "lblStatus").Text);
                        Assert.Equal("320x240 5s", SiteStandIn.Probe(target));
                        // The high-quality path, with a px-hash parameter, shows the paid link was
                        // used.
                        Assert.Contains(SiteStandIn.Log(), l => l.StartsWith("GET cdn.video.fc2.com/up/hq/clip240.mp4?") && l.Contains("&px-hash="));
                    }
                }
                finally
                {
                    SiteStandIn.SetFc2Paid(false);
                }
            }, 300);
        }

        [Fact]
        public void Fc2CancelDuringTheDownloadStopsItBeforeTheVideoHasArrived()
        {
            Ui.Run(() =>
            {
                SiteStandIn.Start();
                Ui.FreshHome("[general]\n");
                using (var form = Ui.Start())
                {
                    // キャンセル arrives through the message queue as the video starts to arrive.
                    string target = Path.Combine(Path.GetTempPath(), "itube-site.mp4");
                    var status = Ui.Get<Label>(form, "lblStatus");
                    // The cancel click is posted once the status reads "ダウンロード中...", while the
                    // video is arriving.
                    Ui.CancelWhen(form, "ダウンロード中...");
                    // A cancelled job may write no history row, so the wait ends on the "中止しました"
                    // status instead.
                    Ui.QueueToFile(form, "http://video.fc2.com/content/clip1080", "ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem", "saveFileDialog1", target, 1, () => status.Text == "中止しました");
                    // The partial file at FLVPath is shorter than the source video, so the
                    // download stopped before the whole video arrived.
                    Assert.True(new FileInfo(Ui.Get<string>(form, "FLVPath")).Length < new FileInfo(Path.Combine(SiteStandIn.Videos, "clip1080.mp4")).Length);
                    Assert.False(File.Exists(target));
                }
            });
        }

        [Fact]
        public void NiconicoWithAWrongPasswordSaysSoAndFetchesNothing()
        {
            Ui.Run(() =>
            {
                SiteStandIn.Start();
                Ui.FreshHome(NicoAccount);
                using (var form = Ui.Start())
                {
                    // Start has already loaded the right password from settings.ini; overwriting
                    // the static field makes the login fail.
                    FormMain.n_pw = "wrong";
                    string message = null, target = Path.Combine(Path.GetTempPath(), "itube-site.mp4");
                    Ui.AnswerMessage(text => message = text);
                    // The log length is taken before the job, so only requests made by this job
                    // are compared.
                    int requests = SiteStandIn.Log().Length;
                    Ui.QueueToFile(form, "http://www.nicovideo.jp/watch/clip240", "ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem", "saveFileDialog1", target, 1, () => message != null);
                    Assert.StartsWith("ログインできませんでした", message);
                    Assert.Equal("中止しました", Ui.Get<Label>(form, "lblStatus").Text);
                    // After the job starts, the login POST is the only nicovideo.jp request, so no
                    // watch page or video is fetched after the failed login.
                    Assert.Equal(new[] { "POST secure.nicovideo.jp/secure/login.php" }, SiteStandIn.Log().Skip(requests).Where(l => l.Contains("nicovideo.jp")).ToArray());
                    Assert.False(File.Exists(target));
                }
            }, 180);
        }
    }
}
