/*
 * Checks how FormMain reads settings.ini when it starts and how the settings dialog writes it. The
 * ids, password and volume are stored encrypted with EncryptString under Ui.Key, while homepage,
 * vcodec and hanten are stored as plain numbers. Dialogs are answered by timers registered before
 * the code that opens them modally.
 */
using System.IO;
using System.Windows.Forms;
using AxSHDocVw;
using Xunit;

namespace iTube.Tests
{
    [Collection("program")]
    public class StartAndSettingsTests
    {
        [Fact]
        public void StartReadsSettingsAndOpensTheHomePage()
        {
            Ui.Run(() =>
            {
                // Leaves out n_pw and hanten, so the test also sees what the form uses when they
                // are missing.
                Ui.FreshHome("[general]\nhomepage=3\nn_id=" + FormMain.EncryptString("user@example.jp", Ui.Key) +
                    "\nVolumeCnt=" + FormMain.EncryptString("7", Ui.Key) + "\nvcodec=0\n");
                using (var form = Ui.Start())
                {
                    var browser = Ui.Get<AxWebBrowser>(form, "axWebBrowser1");
                    // Homepage index 3 opens the Dailymotion Japan page.
                    Assert.Equal("http://www.dailymotion.com/jp", browser.LocationURL);
                    Assert.Equal(browser.LocationURL, Ui.Get<TextBox>(form, "txtURL").Text);
                    Assert.Equal("動画取得", Ui.Get<Button>(form, "btnGetMovie").Text);
                    Assert.Equal("user@example.jp", FormMain.n_id);
                    // A missing n_pw loads as an empty string, and a missing hanten loads as "1".
                    Assert.Equal("", FormMain.n_pw);
                    Assert.Equal("7", FormMain.VolumeCnt);
                    Assert.Equal("0", FormMain.vcodec_check);
                    Assert.Equal("1", FormMain.hanten_check);
                    Assert.StartsWith(Ui.DocPath.TrimEnd('/'), FormMain.itunes_pass);
                }
            });
        }

        [Fact]
        public void FirstStartAsksForSettingsAndOkWritesThemForTheNextStart()
        {
            Ui.Run(() =>
            {
                // With no settings.ini, the first start opens FormConfig modally, so the answer
                // has to be registered before Start.
                Ui.FreshHome();
                Ui.Answer("FormConfig", dialog =>
                {
                    Ui.Control(dialog, "txtNId").Text = "nico@example.jp";
                    Ui.Control(dialog, "txtNPw").Text = "secret";
                    ((ComboBox)Ui.Control(dialog, "cmbHomepage")).SelectedIndex = 4;
                    ((ComboBox)Ui.Control(dialog, "cmbVolume")).SelectedIndex = 8;
                    ((ComboBox)Ui.Control(dialog, "cmbVcodec")).SelectedIndex = 0;
                    ((CheckBox)Ui.Control(dialog, "chkHanten")).Checked = true;
                    ((Button)Ui.Control(dialog, "btnOK")).PerformClick();
                });
                // Once Start returns, the dialog's OK has already written the file, so the form is
                // disposed at once.
                Ui.Start().Dispose();

                string ini = File.ReadAllText(Ui.DocPath + "settings.ini");
                Assert.Contains("n_id=" + FormMain.EncryptString("nico@example.jp", Ui.Key) + "\n", ini);
                Assert.Contains("n_pw=" + FormMain.EncryptString("secret", Ui.Key) + "\n", ini);
                Assert.Contains("VolumeCnt=" + FormMain.EncryptString("8", Ui.Key) + "\n", ini);
                Assert.Contains("homepage=4\n", ini);
                Assert.Contains("vcodec=0\n", ini);
                // The checked box is written as hanten=0.
                Assert.Contains("hanten=0\n", ini);
                // Only the encrypted form of the id may appear in the file.
                Assert.DoesNotContain("nico@example.jp", ini);

                // Clearing the statics makes the second start reread them from the file just
                // written.
                FormMain.n_id = FormMain.n_pw = FormMain.VolumeCnt = null;
                using (var form = Ui.Start())
                {
                    // Homepage index 4 opens Ustream.
                    Assert.Equal("http://www.ustream.tv/", Ui.Get<AxWebBrowser>(form, "axWebBrowser1").LocationURL);
                    Assert.Equal("nico@example.jp", FormMain.n_id);
                    Assert.Equal("secret", FormMain.n_pw);
                    Assert.Equal("8", FormMain.VolumeCnt);
                    Assert.Equal("0", FormMain.hanten_check);
                }
            });
        }

        [Fact]
        public void CancelInTheSettingsDialogWritesNothing()
        {
            Ui.Run(() =>
            {
                Ui.FreshHome("[general]\nhomepage=1\n");
                using (var form = Ui.Start())
                {
                    Ui.Answer("FormConfig", dialog =>
                    {
                        Ui.Control(dialog, "txtNId").Text = "changed@example.jp";
                        ((Button)Ui.Control(dialog, "btnCancel")).PerformClick();
                    });
                    Ui.Get<ToolStripMenuItem>(form, "設定ToolStripMenuItem").PerformClick();
                    // n_id stays empty, because the file had none and Cancel drops the edited
                    // text.
                    Assert.Equal("", FormMain.n_id);
                }
                // The file must be unchanged, byte for byte.
                Assert.Equal("[general]\nhomepage=1\n", File.ReadAllText(Ui.DocPath + "settings.ini"));
            });
        }
    }
}
