namespace iTube
{
    partial class FormConfig
    {
        private void InitializeComponent()
        {
            lblItunesPass = new System.Windows.Forms.Label();
            txtItunesPass = new System.Windows.Forms.TextBox();
            btnBrowse = new System.Windows.Forms.Button();
            lblHomepage = new System.Windows.Forms.Label();
            cmbHomepage = new System.Windows.Forms.ComboBox();
            lblNId = new System.Windows.Forms.Label();
            txtNId = new System.Windows.Forms.TextBox();
            lblNPw = new System.Windows.Forms.Label();
            txtNPw = new System.Windows.Forms.TextBox();
            lblFId = new System.Windows.Forms.Label();
            txtFId = new System.Windows.Forms.TextBox();
            lblFPw = new System.Windows.Forms.Label();
            txtFPw = new System.Windows.Forms.TextBox();
            lblVolume = new System.Windows.Forms.Label();
            cmbVolume = new System.Windows.Forms.ComboBox();
            lblVcodec = new System.Windows.Forms.Label();
            cmbVcodec = new System.Windows.Forms.ComboBox();
            chkHanten = new System.Windows.Forms.CheckBox();
            btnOK = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            SuspendLayout();
            // 
            // lblItunesPass
            // 
            lblItunesPass.AutoSize = true;
            lblItunesPass.Location = new System.Drawing.Point(12, 18);
            lblItunesPass.Name = "lblItunesPass";
            lblItunesPass.Text = "iTunes 登録フォルダ:";
            // 
            // txtItunesPass
            // 
            txtItunesPass.Location = new System.Drawing.Point(180, 15);
            txtItunesPass.Name = "txtItunesPass";
            txtItunesPass.Size = new System.Drawing.Size(200, 19);
            txtItunesPass.TabIndex = 0;
            // 
            // btnBrowse
            // 
            btnBrowse.Location = new System.Drawing.Point(385, 13);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new System.Drawing.Size(45, 23);
            btnBrowse.TabIndex = 20;
            btnBrowse.Text = "参照";
            btnBrowse.UseVisualStyleBackColor = true;
            btnBrowse.Click += new System.EventHandler(btnBrowse_Click);
            // 
            // lblHomepage
            // 
            lblHomepage.AutoSize = true;
            lblHomepage.Location = new System.Drawing.Point(12, 48);
            lblHomepage.Name = "lblHomepage";
            lblHomepage.Text = "起動時のホームページ:";
            // 
            // cmbHomepage
            // 
            cmbHomepage.Location = new System.Drawing.Point(180, 45);
            cmbHomepage.Name = "cmbHomepage";
            cmbHomepage.Size = new System.Drawing.Size(250, 19);
            cmbHomepage.TabIndex = 1;
            cmbHomepage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbHomepage.Items.AddRange(new object[] { "YouTube", "Google Video", "ニコニコ動画", "Dailymotion", "USTREAM", "FC2動画" });
            // 
            // lblNId
            // 
            lblNId.AutoSize = true;
            lblNId.Location = new System.Drawing.Point(12, 78);
            lblNId.Name = "lblNId";
            lblNId.Text = "ニコニコ動画 ID（メール）:";
            // 
            // txtNId
            // 
            txtNId.Location = new System.Drawing.Point(180, 75);
            txtNId.Name = "txtNId";
            txtNId.Size = new System.Drawing.Size(250, 19);
            txtNId.TabIndex = 2;
            // 
            // lblNPw
            // 
            lblNPw.AutoSize = true;
            lblNPw.Location = new System.Drawing.Point(12, 108);
            lblNPw.Name = "lblNPw";
            lblNPw.Text = "ニコニコ動画 パスワード:";
            // 
            // txtNPw
            // 
            txtNPw.Location = new System.Drawing.Point(180, 105);
            txtNPw.Name = "txtNPw";
            txtNPw.Size = new System.Drawing.Size(250, 19);
            txtNPw.TabIndex = 3;
            txtNPw.PasswordChar = '*';
            // 
            // lblFId
            // 
            lblFId.AutoSize = true;
            lblFId.Location = new System.Drawing.Point(12, 138);
            lblFId.Name = "lblFId";
            lblFId.Text = "FC2動画 ID（メール）:";
            // 
            // txtFId
            // 
            txtFId.Location = new System.Drawing.Point(180, 135);
            txtFId.Name = "txtFId";
            txtFId.Size = new System.Drawing.Size(250, 19);
            txtFId.TabIndex = 4;
            // 
            // lblFPw
            // 
            lblFPw.AutoSize = true;
            lblFPw.Location = new System.Drawing.Point(12, 168);
            lblFPw.Name = "lblFPw";
            lblFPw.Text = "FC2動画 パスワード:";
            // 
            // txtFPw
            // 
            txtFPw.Location = new System.Drawing.Point(180, 165);
            txtFPw.Name = "txtFPw";
            txtFPw.Size = new System.Drawing.Size(250, 19);
            txtFPw.TabIndex = 5;
            txtFPw.PasswordChar = '*';
            // 
            // lblVolume
            // 
            lblVolume.AutoSize = true;
            lblVolume.Location = new System.Drawing.Point(12, 198);
            lblVolume.Name = "lblVolume";
            lblVolume.Text = "音量（dB）:";
            // 
            // cmbVolume
            // 
            cmbVolume.Location = new System.Drawing.Point(180, 195);
            cmbVolume.Name = "cmbVolume";
            cmbVolume.Size = new System.Drawing.Size(250, 19);
            cmbVolume.TabIndex = 6;
            cmbVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbVolume.Items.AddRange(new object[] { "0 dB", "1 dB", "2 dB", "3 dB", "4 dB", "5 dB", "6 dB", "7 dB", "8 dB", "9 dB", "10 dB" });
            // 
            // lblVcodec
            // 
            lblVcodec.AutoSize = true;
            lblVcodec.Location = new System.Drawing.Point(12, 228);
            lblVcodec.Name = "lblVcodec";
            lblVcodec.Text = "動画コーデック:";
            // 
            // cmbVcodec
            // 
            cmbVcodec.Location = new System.Drawing.Point(180, 225);
            cmbVcodec.Name = "cmbVcodec";
            cmbVcodec.Size = new System.Drawing.Size(250, 19);
            cmbVcodec.TabIndex = 7;
            cmbVcodec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbVcodec.Items.AddRange(new object[] { "MPEG4", "H.264" });
            // 
            // chkHanten
            // 
            chkHanten.AutoSize = true;
            chkHanten.Location = new System.Drawing.Point(180, 255);
            chkHanten.Name = "chkHanten";
            chkHanten.TabIndex = 8;
            chkHanten.Text = "動画を反転する";
            chkHanten.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            btnOK.Location = new System.Drawing.Point(270, 290);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 9;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new System.EventHandler(btnOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(355, 290);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 10;
            btnCancel.Text = "キャンセル";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // FormConfig
            // 
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(445, 330);
            Controls.Add(lblItunesPass);
            Controls.Add(txtItunesPass);
            Controls.Add(btnBrowse);
            Controls.Add(lblHomepage);
            Controls.Add(cmbHomepage);
            Controls.Add(lblNId);
            Controls.Add(txtNId);
            Controls.Add(lblNPw);
            Controls.Add(txtNPw);
            Controls.Add(lblFId);
            Controls.Add(txtFId);
            Controls.Add(lblFPw);
            Controls.Add(txtFPw);
            Controls.Add(lblVolume);
            Controls.Add(cmbVolume);
            Controls.Add(lblVcodec);
            Controls.Add(cmbVcodec);
            Controls.Add(chkHanten);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormConfig";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "設定";
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Label lblItunesPass;
        private System.Windows.Forms.TextBox txtItunesPass;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblHomepage;
        private System.Windows.Forms.ComboBox cmbHomepage;
        private System.Windows.Forms.Label lblNId;
        private System.Windows.Forms.TextBox txtNId;
        private System.Windows.Forms.Label lblNPw;
        private System.Windows.Forms.TextBox txtNPw;
        private System.Windows.Forms.Label lblFId;
        private System.Windows.Forms.TextBox txtFId;
        private System.Windows.Forms.Label lblFPw;
        private System.Windows.Forms.TextBox txtFPw;
        private System.Windows.Forms.Label lblVolume;
        private System.Windows.Forms.ComboBox cmbVolume;
        private System.Windows.Forms.Label lblVcodec;
        private System.Windows.Forms.ComboBox cmbVcodec;
        private System.Windows.Forms.CheckBox chkHanten;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
