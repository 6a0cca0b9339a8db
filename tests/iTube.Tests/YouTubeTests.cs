/*
 * Runs FormMain jobs for YouTube URLs on the shared UI thread and checks the saved file, the
 * progress text, the history row and the Movie_DL4.log line. It also checks that an unknown URL is
 * refused, which high-quality format is chosen, and that cancelling during a retry ends the job.
 * SiteStandIn.Log() shows which videoplayback and watch-page requests were made.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace iTube.Tests
{
    [Collection("program")]
    public class YouTubeTests
    {
        [Fact]
        public void AYouTubeVideoIsFetchedConvertedAndSavedToAFile()
        {
            Ui.Run(() =>
            {
                SiteStandIn.Start();
                Ui.FreshHome("[general]\nhomepage=0\n");
                using (var form = Ui.Start())
                {
                    string target = Path.Combine(Path.GetTempPath(), "itube-youtube.mp4");
                    var status = Ui.Get<Label>(form, "lblStatus");
                    var progress = new List<string>();
                    // Records each status text that ends in "% 完了"; at least one must not start
                    // with "0 ", so progress moved past zero.
                    status.TextChanged += (s, e) => { if (status.Text.EndsWith("% 完了")) progress.Add(status.Text); };
                    Ui.QueueToFile(form, "https://www.youtube.com/watch?v=clip240", "ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem", "saveFileDialog1", target, 1);
                    Assert.Equal("完了", status.Text);
                    Assert.Contains(progress, text => !text.StartsWith("0 "));
                    Assert.Equal("320x240 5s", SiteStandIn.Probe(target));
                    var history = Ui.Get<ListView>(form, "listViewLog").Items.Cast<ListViewItem>().Last();
                    Assert.Equal("SampleClip", history.SubItems[1].Text);
                    Assert.Equal("https://www.youtube.com/watch?v=clip240", history.SubItems[2].Text);
                    // The log file's last line ends with ",title,url", matching the history row.
                    Assert.EndsWith(",SampleClip,https://www.youtube.com/watch?v=clip240", File.ReadAllLines(Ui.DocPath + "Movie_DL4.log").Last());
                }
            }, 300);
        }

        [Fact]
        public void AnUnknownUrlIsRefusedAndQueuesNothing()
        {
            Ui.Run(() =>
            {
                // No SiteStandIn.Start here, because a refused URL fetches nothing.
                Ui.FreshHome("[general]\nhomepage=0\n");
                using (var form = Ui.Start())
                {
                    string message = null;
                    Ui.Get<TextBox>(form, "txtURL").Text = "http://www.example.com/watch?v=clip240";
                    Ui.AnswerMessage(text => message = text);
                    // Clicks the menu item directly rather than through Queue, since nothing
                    // should reach the queue to wait on.
                    Ui.Get<ToolStripMenuItem>(form, "ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem").PerformClick();
                    Assert.Equal("無効なURLです。", message);
                    Assert.Empty(Ui.Get<ListView>(form, "listViewList").Items);
                }
            });
        }

        [Fact]
        public void HighQualityTakesItag37AndFallsBackTo22()
        {
            Ui.Run(() =>
            {
                SiteStandIn.Start();
                Ui.FreshHome("[general]\nhomepage=0\n");
                using (var form = Ui.Start())
                {
                    string target = Path.Combine(Path.GetTempPath(), "itube-high.mp4");
                    Ui.QueueToFile(form, "https://www.youtube.com/watch?v=clip1080", "ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem", "saveFileDialog1", target, 1);
                    // The same target is reused; QueueToFile deletes it before the second job.
                    Ui.QueueToFile(form, "https://www.youtube.com/watch?v=clip720", "ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem", "saveFileDialog1", target, 1);
                    string[] videos = SiteStandIn.Log().Where(l => l.Contains("/videoplayback")).ToArray();
                    // clip1080 is fetched as itag 37 and never as 22, while clip720 falls back to
                    // 22.
                    Assert.Contains(videos, l => l.EndsWith("id=clip1080&itag=37"));
                    Assert.DoesNotContain(videos, l => l.EndsWith("id=clip1080&itag=22"));
                    Assert.Contains(videos, l => l.EndsWith("id=clip720&itag=22"));
                }
            }, 300);
        }

        [Fact]
        public void CancelWhileHighQualityIsRetriedEndsTheJobAtOnce()
        {
            Ui.Run(() =>
            {
                SiteStandIn.Start();
                Ui.FreshHome("[general]\nhomepage=0\n");
                using (var form = Ui.Start())
                {
                    // clip240 has no itag 37 or 22, so the job waits and asks again; キャンセル
                    // arrives through the message queue as the job starts.
                    string target = Path.Combine(Path.GetTempPath(), "itube-retried.mp4");
                    var status = Ui.Get<Label>(form, "lblStatus");
                    Ui.CancelWhen(form, "動画のリンクを取得中...");
                    // The watch-page count is taken before the job, so the later count shows only
                    // this job's requests.
                    int pages = SiteStandIn.Log().Count(l => l.EndsWith("watch?v=clip240"));
                    Ui.QueueToFile(form, "https://www.youtube.com/watch?v=clip240", "ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem", "saveFileDialog1", target, 1, () => status.Text == "中止しました");
                    // One or two fetches of the page show that the cancel ended the job within the
                    // retry rather than after further attempts.
                    Assert.InRange(SiteStandIn.Log().Count(l => l.EndsWith("watch?v=clip240")) - pages, 1, 2);
                    // A cancelled job leaves no saved file.
                    Assert.False(File.Exists(target));
                }
            });
        }
    }
}
