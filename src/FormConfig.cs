using System;
using System.Windows.Forms;

namespace iTube
{
    /// <summary>
    /// 設定画面
    /// </summary>
    public partial class FormConfig : Form
    {
        /// <summary>
        /// コンストラクタ（現在の設定を表示する）
        /// </summary>
        public FormConfig()
        {
            InitializeComponent();

            txtItunesPass.Text = FormMain.itunes_pass;
            // Settings store list positions as strings, for example "2" for the third homepage. A
            // non-numeric value makes int.Parse throw.
            cmbHomepage.SelectedIndex = int.Parse(FormMain.homepage);
            txtNId.Text = FormMain.n_id;
            txtNPw.Text = FormMain.n_pw;
            txtFId.Text = FormMain.f_id;
            txtFPw.Text = FormMain.f_pw;
            cmbVolume.SelectedIndex = int.Parse(FormMain.VolumeCnt);
            cmbVcodec.SelectedIndex = int.Parse(FormMain.vcodec_check);
            // hanten_check is inverted: "0" means checked and "1" means unchecked. btnOK_Click
            // writes the same mapping back.
            chkHanten.Checked = FormMain.hanten_check == "0";
        }

        /// <summary>
        /// OK（入力内容を設定に反映する）
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //変更前のFC2アカウントを保持
            FormMain.f_iold = FormMain.f_id;
            FormMain.f_pold = FormMain.f_pw;

            FormMain.itunes_pass = txtItunesPass.Text;
            FormMain.homepage = cmbHomepage.SelectedIndex.ToString();
            FormMain.n_id = txtNId.Text;
            FormMain.n_pw = txtNPw.Text;
            FormMain.f_id = txtFId.Text;
            FormMain.f_pw = txtFPw.Text;
            FormMain.VolumeCnt = cmbVolume.SelectedIndex.ToString();
            FormMain.vcodec_check = cmbVcodec.SelectedIndex.ToString();
            FormMain.hanten_check = chkHanten.Checked ? "0" : "1";

            // Setting DialogResult closes the modal dialog and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 保存先フォルダの選択
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The browser opens on the folder already entered.
            folderBrowserDialog1.SelectedPath = txtItunesPass.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtItunesPass.Text = folderBrowserDialog1.SelectedPath;
            }
        }
    }
}
