/*
 * Sets up the main window on load, browses the video sites in an embedded web browser, and edits
 * the two list views: the download queue and the download history. FormMain_Load runs in a fixed
 * order. It claims a named mutex so only one instance runs, builds the data folder, reads
 * settings.ini into the shared fields, loads the history log and navigates to the chosen home
 * page. The settings dialog handler writes those same fields back to settings.ini. BeforeNavigate2
 * reads the stored credentials and the fc2logflg/fc2logout flags to put FC2 and niconico page
 * loads through a login first. The remaining handlers keep the address box, progress bar,
 * back/forward buttons and list views in step with the browser.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Diagnostics;

using System.IO;
using System.Net;
using System.Web;

using AxSHDocVw;

//メッセージボックス型を簡単にするため
using MyType = Microsoft.VisualBasic.MsgBoxStyle;

//アプリケーションのセキュリティ関係
using System.Threading;

using System.Text;
using System.Text.RegularExpressions;

using System.Resources;
using System.Globalization;

namespace iTube
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// フォームロード時の処理
        /// </summary>
        private void FormMain_Load(object sender, System.EventArgs e)
        {
            //YouTubeのキャッシュファイルを削除する処理
            DeleteDoubleClickNetCache();

            // Silent = true on the browser control stops it from raising its own dialog boxes,
            // such as script error prompts, while pages load.
            FC2PayFlg = true;
            axWebBrowser1.Silent = true;


            fc2mem = "";

            // Starting state for the FC2 login steps in BeforeNavigate2. fc2logflg = true lets the
            // first FC2 navigation log in once, when credentials exist. fc2logout stays false
            // here, so no logoff is done unless the home page switch or the settings dialog sets
            // it.
            fc2logflg = true;
            fc2logout = false;

            #region "二重起動防止処理"
            //アプリケーションセキュリティの備え
            mutex = new Mutex(false,"Mv_Dl4");
            // The mutex is named, so it is shared across processes. WaitOne(0, false) returns at
            // once, and returns false when another running instance already owns it. The return
            // after Application.Exit is needed because Exit does not stop the rest of this method
            // from running.
            if( !mutex.WaitOne(0, false) )
            {
                System.Windows.Forms.MessageBox.Show("既に起動しています。");
                Application.Exit();
                return;
            }
            #endregion

            #region "ボタン系表示切り替え"
            // The UI culture must be set before the resource lookup below, so that GetString picks
            // the Japanese resource for the button caption.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
            btnGetMovie.Text = m_ResourceManager.GetString("ButtonGo");
            #endregion

            #region "格納先フォルダ設定"

            // DestinationPath is the process's current directory. DocPath is the user's documents
            // folder. Each gets a trailing separator so that file names can be appended directly
            // later.
            DestinationPath = Directory.GetCurrentDirectory();
            DocPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

            //データ格納先設定
            if (!(DocPath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())))
            {
                DocPath += System.IO.Path.DirectorySeparatorChar;
            }
            // For example, "D:\Docs" becomes "D:\Docs\" and then "D:\Docs\Movie_DL4\".
            // settings.ini and Movie_DL4.log are both read from this folder.
            DocPath += "Movie_DL4" + System.IO.Path.DirectorySeparatorChar;

            //DLした動画の格納先
            if (!(DestinationPath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())))
            {
                DestinationPath += System.IO.Path.DirectorySeparatorChar;
            }
            

            //Movie_DL4フォルダがない場合作る
            if (Directory.Exists(DocPath) == false)
            {
                // The folder is created before any settings or log access, so the INI calls and
                // load_log always have an existing directory to work against.
                Directory.CreateDirectory(DocPath);
            }
            #endregion

            #region "保存情報"
            //DLした動画の格納先に設定がある場合は読み込む
            StringBuilder def1 = new StringBuilder(1024);
            // The third argument is the fallback used when the key is missing, so with no saved
            // value itunes_pass starts as DocPath. def1 is reused for every read below, and each
            // call overwrites its contents. The 1024-character capacity is the most that can be
            // read for any value.
            IniFileHandler.GetPrivateProfileString("general", "itunes_pass", DocPath, def1, (System.UInt32)def1.Capacity, DocPath + "settings.ini");
            itunes_pass = def1.ToString();

            //ホームページ
            IniFileHandler.GetPrivateProfileString("general", "homepage", "0", def1, (System.UInt32)def1.Capacity, DocPath + "settings.ini");
            homepage = def1.ToString();


            //ニコニコ動画アカウント設定
            IniFileHandler.GetPrivateProfileString("general", "n_id", "", def1, (System.UInt32)def1.Capacity, DocPath + "settings.ini");
            if (def1.ToString().Length != 0)
            {
                // Credentials are stored in encrypted form and decrypted here with the same key
                // that 設定ToolStripMenuItem_Click uses when writing them. An empty stored value is
                // not decrypted at all; it becomes "", which matches how the writer saves empty
                // credentials.
                n_id = DecryptString(def1.ToString(), "ENCRYPTION_KEY_PLACEHOLDER");
            }
            else
            {
                n_id = "";
            }

            IniFileHandler.GetPrivateProfileString("general", "n_pw", "", def1, (System.UInt32)def1.Capacity, DocPath + "settings.ini");
            if (def1.ToString().Length != 0)
            {
                n_pw = DecryptString(def1.ToString(), "ENCRYPTION_KEY_PLACEHOLDER");
            }
            else
            {
                n_pw = "";
            }

            //FC2動画アカウント設定
            IniFileHandler.GetPrivateProfileString("general", "f_id", "", def1, (System.UInt32)def1.Capacity, DocPath + "settings.ini");
            if (def1.ToString().Length != 0)
            {
                f_id = DecryptString(def1.ToString(), "ENCRYPTION_KEY_PLACEHOLDER");
            }
            else
            {
                f_id = "";
            }
            IniFileHandler.GetPrivateProfileString("general", "f_pw", "", def1, (System.UInt32)def1.Capacity, DocPath + "settings.ini");
            if (def1.ToString().Length != 0)
            {
                f_pw = DecryptString(def1.ToString(), "ENCRYPTION_KEY_PLACEHOLDER");
            }
            else
            {
                f_pw = "";
            }

            //音量設定
            IniFileHandler.GetPrivateProfileString("general", "VolumeCnt", "", def1, (System.UInt32)def1.Capacity, DocPath + "settings.ini");
            if (def1.ToString().Length != 0)
            {
                // The volume is stored encrypted as well. When the key is missing or empty it
                // defaults to "5". The dialog handler always writes it encrypted, even when it
                // holds the default.
                VolumeCnt = DecryptString(def1.ToString(), "ENCRYPTION_KEY_PLACEHOLDER");
            }
            else
            {
                VolumeCnt = "5";
            }



            //開くフォルダが除去されている場合初期化
            if (Directory.Exists(itunes_pass) == false)
            {
                // If the saved folder has since been removed, the setting falls back to the data
                // folder, so later code never points at a missing directory.
                itunes_pass = DocPath;
            }
            #endregion

            StringBuilder def2 = new StringBuilder(1024);

            //動画コーデック（0: MPEG4, 1: H.264）
            IniFileHandler.GetPrivateProfileString("general", "vcodec", "1", def2, (System.UInt32)def1.Capacity, DocPath + "settings.ini");
            vcodec_check = def2.ToString();

            IniFileHandler.GetPrivateProfileString("general", "hanten", "1", def2, (System.UInt32)def1.Capacity, DocPath + "settings.ini");
            hanten_check = def2.ToString();

            //設定ファイルがない場合の処理(オプションを呼び出す)
            if (File.Exists(DocPath + "settings.ini") == false)
            {
                // When settings.ini does not exist yet, the options dialog is shown once at
                // startup. The fields above then hold only their defaults. Pressing OK in the
                // dialog writes the file, so the dialog is not shown on the next start.
                設定ToolStripMenuItem_Click(this, e);
            }


            //DLした動画の格納先
            if (!(itunes_pass.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())))
            {
                // The separator is added after the optional dialog, so the folder ends with a
                // separator whether it came from the file, from the fallback, or from the dialog.
                itunes_pass += System.IO.Path.DirectorySeparatorChar;
            }

            //カラムクリック時のソートのために必要
            //ListViewItemComparerクラスのオブジェクトを作成
            listViewItemSorter = new ListViewItemComparer();
            // One comparer mode per history column (three in all), every one compared as a string,
            // including the column that holds the URL.
            listViewItemSorter.ColumnModes = new ListViewItemComparer.ComparerMode[] {
             ListViewItemComparer.ComparerMode.String,
             ListViewItemComparer.ComparerMode.String,
             ListViewItemComparer.ComparerMode.String};
            //履歴リストのListViewItemSorterプロパティにアタッチする
            listViewLog.ListViewItemSorter = listViewItemSorter;

            //ログ読み込み
            load_log();

            // Default Dailymotion top page. The OS check below can replace it before the home page
            // switch uses it.
            DailyTopUrl = "http://www.dailymotion.com/jp";

            #region "OSバージョン取得処理"

            //OS情報取得
            System.OperatingSystem os_info = System.Environment.OSVersion;

            //OS：Windows XP
            if ((os_info.Platform == System.PlatformID.Win32NT)&&(os_info.Version.Major == 5))
            {
                //サービスパック情報Minorバージョン取得
                int os_max_ver = os_info.Version.Minor;

                // Only Windows NT with version 5.1 gets the browse page. For example, 5.0, 5.2 and
                // 6.x all keep the default URL.
                if (os_max_ver == 1)
                {
                    DailyTopUrl = "http://www.dailymotion.com/jp/browse";
                }
            }
            #endregion

            //ホームページ設定を反映させるため
            switch (int.Parse(homepage))
            {
                // homepage is the number saved by the settings dialog: 0 through 5 pick a site,
                // and any other number falls to the default branch, which opens the same page as
                // 0. Every branch sets DLSite to 0.
                case 0:
                    axWebBrowser1.Navigate("https://www.youtube.com/");
                    DLSite = 0;
                    break;
                case 1:
                    axWebBrowser1.Navigate("http://video.google.com/");
                    DLSite = 0;
                    break;
                case 2:
                    // With a stored niconico ID, the page is opened through niconicoLogin with no
                    // next_url instead of opening the top page directly.
                    if (n_id.Length != 0)
                    {
                        niconicoLogin(n_id, n_pw,"");
                        DLSite = 0;
                    }
                    else
                    {
                        axWebBrowser1.Navigate("http://www.nicovideo.jp/");
                        DLSite = 0;
                    }
                    break;
                case 3:
                    axWebBrowser1.Navigate(DailyTopUrl);
                    DLSite = 0;
                    break;
                case 4:
                    axWebBrowser1.Navigate("http://www.ustream.tv/");
                    DLSite = 0;
                    break;
                case 5:
                    // With both FC2 values set, both flags are raised. The first FC2 navigation in
                    // BeforeNavigate2 then logs off and logs in again before the page continues.
                    if (f_id != "" && f_pw != "")
                    {
                        fc2logflg = true;
                        fc2logout = true;
                    }
                    axWebBrowser1.Navigate("http://video.fc2.com/");
                    
                    DLSite = 0;
                    break;
                default:
                    axWebBrowser1.Navigate("https://www.youtube.com/");
                    DLSite = 0;
                    break;
            }
        }
    
        /*-------------------------------*/
        /*-------- 起動時チェック -------*/
        /*-------------------------------*/

        //---多重起動なし・ネット接続あり・環境チェック＆OKの場合(UpdateProcess.exeに移行)
        //---新しいバージョンがあったかどうかのチェック
        private void UpdateConnection()
        {
            // Sends a GET request for the update information and passes the whole response body to
            // OfferUpdate.
            string url = "http://www.update-server.example/liveupdate/movie_soft_info/movInfo.php?no=SW-293";
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "GET";
            HttpWebResponse res;
            StreamReader sr;

            // Any failure ends the check silently and no update is offered. GetResponse also
            // throws for HTTP error statuses, so those are covered as well.
            try
            {
                res = (HttpWebResponse)req.GetResponse();
                sr = new StreamReader(res.GetResponseStream());
                OfferUpdate(sr.ReadToEnd());
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 更新処理
        /// </summary>
        /// <param name="page"></param>
        private void OfferUpdate(String page)
        {

            // The response is expected to be comma-separated: field 0 is a version string and
            // field 1 is passed to the updater. A body with no comma, whose version differs, fails
            // when words[1] is read.
            String[] words = page.Split(',');

            System.Diagnostics.FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);

            if (words[0] != fvi.FileVersion)
            {
                if (System.Windows.Forms.MessageBox.Show("最新版が公開されています。今すぐアップデートしますか？",
                    "アップデート",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The updater executable is expected in the same folder as the running
                    // assembly.
                    string updaterExe
                    = System.IO.Path.GetDirectoryName(
                        System.Reflection.Assembly.GetExecutingAssembly().Location)
                        + "\\UpdateProcess.exe";
                    string myProgExe = Environment.GetCommandLineArgs()[0];
                    //コマンドラインの最初の部分は実行ファイル名
                    // file name only, with extension.
                    myProgExe = System.IO.Path.GetFileName(myProgExe);
                    // For example, with words[1] = "X" and the program started as
                    // C:\App\Movie.exe, the argument string is "X,Movie_DL4,Movie.exe". The
                    // application exits right after the updater starts.
                    System.Diagnostics.Process.Start(updaterExe, words[1] + ",Movie_DL4," + myProgExe);
                    Application.Exit();
                    return;

                    Process p = new Process();
                    //起動するアプリケーションを設定
                    p.StartInfo.FileName = updaterExe;
                    //起動するアプリケーションに渡すコマンドライン引数を指定
                    p.StartInfo.Arguments = "";
                    //起動
                    p.Start();
                }
            }
        }

        /*------------------------------------*/
        /*------------基本処理----------------*/
        /*------------------------------------*/

        /// <summary>
        /// WebBrowserControlのURLをテキストボックスに書き込む
        /// </summary>
        private void axWebBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {

            // Skipping the assignment when the box already shows the current URL avoids rewriting
            // the text box on every navigation event.
            if (axWebBrowser1.LocationURL == txtURL.Text)
            {
                return;
            }

            txtURL.Text = axWebBrowser1.LocationURL;

        }

        /// <summary>
        /// 前ページ
        /// </summary>
        private void BtnPrev_Click(object sender, EventArgs e)
        {
            axWebBrowser1.Focus();
            axWebBrowser1.GoBack();
        }

        /// <summary>
        /// URL移動
        /// </summary>
        private void BtnNavigate_Click(object sender, EventArgs e)
        {
            axWebBrowser1.Focus();
            // "cant_login" is a marker that BeforeNavigate2 checks in this box to let niconico
            // pages load without the login redirect. It is stripped before navigating, so a manual
            // navigation goes through the normal login handling.
            txtURL.Text = txtURL.Text.Replace("cant_login", "");

            // Pressing Go on the address the browser already shows does nothing; reloading that
            // page is left to the reload button.
            if (txtURL.Text != axWebBrowser1.LocationURL)
            {
                axWebBrowser1.Navigate(txtURL.Text);
            }            
        }
        
        /// <summary>
        /// 中止
        /// </summary>
        private void BtnStop_Click(object sender, EventArgs e)
        {
            axWebBrowser1.Stop();          
        }

        /// <summary>
        /// 更新
        /// </summary>
        private void BtnReload_Click(object sender, EventArgs e)
        {
            axWebBrowser1.Focus();
            axWebBrowser1.Refresh();
        }

        /// <summary>
        /// 次ページ
        /// </summary>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            axWebBrowser1.Focus();
            axWebBrowser1.GoForward();
        }

        /// <summary>
        /// ホームページ
        /// </summary>
        private void BtnHome_Click(object sender, EventArgs e)
        {
            axWebBrowser1.Focus();
            // The home button does not navigate by itself. It opens the site menu at the mouse
            // pointer, and each menu item does the navigation.
            contextMenuStripHome.Show(Cursor.Position.X, Cursor.Position.Y); //右クリックのポップアップ表示させる
        }

        /// <summary>
        /// 入力枠でEnterを押したとき
        /// </summary>
        private void txtURL_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs the same path as the Go button. The key is then replaced with NUL, so the
            // text box does not act on the carriage return itself.
            if (e.KeyChar == '\r')
            {
                BtnNavigate.PerformClick();
                e.KeyChar = '\0';
            }
        }

        private void axWebBrowser1_CommandStateChange(object sender, DWebBrowserEvents2_CommandStateChangeEvent e)
        {
            // The browser reports whether its history allows going back or forward, and the two
            // buttons mirror that. All other command notifications are ignored.
            switch ((SHDocVw.CommandStateChangeConstants)e.command)
            {
                case SHDocVw.CommandStateChangeConstants.CSC_NAVIGATEFORWARD:
                    this.BtnNext.Enabled = e.enable;
                    break;
                case SHDocVw.CommandStateChangeConstants.CSC_NAVIGATEBACK:
                    this.BtnPrev.Enabled = e.enable;
                    break;
            }
        }

        private void axWebBrowser1_StatusTextChange(object sender, DWebBrowserEvents2_StatusTextChangeEvent e)
        {
            toolStripStatusLabel2.Text = e.text;

            // The progress bar is hidden whenever its value has dropped to 0, so it only shows
            // while a load is under way.
            if (this.toolStripProgressBar1.Value == 0)
            {
                toolStripProgressBar1.Visible = false;
            }

            // When the status text reads "完了" (done), the address box is synced to the final URL,
            // so it also reflects redirects.
            if (e.text == "完了")
            {
                txtURL.Text = axWebBrowser1.LocationURL;
            }
        }

        private void axWebBrowser1_ProgressChange(object sender, DWebBrowserEvents2_ProgressChangeEvent e)
        {
            this.toolStripProgressBar1.Visible = true;
            this.toolStripProgressBar1.Maximum = e.progressMax;
            // The value is clamped into 0..progressMax, and Maximum is set first so the assignment
            // stays in range. For example, progress -1 with max 100 gives 0, which also hides the
            // bar. Progress 150 with max 100 gives 100.
            this.toolStripProgressBar1.Value = Math.Max(0, Math.Min(e.progress, e.progressMax));
            if (this.toolStripProgressBar1.Value == 0)
            {
                toolStripProgressBar1.Visible = false;
            }
        }

        private void axWebBrowser1_DocumentComplete(object sender, DWebBrowserEvents2_DocumentCompleteEvent e)
        {
            // A finished document always hides the bar and shows the final URL, whatever the last
            // progress event reported.
            this.toolStripProgressBar1.Visible = false;
            txtURL.Text = axWebBrowser1.LocationURL;
        }

        private void BtnTabChange_Click(object sender, EventArgs e)
        {
            axWebBrowser1.Focus();
            // Toggles between the two tabs; any index other than 0 switches back to tab 0. The
            // button caption is updated in tabControl1_SelectedIndexChanged.
            if (tabControl1.SelectedIndex == 0)
            {
                tabControl1.SelectedIndex = 1;
            }
            else
            {
                tabControl1.SelectedIndex = 0;
            }
        }

        private void listViewLog_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // SubItems[2] is the third field of each log row as loaded by load_log, the column
            // that is navigated to. After navigating, the browser tab is brought to the front.
            if (listViewLog.SelectedItems[0].Index < 0)
            {
                return;
            }
            axWebBrowser1.Navigate(listViewLog.SelectedItems[0].SubItems[2].Text);
            tabControl1.SelectedIndex = 0;
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Site menu entries navigate, and they also switch away from the list tab so the page
            // is visible.
            axWebBrowser1.Navigate("https://www.youtube.com/");

            if (tabControl1.SelectedIndex == 1)
            {
                tabControl1.SelectedIndex = 0;
            }
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            axWebBrowser1.Navigate("http://video.google.com/");

            if (tabControl1.SelectedIndex == 1)
            {
                tabControl1.SelectedIndex = 0;
            }
        }

        //ログ読み込み
        void load_log()
        {
            // With no log file the history list is left as it is.
            if (File.Exists(DocPath + "Movie_DL4.log") == false)
            {
                return;
            }

            //読み込むファイルのパスを指定する


            //TextFieldParserオブジェクトを作成する
            Microsoft.VisualBasic.FileIO.TextFieldParser tfp =
                new Microsoft.VisualBasic.FileIO.TextFieldParser(DocPath + "Movie_DL4.log",
                    System.Text.Encoding.GetEncoding("Shift_JIS"));

            //区切り文字はコンマ
            tfp.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
            // The log is Shift_JIS text with comma-separated fields, and TextFieldParser also
            // handles quoted fields. Each row must have at least three fields; any fields past the
            // third are ignored.
            tfp.SetDelimiters(",");

            listViewLog.BeginUpdate();

            //フィールドを読み込む
            while (!tfp.EndOfData)
            {

                //読み込んだフィールドを取得
                string[] field = tfp.ReadFields();

                //Listに書き込み
                ListViewItem lvitem = new ListViewItem(field[0]);
                // Field 0 becomes the item text (column 0), and fields 1 and 2 become columns 1
                // and 2.
                lvitem.SubItems.Add(field[1]);
                lvitem.SubItems.Add(field[2]);
                listViewLog.Items.Add(lvitem);
            }

            // BeginUpdate/EndUpdate keep the list from repainting once per added row.
            listViewLog.EndUpdate();

            //閉じる
            tfp.Close();

            return;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            axWebBrowser1.Focus();
            // Cancelling the async download only happens when a client exists. jobContinues is
            // cleared either way.
            if (downloadClient != null)
            {
                downloadClient.CancelAsync();
            }
            jobContinues = false;
        }

        private void BtnUpItem_Click(object sender, EventArgs e)
        {
            // Row 0 of the queue is a heading row and stays in place. Row 1 cannot move up because
            // the heading sits above it.
            if (listViewList.SelectedItems.Count == 0)
            {
                return;
            }

            if (listViewList.SelectedItems[0].Index <= 1)
            {
                return;
            }

            // The selected row's values are saved before its cells are overwritten with the row
            // above. Note that SubItems[0] is the same cell as Text, so Url and UrlCell hold the
            // same value.
            int selectIndex = listViewList.SelectedItems[0].Index;


            int Image = listViewList.SelectedItems[0].ImageIndex;
            string Url = listViewList.SelectedItems[0].Text;
            string UrlCell = listViewList.SelectedItems[0].SubItems[0].Text;
            string Target = listViewList.SelectedItems[0].SubItems[1].Text;
            string Site = listViewList.SelectedItems[0].SubItems[2].Text;
            string ConvertType = listViewList.SelectedItems[0].SubItems[3].Text;

            listViewList.BeginUpdate();

            // The selection does not change during the swap, so SelectedItems[0].Index keeps
            // pointing at the original row throughout. For example, with row 3 selected, rows 3
            // and 2 exchange contents.
            listViewList.Items[listViewList.SelectedItems[0].Index].ImageIndex = listViewList.Items[listViewList.SelectedItems[0].Index - 1].ImageIndex;
            listViewList.Items[listViewList.SelectedItems[0].Index].Text = listViewList.Items[listViewList.SelectedItems[0].Index - 1].Text;
            listViewList.Items[listViewList.SelectedItems[0].Index].SubItems[0].Text = listViewList.Items[listViewList.SelectedItems[0].Index - 1].SubItems[0].Text;
            listViewList.Items[listViewList.SelectedItems[0].Index].SubItems[1].Text = listViewList.Items[listViewList.SelectedItems[0].Index - 1].SubItems[1].Text;
            listViewList.Items[listViewList.SelectedItems[0].Index].SubItems[2].Text = listViewList.Items[listViewList.SelectedItems[0].Index - 1].SubItems[2].Text;
            listViewList.Items[listViewList.SelectedItems[0].Index].SubItems[3].Text = listViewList.Items[listViewList.SelectedItems[0].Index - 1].SubItems[3].Text;

            listViewList.Items[listViewList.SelectedItems[0].Index - 1].ImageIndex = Image;
            listViewList.Items[listViewList.SelectedItems[0].Index - 1].Text = Url;
            listViewList.Items[listViewList.SelectedItems[0].Index - 1].SubItems[0].Text = UrlCell;
            listViewList.Items[listViewList.SelectedItems[0].Index - 1].SubItems[1].Text = Target;
            listViewList.Items[listViewList.SelectedItems[0].Index - 1].SubItems[2].Text = Site;
            listViewList.Items[listViewList.SelectedItems[0].Index - 1].SubItems[3].Text = ConvertType;
            // Columns 4 and up are swapped one by one, so rows with extra job columns move whole.
            // The loop bound comes from the selected row, so both rows are expected to have the
            // same column count.
            for (int k = 4; k < listViewList.Items[selectIndex].SubItems.Count; k++)
            {
                string Job = listViewList.Items[selectIndex].SubItems[k].Text;
                listViewList.Items[selectIndex].SubItems[k].Text = listViewList.Items[selectIndex - 1].SubItems[k].Text;
                listViewList.Items[selectIndex - 1].SubItems[k].Text = Job;
            }
            // The row above is selected, so the highlight follows the moved contents and repeated
            // clicks keep moving the same entry up.
            listViewList.Items[(selectIndex - 1)].Selected = true;

            listViewList.EndUpdate();
        }

        private void BtnDownItem_Click(object sender, EventArgs e)
        {
            if (listViewList.SelectedItems.Count == 0)
            {
                return;
            }

            // Mirrors BtnUpItem: the heading row never moves, and the last row has nowhere to go.
            if (listViewList.SelectedItems[0].Index == 0)
            {
                return;
            }

            if (listViewList.SelectedItems[0].Index >= listViewList.Items.Count - 1)
            {
                return;
            }

            int selectIndex = listViewList.SelectedItems[0].Index;

            int Image = listViewList.SelectedItems[0].ImageIndex;
            string Url = listViewList.SelectedItems[0].Text;
            string UrlCell = listViewList.SelectedItems[0].SubItems[0].Text;
            string Target = listViewList.SelectedItems[0].SubItems[1].Text;
            string Site = listViewList.SelectedItems[0].SubItems[2].Text;
            string ConvertType = listViewList.SelectedItems[0].SubItems[3].Text;

            listViewList.BeginUpdate();

            // Same swap as BtnUpItem but with the row below. For example, with row 2 selected out
            // of rows 0..4, rows 2 and 3 exchange contents and row 3 becomes selected.
            listViewList.Items[listViewList.SelectedItems[0].Index].ImageIndex = listViewList.Items[listViewList.SelectedItems[0].Index + 1].ImageIndex;
            listViewList.Items[listViewList.SelectedItems[0].Index].Text = listViewList.Items[listViewList.SelectedItems[0].Index + 1].Text;
            listViewList.Items[listViewList.SelectedItems[0].Index].SubItems[0].Text = listViewList.Items[listViewList.SelectedItems[0].Index + 1].SubItems[0].Text;
            listViewList.Items[listViewList.SelectedItems[0].Index].SubItems[1].Text = listViewList.Items[listViewList.SelectedItems[0].Index + 1].SubItems[1].Text;
            listViewList.Items[listViewList.SelectedItems[0].Index].SubItems[2].Text = listViewList.Items[listViewList.SelectedItems[0].Index + 1].SubItems[2].Text;
            listViewList.Items[listViewList.SelectedItems[0].Index].SubItems[3].Text = listViewList.Items[listViewList.SelectedItems[0].Index + 1].SubItems[3].Text;

            listViewList.Items[listViewList.SelectedItems[0].Index + 1].ImageIndex = Image;
            listViewList.Items[listViewList.SelectedItems[0].Index + 1].Text = Url;
            listViewList.Items[listViewList.SelectedItems[0].Index + 1].SubItems[0].Text = UrlCell;
            listViewList.Items[listViewList.SelectedItems[0].Index + 1].SubItems[1].Text = Target;
            listViewList.Items[listViewList.SelectedItems[0].Index + 1].SubItems[2].Text = Site;
            listViewList.Items[listViewList.SelectedItems[0].Index + 1].SubItems[3].Text = ConvertType;
            for (int k = 4; k < listViewList.Items[selectIndex].SubItems.Count; k++)
            {
                string Job = listViewList.Items[selectIndex].SubItems[k].Text;
                listViewList.Items[selectIndex].SubItems[k].Text = listViewList.Items[selectIndex + 1].SubItems[k].Text;
                listViewList.Items[selectIndex + 1].SubItems[k].Text = Job;
            }
            listViewList.Items[(selectIndex + 1)].Selected = true;

            listViewList.EndUpdate();
        }

        private void BtnDelItem_Click(object sender, EventArgs e)
        {
            if (listViewList.SelectedItems.Count == 0)
            {
                return;
            }

            // Index 0 is the heading row and cannot be deleted. Because of that, at least one row
            // is always left to select afterwards.
            if (listViewList.SelectedItems[0].Index == 0)
            {
                //見出し行のため
                return;
            }
            else
            {                
                int selectIndex = listViewList.SelectedItems[0].Index;
                listViewList.BeginUpdate();
                listViewList.Items[selectIndex].Remove();

                // After removal, the same index is selected again, clamped to the new last row.
                // For example, with rows 0..4 and row 4 deleted, 4 rows remain and index 4 becomes
                // 3.
                if (selectIndex > listViewList.Items.Count - 1)
                {
                    selectIndex = listViewList.Items.Count - 1;
                }

                listViewList.Items[selectIndex].Selected = true;
                listViewList.EndUpdate();
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                // The caption names the view the button will switch to, which is the one not
                // shown.
                BtnTabChange.Text = "リストを表示";
            }
            else
            {
                BtnTabChange.Text = "ブラウザを表示";
            }
        }

        private void listViewList_MouseClick(object sender, MouseEventArgs e)
        {
            // The edit menu only opens on a right click with a non-heading row selected. Up and
            // Down are enabled using the same limits that BtnUpItem and BtnDownItem check.
            if ((e.Button == MouseButtons.Right) && (listViewList.SelectedItems.Count > 0) && (listViewList.SelectedItems[0].Index != 0))
            {
                if (listViewList.SelectedItems[0].Index <= 1)
                {
                    UpItemToolStripMenuItem.Enabled = false;
                }
                else
                {
                    UpItemToolStripMenuItem.Enabled = true;
                }

                if (listViewList.SelectedItems[0].Index >= listViewList.Items.Count - 1)
                {
                    DownItemToolStripMenuItem.Enabled = false;
                }
                else
                {
                    DownItemToolStripMenuItem.Enabled = true;
                }

                contextMenuStripEditList.Show(Cursor.Position.X, Cursor.Position.Y); //右クリックのポップアップ表示させる

            }
        }

        private void listViewList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listViewList.SelectedItems[0].Index < 0)
            {
                return;
            }
            // The queue row's item text is the URL to open, and the browser tab is brought to the
            // front.
            axWebBrowser1.Navigate(listViewList.SelectedItems[0].Text);
            tabControl1.SelectedIndex = 0;
        }

        //カラムクリック時のソート
        private void listViewLog_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            //ソートする列番号を渡す
            listViewItemSorter.Column = e.Column;
            //Sortメソッドを呼び出す
            listViewLog.BeginUpdate();
            // The comparer's column is set before Sort, so the rows are ordered by the clicked
            // column using that column's string mode.
            listViewLog.Sort();
            for (int i = 0; i < listViewLog.Items.Count; i++)
            {
                // UseItemStyleForSubItems must be false, otherwise the row style overrides the
                // per-cell colours below. The sorted column is tinted light blue and every other
                // column is reset to white, so only one column stays marked.
                this.listViewLog.Items[i].UseItemStyleForSubItems = false;
                for (int k = 0; k < listViewLog.Items[i].SubItems.Count; k++)
                {
                    if (k == e.Column)
                    {
                        this.listViewLog.Items[i].SubItems[k].BackColor = System.Drawing.Color.FromArgb(242, 248, 255); //Alice Blue(240             248 255)
                    }
                    else
                    {
                        this.listViewLog.Items[i].SubItems[k].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                    }
                }
            }
            listViewLog.EndUpdate();
        }

        private void 設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is modal, and the fields are only saved on OK. The values written are
            // whatever the fields hold after the dialog closes.
            formConfig = new FormConfig();
            if (formConfig.ShowDialog() == DialogResult.OK)
            {
                // Each value goes to the [general] section of settings.ini, using the keys that
                // FormMain_Load reads.
                IniFileHandler.WritePrivateProfileString("general", "itunes_pass", itunes_pass, DocPath + "settings.ini");

                //ニコニコ動画アカウント設定
                if (n_id.Length != 0)
                {
                    // Non-empty credentials are saved encrypted and empty ones as "".
                    // FormMain_Load decrypts only non-empty values, so the two sides match.
                    IniFileHandler.WritePrivateProfileString("general", "n_id", EncryptString(n_id, "ENCRYPTION_KEY_PLACEHOLDER"), DocPath + "settings.ini");
                }
                else
                {
                    IniFileHandler.WritePrivateProfileString("general", "n_id", "", DocPath + "settings.ini");
                }

                if (n_pw.Length != 0)
                {
                    IniFileHandler.WritePrivateProfileString("general", "n_pw", EncryptString(n_pw, "ENCRYPTION_KEY_PLACEHOLDER"), DocPath + "settings.ini");
                }
                else
                {
                    IniFileHandler.WritePrivateProfileString("general", "n_pw", "", DocPath + "settings.ini");
                }
                //FC2動画アカウント設定
                if (f_id.Length != 0)
                {
                    IniFileHandler.WritePrivateProfileString("general", "f_id", EncryptString(f_id, "ENCRYPTION_KEY_PLACEHOLDER"), DocPath + "settings.ini");
                }
                else
                {
                    IniFileHandler.WritePrivateProfileString("general", "f_id", "", DocPath + "settings.ini");
                }

                if (f_pw.Length != 0)
                {
                    IniFileHandler.WritePrivateProfileString("general", "f_pw", EncryptString(f_pw, "ENCRYPTION_KEY_PLACEHOLDER"), DocPath + "settings.ini");
                }
                else
                {
                    IniFileHandler.WritePrivateProfileString("general", "f_pw", "", DocPath + "settings.ini");
                }

                // The volume is always written encrypted, even at its default, and FormMain_Load
                // always decrypts a non-empty value.
                IniFileHandler.WritePrivateProfileString("general", "VolumeCnt", EncryptString(VolumeCnt, "ENCRYPTION_KEY_PLACEHOLDER"), DocPath + "settings.ini");

                IniFileHandler.WritePrivateProfileString("general", "homepage", homepage, DocPath + "settings.ini");
                IniFileHandler.WritePrivateProfileString("general", "vcodec", vcodec_check, DocPath + "settings.ini");
                IniFileHandler.WritePrivateProfileString("general", "hanten", hanten_check, DocPath + "settings.ini");

                // When the FC2 ID or password differs from f_iold/f_pold and both are set, the
                // flags make the next FC2 navigation log off and log in with the new values.
                if (f_id != f_iold || f_pw != f_pold)
                {
                    if (f_id != "" && f_pw != "")
                    {
                        fc2logflg = true;
                        fc2logout = true;
                    }
                }
            }
        }

        private void ニコニコ動画のTOPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the niconico top page. If a niconico ID is stored, BeforeNavigate2 cancels
            // this request and sends it through the login instead.
            axWebBrowser1.Navigate("http://www.nicovideo.jp/");

            if (tabControl1.SelectedIndex == 1)
            {
                tabControl1.SelectedIndex = 0;
            }
        }

        private void 終了XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// URLs containing "javascript" anywhere are left completely untouched by all of the
        /// handling below.
        /// </summary>
        private void axWebBrowser1_BeforeNavigate2(object sender, DWebBrowserEvents2_BeforeNavigate2Event e)
        {
            //urlにjavascriptが含まれてる場合
            if (e.uRL.ToString().IndexOf("javascript") >= 0)
            {
                return;
            }
            
            mydShowMessage("1");

            if (Regex.IsMatch(e.uRL.ToString(), "https?://www.youtube.com/?"))
            {
                //YouTubeのキャッシュファイルを削除する処理
                DeleteDoubleClickNetCache();
            }

            //動画ステージの処理
            if (e.uRL.ToString().IndexOf("video.fc2.com") > 0)
            {
                // ログインしていない場合の処理
                if ((fc2logflg == true) && (f_id != "") && (f_pw != ""))
                {

                    // The flag is cleared before any Navigate call. The navigations below raise
                    // this event again while DoEvents runs, and with the flag already false they
                    // skip this block instead of starting another login.
                    fc2logflg = false;

                    // The logoff is done only when the flag is set, by home page 5 or by a
                    // credential change in the settings dialog. The flag is reset so it runs once.
                    if (fc2logout == true)
                    {
                        fc2logout = false;
                        axWebBrowser1.Navigate("http://video.fc2.com/logoff.php");
                        
                        DateTime dt = System.DateTime.Now;
                        // Polls every 100 ms and pumps messages so the control can keep loading.
                        // The loop ends when the page is complete or when the Seconds component
                        // passes 5; for example, at 5.9 s it is 5 and the loop continues, while at
                        // 6.0 s it is 6 and the loop stops.
                        while (axWebBrowser1.Busy || axWebBrowser1.ReadyState != SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE)
                        {
                            System.Threading.Thread.Sleep(100);
                            TimeSpan sp = System.DateTime.Now - dt;
                            if (sp.Seconds > 5)
                            {
                                break;
                            }
                            Application.DoEvents();
                        }
                    }

                    // After fc2Login, the login page and then the plan page are loaded in turn,
                    // each waited on the same way, and fc2cookie runs last.
                    fc2Login(f_id, f_pw);

                    //ログインするURLを頭に入れる
                    axWebBrowser1.Navigate("https://secure.id.fc2.com/?done=video&switch_language=ja");

                    DateTime dt2 = System.DateTime.Now;
                    while (axWebBrowser1.Busy || axWebBrowser1.ReadyState != SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE)
                    {
                        System.Threading.Thread.Sleep(100);
                        TimeSpan sp = System.DateTime.Now - dt2;
                        if (sp.Seconds > 5)
                        {
                            break;
                        }
                        Application.DoEvents();
                    }

                    //プレミアムログインしているかどうかの処理
                    axWebBrowser1.Navigate("http://video.fc2.com/payment_easy.php?action=register&type=plan&lang=ja");

                    DateTime dt3 = System.DateTime.Now;
                    while (axWebBrowser1.Busy || axWebBrowser1.ReadyState != SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE)
                    {
                        System.Threading.Thread.Sleep(100);
                        TimeSpan sp = System.DateTime.Now - dt3;
                        if (sp.Seconds > 5)
                        {
                            break;
                        }
                        Application.DoEvents();
                    }

                    //cookieの送信
                    fc2cookie();
                }
                // Any FC2 navigation clears the flag, with or without credentials. Automatic login
                // then stays off until FormMain_Load or the settings dialog raises it again.
                fc2logflg = false;

            }
         
            //ニコニコ動画BEFI

            //IDの入力があるときだけ
            if ((e.uRL.ToString().IndexOf("www.nicovideo.jp") > 0) && (n_id.Length != 0))
            {
                mydShowMessage("2");
                // URLs containing "secure", "google" or "search/" load without interference. URLs
                // containing "tag/" go to the else branch further down.
                if (e.uRL.ToString().IndexOf("secure") == -1)
                {
                    mydShowMessage("3");
                    if (e.uRL.ToString().IndexOf("google") == -1)
                    {
                        mydShowMessage("4");
                        if (e.uRL.ToString().IndexOf("search/") == -1)
                        {
                            mydShowMessage("5");
                            if (e.uRL.ToString().IndexOf("tag/") == -1)
                            {
                                mydShowMessage("6");
                                // Blog URLs pass through untouched. Everything else enters the
                                // early-exit checks and the redirects that follow.
                                if (e.uRL.ToString().IndexOf("blog") == -1)
                                {
                                    //ログアウト要求の例外処理
                                    if (e.uRL.ToString().IndexOf("/plugins/") != -1)
                                    {
                                        // Each early return lets the navigation proceed as
                                        // requested. That applies to plugin, thumbnail,
                                        // twitter.com, mixi and facebook URLs, and to any load
                                        // made while the address box carries the cant_login
                                        // marker.
                                        return;
                                    }
                                    //海外アクセスの例外
                                    if (e.uRL.ToString().IndexOf("/thumb/") != -1)
                                    {
                                        return;
                                    }

                                    //twitterの例外処理（リダイレクトの追加）
                                    if (e.uRL.ToString().IndexOf("twitter.com") != -1)
                                    {
                                        return;
                                    }
                                    //mixi(リダイレクトの追加)
                                    if (e.uRL.ToString().IndexOf("mixi") != -1)
                                    {
                                        return;
                                    }
                                    //facebook(リダイレクトの追加)
                                    if (e.uRL.ToString().IndexOf("facebook") != -1)
                                    {
                                        return;
                                    }
                                    //動画に右クリックするとイベント起動する謎なので
                                    if (txtURL.Text.IndexOf("cant_login") > 0)
                                    {
                                        return;
                                    }
                                    //（おすすめ順のTOPページが「配信あり動画」を必要以上に検索してしまうため、一応TOP検索はURLを細かく制御）
                                    if (e.uRL.ToString() == "http://www.nicovideo.jp/")
                                    {

                                        //nきゃんセミ解決処理
                                        e.cancel = true;

                                        // e.cancel stops the original request, and niconicoLogin
                                        // takes over with the destination given as next_url.
                                        niconicoLogin(n_id, n_pw, "&next_url=http://www.nicovideo.jp/?");
                                        return;
                                    }
                                    //url入力窓から入力検索した場合のリダイレクト処理
                                    else if (e.uRL.ToString().IndexOf("search?ref=top") != -1)
                                    {
                                        // A search made from the top page is rewritten to the path
                                        // form and unescaped. For example,
                                        // ".../search?ref=top&s=abc" becomes ".../search/abc" as
                                        // next_url.
                                        e.cancel = true;

                                        //検索結果への遷移
                                        niconicoLogin(n_id, n_pw, "&next_url=" + System.Uri.UnescapeDataString(e.uRL.ToString().Replace("search?ref=top&s=", "search/")));
                                        return;
                                    }
                                    //閲覧履歴の処理
                                    else if (e.uRL.ToString().IndexOf("?mypage_history") != -1)
                                    {
                                        // The marker query is removed and the whole URL is
                                        // URL-encoded, so its own slashes and query characters
                                        // stay inside the next_url value.
                                        e.cancel = true;
                                        //nicovideo.jp/mylist_history/?mypage_history
                                        niconicoLogin(n_id, n_pw, "&next_url=" + HttpUtility.UrlEncode(e.uRL.ToString().Replace("?mypage_history", "")));
                                        return;
                                    }
                                    //新着動画
                                    else if (e.uRL.ToString().IndexOf("?mypage_newarrival") != -1)
                                    {
                                        e.cancel = true;
                                        //nicovideo.jp/mylist_history/?mypage_history
                                        niconicoLogin(n_id, n_pw, "&next_url=" + HttpUtility.UrlEncode(e.uRL.ToString().Replace("?mypage_newarrival", "")));
                                        return;
                                    }
                                    //関連動画
                                    else if (e.uRL.ToString().IndexOf("?mypage_nicorepo") != -1)
                                    {
                                        e.cancel = true;
                                        //nicovideo.jp/mylist_history/?mypage_history
                                        niconicoLogin(n_id, n_pw, "&next_url=" + HttpUtility.UrlEncode(e.uRL.ToString().Replace("?mypage_nicorepo", "")));
                                        return;
                                    }
                                    else if (e.uRL.ToString().IndexOf("?top_flog") != -1)
                                    {
                                        // Both the marker and the flog.jp prefix are stripped
                                        // before encoding, so next_url carries only the rest of
                                        // the address.
                                        e.cancel = true;
                                        // nicovideo.jp/?top_flog
                                        string shop = e.uRL.ToString().Replace("?top_flog", "");
                                        shop = shop.Replace("http://www.flog.jp/w.php/", "");

                                        niconicoLogin(n_id, n_pw, "&next_url=" + System.Web.HttpUtility.UrlEncode(shop));
                                        return;
                                    }
                                    //ロゴもTOPの例外としておいとけばいいや（トップページだと検索仕様したくないんです…）
                                    else if (e.uRL.ToString().IndexOf("/cc/logo/top") != -1)
                                    {
                                        // The logo link logs in with no next_url, in the same way
                                        // as the startup login.
                                        e.cancel = true;
                                        niconicoLogin(n_id, n_pw, "");
                                        return;
                                    }
                                    else if (e.uRL.ToString().IndexOf("http://rd.nicovideo.jp") != -1)
                                    {
                                        // Links through rd.nicovideo.jp load without a login
                                        // redirect.
                                        return;
                                    }

                                    /***新追加処理（遷移先がアクセスIDでログインがない場合アクセスログに変換する:20140113）***/
                                    string pattern = "nicovideo.jp/(.+?)\\.html";
                                    // パターンにマッチするかどうか調べる
                                    Match mc = Regex.Match(e.uRL.ToString(), pattern, RegexOptions.Compiled);
                                    // The lazy group captures everything from just after
                                    // "nicovideo.jp/" up to the first ".html". When there is no
                                    // match, the group is an empty string and fails the check
                                    // below.
                                    string EffectVideoId = mc.Groups[1].ToString();
                                    Regex regex = new Regex("^[a-zA-Z0-9]+$");
                                    //アクセスIDを含有していないかrand(他関連掲示板のログ選択時の記事遷移にて引っかかる)
                                    if ((regex.Match(EffectVideoId).Success) && (EffectVideoId.Length == 32))
                                    {
                                        // Only a capture of exactly 32 letters or digits lets the
                                        // page through. For example, "watch/sm9" fails, because it
                                        // contains a slash and is not 32 characters long.
                                        return;
                                    }
                                    //mylistの変換防止
                                    if (e.uRL.ToString().IndexOf("/yads") > 0)
                                    {
                                        return;
                                    }

                                    mydShowMessage("9");

                                    // Every remaining niconico URL is cancelled and reloaded
                                    // through login, with the raw URL (not encoded) as next_url.
                                    e.cancel = true;
                                    niconicoLogin(n_id, n_pw, "&next_url=" + e.uRL.ToString());

                                    /***新追加処理終わり***/
                                }
                            }
                            else
                            {
                                // Tag pages are cancelled and sent through login, with the URL
                                // unescaped before it is used as next_url.
                                mydShowMessage("5.5");
                                e.cancel = true;
                                niconicoLogin(n_id, n_pw, "&next_url=" + System.Uri.UnescapeDataString(e.uRL.ToString()));
                            }
                        }
                    }
                }
            }
            //ニコニコ動画END
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Silent mode is set again while closing, so the control shows no dialog boxes during
            // shutdown.
            axWebBrowser1.Silent = true;
        }

        private void BtnStop_Click_1(object sender, EventArgs e)
        {
            axWebBrowser1.Focus();
            // Focus goes to the browser first, as in the other toolbar handlers, and then any load
            // in progress is stopped.
            axWebBrowser1.Stop();
        }
    }
}
