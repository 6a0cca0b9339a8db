/*
 * Drives the embedded browsers for video-site logins and FC2 cookie capture, and handles the
 * related menus and the download log. fc2cookie loads two FC2 pages in webBrowserFc2 and pumps
 * messages while WebBrowserFlg is set. webBrowserFc2_DocumentCompleted clears that flag, records
 * fc2mem when FC2PayFlg is set, and keeps the page HTML in DownUrl_FC2. fc2cookie then copies the
 * page cookies into Cookie_Fc2. btnGetMusic_Click reads fc2mem when it decides which quality menu
 * items to enable, and the login methods post url-encoded forms through axWebBrowser1.Navigate2.
 */
using AxSHDocVw;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using mshtml;
using SHDocVw;
using System;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace iTube
{
    public partial class FormMain : Form
    {
        private delegate void checkUpdateDelegate();
        private delegate void doConvertDelegate();
        private delegate void getFc2GKDelegate(string html);
        private delegate void readStdOutDelegate();

        /// <summary>
        /// Win32 private-profile (INI) calls, each taking the INI file path as its last argument.
        /// </summary>
        private class IniFileHandler
        {
            [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileString")]
            public static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName);

            /// <summary>
            /// Binds the ANSI entry point and returns raw bytes, so the caller decodes them with an
            /// encoding of its choice.
            /// </summary>
            [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringA")]
            public static extern uint GetPrivateProfileStringByByteArray(string lpAppName, string lpKeyName, string lpDefault, byte[] lpReturnedString, uint nSize, string lpFileName);

            /// <summary>
            /// Win32 returns nDefault when the section or key is absent.
            /// </summary>
            [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileInt")]
            public static extern uint GetPrivateProfileInt(string lpAppName, string lpKeyName, int nDefault, string lpFileName);

            [DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileString")]
            public static extern uint WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);
        }

        /// <summary>
        /// Enables the four quality items for YouTube addresses, then lets an FC2 address override
        /// that result based on fc2mem, before showing the menu.
        /// </summary>
        private void btnGetMusic_Click(object sender, EventArgs e)
        {
            axWebBrowser1.Focus();
            string text = txtURL.Text;
            if (Regex.IsMatch(text, "https?://(www\\.){0,1}youtube.com", RegexOptions.Compiled) || Regex.IsMatch(text, "https?://(jp\\.){0,1}youtube.com", RegexOptions.Compiled))
            {
                ToiTunesHighQualityToolStripMenuItem.Enabled = true;
                ToFileHighQualityToolStripMenuItem.Enabled = true;
                toolStripMenuItem18.Enabled = true;
                toolStripMenuItem20.Enabled = true;
            }
            else
            {
                ToiTunesHighQualityToolStripMenuItem.Enabled = false;
                ToFileHighQualityToolStripMenuItem.Enabled = false;
                toolStripMenuItem18.Enabled = false;
                toolStripMenuItem20.Enabled = false;
            }
            // Only http addresses match, so an https FC2 address keeps the disabled state set
            // above.
            if (Regex.IsMatch(text, "http://(video\\.){0,1}fc2.com", RegexOptions.Compiled))
            {
                // fc2mem is non-empty only after webBrowserFc2_DocumentCompleted has found the
                // paid-member phrase.
                if (fc2mem == "")
                {
                    ToiTunesHighQualityToolStripMenuItem.Enabled = false;
                    ToFileHighQualityToolStripMenuItem.Enabled = false;
                    toolStripMenuItem18.Enabled = false;
                    toolStripMenuItem20.Enabled = false;
                }
                else
                {
                    ToiTunesHighQualityToolStripMenuItem.Enabled = true;
                    ToFileHighQualityToolStripMenuItem.Enabled = true;
                    toolStripMenuItem18.Enabled = true;
                    toolStripMenuItem20.Enabled = true;
                }
            }
            // Opens the menu at the mouse position in screen coordinates.
            contextMenuStripMusicGet.Show(Cursor.Position.X, Cursor.Position.Y);
        }

        /// <summary>
        /// Copies the browser's FC2 cookies into Cookie_Fc2, and does nothing when GetCookies
        /// returns null.
        /// </summary>
        private void UpdateFC2CookieFromWebBrowserFC2()
        {
            string cookies = GetCookies("http://fc2.com");
            if (cookies == null) return;
            // CookieContainer.SetCookies expects comma-separated cookies, while a browser cookie
            // string separates them with semicolons.
            cookies = cookies.Replace(';', ',');
            Uri uri = new Uri("http://video.fc2.com");
            // Stored under both hosts so that requests to either one send the cookies.
            Cookie_Fc2.SetCookies(uri, cookies);
            uri = new Uri("http://fc2.com");
            Cookie_Fc2.SetCookies(uri, cookies);
        }

        /// <summary>
        /// Loads the payment page and then the top page, waiting on each, and rebuilds Cookie_Fc2
        /// from the resulting document.
        /// </summary>
        private void fc2cookie()
        {
            WebBrowserFlg = true;
            webBrowserFc2.Navigate("http://video.fc2.com/payment_register");
            DateTime now = DateTime.Now;
            // webBrowserFc2_DocumentCompleted clears WebBrowserFlg. The loop also stops once the
            // elapsed seconds exceed 5, so a page that never completes does not hang the UI
            // thread.
            while (WebBrowserFlg)
            {
                Thread.Sleep(100);
                TimeSpan timeSpan = DateTime.Now - now;
                if (timeSpan.Seconds > 5)
                {
                    break;
                }
                Application.DoEvents();
            }
            // Cleared before the top page loads, so the member check in DocumentCompleted runs
            // only for the first page, and only if the flag was already set.
            FC2PayFlg = false;
            WebBrowserFlg = true;
            webBrowserFc2.Navigate("http://video.fc2.com/");
            now = DateTime.Now;
            while (WebBrowserFlg)
            {
                Thread.Sleep(100);
                TimeSpan timeSpan = DateTime.Now - now;
                if (timeSpan.Seconds > 5)
                {
                    break;
                }
                Application.DoEvents();
            }
            Thread.Sleep(1000);
            WebBrowserFlg = true;
            // A new container discards any cookies gathered earlier, including those from
            // UpdateFC2CookieFromWebBrowserFC2.
            Cookie_Fc2 = new CookieContainer();
            // Takes the cookies of whichever page the browser ended on and stores them under that
            // page's URL.
            string cookies = webBrowserFc2.Document.Cookie.Replace(';', ',');
            Cookie_Fc2.SetCookies(webBrowserFc2.Document.Url, cookies);
        }

        /// <summary>
        /// Posts the FC2 login form in axWebBrowser1 and blocks until the page completes. Returns
        /// at once, without navigating, if either field is empty.
        /// </summary>
        private void fc2Login(string mail, string password)
        {
            if (mail == "" || password == "")
            {
                return;
            }
            // Both fields are url-encoded, while the Submit value is sent as written.
            string body = "mode=login&email=" + System.Web.HttpUtility.UrlEncode(mail) + "&password=" + System.Web.HttpUtility.UrlEncode(password) + "&Submit= 送 信 ";
            object empty = "";
            object url = "https://secure.id.fc2.com/index.php";
            object headers = "Content-Type: application/x-www-form-urlencoded\r\n";
            object postData = Encoding.UTF8.GetBytes(body);
            // A non-empty postData makes Navigate2 send a POST, and the header line needs its CRLF
            // terminator.
            axWebBrowser1.Navigate2(ref url, ref empty, ref empty, ref postData, ref headers);
            DateTime now = DateTime.Now;
            // Pumps messages until the login page is idle and complete, or the seconds exceed 30.
            while (axWebBrowser1.Busy || axWebBrowser1.ReadyState != tagREADYSTATE.READYSTATE_COMPLETE)
            {
                Thread.Sleep(100);
                TimeSpan timeSpan = DateTime.Now - now;
                if (timeSpan.Seconds > 30)
                {
                    break;
                }
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Starts the niconico login POST and returns without waiting for the page. There is no
        /// empty-field check here.
        /// </summary>
        private void niconicoLogin(string mail, string password, string etcword)
        {
            string basevalue = "site=niconico&mail=" + System.Web.HttpUtility.UrlEncode(mail) + "&password=" + System.Web.HttpUtility.UrlEncode(password);
            if (!etcword.Equals(""))
            {
                // Appended verbatim, so the caller must supply its own leading '&' and encoding
                // for any extra fields.
                basevalue += etcword;
            }
            object postData = Encoding.UTF8.GetBytes(basevalue);
            object url = "https://secure.nicovideo.jp/secure/login.php";
            object headers = "Content-Type: application/x-www-form-urlencoded\r\n";
            object empty = "";
            axWebBrowser1.Navigate2(ref url, ref empty, ref empty, ref postData, ref headers);
        }

        /// <summary>
        /// Loads the page and switches from tab 1 to tab 0; any other selected tab is left as it
        /// is.
        /// </summary>
        private void dailymotionのTOPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            axWebBrowser1.Navigate(DailyTopUrl);
            if (tabControl1.SelectedIndex == 1)
            {
                tabControl1.SelectedIndex = 0;
            }
        }

        private void uSTREAMのTOPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            axWebBrowser1.Navigate("http://www.ustream.tv/");
            if (tabControl1.SelectedIndex == 1)
            {
                tabControl1.SelectedIndex = 0;
            }
        }

        private void fC2動画のTOPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            axWebBrowser1.Navigate("http://video.fc2.com/");
            if (tabControl1.SelectedIndex == 1)
            {
                tabControl1.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Reads fc2gk once from the loaded page text, taking the characters between KEY_GK_START
        /// and KEY_GK_FINISH.
        /// </summary>
        private void webBrowserJS_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (fc2gk == "")
            {
                string innerText = webBrowserJS.Document.Body.InnerText;
                // The markers are inserted unescaped, so any regex characters in them act as
                // pattern syntax.
                string pattern = KEY_GK_START + "([a-zA-Z0-9]*)" + KEY_GK_FINISH;
                Match match = Regex.Match(innerText, pattern, RegexOptions.Compiled);
                // With no match, Groups[1] is empty and fc2gk stays "", so the next completed page
                // tries again.
                fc2gk = match.Groups[1].ToString();
                // Cleared once the key is read: the blank page completes too, and with fc2gk still
                // empty it would be read and cleared again without end.
                if (fc2gk != "")
                {
                    webBrowserJS.DocumentText = "";
                }
            }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Signals fc2cookie's wait loops. For FC2 video pages it also captures the member phrase
        /// and the page HTML.
        /// </summary>
        private void webBrowserFc2_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.ToString().IndexOf("video.fc2.com") > 0)
            {
                if (FC2PayFlg)
                {
                    string outerHtml = webBrowserFc2.Document.Body.OuterHtml;
                    Match match = Regex.Match(outerHtml, "有料会員として.*登録されています", RegexOptions.Compiled);
                    // Group 0 is the whole phrase when found and "" otherwise, which is the value
                    // btnGetMusic_Click tests.
                    fc2mem = match.Groups[0].ToString();
                }
                DownUrl_FC2 = webBrowserFc2.Document.Body.OuterHtml;
            }
            // Cleared for every URL, so any completed page ends the current wait in fc2cookie.
            WebBrowserFlg = false;
        }

        private void スマートフォンサイズToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Removes the selected log rows, then rewrites the whole log file from the rows that
        /// remain. Returns early when nothing is selected.
        /// </summary>
        private void BtnLogDelete_Click(object sender, EventArgs e)
        {
            if (listViewLog.SelectedItems.Count == 0)
            {
                return;
            }
            // Suppresses redrawing while several rows are removed.
            listViewLog.BeginUpdate();
            foreach (ListViewItem listViewItem in listViewLog.SelectedItems)
            {
                listViewLog.Items.Remove(listViewItem);
            }
            listViewLog.EndUpdate();
            // The file is deleted first, so the appending writer starts a new file rather than
            // adding to the old one.
            File.Delete(DocPath + "Movie_DL4.log");
            StreamWriter streamWriter = new StreamWriter(DocPath + "Movie_DL4.log", true, Encoding.GetEncoding("Shift_JIS"));
            for (int i = 0; i < listViewLog.Items.Count; i++)
            {
                // Writes one comma-joined line per row from its first three subitems, so every row
                // needs at least three.
                streamWriter.WriteLine(MakeCell(listViewLog.Items[i].SubItems[0].Text) + "," + MakeCell(listViewLog.Items[i].SubItems[1].Text) + "," + MakeCell(listViewLog.Items[i].SubItems[2].Text));
            }
            streamWriter.Close();
        }

        private void FormMain_Shown(object sender, EventArgs e)
        {
        }

        private void axWebBrowser1_LocationChanged(object sender, EventArgs e)
        {
            // Keeps the address box in step with the browser's current location.
            txtURL.Text = axWebBrowser1.LocationURL;
        }

        private void webBrowserFc2_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
        }

        /// <summary>
        /// Runs processDelCookie and blocks the UI thread until that process exits.
        /// </summary>
        private void DeleteDoubleClickNetCache()
        {
            processDelCookie.Start();
            processDelCookie.WaitForExit();
        }

        private void axWebBrowser1_NavigateComplete2(object sender, DWebBrowserEvents2_NavigateComplete2Event e)
        {
            // These patterns are anchored to watch pages. The text-box comparison skips the
            // address the user already entered there.
            if ((Regex.IsMatch(e.uRL.ToString(), "^https?://(www\\.){0,1}youtube.com/watch", RegexOptions.Compiled) || Regex.IsMatch(e.uRL.ToString(), "^https?://(jp\\.){0,1}youtube.com/watch", RegexOptions.Compiled)) && e.uRL.ToString() != txtURL.Text)
            {
                // Reloads the page, then scrolls its root element back to the top.
                axWebBrowser1.Refresh();
                HTMLDocument hTMLDocument = (HTMLDocument)axWebBrowser1.Document;
                IHTMLElement2 iHTMLElement = (IHTMLElement2)hTMLDocument.documentElement;
                iHTMLElement.scrollTop = 0;
            }
        }
    }
}
