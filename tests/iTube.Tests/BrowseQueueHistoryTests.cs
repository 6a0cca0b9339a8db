/*
 * Drives the main form through reflection: tests look up its non-public controls by field name,
 * click buttons and menu items or call its event handlers directly, then check the browser's
 * location, the URL box, the selected tab, the queue and history lists and the status label. The
 * browsing tests cover the URL box, back, forward, the home menu and a niconico login. The queue
 * tests move, delete and cancel jobs and read each row's columns. The history test loads, sorts,
 * deletes and reopens entries of the Shift_JIS log file, and one test checks the list comparer
 * alone, with no form.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AxSHDocVw;
using Xunit;

namespace iTube.Tests
{
    [Collection("program")]
    public class BrowseQueueHistoryTests
    {
        /// <summary>
        /// The history test writes the log file and reads it back with this encoding.
        /// </summary>
        private static readonly Encoding ShiftJis = Encoding.GetEncoding("Shift_JIS");

        private static void Click(FormMain form, string control)
        {
            // A wrong control name makes GetField return null and GetValue then throw, so a
            // renamed field fails the test at once instead of clicking nothing.
            var field = form.GetType().GetField(control, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
            // Only buttons and tool strip menu items are handled; any other control type fails the
            // cast in the else branch.
            if (field is Button)
            {
                ((Button)field).PerformClick();
            }
            else
            {
                ((ToolStripMenuItem)field).PerformClick();
            }
        }

        [Fact]
        public void TheUrlBoxBackForwardAndHomeMenuMoveTheBrowser()
        {
            Ui.Run(() =>
            {
                // With homepage=0 the browser starts on the YouTube top page, which the two back
                // clicks below return to.
                Ui.FreshHome("[general]\nhomepage=0\n");
                using (var form = Ui.Start())
                {
                    var browser = Ui.Get<AxWebBrowser>(form, "axWebBrowser1");
                    var url = Ui.Get<TextBox>(form, "txtURL");
                    var back = Ui.Get<Button>(form, "BtnPrev");
                    var forward = Ui.Get<Button>(form, "BtnNext");
                    // A fresh start has no history yet, so back begins disabled.
                    Assert.False(back.Enabled);

                    // The first address goes through the navigate button and the second through
                    // Enter ('\r') in the URL box, so both routes are covered.
                    url.Text = "http://www.dailymotion.com/video/clip240";
                    Click(form, "BtnNavigate");
                    url.Text = "http://www.ustream.tv/recorded/clip240";
                    Ui.Call(form, "txtURL_KeyPress", url, new KeyPressEventArgs('\r'));
                    Assert.Equal("http://www.ustream.tv/recorded/clip240", browser.LocationURL);
                    Assert.True(back.Enabled);
                    Assert.False(forward.Enabled);

                    // Two steps back from the second page reach the home page, the oldest entry,
                    // where back turns off and forward on; one step forward then enables both.
                    Click(form, "BtnPrev");
                    Click(form, "BtnPrev");
                    Assert.Equal("https://www.youtube.com/", url.Text);
                    Assert.False(back.Enabled);
                    Assert.True(forward.Enabled);
                    Click(form, "BtnNext");
                    Assert.Equal("http://www.dailymotion.com/video/clip240", url.Text);
                    Assert.True(back.Enabled && forward.Enabled);

                    var tabs = Ui.Get<TabControl>(form, "tabControl1");
                    foreach (var home in new[] {
                        new[] { "toolStripMenuItem1", "https://www.youtube.com/" },
                        new[] { "toolStripMenuItem2", "http://video.google.com/" },
                        new[] { "ニコニコ動画のTOPToolStripMenuItem", "http://www.nicovideo.jp/" },
                        new[] { "dailymotionのTOPToolStripMenuItem", "http://www.dailymotion.com/jp" },
                        new[] { "uSTREAMのTOPToolStripMenuItem", "http://www.ustream.tv/" },
                        new[] { "fC2動画のTOPToolStripMenuItem", "http://video.fc2.com/" } })
                    {
                        // Each menu item is clicked from the list tab, so the last check shows
                        // that opening a top page also switches back to the browser tab 0.
                        tabs.SelectedIndex = 1;
                        Click(form, home[0]);
                        Assert.Equal(home[1], browser.LocationURL);
                        Assert.Equal(home[1], url.Text);
                        Assert.Equal(0, tabs.SelectedIndex);
                    }
                }
            });
        }

        [Fact]
        public void WithANiconicoIdANiconicoPageGoesThroughTheLoginPostToThePage()
        {
            Ui.Run(() =>
            {
                SiteStandIn.Start();
                // The id and password are stored encrypted with FormMain.EncryptString; the
                // password holds characters a form body must encode, and homepage=4 is the uStream
                // top page that back returns to.
                Ui.FreshHome("[general]\nhomepage=4\nn_id=" + FormMain.EncryptString("nico@example.jp", Ui.Key) + "\nn_pw=" + FormMain.EncryptString(SiteStandIn.Password, Ui.Key) + "\n");
                using (var form = Ui.Start())
                {
                    var browser = Ui.Get<AxWebBrowser>(form, "axWebBrowser1");
                    var url = Ui.Get<TextBox>(form, "txtURL");
                    url.Text = "http://www.nicovideo.jp/watch/clip240";
                    Click(form, "BtnNavigate");
                    // Even with the login post on the way, both the browser and the box end on the
                    // requested watch page.
                    Assert.Equal("http://www.nicovideo.jp/watch/clip240", browser.LocationURL);
                    Assert.Equal("http://www.nicovideo.jp/watch/clip240", url.Text);
                    // One step back leads straight to the home page, so the login left no entry of
                    // its own in the history.
                    Click(form, "BtnPrev");
                    Assert.Equal("http://www.ustream.tv/", browser.LocationURL);
                }
            });
        }

        [Fact]
        public void QueuedRowsMoveWithTheirJobAndRowZeroStays()
        {
            Ui.Run(() =>
            {
                Ui.FreshHome("[general]\n");
                using (var form = Ui.Start())
                {
                    var list = Ui.Get<ListView>(form, "listViewList");
                    Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
                    Ui.Pump();
                    for (int i = 0; i < 4; i++)
                    {
                        Ui.Call(form, "AddList", "http://www.youtube.com/watch?v=row" + i, 0, 1, "/tmp/row" + i + ".mp4", i, i % 2, 0);
                    }
                    string Row(int i) => string.Join(" ", list.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

                    // Moving row 2 up swaps it with row 1, every column moving along and the
                    // selection following it to index 1.
                    list.Items[2].Selected = true;
                    Click(form, "BtnUpItem");
                    Assert.Equal("http://www.youtube.com/watch?v=row2 ファイルに保存 0 1 /tmp/row2.mp4 2 0 0", Row(1));
                    Assert.Equal("http://www.youtube.com/watch?v=row1 ファイルに保存 0 1 /tmp/row1.mp4 1 1 0", Row(2));
                    Assert.True(list.Items[1].Selected);
                    // A second move up would put row2 at index 0, but row 0 keeps its place.
                    Click(form, "BtnUpItem");
                    Assert.EndsWith("row0.mp4 0 0 0", Row(0));

                    // With row 1 selected, a right-click on the list leaves the context menu's
                    // move-up item disabled; the menu is closed before the next click.
                    Ui.Call(form, "listViewList_MouseClick", list, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                    Assert.False(Ui.Get<ToolStripMenuItem>(form, "UpItemToolStripMenuItem").Enabled);
                    Ui.Get<ContextMenuStrip>(form, "contextMenuStripEditList").Close();
                    // Moving down returns row2 to index 2, still selected.
                    Click(form, "DownItemToolStripMenuItem");
                    Assert.EndsWith("row2.mp4 2 0 0", Row(2));
                    Assert.True(list.Items[2].Selected);

                    // Row 0 can be neither moved down nor deleted: after both clicks four rows
                    // remain, with row0 still first.
                    list.Items[0].Selected = true;
                    Click(form, "BtnDownItem");
                    Click(form, "BtnDelItem");
                    Assert.Equal(4, list.Items.Count);
                    Assert.EndsWith("row0.mp4 0 0 0", Row(0));

                    // Deleting through the context menu removes one row and leaves the selection
                    // on index 2.
                    list.Items[3].Selected = true;
                    Click(form, "DelItemToolStripMenuItem");
                    Assert.Equal(3, list.Items.Count);
                    Assert.True(list.Items[2].Selected);
                }
            });
        }

        [Fact]
        public void CancelStopsTheDownloadOrTheEncoderAndTheNextJobRuns()
        {
            Ui.Run(() =>
            {
                SiteStandIn.Start();
                Ui.FreshHome("[general]\n");
                using (var form = Ui.Start())
                {
                    // One target per job, picked by the queue's row count when the job is added:
                    // clip240 is added to an empty queue and gets itube-cancelled.mp4; while it
                    // runs the queue holds one row, so clip1080 gets itube-unconverted.mp4 and
                    // clip720 itube-next.mp4.
                    string[] targets = new[] { "itube-cancelled.mp4", "itube-unconverted.mp4", "itube-next.mp4" }.Select(f => Path.Combine(Path.GetTempPath(), f)).ToArray();
                    var url = Ui.Get<TextBox>(form, "txtURL");
                    var status = Ui.Get<Label>(form, "lblStatus");
                    var history = Ui.Get<ListView>(form, "listViewLog");
                    var queue = Ui.Get<ListView>(form, "listViewList");

                    void Add(string clip)
                    {
                        // Deleting first keeps a file from an earlier run from deciding the
                        // existence checks.
                        File.Delete(targets[queue.Items.Count]);
                        url.Text = "https://www.youtube.com/watch?v=" + clip;
                        Ui.SaveAs(Ui.Get<SaveFileDialog>(form, "saveFileDialog1"), targets[queue.Items.Count], 1);
                        Click(form, "ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem");
                    }

                    // As a user's clicks arrive through the message queue: while the first video
                    // downloads, two more jobs are added and キャンセル is clicked; it is clicked
                    // again once the encoder reports on the second.
                    var shown = new List<string>();
                    // cancels counts the cancel actions already run; converting takes FLVPath each
                    // time a cancel is triggered, the second time while the encoder is working.
                    int cancels = 0;
                    string converting = null;
                    status.TextChanged += (s, e) =>
                    {
                        shown.Add(status.Text);
                        // && binds tighter than ||: the first cancel fires on the download status
                        // while cancels is 0, the second on an encoder progress text ending in "%
                        // 完了" once it is 1.
                        if (cancels == 0 && status.Text == "ダウンロード中..." || cancels == 1 && status.Text.EndsWith("% 完了"))
                        {
                            converting = Ui.Get<string>(form, "FLVPath");
                            // BeginInvoke posts the clicks to the message queue, so they run after
                            // this TextChanged handler has returned rather than inside it.
                            form.BeginInvoke((System.Action)(() =>
                            {
                                // Only the first posted action adds the two extra jobs; both click
                                // cancel.
                                if (cancels++ == 0)
                                {
                                    Add("clip1080");
                                    Add("clip720");
                                }
                                Click(form, "BtnCancel");
                            }));
                        }
                    };
                    Add("clip240");

                    // WaitFor pumps messages for up to its default 120 seconds until one history
                    // entry and an empty queue remain.
                    Assert.True(SiteStandIn.WaitFor(() => history.Items.Count == 1 && queue.Items.Count == 0));
                    // Each cancel shows 中止しました once: one during the clip240 download, one during
                    // the clip1080 encoding.
                    Assert.Equal(2, shown.Count(t => t == "中止しました"));
                    Assert.False(File.Exists(targets[0]));
                    Assert.False(File.Exists(targets[1]));
                    // Neither cancelled job leaves output, not even the encoder's file beside the
                    // captured path.
                    Assert.False(File.Exists(converting + ".mp4"));
                    // Only clip720 finishes, converted from 1280x720 to 320x240, and its history
                    // title is "WideClip".
                    Assert.Equal("320x240 5s", SiteStandIn.Probe(targets[2]));
                    Assert.Equal("WideClip", history.Items[0].SubItems[1].Text);
                }
            }, 300);
        }

        [Fact]
        public void HistoryLoadsSortsDeletesAndOpensItsUrl()
        {
            Ui.Run(() =>
            {
                Ui.FreshHome("[general]\n");
                // Each log line is time, title and URL separated by commas; the second title is
                // quoted with doubled quotes and must show as Say "Hi", and the lines are listed
                // by their first field rather than in file order.
                File.WriteAllLines(Ui.DocPath + "Movie_DL4.log", new[] {
                    "2026/01/02 10:00:00,Beta,http://www.ustream.tv/recorded/b",
                    "2026/01/01 10:00:00,\"Say \"\"Hi\"\"\",http://www.dailymotion.com/video/a",
                    "2026/01/03 10:00:00,Alpha,http://video.google.com/videoplay?docid=c" }, ShiftJis);
                using (var form = Ui.Start())
                {
                    var tabs = Ui.Get<TabControl>(form, "tabControl1");
                    tabs.SelectedIndex = 1;
                    Ui.Pump();
                    var history = Ui.Get<ListView>(form, "listViewLog");
                    string Titles() => string.Join("|", history.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                    Assert.Equal("Say \"Hi\"|Beta|Alpha", Titles());

                    // The first click on the title column sorts ascending, the second reverses it.
                    Ui.Call(form, "listViewLog_ColumnClick", history, new ColumnClickEventArgs(1));
                    Assert.Equal("Alpha|Beta|Say \"Hi\"", Titles());
                    Ui.Call(form, "listViewLog_ColumnClick", history, new ColumnClickEventArgs(1));
                    Assert.Equal("Say \"Hi\"|Beta|Alpha", Titles());

                    history.Items[1].Selected = true;
                    // Deleting the selected Beta entry also rewrites the log with the other two
                    // lines, their quoting kept as written.
                    Click(form, "BtnLogDelete");
                    Assert.Equal("Say \"Hi\"|Alpha", Titles());
                    Assert.Equal(new[] {
                        "2026/01/01 10:00:00,\"Say \"\"Hi\"\"\",http://www.dailymotion.com/video/a",
                        "2026/01/03 10:00:00,Alpha,http://video.google.com/videoplay?docid=c" }, File.ReadAllLines(Ui.DocPath + "Movie_DL4.log", ShiftJis));

                    history.Items[0].Selected = true;
                    // Double-clicking an entry opens its URL in the browser and switches to the
                    // browser tab.
                    Ui.Call(form, "listViewLog_MouseDoubleClick", history, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                    Assert.Equal("http://www.dailymotion.com/video/a", Ui.Get<AxWebBrowser>(form, "axWebBrowser1").LocationURL);
                    Assert.Equal(0, tabs.SelectedIndex);
                }
            });
        }

        [Fact]
        public void AColumnPastTheColumnModesSortsWithTheComparersOwnMode()
        {
            // The comparer's own mode is Integer; ColumnModes covers only column 0, as String.
            var comparer = new ListViewItemComparer(0, SortOrder.Ascending, ListViewItemComparer.ComparerMode.Integer);
            comparer.ColumnModes = new[] { ListViewItemComparer.ComparerMode.String };
            var nine = new ListViewItem(new[] { "b", "9" });
            var ten = new ListViewItem(new[] { "a", "10" });
            // Column 0 compares as strings: "a" sorts before "b", so ten comes first.
            Assert.True(comparer.Compare(ten, nine) < 0);
            comparer.Column = 1;
            // Column 1 lies past ColumnModes, so the Integer mode applies: 9 < 10, where a string
            // compare would put "10" first.
            Assert.True(comparer.Compare(nine, ten) < 0);
        }

        [Fact]
        public void TheTabButtonSwitchesAndExitEndsTheProgram()
        {
            Ui.Run(() =>
            {
                Ui.FreshHome("[general]\n");
                // No using block here: the last check expects the exit item itself to dispose the
                // form.
                var form = Ui.Start();
                var tabs = Ui.Get<TabControl>(form, "tabControl1");
                var button = Ui.Get<Button>(form, "BtnTabChange");
                // Each click toggles between the browser tab 0 and the list tab 1 and relabels the
                // button after the tab it would show next.
                Click(form, "BtnTabChange");
                Assert.Equal(1, tabs.SelectedIndex);
                Assert.Equal("ブラウザを表示", button.Text);
                Click(form, "BtnTabChange");
                Assert.Equal(0, tabs.SelectedIndex);
                Assert.Equal("リストを表示", button.Text);

                Click(form, "終了XToolStripMenuItem");
                Ui.Pump();
                Assert.True(form.IsDisposed);
            });
        }
    }
}
