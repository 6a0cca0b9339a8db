namespace iTube
{
    partial class FormMain
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            btnGetMovie = new System.Windows.Forms.Button();
            txtURL = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            progressBar = new System.Windows.Forms.ProgressBar();
            lblStatus = new System.Windows.Forms.Label();
            process = new System.Diagnostics.Process();
            import = new System.Diagnostics.Process();
            panel2 = new System.Windows.Forms.Panel();
            btnGetMusic = new System.Windows.Forms.Button();
            BtnCancel = new System.Windows.Forms.Button();
            BtnTabChange = new System.Windows.Forms.Button();
            webBrowser2 = new System.Windows.Forms.WebBrowser();
            panel4 = new System.Windows.Forms.Panel();
            panel1 = new System.Windows.Forms.Panel();
            BtnHome = new System.Windows.Forms.Button();
            BtnStop = new System.Windows.Forms.Button();
            BtnPrev = new System.Windows.Forms.Button();
            BtnNext = new System.Windows.Forms.Button();
            BtnReload = new System.Windows.Forms.Button();
            BtnNavigate = new System.Windows.Forms.Button();
            panel7 = new System.Windows.Forms.Panel();
            toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            BtnDelItem = new System.Windows.Forms.Button();
            BtnDownItem = new System.Windows.Forms.Button();
            BtnUpItem = new System.Windows.Forms.Button();
            BtnLogDelete = new System.Windows.Forms.Button();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            panel5 = new System.Windows.Forms.Panel();
            webBrowserFc2 = new System.Windows.Forms.WebBrowser();
            webBrowserJS = new System.Windows.Forms.WebBrowser();
            axWebBrowser1 = new AxSHDocVw.AxWebBrowser();
            tabControl1 = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            tabPage2 = new System.Windows.Forms.TabPage();
            panel6 = new System.Windows.Forms.Panel();
            listViewList = new System.Windows.Forms.ListView();
            columnHeader5 = new System.Windows.Forms.ColumnHeader();
            columnHeader6 = new System.Windows.Forms.ColumnHeader();
            imageListListIcon = new System.Windows.Forms.ImageList(components);
            splitter1 = new System.Windows.Forms.Splitter();
            panel3 = new System.Windows.Forms.Panel();
            panel9 = new System.Windows.Forms.Panel();
            listViewLog = new System.Windows.Forms.ListView();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader3 = new System.Windows.Forms.ColumnHeader();
            columnHeader2 = new System.Windows.Forms.ColumnHeader();
            panel8 = new System.Windows.Forms.Panel();
            contextMenuStripHome = new System.Windows.Forms.ContextMenuStrip(components);
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            ニコニコ動画のTOPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            dailymotionのTOPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            uSTREAMのTOPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            fC2動画のTOPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            contextMenuStripMovieGet = new System.Windows.Forms.ContextMenuStrip(components);
            ForIPodToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ForIPodHighQualitySizeNomalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ForIPodHighQualitySizeWideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ForIPodStandardSizeNomalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ForIPodStandardSizeWideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ForIPhoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ForIPhoneHighQualitySizeNomalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ForIPhoneHighQualitySizeWideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ForIPhoneStandardSizeNomalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ForIPhoneStandardSizeWideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ForIPhoneNoConvertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ForIPadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ForIPadHighQualitySizeNomalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ForIPadHighQualitySizeWideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ForIPadStandardSizeNomalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ForIPadStandardSizeWideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ForIPadNoConvertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            wALKMAN用ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem33 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem34 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem35 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem36 = new System.Windows.Forms.ToolStripMenuItem();
            androidスマートフォン用ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            スマートフォンサイズToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            タブレットサイズToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            pSP用ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            ToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToFileSizeiPodToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToFileSizeiPodHighQualitySizeWideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToFileSizeiPodNomalQualitySizeWideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToFileiPhoneiPodTouchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToFileSizeiPhoneNomalQualitySizeStandardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToFileSizeiPhoneNomalQualitySizeWideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToFileiPadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToFileSizeiPadHighQualitySizeWideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToFileSizeiPadNomalQualitySizeStandardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToFileSizeiPadNomalQualitySizeWideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            wALKMANサイズToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem29 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem30 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem31 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem32 = new System.Windows.Forms.ToolStripMenuItem();
            pSPサイズToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem27 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem28 = new System.Windows.Forms.ToolStripMenuItem();
            pSVITAサイズToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
            ToFileNoChangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToFileNoChangeHighQualityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToFileNoChangeStandardQualityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            contextMenuStripEditList = new System.Windows.Forms.ContextMenuStrip(components);
            UpItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            DownItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            DelItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            終了XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            contextMenuStripMusicGet = new System.Windows.Forms.ContextMenuStrip(components);
            iTunesへインポートToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToiTunesHighQualityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToiTunesStandardQualityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            androidへ転送ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            pSPへ転送ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            ファイルに保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToFileHighQualityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToFileStandardQualityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog3 = new System.Windows.Forms.SaveFileDialog();
            process_mtpEnum = new System.Diagnostics.Process();
            process_mtpTra = new System.Diagnostics.Process();
            processDelCookie = new System.Diagnostics.Process();
            panel2.SuspendLayout();
            statusStrip1.SuspendLayout();
            panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(axWebBrowser1)).BeginInit();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            panel6.SuspendLayout();
            panel3.SuspendLayout();
            panel9.SuspendLayout();
            panel8.SuspendLayout();
            contextMenuStripHome.SuspendLayout();
            contextMenuStripMovieGet.SuspendLayout();
            contextMenuStripEditList.SuspendLayout();
            menuStrip1.SuspendLayout();
            contextMenuStripMusicGet.SuspendLayout();
            SuspendLayout();
            // 
            // btnGetMovie
            // 
            btnGetMovie.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            btnGetMovie.Image = (System.Drawing.Image)resources.GetObject("btnGetMovie.Image");
            btnGetMovie.Location = new System.Drawing.Point(12, 38);
            btnGetMovie.Name = "btnGetMovie";
            btnGetMovie.Size = new System.Drawing.Size(57, 43);
            btnGetMovie.TabIndex = 1;
            btnGetMovie.TabStop = false;
            btnGetMovie.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnGetMovie.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolTip1.SetToolTip(btnGetMovie, "現在のページの動画を取得します。");
            btnGetMovie.Click += new System.EventHandler(btnGetMovie_Click);
            // 
            // txtURL
            // 
            txtURL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            txtURL.Location = new System.Drawing.Point(285, 8);
            txtURL.Name = "txtURL";
            txtURL.Size = new System.Drawing.Size(649, 19);
            txtURL.TabIndex = 0;
            txtURL.Text = "https://www.youtube.com/";
            txtURL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtURL_KeyPress);
            // 
            // label1
            // 
            label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            label1.Location = new System.Drawing.Point(258, 11);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(27, 14);
            label1.TabIndex = 2;
            label1.Text = "URL:";
            // 
            // progressBar
            // 
            progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            progressBar.Location = new System.Drawing.Point(138, 41);
            progressBar.Name = "progressBar";
            progressBar.Size = new System.Drawing.Size(848, 10);
            progressBar.TabIndex = 3;
            // 
            // lblStatus
            // 
            lblStatus.Location = new System.Drawing.Point(233, 61);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new System.Drawing.Size(464, 15);
            lblStatus.TabIndex = 4;
            // 
            // process
            // 
            process.EnableRaisingEvents = true;
            process.StartInfo.Arguments = @"-y  -maxfr 30 -i ""tmp.flv"" -title ""test"" -timestamp ""2006-08-30 08:53:59"" -bitexact -vol 256 -vcodec xvid -s 320x240 -b 768 -acodec aac -ac 2 -ab 64 -f mp4 ""tmp.mp4""";
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.Domain = "";
            process.StartInfo.FileName = "transcoder/ffmpeg.exe";
            process.StartInfo.LoadUserProfile = false;
            process.StartInfo.Password = null;
            process.StartInfo.RedirectStandardError = true;
            process.StartInfo.RedirectStandardInput = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.StandardErrorEncoding = null;
            process.StartInfo.StandardOutputEncoding = null;
            process.StartInfo.UserName = "";
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            process.SynchronizingObject = this;
            // 
            // import
            // 
            import.EnableRaisingEvents = true;
            import.StartInfo.CreateNoWindow = true;
            import.StartInfo.Domain = "";
            import.StartInfo.FileName = "import.exe";
            import.StartInfo.LoadUserProfile = false;
            import.StartInfo.Password = null;
            import.StartInfo.RedirectStandardError = true;
            import.StartInfo.RedirectStandardInput = true;
            import.StartInfo.RedirectStandardOutput = true;
            import.StartInfo.StandardErrorEncoding = null;
            import.StartInfo.StandardOutputEncoding = null;
            import.StartInfo.UserName = "";
            import.StartInfo.UseShellExecute = false;
            import.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            import.SynchronizingObject = this;
            // 
            // panel2
            // 
            panel2.Controls.Add(btnGetMusic);
            panel2.Controls.Add(BtnCancel);
            panel2.Controls.Add(BtnTabChange);
            panel2.Controls.Add(webBrowser2);
            panel2.Controls.Add(panel4);
            panel2.Controls.Add(panel1);
            panel2.Controls.Add(BtnHome);
            panel2.Controls.Add(BtnStop);
            panel2.Controls.Add(BtnPrev);
            panel2.Controls.Add(BtnNext);
            panel2.Controls.Add(BtnReload);
            panel2.Controls.Add(BtnNavigate);
            panel2.Controls.Add(label1);
            panel2.Controls.Add(btnGetMovie);
            panel2.Controls.Add(txtURL);
            panel2.Controls.Add(lblStatus);
            panel2.Controls.Add(progressBar);
            panel2.Controls.Add(panel7);
            panel2.Dock = System.Windows.Forms.DockStyle.Top;
            panel2.Location = new System.Drawing.Point(0, 26);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(992, 110);
            panel2.TabIndex = 6;
            // 
            // btnGetMusic
            // 
            btnGetMusic.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            btnGetMusic.Image = (System.Drawing.Image)resources.GetObject("btnGetMusic.Image");
            btnGetMusic.Location = new System.Drawing.Point(75, 38);
            btnGetMusic.Name = "btnGetMusic";
            btnGetMusic.Size = new System.Drawing.Size(57, 43);
            btnGetMusic.TabIndex = 19;
            btnGetMusic.TabStop = false;
            btnGetMusic.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolTip1.SetToolTip(btnGetMusic, "現在のページの音楽・音声を取得します。");
            btnGetMusic.Click += new System.EventHandler(btnGetMusic_Click);
            // 
            // BtnCancel
            // 
            BtnCancel.Image = (System.Drawing.Image)resources.GetObject("BtnCancel.Image");
            BtnCancel.Location = new System.Drawing.Point(138, 56);
            BtnCancel.Name = "BtnCancel";
            BtnCancel.Size = new System.Drawing.Size(86, 23);
            BtnCancel.TabIndex = 18;
            BtnCancel.TabStop = false;
            BtnCancel.Text = " キャンセル";
            BtnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            BtnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            toolTip1.SetToolTip(BtnCancel, "現在実行中のダウンロード・変換を中止します");
            BtnCancel.UseVisualStyleBackColor = true;
            BtnCancel.Click += new System.EventHandler(BtnCancel_Click);
            // 
            // BtnTabChange
            // 
            BtnTabChange.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            BtnTabChange.Location = new System.Drawing.Point(880, 56);
            BtnTabChange.Name = "BtnTabChange";
            BtnTabChange.Size = new System.Drawing.Size(106, 23);
            BtnTabChange.TabIndex = 17;
            BtnTabChange.TabStop = false;
            BtnTabChange.Text = "リストを表示";
            toolTip1.SetToolTip(BtnTabChange, "ブラウザとリストの画面表示を切り替えます");
            BtnTabChange.UseVisualStyleBackColor = true;
            BtnTabChange.Click += new System.EventHandler(BtnTabChange_Click);
            // 
            // webBrowser2
            // 
            webBrowser2.AllowNavigation = false;
            webBrowser2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            webBrowser2.IsWebBrowserContextMenuEnabled = false;
            webBrowser2.Location = new System.Drawing.Point(9, 90);
            webBrowser2.MinimumSize = new System.Drawing.Size(20, 10);
            webBrowser2.Name = "webBrowser2";
            webBrowser2.ScrollBarsEnabled = false;
            webBrowser2.Size = new System.Drawing.Size(974, 17);
            webBrowser2.TabIndex = 14;
            webBrowser2.TabStop = false;
            webBrowser2.Url = new System.Uri("http://www.vendor.example/liveupdate/uPod/mv_dl4/info_trial.html", System.UriKind.Absolute);
            webBrowser2.WebBrowserShortcutsEnabled = false;
            // 
            // panel4
            // 
            panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            panel4.BackColor = System.Drawing.Color.DarkGray;
            panel4.Location = new System.Drawing.Point(0, 87);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(992, 1);
            panel4.TabIndex = 16;
            // 
            // panel1
            // 
            panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            panel1.BackColor = System.Drawing.Color.DarkGray;
            panel1.Location = new System.Drawing.Point(0, 34);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(992, 1);
            panel1.TabIndex = 15;
            // 
            // BtnHome
            // 
            BtnHome.Image = (System.Drawing.Image)resources.GetObject("BtnHome.Image");
            BtnHome.Location = new System.Drawing.Point(210, 4);
            BtnHome.Name = "BtnHome";
            BtnHome.Size = new System.Drawing.Size(30, 26);
            BtnHome.TabIndex = 14;
            BtnHome.TabStop = false;
            toolTip1.SetToolTip(BtnHome, "トップページに戻ります。");
            BtnHome.UseVisualStyleBackColor = true;
            BtnHome.Click += new System.EventHandler(BtnHome_Click);
            // 
            // BtnStop
            // 
            BtnStop.Image = (System.Drawing.Image)resources.GetObject("BtnStop.Image");
            BtnStop.Location = new System.Drawing.Point(138, 4);
            BtnStop.Name = "BtnStop";
            BtnStop.Size = new System.Drawing.Size(30, 26);
            BtnStop.TabIndex = 13;
            BtnStop.TabStop = false;
            toolTip1.SetToolTip(BtnStop, "ページの読み込みを中止します。");
            BtnStop.UseVisualStyleBackColor = true;
            BtnStop.Click += new System.EventHandler(BtnStop_Click_1);
            // 
            // BtnPrev
            // 
            BtnPrev.AccessibleDescription = "";
            BtnPrev.Enabled = false;
            BtnPrev.Image = (System.Drawing.Image)resources.GetObject("BtnPrev.Image");
            BtnPrev.Location = new System.Drawing.Point(12, 4);
            BtnPrev.Name = "BtnPrev";
            BtnPrev.Size = new System.Drawing.Size(57, 26);
            BtnPrev.TabIndex = 12;
            BtnPrev.TabStop = false;
            BtnPrev.Text = " 戻る";
            BtnPrev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            BtnPrev.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            toolTip1.SetToolTip(BtnPrev, "ひとつ前のページに戻ります。");
            BtnPrev.UseVisualStyleBackColor = true;
            BtnPrev.Click += new System.EventHandler(BtnPrev_Click);
            // 
            // BtnNext
            // 
            BtnNext.Enabled = false;
            BtnNext.Image = (System.Drawing.Image)resources.GetObject("BtnNext.Image");
            BtnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            BtnNext.Location = new System.Drawing.Point(75, 4);
            BtnNext.Name = "BtnNext";
            BtnNext.Size = new System.Drawing.Size(57, 26);
            BtnNext.TabIndex = 10;
            BtnNext.TabStop = false;
            BtnNext.Text = "進む";
            BtnNext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            BtnNext.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            toolTip1.SetToolTip(BtnNext, "ひとつ先のページに進みます。");
            BtnNext.UseVisualStyleBackColor = true;
            BtnNext.Click += new System.EventHandler(BtnNext_Click);
            // 
            // BtnReload
            // 
            BtnReload.Image = (System.Drawing.Image)resources.GetObject("BtnReload.Image");
            BtnReload.Location = new System.Drawing.Point(174, 4);
            BtnReload.Name = "BtnReload";
            BtnReload.Size = new System.Drawing.Size(30, 26);
            BtnReload.TabIndex = 9;
            BtnReload.TabStop = false;
            toolTip1.SetToolTip(BtnReload, "現在のページを読み込みなおします。");
            BtnReload.UseVisualStyleBackColor = true;
            BtnReload.Click += new System.EventHandler(BtnReload_Click);
            // 
            // BtnNavigate
            // 
            BtnNavigate.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            BtnNavigate.Image = (System.Drawing.Image)resources.GetObject("BtnNavigate.Image");
            BtnNavigate.Location = new System.Drawing.Point(937, 7);
            BtnNavigate.Name = "BtnNavigate";
            BtnNavigate.Size = new System.Drawing.Size(49, 20);
            BtnNavigate.TabIndex = 6;
            BtnNavigate.TabStop = false;
            BtnNavigate.Text = "移動";
            BtnNavigate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            toolTip1.SetToolTip(BtnNavigate, "入力されているURLへ移動します。");
            BtnNavigate.UseVisualStyleBackColor = true;
            BtnNavigate.Click += new System.EventHandler(BtnNavigate_Click);
            // 
            // panel7
            // 
            panel7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            panel7.BackColor = System.Drawing.Color.DarkGray;
            panel7.Location = new System.Drawing.Point(0, 0);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(992, 1);
            panel7.TabIndex = 16;
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new System.Drawing.Size(114, 17);
            toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // toolTip1
            // 
            toolTip1.IsBalloon = true;
            // 
            // BtnDelItem
            // 
            BtnDelItem.Location = new System.Drawing.Point(170, 9);
            BtnDelItem.Name = "BtnDelItem";
            BtnDelItem.Size = new System.Drawing.Size(151, 23);
            BtnDelItem.TabIndex = 3;
            BtnDelItem.Text = "ダウンロードリストから削除";
            toolTip1.SetToolTip(BtnDelItem, "選択されているダウンロード待ちアイテムを削除します");
            BtnDelItem.UseVisualStyleBackColor = true;
            BtnDelItem.Click += new System.EventHandler(BtnDelItem_Click);
            // 
            // BtnDownItem
            // 
            BtnDownItem.Location = new System.Drawing.Point(89, 9);
            BtnDownItem.Name = "BtnDownItem";
            BtnDownItem.Size = new System.Drawing.Size(75, 23);
            BtnDownItem.TabIndex = 2;
            BtnDownItem.Text = "↓";
            toolTip1.SetToolTip(BtnDownItem, "選択されているダウンロード待ちアイテムの順番を繰り下げます");
            BtnDownItem.UseVisualStyleBackColor = true;
            BtnDownItem.Click += new System.EventHandler(BtnDownItem_Click);
            // 
            // BtnUpItem
            // 
            BtnUpItem.Location = new System.Drawing.Point(8, 9);
            BtnUpItem.Name = "BtnUpItem";
            BtnUpItem.Size = new System.Drawing.Size(75, 23);
            BtnUpItem.TabIndex = 1;
            BtnUpItem.Text = "↑";
            toolTip1.SetToolTip(BtnUpItem, "選択されているダウンロード待ちアイテムの順番を繰り上げます");
            BtnUpItem.UseVisualStyleBackColor = true;
            BtnUpItem.Click += new System.EventHandler(BtnUpItem_Click);
            // 
            // BtnLogDelete
            // 
            BtnLogDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            BtnLogDelete.Location = new System.Drawing.Point(8, 10);
            BtnLogDelete.Name = "BtnLogDelete";
            BtnLogDelete.Size = new System.Drawing.Size(102, 23);
            BtnLogDelete.TabIndex = 4;
            BtnLogDelete.Text = "履歴から削除";
            toolTip1.SetToolTip(BtnLogDelete, "選択されている履歴アイテムを削除します");
            BtnLogDelete.UseVisualStyleBackColor = true;
            BtnLogDelete.Click += new System.EventHandler(BtnLogDelete_Click);
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripStatusLabel2, toolStripProgressBar1 });
            statusStrip1.Location = new System.Drawing.Point(0, 644);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new System.Drawing.Size(992, 22);
            statusStrip1.TabIndex = 11;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel2
            // 
            toolStripStatusLabel2.AutoSize = false;
            toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            toolStripStatusLabel2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            toolStripStatusLabel2.Size = new System.Drawing.Size(680, 17);
            toolStripStatusLabel2.Text = "toolStripStatusLabel2";
            toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripProgressBar1
            // 
            toolStripProgressBar1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolStripProgressBar1.Name = "toolStripProgressBar1";
            toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            // 
            // panel5
            // 
            panel5.Controls.Add(webBrowserFc2);
            panel5.Controls.Add(webBrowserJS);
            panel5.Controls.Add(axWebBrowser1);
            panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            panel5.Location = new System.Drawing.Point(0, 0);
            panel5.Margin = new System.Windows.Forms.Padding(0);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(984, 499);
            panel5.TabIndex = 12;
            // 
            // webBrowserFc2
            // 
            webBrowserFc2.Location = new System.Drawing.Point(274, 140);
            webBrowserFc2.MinimumSize = new System.Drawing.Size(20, 20);
            webBrowserFc2.Name = "webBrowserFc2";
            webBrowserFc2.Size = new System.Drawing.Size(505, 239);
            webBrowserFc2.TabIndex = 22;
            webBrowserFc2.Visible = false;
            webBrowserFc2.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(webBrowserFc2_DocumentCompleted);
            webBrowserFc2.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(webBrowserFc2_Navigated);
            // 
            // webBrowserJS
            // 
            webBrowserJS.Location = new System.Drawing.Point(537, 20);
            webBrowserJS.MinimumSize = new System.Drawing.Size(20, 20);
            webBrowserJS.Name = "webBrowserJS";
            webBrowserJS.ScriptErrorsSuppressed = true;
            webBrowserJS.Size = new System.Drawing.Size(80, 60);
            webBrowserJS.TabIndex = 21;
            webBrowserJS.Visible = false;
            webBrowserJS.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(webBrowserJS_DocumentCompleted);
            // 
            // axWebBrowser1
            // 
            axWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            axWebBrowser1.Enabled = true;
            axWebBrowser1.Location = new System.Drawing.Point(0, 0);
            axWebBrowser1.Margin = new System.Windows.Forms.Padding(0);
            axWebBrowser1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowser1.OcxState")));
            axWebBrowser1.Size = new System.Drawing.Size(984, 499);
            axWebBrowser1.TabIndex = 11;
            axWebBrowser1.TabStop = false;
            axWebBrowser1.CommandStateChange += new AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEventHandler(axWebBrowser1_CommandStateChange);
            axWebBrowser1.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(axWebBrowser1_BeforeNavigate2);
            axWebBrowser1.ProgressChange += new AxSHDocVw.DWebBrowserEvents2_ProgressChangeEventHandler(axWebBrowser1_ProgressChange);
            axWebBrowser1.StatusTextChange += new AxSHDocVw.DWebBrowserEvents2_StatusTextChangeEventHandler(axWebBrowser1_StatusTextChange);
            axWebBrowser1.NavigateComplete2 += new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(axWebBrowser1_NavigateComplete2);
            axWebBrowser1.LocationChanged += new System.EventHandler(axWebBrowser1_LocationChanged);
            axWebBrowser1.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(axWebBrowser1_DocumentComplete);
            // 
            // tabControl1
            // 
            tabControl1.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl1.ItemSize = new System.Drawing.Size(0, 1);
            tabControl1.Location = new System.Drawing.Point(0, 136);
            tabControl1.Margin = new System.Windows.Forms.Padding(0);
            tabControl1.Name = "tabControl1";
            tabControl1.Padding = new System.Drawing.Point(0, 0);
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(992, 508);
            tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            tabControl1.TabIndex = 13;
            tabControl1.SelectedIndexChanged += new System.EventHandler(tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(panel5);
            tabPage1.Location = new System.Drawing.Point(4, 5);
            tabPage1.Margin = new System.Windows.Forms.Padding(0);
            tabPage1.Name = "tabPage1";
            tabPage1.Size = new System.Drawing.Size(984, 499);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "ブラウザ";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(panel6);
            tabPage2.Controls.Add(splitter1);
            tabPage2.Controls.Add(panel3);
            tabPage2.Location = new System.Drawing.Point(4, 5);
            tabPage2.Margin = new System.Windows.Forms.Padding(0);
            tabPage2.Name = "tabPage2";
            tabPage2.Size = new System.Drawing.Size(984, 499);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "リスト";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            panel6.Controls.Add(BtnDelItem);
            panel6.Controls.Add(BtnDownItem);
            panel6.Controls.Add(BtnUpItem);
            panel6.Controls.Add(listViewList);
            panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            panel6.Location = new System.Drawing.Point(0, 0);
            panel6.MinimumSize = new System.Drawing.Size(0, 200);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(984, 309);
            panel6.TabIndex = 2;
            // 
            // listViewList
            // 
            listViewList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            listViewList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader5, columnHeader6 });
            listViewList.FullRowSelect = true;
            listViewList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            listViewList.HideSelection = false;
            listViewList.Location = new System.Drawing.Point(0, 38);
            listViewList.MultiSelect = false;
            listViewList.Name = "listViewList";
            listViewList.Size = new System.Drawing.Size(984, 268);
            listViewList.SmallImageList = imageListListIcon;
            listViewList.TabIndex = 0;
            listViewList.UseCompatibleStateImageBehavior = false;
            listViewList.View = System.Windows.Forms.View.Details;
            listViewList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(listViewList_MouseDoubleClick);
            listViewList.MouseClick += new System.Windows.Forms.MouseEventHandler(listViewList_MouseClick);
            // 
            // columnHeader5
            // 
            columnHeader5.Text = "URL";
            columnHeader5.Width = 400;
            // 
            // columnHeader6
            // 
            columnHeader6.Text = "保存先";
            columnHeader6.Width = 150;
            // 
            // imageListListIcon
            // 
            imageListListIcon.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListListIcon.ImageStream");
            imageListListIcon.TransparentColor = System.Drawing.Color.Transparent;
            imageListListIcon.Images.SetKeyName(0, "youtube16x32.png");
            imageListListIcon.Images.SetKeyName(1, "google16x32-2.png");
            imageListListIcon.Images.SetKeyName(2, "ニコニコ16ｘ32.png");
            imageListListIcon.Images.SetKeyName(3, "取得中32.png");
            imageListListIcon.Images.SetKeyName(4, "dailymotion32-16.png");
            imageListListIcon.Images.SetKeyName(5, "USTREAM16x32.png");
            imageListListIcon.Images.SetKeyName(6, "FC2.png");
            // 
            // splitter1
            // 
            splitter1.BackColor = System.Drawing.Color.DarkGray;
            splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            splitter1.Location = new System.Drawing.Point(0, 309);
            splitter1.Margin = new System.Windows.Forms.Padding(0);
            splitter1.MinExtra = 200;
            splitter1.MinimumSize = new System.Drawing.Size(0, 5);
            splitter1.MinSize = 180;
            splitter1.Name = "splitter1";
            splitter1.Size = new System.Drawing.Size(984, 10);
            splitter1.TabIndex = 1;
            splitter1.TabStop = false;
            // 
            // panel3
            // 
            panel3.Controls.Add(panel9);
            panel3.Controls.Add(panel8);
            panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel3.Location = new System.Drawing.Point(0, 319);
            panel3.MinimumSize = new System.Drawing.Size(0, 180);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(984, 180);
            panel3.TabIndex = 0;
            // 
            // panel9
            // 
            panel9.Controls.Add(listViewLog);
            panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            panel9.Location = new System.Drawing.Point(0, 41);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(984, 139);
            panel9.TabIndex = 2;
            // 
            // listViewLog
            // 
            listViewLog.AllowColumnReorder = true;
            listViewLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader1, columnHeader3, columnHeader2 });
            listViewLog.Dock = System.Windows.Forms.DockStyle.Fill;
            listViewLog.FullRowSelect = true;
            listViewLog.GridLines = true;
            listViewLog.Location = new System.Drawing.Point(0, 0);
            listViewLog.Name = "listViewLog";
            listViewLog.Size = new System.Drawing.Size(984, 139);
            listViewLog.Sorting = System.Windows.Forms.SortOrder.Ascending;
            listViewLog.TabIndex = 0;
            listViewLog.UseCompatibleStateImageBehavior = false;
            listViewLog.View = System.Windows.Forms.View.Details;
            listViewLog.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(listViewLog_MouseDoubleClick);
            listViewLog.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(listViewLog_ColumnClick);
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "DataTime";
            columnHeader1.Width = 115;
            // 
            // columnHeader3
            // 
            columnHeader3.Text = "タイトル";
            columnHeader3.Width = 282;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "URL";
            columnHeader2.Width = 363;
            // 
            // panel8
            // 
            panel8.Controls.Add(BtnLogDelete);
            panel8.Dock = System.Windows.Forms.DockStyle.Top;
            panel8.Location = new System.Drawing.Point(0, 0);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(984, 41);
            panel8.TabIndex = 1;
            // 
            // contextMenuStripHome
            // 
            contextMenuStripHome.ImageScalingSize = new System.Drawing.Size(32, 16);
            contextMenuStripHome.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem1, toolStripMenuItem2, ニコニコ動画のTOPToolStripMenuItem, dailymotionのTOPToolStripMenuItem, uSTREAMのTOPToolStripMenuItem, fC2動画のTOPToolStripMenuItem });
            contextMenuStripHome.Name = "contextMenuStrip1";
            contextMenuStripHome.Size = new System.Drawing.Size(213, 136);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem1.Image");
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(212, 22);
            toolStripMenuItem1.Text = "YouTube の TOP";
            toolStripMenuItem1.Click += new System.EventHandler(toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem2.Image");
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(212, 22);
            toolStripMenuItem2.Text = "Google Video の TOP";
            toolStripMenuItem2.Click += new System.EventHandler(toolStripMenuItem2_Click);
            // 
            // ニコニコ動画のTOPToolStripMenuItem
            // 
            ニコニコ動画のTOPToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ニコニコ動画のTOPToolStripMenuItem.Image");
            ニコニコ動画のTOPToolStripMenuItem.Name = "ニコニコ動画のTOPToolStripMenuItem";
            ニコニコ動画のTOPToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            ニコニコ動画のTOPToolStripMenuItem.Text = "ニコニコ動画 の TOP";
            ニコニコ動画のTOPToolStripMenuItem.Click += new System.EventHandler(ニコニコ動画のTOPToolStripMenuItem_Click);
            // 
            // dailymotionのTOPToolStripMenuItem
            // 
            dailymotionのTOPToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("dailymotionのTOPToolStripMenuItem.Image");
            dailymotionのTOPToolStripMenuItem.Name = "dailymotionのTOPToolStripMenuItem";
            dailymotionのTOPToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            dailymotionのTOPToolStripMenuItem.Text = "Dailymotion の TOP";
            dailymotionのTOPToolStripMenuItem.Click += new System.EventHandler(dailymotionのTOPToolStripMenuItem_Click);
            // 
            // uSTREAMのTOPToolStripMenuItem
            // 
            uSTREAMのTOPToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("uSTREAMのTOPToolStripMenuItem.Image");
            uSTREAMのTOPToolStripMenuItem.Name = "uSTREAMのTOPToolStripMenuItem";
            uSTREAMのTOPToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            uSTREAMのTOPToolStripMenuItem.Text = "USTREAM の TOP";
            uSTREAMのTOPToolStripMenuItem.Click += new System.EventHandler(uSTREAMのTOPToolStripMenuItem_Click);
            // 
            // fC2動画のTOPToolStripMenuItem
            // 
            fC2動画のTOPToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("fC2動画のTOPToolStripMenuItem.Image");
            fC2動画のTOPToolStripMenuItem.Name = "fC2動画のTOPToolStripMenuItem";
            fC2動画のTOPToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            fC2動画のTOPToolStripMenuItem.Text = "FC2動画 の TOP";
            fC2動画のTOPToolStripMenuItem.Click += new System.EventHandler(fC2動画のTOPToolStripMenuItem_Click);
            // 
            // contextMenuStripMovieGet
            // 
            contextMenuStripMovieGet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { ForIPodToolStripMenuItem, ForIPhoneToolStripMenuItem, ForIPadToolStripMenuItem, wALKMAN用ToolStripMenuItem, androidスマートフォン用ToolStripMenuItem, pSP用ToolStripMenuItem, ToFileToolStripMenuItem });
            contextMenuStripMovieGet.Name = "contextMenuStripGet";
            contextMenuStripMovieGet.Size = new System.Drawing.Size(193, 158);
            // 
            // ForIPodToolStripMenuItem
            // 
            ForIPodToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ForIPodHighQualitySizeNomalToolStripMenuItem, ForIPodHighQualitySizeWideToolStripMenuItem, ForIPodStandardSizeNomalToolStripMenuItem, ForIPodStandardSizeWideToolStripMenuItem });
            ForIPodToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ForIPodToolStripMenuItem.Image");
            ForIPodToolStripMenuItem.Name = "ForIPodToolStripMenuItem";
            ForIPodToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            ForIPodToolStripMenuItem.Text = "iPod用";
            // 
            // ForIPodHighQualitySizeNomalToolStripMenuItem
            // 
            ForIPodHighQualitySizeNomalToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ForIPodHighQualitySizeNomalToolStripMenuItem.Image");
            ForIPodHighQualitySizeNomalToolStripMenuItem.Name = "ForIPodHighQualitySizeNomalToolStripMenuItem";
            ForIPodHighQualitySizeNomalToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            ForIPodHighQualitySizeNomalToolStripMenuItem.Tag = "20";
            ForIPodHighQualitySizeNomalToolStripMenuItem.Text = "高画質";
            ForIPodHighQualitySizeNomalToolStripMenuItem.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // ForIPodHighQualitySizeWideToolStripMenuItem
            // 
            ForIPodHighQualitySizeWideToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ForIPodHighQualitySizeWideToolStripMenuItem.Image");
            ForIPodHighQualitySizeWideToolStripMenuItem.Name = "ForIPodHighQualitySizeWideToolStripMenuItem";
            ForIPodHighQualitySizeWideToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            ForIPodHighQualitySizeWideToolStripMenuItem.Tag = "21";
            ForIPodHighQualitySizeWideToolStripMenuItem.Text = "高画質ワイド";
            ForIPodHighQualitySizeWideToolStripMenuItem.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // ForIPodStandardSizeNomalToolStripMenuItem
            // 
            ForIPodStandardSizeNomalToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ForIPodStandardSizeNomalToolStripMenuItem.Image");
            ForIPodStandardSizeNomalToolStripMenuItem.Name = "ForIPodStandardSizeNomalToolStripMenuItem";
            ForIPodStandardSizeNomalToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            ForIPodStandardSizeNomalToolStripMenuItem.Tag = "10";
            ForIPodStandardSizeNomalToolStripMenuItem.Text = "標準画質";
            ForIPodStandardSizeNomalToolStripMenuItem.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // ForIPodStandardSizeWideToolStripMenuItem
            // 
            ForIPodStandardSizeWideToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ForIPodStandardSizeWideToolStripMenuItem.Image");
            ForIPodStandardSizeWideToolStripMenuItem.Name = "ForIPodStandardSizeWideToolStripMenuItem";
            ForIPodStandardSizeWideToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            ForIPodStandardSizeWideToolStripMenuItem.Tag = "11";
            ForIPodStandardSizeWideToolStripMenuItem.Text = "標準画質ワイド";
            ForIPodStandardSizeWideToolStripMenuItem.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // ForIPhoneToolStripMenuItem
            // 
            ForIPhoneToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ForIPhoneHighQualitySizeNomalToolStripMenuItem, ForIPhoneHighQualitySizeWideToolStripMenuItem, ForIPhoneStandardSizeNomalToolStripMenuItem, ForIPhoneStandardSizeWideToolStripMenuItem, ForIPhoneNoConvertToolStripMenuItem });
            ForIPhoneToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ForIPhoneToolStripMenuItem.Image");
            ForIPhoneToolStripMenuItem.Name = "ForIPhoneToolStripMenuItem";
            ForIPhoneToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            ForIPhoneToolStripMenuItem.Text = "iPhone/iPod touch用";
            // 
            // ForIPhoneHighQualitySizeNomalToolStripMenuItem
            // 
            ForIPhoneHighQualitySizeNomalToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ForIPhoneHighQualitySizeNomalToolStripMenuItem.Image");
            ForIPhoneHighQualitySizeNomalToolStripMenuItem.Name = "ForIPhoneHighQualitySizeNomalToolStripMenuItem";
            ForIPhoneHighQualitySizeNomalToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            ForIPhoneHighQualitySizeNomalToolStripMenuItem.Tag = "40";
            ForIPhoneHighQualitySizeNomalToolStripMenuItem.Text = "高画質";
            ForIPhoneHighQualitySizeNomalToolStripMenuItem.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // ForIPhoneHighQualitySizeWideToolStripMenuItem
            // 
            ForIPhoneHighQualitySizeWideToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ForIPhoneHighQualitySizeWideToolStripMenuItem.Image");
            ForIPhoneHighQualitySizeWideToolStripMenuItem.Name = "ForIPhoneHighQualitySizeWideToolStripMenuItem";
            ForIPhoneHighQualitySizeWideToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            ForIPhoneHighQualitySizeWideToolStripMenuItem.Tag = "41";
            ForIPhoneHighQualitySizeWideToolStripMenuItem.Text = "高画質ワイド";
            ForIPhoneHighQualitySizeWideToolStripMenuItem.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // ForIPhoneStandardSizeNomalToolStripMenuItem
            // 
            ForIPhoneStandardSizeNomalToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ForIPhoneStandardSizeNomalToolStripMenuItem.Image");
            ForIPhoneStandardSizeNomalToolStripMenuItem.Name = "ForIPhoneStandardSizeNomalToolStripMenuItem";
            ForIPhoneStandardSizeNomalToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            ForIPhoneStandardSizeNomalToolStripMenuItem.Tag = "30";
            ForIPhoneStandardSizeNomalToolStripMenuItem.Text = "標準画質";
            ForIPhoneStandardSizeNomalToolStripMenuItem.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // ForIPhoneStandardSizeWideToolStripMenuItem
            // 
            ForIPhoneStandardSizeWideToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ForIPhoneStandardSizeWideToolStripMenuItem.Image");
            ForIPhoneStandardSizeWideToolStripMenuItem.Name = "ForIPhoneStandardSizeWideToolStripMenuItem";
            ForIPhoneStandardSizeWideToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            ForIPhoneStandardSizeWideToolStripMenuItem.Tag = "31";
            ForIPhoneStandardSizeWideToolStripMenuItem.Text = "標準画質ワイド";
            ForIPhoneStandardSizeWideToolStripMenuItem.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // ForIPhoneNoConvertToolStripMenuItem
            // 
            ForIPhoneNoConvertToolStripMenuItem.Name = "ForIPhoneNoConvertToolStripMenuItem";
            ForIPhoneNoConvertToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            ForIPhoneNoConvertToolStripMenuItem.Tag = "120";
            ForIPhoneNoConvertToolStripMenuItem.Text = "サイズ変更なしで転送";
            ForIPhoneNoConvertToolStripMenuItem.ToolTipText = "サーバー上の動画を変換せずに転送します";
            ForIPhoneNoConvertToolStripMenuItem.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // ForIPadToolStripMenuItem
            // 
            ForIPadToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ForIPadHighQualitySizeNomalToolStripMenuItem, ForIPadHighQualitySizeWideToolStripMenuItem, ForIPadStandardSizeNomalToolStripMenuItem, ForIPadStandardSizeWideToolStripMenuItem, ForIPadNoConvertToolStripMenuItem });
            ForIPadToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ForIPadToolStripMenuItem.Image");
            ForIPadToolStripMenuItem.Name = "ForIPadToolStripMenuItem";
            ForIPadToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            ForIPadToolStripMenuItem.Text = "iPad用";
            // 
            // ForIPadHighQualitySizeNomalToolStripMenuItem
            // 
            ForIPadHighQualitySizeNomalToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ForIPadHighQualitySizeNomalToolStripMenuItem.Image");
            ForIPadHighQualitySizeNomalToolStripMenuItem.Name = "ForIPadHighQualitySizeNomalToolStripMenuItem";
            ForIPadHighQualitySizeNomalToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            ForIPadHighQualitySizeNomalToolStripMenuItem.Tag = "90";
            ForIPadHighQualitySizeNomalToolStripMenuItem.Text = "高画質";
            ForIPadHighQualitySizeNomalToolStripMenuItem.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // ForIPadHighQualitySizeWideToolStripMenuItem
            // 
            ForIPadHighQualitySizeWideToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ForIPadHighQualitySizeWideToolStripMenuItem.Image");
            ForIPadHighQualitySizeWideToolStripMenuItem.Name = "ForIPadHighQualitySizeWideToolStripMenuItem";
            ForIPadHighQualitySizeWideToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            ForIPadHighQualitySizeWideToolStripMenuItem.Tag = "91";
            ForIPadHighQualitySizeWideToolStripMenuItem.Text = "高画質ワイド";
            ForIPadHighQualitySizeWideToolStripMenuItem.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // ForIPadStandardSizeNomalToolStripMenuItem
            // 
            ForIPadStandardSizeNomalToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ForIPadStandardSizeNomalToolStripMenuItem.Image");
            ForIPadStandardSizeNomalToolStripMenuItem.Name = "ForIPadStandardSizeNomalToolStripMenuItem";
            ForIPadStandardSizeNomalToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            ForIPadStandardSizeNomalToolStripMenuItem.Tag = "100";
            ForIPadStandardSizeNomalToolStripMenuItem.Text = "標準画質";
            ForIPadStandardSizeNomalToolStripMenuItem.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // ForIPadStandardSizeWideToolStripMenuItem
            // 
            ForIPadStandardSizeWideToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ForIPadStandardSizeWideToolStripMenuItem.Image");
            ForIPadStandardSizeWideToolStripMenuItem.Name = "ForIPadStandardSizeWideToolStripMenuItem";
            ForIPadStandardSizeWideToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            ForIPadStandardSizeWideToolStripMenuItem.Tag = "101";
            ForIPadStandardSizeWideToolStripMenuItem.Text = "標準画質ワイド";
            ForIPadStandardSizeWideToolStripMenuItem.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // ForIPadNoConvertToolStripMenuItem
            // 
            ForIPadNoConvertToolStripMenuItem.Name = "ForIPadNoConvertToolStripMenuItem";
            ForIPadNoConvertToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            ForIPadNoConvertToolStripMenuItem.Tag = "140";
            ForIPadNoConvertToolStripMenuItem.Text = "サイズ変更なしで転送";
            ForIPadNoConvertToolStripMenuItem.ToolTipText = "サーバー上の動画を変換せずに転送します";
            ForIPadNoConvertToolStripMenuItem.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // wALKMAN用ToolStripMenuItem
            // 
            wALKMAN用ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem33, toolStripMenuItem34, toolStripMenuItem35, toolStripMenuItem36 });
            wALKMAN用ToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("wALKMAN用ToolStripMenuItem.Image");
            wALKMAN用ToolStripMenuItem.Name = "wALKMAN用ToolStripMenuItem";
            wALKMAN用ToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            wALKMAN用ToolStripMenuItem.Text = "WALKMAN用";
            // 
            // toolStripMenuItem33
            // 
            toolStripMenuItem33.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem33.Image");
            toolStripMenuItem33.Name = "toolStripMenuItem33";
            toolStripMenuItem33.Size = new System.Drawing.Size(160, 22);
            toolStripMenuItem33.Tag = "270";
            toolStripMenuItem33.Text = "高画質";
            toolStripMenuItem33.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem34
            // 
            toolStripMenuItem34.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem34.Image");
            toolStripMenuItem34.Name = "toolStripMenuItem34";
            toolStripMenuItem34.Size = new System.Drawing.Size(160, 22);
            toolStripMenuItem34.Tag = "271";
            toolStripMenuItem34.Text = "高画質ワイド";
            toolStripMenuItem34.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem35
            // 
            toolStripMenuItem35.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem35.Image");
            toolStripMenuItem35.Name = "toolStripMenuItem35";
            toolStripMenuItem35.Size = new System.Drawing.Size(160, 22);
            toolStripMenuItem35.Tag = "280";
            toolStripMenuItem35.Text = "標準画質";
            toolStripMenuItem35.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem36
            // 
            toolStripMenuItem36.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem36.Image");
            toolStripMenuItem36.Name = "toolStripMenuItem36";
            toolStripMenuItem36.Size = new System.Drawing.Size(160, 22);
            toolStripMenuItem36.Tag = "281";
            toolStripMenuItem36.Text = "標準画質ワイド";
            toolStripMenuItem36.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // androidスマートフォン用ToolStripMenuItem
            // 
            androidスマートフォン用ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { スマートフォンサイズToolStripMenuItem, タブレットサイズToolStripMenuItem });
            androidスマートフォン用ToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("androidスマートフォン用ToolStripMenuItem.Image");
            androidスマートフォン用ToolStripMenuItem.Name = "androidスマートフォン用ToolStripMenuItem";
            androidスマートフォン用ToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            androidスマートフォン用ToolStripMenuItem.Text = "Android用";
            // 
            // スマートフォンサイズToolStripMenuItem
            // 
            スマートフォンサイズToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem3, toolStripMenuItem4, toolStripMenuItem5, toolStripMenuItem6, toolStripMenuItem7 });
            スマートフォンサイズToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("スマートフォンサイズToolStripMenuItem.Image");
            スマートフォンサイズToolStripMenuItem.Name = "スマートフォンサイズToolStripMenuItem";
            スマートフォンサイズToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            スマートフォンサイズToolStripMenuItem.Text = "スマートフォンサイズ";
            スマートフォンサイズToolStripMenuItem.Click += new System.EventHandler(スマートフォンサイズToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem3.Image");
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new System.Drawing.Size(196, 22);
            toolStripMenuItem3.Tag = "160";
            toolStripMenuItem3.Text = "高画質";
            toolStripMenuItem3.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem4.Image");
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new System.Drawing.Size(196, 22);
            toolStripMenuItem4.Tag = "161";
            toolStripMenuItem4.Text = "高画質ワイド";
            toolStripMenuItem4.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            toolStripMenuItem5.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem5.Image");
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            toolStripMenuItem5.Size = new System.Drawing.Size(196, 22);
            toolStripMenuItem5.Tag = "150";
            toolStripMenuItem5.Text = "標準画質";
            toolStripMenuItem5.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            toolStripMenuItem6.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem6.Image");
            toolStripMenuItem6.Name = "toolStripMenuItem6";
            toolStripMenuItem6.Size = new System.Drawing.Size(196, 22);
            toolStripMenuItem6.Tag = "151";
            toolStripMenuItem6.Text = "標準画質ワイド";
            toolStripMenuItem6.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            toolStripMenuItem7.Name = "toolStripMenuItem7";
            toolStripMenuItem7.Size = new System.Drawing.Size(196, 22);
            toolStripMenuItem7.Tag = "170";
            toolStripMenuItem7.Text = "サイズ変更なしで転送";
            toolStripMenuItem7.ToolTipText = "サーバー上の動画を変換せずに転送します";
            toolStripMenuItem7.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // タブレットサイズToolStripMenuItem
            // 
            タブレットサイズToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem8, toolStripMenuItem9, toolStripMenuItem10, toolStripMenuItem11, toolStripMenuItem12 });
            タブレットサイズToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("タブレットサイズToolStripMenuItem.Image");
            タブレットサイズToolStripMenuItem.Name = "タブレットサイズToolStripMenuItem";
            タブレットサイズToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            タブレットサイズToolStripMenuItem.Text = "タブレットサイズ";
            // 
            // toolStripMenuItem8
            // 
            toolStripMenuItem8.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem8.Image");
            toolStripMenuItem8.Name = "toolStripMenuItem8";
            toolStripMenuItem8.Size = new System.Drawing.Size(196, 22);
            toolStripMenuItem8.Tag = "190";
            toolStripMenuItem8.Text = "高画質";
            toolStripMenuItem8.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            toolStripMenuItem9.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem9.Image");
            toolStripMenuItem9.Name = "toolStripMenuItem9";
            toolStripMenuItem9.Size = new System.Drawing.Size(196, 22);
            toolStripMenuItem9.Tag = "191";
            toolStripMenuItem9.Text = "高画質ワイド";
            toolStripMenuItem9.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem10
            // 
            toolStripMenuItem10.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem10.Image");
            toolStripMenuItem10.Name = "toolStripMenuItem10";
            toolStripMenuItem10.Size = new System.Drawing.Size(196, 22);
            toolStripMenuItem10.Tag = "180";
            toolStripMenuItem10.Text = "標準画質";
            toolStripMenuItem10.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem11
            // 
            toolStripMenuItem11.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem11.Image");
            toolStripMenuItem11.Name = "toolStripMenuItem11";
            toolStripMenuItem11.Size = new System.Drawing.Size(196, 22);
            toolStripMenuItem11.Tag = "181";
            toolStripMenuItem11.Text = "標準画質ワイド";
            toolStripMenuItem11.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem12
            // 
            toolStripMenuItem12.Name = "toolStripMenuItem12";
            toolStripMenuItem12.Size = new System.Drawing.Size(196, 22);
            toolStripMenuItem12.Tag = "200";
            toolStripMenuItem12.Text = "サイズ変更なしで転送";
            toolStripMenuItem12.ToolTipText = "サーバー上の動画を変換せずに転送します";
            toolStripMenuItem12.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // pSP用ToolStripMenuItem
            // 
            pSP用ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem13, toolStripMenuItem14, toolStripMenuItem15, toolStripMenuItem16 });
            pSP用ToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("pSP用ToolStripMenuItem.Image");
            pSP用ToolStripMenuItem.Name = "pSP用ToolStripMenuItem";
            pSP用ToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            pSP用ToolStripMenuItem.Text = "PSP用";
            // 
            // toolStripMenuItem13
            // 
            toolStripMenuItem13.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem13.Image");
            toolStripMenuItem13.Name = "toolStripMenuItem13";
            toolStripMenuItem13.Size = new System.Drawing.Size(160, 22);
            toolStripMenuItem13.Tag = "220";
            toolStripMenuItem13.Text = "高画質";
            toolStripMenuItem13.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem14
            // 
            toolStripMenuItem14.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem14.Image");
            toolStripMenuItem14.Name = "toolStripMenuItem14";
            toolStripMenuItem14.Size = new System.Drawing.Size(160, 22);
            toolStripMenuItem14.Tag = "221";
            toolStripMenuItem14.Text = "高画質ワイド";
            toolStripMenuItem14.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem15
            // 
            toolStripMenuItem15.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem15.Image");
            toolStripMenuItem15.Name = "toolStripMenuItem15";
            toolStripMenuItem15.Size = new System.Drawing.Size(160, 22);
            toolStripMenuItem15.Tag = "210";
            toolStripMenuItem15.Text = "標準画質";
            toolStripMenuItem15.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem16
            // 
            toolStripMenuItem16.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem16.Image");
            toolStripMenuItem16.Name = "toolStripMenuItem16";
            toolStripMenuItem16.Size = new System.Drawing.Size(160, 22);
            toolStripMenuItem16.Tag = "211";
            toolStripMenuItem16.Text = "標準画質ワイド";
            toolStripMenuItem16.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // ToFileToolStripMenuItem
            // 
            ToFileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ToFileSizeiPodToolStripMenuItem, ToFileiPhoneiPodTouchToolStripMenuItem, ToFileiPadToolStripMenuItem, wALKMANサイズToolStripMenuItem, pSPサイズToolStripMenuItem, pSVITAサイズToolStripMenuItem, ToFileNoChangeToolStripMenuItem });
            ToFileToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ToFileToolStripMenuItem.Image");
            ToFileToolStripMenuItem.Name = "ToFileToolStripMenuItem";
            ToFileToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            ToFileToolStripMenuItem.Tag = "30";
            ToFileToolStripMenuItem.Text = "PC用";
            // 
            // ToFileSizeiPodToolStripMenuItem
            // 
            ToFileSizeiPodToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem, ToFileSizeiPodHighQualitySizeWideToolStripMenuItem, ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem, ToFileSizeiPodNomalQualitySizeWideToolStripMenuItem });
            ToFileSizeiPodToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ToFileSizeiPodToolStripMenuItem.Image");
            ToFileSizeiPodToolStripMenuItem.Name = "ToFileSizeiPodToolStripMenuItem";
            ToFileSizeiPodToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
            ToFileSizeiPodToolStripMenuItem.Text = "iPodサイズ";
            // 
            // ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem
            // 
            ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem.Image");
            ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem.Name = "ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem";
            ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem.Tag = "20";
            ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem.Text = "高画質";
            ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // ToFileSizeiPodHighQualitySizeWideToolStripMenuItem
            // 
            ToFileSizeiPodHighQualitySizeWideToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ToFileSizeiPodHighQualitySizeWideToolStripMenuItem.Image");
            ToFileSizeiPodHighQualitySizeWideToolStripMenuItem.Name = "ToFileSizeiPodHighQualitySizeWideToolStripMenuItem";
            ToFileSizeiPodHighQualitySizeWideToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            ToFileSizeiPodHighQualitySizeWideToolStripMenuItem.Tag = "21";
            ToFileSizeiPodHighQualitySizeWideToolStripMenuItem.Text = "高画質ワイド";
            ToFileSizeiPodHighQualitySizeWideToolStripMenuItem.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem
            // 
            ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem.Image");
            ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem.Name = "ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem";
            ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem.Tag = "10";
            ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem.Text = "標準画質";
            ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // ToFileSizeiPodNomalQualitySizeWideToolStripMenuItem
            // 
            ToFileSizeiPodNomalQualitySizeWideToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ToFileSizeiPodNomalQualitySizeWideToolStripMenuItem.Image");
            ToFileSizeiPodNomalQualitySizeWideToolStripMenuItem.Name = "ToFileSizeiPodNomalQualitySizeWideToolStripMenuItem";
            ToFileSizeiPodNomalQualitySizeWideToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            ToFileSizeiPodNomalQualitySizeWideToolStripMenuItem.Tag = "11";
            ToFileSizeiPodNomalQualitySizeWideToolStripMenuItem.Text = "標準画質ワイド";
            ToFileSizeiPodNomalQualitySizeWideToolStripMenuItem.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // ToFileiPhoneiPodTouchToolStripMenuItem
            // 
            ToFileiPhoneiPodTouchToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem, ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem, ToFileSizeiPhoneNomalQualitySizeStandardToolStripMenuItem, ToFileSizeiPhoneNomalQualitySizeWideToolStripMenuItem });
            ToFileiPhoneiPodTouchToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ToFileiPhoneiPodTouchToolStripMenuItem.Image");
            ToFileiPhoneiPodTouchToolStripMenuItem.Name = "ToFileiPhoneiPodTouchToolStripMenuItem";
            ToFileiPhoneiPodTouchToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
            ToFileiPhoneiPodTouchToolStripMenuItem.Text = "iPhone/iPod touch/スマートフォンサイズ";
            // 
            // ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem
            // 
            ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem.Image");
            ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem.Name = "ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem";
            ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem.Tag = "40";
            ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem.Text = "高画質";
            ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem
            // 
            ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem.Image");
            ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem.Name = "ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem";
            ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem.Tag = "41";
            ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem.Text = "高画質ワイド";
            ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // ToFileSizeiPhoneNomalQualitySizeStandardToolStripMenuItem
            // 
            ToFileSizeiPhoneNomalQualitySizeStandardToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ToFileSizeiPhoneNomalQualitySizeStandardToolStripMenuItem.Image");
            ToFileSizeiPhoneNomalQualitySizeStandardToolStripMenuItem.Name = "ToFileSizeiPhoneNomalQualitySizeStandardToolStripMenuItem";
            ToFileSizeiPhoneNomalQualitySizeStandardToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            ToFileSizeiPhoneNomalQualitySizeStandardToolStripMenuItem.Tag = "30";
            ToFileSizeiPhoneNomalQualitySizeStandardToolStripMenuItem.Text = "標準画質";
            ToFileSizeiPhoneNomalQualitySizeStandardToolStripMenuItem.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // ToFileSizeiPhoneNomalQualitySizeWideToolStripMenuItem
            // 
            ToFileSizeiPhoneNomalQualitySizeWideToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ToFileSizeiPhoneNomalQualitySizeWideToolStripMenuItem.Image");
            ToFileSizeiPhoneNomalQualitySizeWideToolStripMenuItem.Name = "ToFileSizeiPhoneNomalQualitySizeWideToolStripMenuItem";
            ToFileSizeiPhoneNomalQualitySizeWideToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            ToFileSizeiPhoneNomalQualitySizeWideToolStripMenuItem.Tag = "31";
            ToFileSizeiPhoneNomalQualitySizeWideToolStripMenuItem.Text = "標準画質ワイド";
            ToFileSizeiPhoneNomalQualitySizeWideToolStripMenuItem.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // ToFileiPadToolStripMenuItem
            // 
            ToFileiPadToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem, ToFileSizeiPadHighQualitySizeWideToolStripMenuItem, ToFileSizeiPadNomalQualitySizeStandardToolStripMenuItem, ToFileSizeiPadNomalQualitySizeWideToolStripMenuItem });
            ToFileiPadToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ToFileiPadToolStripMenuItem.Image");
            ToFileiPadToolStripMenuItem.Name = "ToFileiPadToolStripMenuItem";
            ToFileiPadToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
            ToFileiPadToolStripMenuItem.Text = "iPad/タブレットサイズ";
            // 
            // ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem
            // 
            ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem.Image");
            ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem.Name = "ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem";
            ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem.Tag = "90";
            ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem.Text = "高画質";
            ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // ToFileSizeiPadHighQualitySizeWideToolStripMenuItem
            // 
            ToFileSizeiPadHighQualitySizeWideToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ToFileSizeiPadHighQualitySizeWideToolStripMenuItem.Image");
            ToFileSizeiPadHighQualitySizeWideToolStripMenuItem.Name = "ToFileSizeiPadHighQualitySizeWideToolStripMenuItem";
            ToFileSizeiPadHighQualitySizeWideToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            ToFileSizeiPadHighQualitySizeWideToolStripMenuItem.Tag = "91";
            ToFileSizeiPadHighQualitySizeWideToolStripMenuItem.Text = "高画質ワイド";
            ToFileSizeiPadHighQualitySizeWideToolStripMenuItem.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // ToFileSizeiPadNomalQualitySizeStandardToolStripMenuItem
            // 
            ToFileSizeiPadNomalQualitySizeStandardToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ToFileSizeiPadNomalQualitySizeStandardToolStripMenuItem.Image");
            ToFileSizeiPadNomalQualitySizeStandardToolStripMenuItem.Name = "ToFileSizeiPadNomalQualitySizeStandardToolStripMenuItem";
            ToFileSizeiPadNomalQualitySizeStandardToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            ToFileSizeiPadNomalQualitySizeStandardToolStripMenuItem.Tag = "100";
            ToFileSizeiPadNomalQualitySizeStandardToolStripMenuItem.Text = "標準画質";
            ToFileSizeiPadNomalQualitySizeStandardToolStripMenuItem.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // ToFileSizeiPadNomalQualitySizeWideToolStripMenuItem
            // 
            ToFileSizeiPadNomalQualitySizeWideToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ToFileSizeiPadNomalQualitySizeWideToolStripMenuItem.Image");
            ToFileSizeiPadNomalQualitySizeWideToolStripMenuItem.Name = "ToFileSizeiPadNomalQualitySizeWideToolStripMenuItem";
            ToFileSizeiPadNomalQualitySizeWideToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            ToFileSizeiPadNomalQualitySizeWideToolStripMenuItem.Tag = "101";
            ToFileSizeiPadNomalQualitySizeWideToolStripMenuItem.Text = "標準画質ワイド";
            ToFileSizeiPadNomalQualitySizeWideToolStripMenuItem.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // wALKMANサイズToolStripMenuItem
            // 
            wALKMANサイズToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem29, toolStripMenuItem30, toolStripMenuItem31, toolStripMenuItem32 });
            wALKMANサイズToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("wALKMANサイズToolStripMenuItem.Image");
            wALKMANサイズToolStripMenuItem.Name = "wALKMANサイズToolStripMenuItem";
            wALKMANサイズToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
            wALKMANサイズToolStripMenuItem.Text = "WALKMANサイズ";
            // 
            // toolStripMenuItem29
            // 
            toolStripMenuItem29.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem29.Image");
            toolStripMenuItem29.Name = "toolStripMenuItem29";
            toolStripMenuItem29.Size = new System.Drawing.Size(160, 22);
            toolStripMenuItem29.Tag = "220";
            toolStripMenuItem29.Text = "高画質";
            toolStripMenuItem29.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // toolStripMenuItem30
            // 
            toolStripMenuItem30.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem30.Image");
            toolStripMenuItem30.Name = "toolStripMenuItem30";
            toolStripMenuItem30.Size = new System.Drawing.Size(160, 22);
            toolStripMenuItem30.Tag = "221";
            toolStripMenuItem30.Text = "高画質ワイド";
            toolStripMenuItem30.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // toolStripMenuItem31
            // 
            toolStripMenuItem31.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem31.Image");
            toolStripMenuItem31.Name = "toolStripMenuItem31";
            toolStripMenuItem31.Size = new System.Drawing.Size(160, 22);
            toolStripMenuItem31.Tag = "210";
            toolStripMenuItem31.Text = "標準画質";
            toolStripMenuItem31.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // toolStripMenuItem32
            // 
            toolStripMenuItem32.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem32.Image");
            toolStripMenuItem32.Name = "toolStripMenuItem32";
            toolStripMenuItem32.Size = new System.Drawing.Size(160, 22);
            toolStripMenuItem32.Tag = "211";
            toolStripMenuItem32.Text = "標準画質ワイド";
            toolStripMenuItem32.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // pSPサイズToolStripMenuItem
            // 
            pSPサイズToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem25, toolStripMenuItem26, toolStripMenuItem27, toolStripMenuItem28 });
            pSPサイズToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("pSPサイズToolStripMenuItem.Image");
            pSPサイズToolStripMenuItem.Name = "pSPサイズToolStripMenuItem";
            pSPサイズToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
            pSPサイズToolStripMenuItem.Text = "PSPサイズ";
            // 
            // toolStripMenuItem25
            // 
            toolStripMenuItem25.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem25.Image");
            toolStripMenuItem25.Name = "toolStripMenuItem25";
            toolStripMenuItem25.Size = new System.Drawing.Size(160, 22);
            toolStripMenuItem25.Tag = "220";
            toolStripMenuItem25.Text = "高画質";
            toolStripMenuItem25.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // toolStripMenuItem26
            // 
            toolStripMenuItem26.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem26.Image");
            toolStripMenuItem26.Name = "toolStripMenuItem26";
            toolStripMenuItem26.Size = new System.Drawing.Size(160, 22);
            toolStripMenuItem26.Tag = "221";
            toolStripMenuItem26.Text = "高画質ワイド";
            toolStripMenuItem26.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // toolStripMenuItem27
            // 
            toolStripMenuItem27.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem27.Image");
            toolStripMenuItem27.Name = "toolStripMenuItem27";
            toolStripMenuItem27.Size = new System.Drawing.Size(160, 22);
            toolStripMenuItem27.Tag = "210";
            toolStripMenuItem27.Text = "標準画質";
            toolStripMenuItem27.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // toolStripMenuItem28
            // 
            toolStripMenuItem28.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem28.Image");
            toolStripMenuItem28.Name = "toolStripMenuItem28";
            toolStripMenuItem28.Size = new System.Drawing.Size(160, 22);
            toolStripMenuItem28.Tag = "211";
            toolStripMenuItem28.Text = "標準画質ワイド";
            toolStripMenuItem28.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // pSVITAサイズToolStripMenuItem
            // 
            pSVITAサイズToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem17, toolStripMenuItem22, toolStripMenuItem23, toolStripMenuItem24 });
            pSVITAサイズToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("pSVITAサイズToolStripMenuItem.Image");
            pSVITAサイズToolStripMenuItem.Name = "pSVITAサイズToolStripMenuItem";
            pSVITAサイズToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
            pSVITAサイズToolStripMenuItem.Text = "PS VITAサイズ";
            // 
            // toolStripMenuItem17
            // 
            toolStripMenuItem17.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem17.Image");
            toolStripMenuItem17.Name = "toolStripMenuItem17";
            toolStripMenuItem17.Size = new System.Drawing.Size(160, 22);
            toolStripMenuItem17.Tag = "240";
            toolStripMenuItem17.Text = "高画質";
            toolStripMenuItem17.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // toolStripMenuItem22
            // 
            toolStripMenuItem22.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem22.Image");
            toolStripMenuItem22.Name = "toolStripMenuItem22";
            toolStripMenuItem22.Size = new System.Drawing.Size(160, 22);
            toolStripMenuItem22.Tag = "241";
            toolStripMenuItem22.Text = "高画質ワイド";
            toolStripMenuItem22.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // toolStripMenuItem23
            // 
            toolStripMenuItem23.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem23.Image");
            toolStripMenuItem23.Name = "toolStripMenuItem23";
            toolStripMenuItem23.Size = new System.Drawing.Size(160, 22);
            toolStripMenuItem23.Tag = "230";
            toolStripMenuItem23.Text = "標準画質";
            toolStripMenuItem23.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // toolStripMenuItem24
            // 
            toolStripMenuItem24.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem24.Image");
            toolStripMenuItem24.Name = "toolStripMenuItem24";
            toolStripMenuItem24.Size = new System.Drawing.Size(160, 22);
            toolStripMenuItem24.Tag = "231";
            toolStripMenuItem24.Text = "標準画質ワイド";
            toolStripMenuItem24.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // ToFileNoChangeToolStripMenuItem
            // 
            ToFileNoChangeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ToFileNoChangeHighQualityToolStripMenuItem, ToFileNoChangeStandardQualityToolStripMenuItem });
            ToFileNoChangeToolStripMenuItem.Enabled = false;
            ToFileNoChangeToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ToFileNoChangeToolStripMenuItem.Image");
            ToFileNoChangeToolStripMenuItem.Name = "ToFileNoChangeToolStripMenuItem";
            ToFileNoChangeToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
            ToFileNoChangeToolStripMenuItem.Tag = "";
            ToFileNoChangeToolStripMenuItem.Text = "サイズ変更なし";
            // 
            // ToFileNoChangeHighQualityToolStripMenuItem
            // 
            ToFileNoChangeHighQualityToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ToFileNoChangeHighQualityToolStripMenuItem.Image");
            ToFileNoChangeHighQualityToolStripMenuItem.Name = "ToFileNoChangeHighQualityToolStripMenuItem";
            ToFileNoChangeHighQualityToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            ToFileNoChangeHighQualityToolStripMenuItem.Tag = "60";
            ToFileNoChangeHighQualityToolStripMenuItem.Text = "高画質";
            ToFileNoChangeHighQualityToolStripMenuItem.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // ToFileNoChangeStandardQualityToolStripMenuItem
            // 
            ToFileNoChangeStandardQualityToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ToFileNoChangeStandardQualityToolStripMenuItem.Image");
            ToFileNoChangeStandardQualityToolStripMenuItem.Name = "ToFileNoChangeStandardQualityToolStripMenuItem";
            ToFileNoChangeStandardQualityToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            ToFileNoChangeStandardQualityToolStripMenuItem.Tag = "50";
            ToFileNoChangeStandardQualityToolStripMenuItem.Text = "標準画質";
            ToFileNoChangeStandardQualityToolStripMenuItem.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // saveFileDialog1
            // 
            saveFileDialog1.DefaultExt = "mp4";
            saveFileDialog1.Filter = "mp4ファイル(*.mp4)|*.mp4|MPEGファイル(*.mpg)|*.mpg|movファイル(*.mov)|*.mov";
            // 
            // contextMenuStripEditList
            // 
            contextMenuStripEditList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { UpItemToolStripMenuItem, DownItemToolStripMenuItem, DelItemToolStripMenuItem });
            contextMenuStripEditList.Name = "contextMenuStripEditList";
            contextMenuStripEditList.Size = new System.Drawing.Size(137, 70);
            // 
            // UpItemToolStripMenuItem
            // 
            UpItemToolStripMenuItem.Name = "UpItemToolStripMenuItem";
            UpItemToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            UpItemToolStripMenuItem.Text = "↑上へ移動";
            UpItemToolStripMenuItem.Click += new System.EventHandler(BtnUpItem_Click);
            // 
            // DownItemToolStripMenuItem
            // 
            DownItemToolStripMenuItem.Name = "DownItemToolStripMenuItem";
            DownItemToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            DownItemToolStripMenuItem.Text = "↓下へ移動";
            DownItemToolStripMenuItem.Click += new System.EventHandler(BtnDownItem_Click);
            // 
            // DelItemToolStripMenuItem
            // 
            DelItemToolStripMenuItem.Name = "DelItemToolStripMenuItem";
            DelItemToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            DelItemToolStripMenuItem.Text = "削除";
            DelItemToolStripMenuItem.Click += new System.EventHandler(BtnDelItem_Click);
            // 
            // menuStrip1
            // 
            menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { ファイルFToolStripMenuItem });
            menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(992, 26);
            menuStrip1.TabIndex = 19;
            menuStrip1.Text = "menuStrip1";
            // 
            // ファイルFToolStripMenuItem
            // 
            ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { 設定ToolStripMenuItem, 終了XToolStripMenuItem });
            ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            ファイルFToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
            ファイルFToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // 設定ToolStripMenuItem
            // 
            設定ToolStripMenuItem.Name = "設定ToolStripMenuItem";
            設定ToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            設定ToolStripMenuItem.Text = "設定(&O)";
            設定ToolStripMenuItem.Click += new System.EventHandler(設定ToolStripMenuItem_Click);
            // 
            // 終了XToolStripMenuItem
            // 
            終了XToolStripMenuItem.Name = "終了XToolStripMenuItem";
            終了XToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            終了XToolStripMenuItem.Text = "終了(&X)";
            終了XToolStripMenuItem.Click += new System.EventHandler(終了XToolStripMenuItem_Click);
            // 
            // contextMenuStripMusicGet
            // 
            contextMenuStripMusicGet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { iTunesへインポートToolStripMenuItem, androidへ転送ToolStripMenuItem, pSPへ転送ToolStripMenuItem, ファイルに保存ToolStripMenuItem });
            contextMenuStripMusicGet.Name = "contextMenuStripMusicGet";
            contextMenuStripMusicGet.Size = new System.Drawing.Size(190, 92);
            // 
            // iTunesへインポートToolStripMenuItem
            // 
            iTunesへインポートToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ToiTunesHighQualityToolStripMenuItem, ToiTunesStandardQualityToolStripMenuItem });
            iTunesへインポートToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("iTunesへインポートToolStripMenuItem.Image");
            iTunesへインポートToolStripMenuItem.Name = "iTunesへインポートToolStripMenuItem";
            iTunesへインポートToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            iTunesへインポートToolStripMenuItem.Tag = "70";
            iTunesへインポートToolStripMenuItem.Text = "iTunes へインポート";
            // 
            // ToiTunesHighQualityToolStripMenuItem
            // 
            ToiTunesHighQualityToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ToiTunesHighQualityToolStripMenuItem.Image");
            ToiTunesHighQualityToolStripMenuItem.Name = "ToiTunesHighQualityToolStripMenuItem";
            ToiTunesHighQualityToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            ToiTunesHighQualityToolStripMenuItem.Tag = "71";
            ToiTunesHighQualityToolStripMenuItem.Text = "高音質";
            ToiTunesHighQualityToolStripMenuItem.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // ToiTunesStandardQualityToolStripMenuItem
            // 
            ToiTunesStandardQualityToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ToiTunesStandardQualityToolStripMenuItem.Image");
            ToiTunesStandardQualityToolStripMenuItem.Name = "ToiTunesStandardQualityToolStripMenuItem";
            ToiTunesStandardQualityToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            ToiTunesStandardQualityToolStripMenuItem.Tag = "70";
            ToiTunesStandardQualityToolStripMenuItem.Text = "標準音質";
            ToiTunesStandardQualityToolStripMenuItem.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // androidへ転送ToolStripMenuItem
            // 
            androidへ転送ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem18, toolStripMenuItem19 });
            androidへ転送ToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("androidへ転送ToolStripMenuItem.Image");
            androidへ転送ToolStripMenuItem.Name = "androidへ転送ToolStripMenuItem";
            androidへ転送ToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            androidへ転送ToolStripMenuItem.Text = "Android へ転送";
            // 
            // toolStripMenuItem18
            // 
            toolStripMenuItem18.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem18.Image");
            toolStripMenuItem18.Name = "toolStripMenuItem18";
            toolStripMenuItem18.Size = new System.Drawing.Size(124, 22);
            toolStripMenuItem18.Tag = "251";
            toolStripMenuItem18.Text = "高音質";
            toolStripMenuItem18.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem19
            // 
            toolStripMenuItem19.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem19.Image");
            toolStripMenuItem19.Name = "toolStripMenuItem19";
            toolStripMenuItem19.Size = new System.Drawing.Size(124, 22);
            toolStripMenuItem19.Tag = "250";
            toolStripMenuItem19.Text = "標準音質";
            toolStripMenuItem19.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // pSPへ転送ToolStripMenuItem
            // 
            pSPへ転送ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem20, toolStripMenuItem21 });
            pSPへ転送ToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("pSPへ転送ToolStripMenuItem.Image");
            pSPへ転送ToolStripMenuItem.Name = "pSPへ転送ToolStripMenuItem";
            pSPへ転送ToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            pSPへ転送ToolStripMenuItem.Text = "PSP へ転送";
            // 
            // toolStripMenuItem20
            // 
            toolStripMenuItem20.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem20.Image");
            toolStripMenuItem20.Name = "toolStripMenuItem20";
            toolStripMenuItem20.Size = new System.Drawing.Size(124, 22);
            toolStripMenuItem20.Tag = "261";
            toolStripMenuItem20.Text = "高音質";
            toolStripMenuItem20.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem21
            // 
            toolStripMenuItem21.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem21.Image");
            toolStripMenuItem21.Name = "toolStripMenuItem21";
            toolStripMenuItem21.Size = new System.Drawing.Size(124, 22);
            toolStripMenuItem21.Tag = "260";
            toolStripMenuItem21.Text = "標準音質";
            toolStripMenuItem21.Click += new System.EventHandler(ToiTunesToolStripMenuItem_Click);
            // 
            // ファイルに保存ToolStripMenuItem
            // 
            ファイルに保存ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ToFileHighQualityToolStripMenuItem, ToFileStandardQualityToolStripMenuItem });
            ファイルに保存ToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ファイルに保存ToolStripMenuItem.Image");
            ファイルに保存ToolStripMenuItem.Name = "ファイルに保存ToolStripMenuItem";
            ファイルに保存ToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            ファイルに保存ToolStripMenuItem.Tag = "80";
            ファイルに保存ToolStripMenuItem.Text = "ファイルに保存";
            // 
            // ToFileHighQualityToolStripMenuItem
            // 
            ToFileHighQualityToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ToFileHighQualityToolStripMenuItem.Image");
            ToFileHighQualityToolStripMenuItem.Name = "ToFileHighQualityToolStripMenuItem";
            ToFileHighQualityToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            ToFileHighQualityToolStripMenuItem.Tag = "81";
            ToFileHighQualityToolStripMenuItem.Text = "高音質";
            ToFileHighQualityToolStripMenuItem.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // ToFileStandardQualityToolStripMenuItem
            // 
            ToFileStandardQualityToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ToFileStandardQualityToolStripMenuItem.Image");
            ToFileStandardQualityToolStripMenuItem.Name = "ToFileStandardQualityToolStripMenuItem";
            ToFileStandardQualityToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            ToFileStandardQualityToolStripMenuItem.Tag = "80";
            ToFileStandardQualityToolStripMenuItem.Text = "標準音質";
            ToFileStandardQualityToolStripMenuItem.Click += new System.EventHandler(ToFileToolStripMenuItem_Click);
            // 
            // saveFileDialog2
            // 
            saveFileDialog2.DefaultExt = "mp3";
            saveFileDialog2.Filter = "mp3ファイル(*.mp3)|*.mp3";
            // 
            // saveFileDialog3
            // 
            saveFileDialog3.Filter = "変換なし（サーバー上のファイルを保存）|*.mp4;*.flv|MP4形式に変換する|*.mp4|MPEG形式に変換する|*.mpg|MOV形式に変換する|*.mov";
            // 
            // process_mtpEnum
            // 
            process_mtpEnum.EnableRaisingEvents = true;
            process_mtpEnum.StartInfo.CreateNoWindow = true;
            process_mtpEnum.StartInfo.Domain = "";
            process_mtpEnum.StartInfo.FileName = "mtp/EnumMTPDevice.exe";
            process_mtpEnum.StartInfo.LoadUserProfile = false;
            process_mtpEnum.StartInfo.Password = null;
            process_mtpEnum.StartInfo.RedirectStandardError = true;
            process_mtpEnum.StartInfo.RedirectStandardInput = true;
            process_mtpEnum.StartInfo.RedirectStandardOutput = true;
            process_mtpEnum.StartInfo.StandardErrorEncoding = null;
            process_mtpEnum.StartInfo.StandardOutputEncoding = null;
            process_mtpEnum.StartInfo.UserName = "";
            process_mtpEnum.StartInfo.UseShellExecute = false;
            process_mtpEnum.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            process_mtpEnum.SynchronizingObject = this;
            // 
            // process_mtpTra
            // 
            process_mtpTra.EnableRaisingEvents = true;
            process_mtpTra.StartInfo.CreateNoWindow = true;
            process_mtpTra.StartInfo.Domain = "";
            process_mtpTra.StartInfo.FileName = "mtp/MTPTransferFile.exe";
            process_mtpTra.StartInfo.LoadUserProfile = false;
            process_mtpTra.StartInfo.Password = null;
            process_mtpTra.StartInfo.RedirectStandardError = true;
            process_mtpTra.StartInfo.RedirectStandardInput = true;
            process_mtpTra.StartInfo.RedirectStandardOutput = true;
            process_mtpTra.StartInfo.StandardErrorEncoding = null;
            process_mtpTra.StartInfo.StandardOutputEncoding = null;
            process_mtpTra.StartInfo.UserName = "";
            process_mtpTra.StartInfo.UseShellExecute = false;
            process_mtpTra.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            process_mtpTra.SynchronizingObject = this;
            // 
            // processDelCookie
            // 
            processDelCookie.StartInfo.CreateNoWindow = true;
            processDelCookie.StartInfo.Domain = "";
            processDelCookie.StartInfo.FileName = "DeleteCookie.exe";
            processDelCookie.StartInfo.LoadUserProfile = false;
            processDelCookie.StartInfo.Password = null;
            processDelCookie.StartInfo.RedirectStandardError = true;
            processDelCookie.StartInfo.RedirectStandardInput = true;
            processDelCookie.StartInfo.RedirectStandardOutput = true;
            processDelCookie.StartInfo.StandardErrorEncoding = null;
            processDelCookie.StartInfo.StandardOutputEncoding = null;
            processDelCookie.StartInfo.UserName = "";
            processDelCookie.StartInfo.UseShellExecute = false;
            processDelCookie.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            processDelCookie.SynchronizingObject = this;
            // 
            // FormMain
            // 
            AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            ClientSize = new System.Drawing.Size(992, 666);
            Controls.Add(tabControl1);
            Controls.Add(statusStrip1);
            Controls.Add(panel2);
            Controls.Add(menuStrip1);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MainMenuStrip = menuStrip1;
            MinimumSize = new System.Drawing.Size(1000, 700);
            Name = "FormMain";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "動画 ダウンロード 保存4 体験版";
            Load += new System.EventHandler(FormMain_Load);
            Shown += new System.EventHandler(FormMain_Shown);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormMain_FormClosing);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(axWebBrowser1)).EndInit();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            panel6.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel9.ResumeLayout(false);
            panel8.ResumeLayout(false);
            contextMenuStripHome.ResumeLayout(false);
            contextMenuStripMovieGet.ResumeLayout(false);
            contextMenuStripEditList.ResumeLayout(false);
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            contextMenuStripMusicGet.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
