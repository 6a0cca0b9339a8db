/*
 * Partial definition of the main window's state: a static helper that reads every cookie for an
 * address from the WinINet store, site address prefixes, numeric option codes, runtime flags,
 * shared settings and the designer control fields, plus the constructor and Dispose. The cookie
 * helper is static and stands alone; it needs no form instance. The public static fields
 * (credentials, volume, home page, codec options) belong to the type, so every FormMain instance
 * and any other class in the process sees the same values. Field initializers such as the resource
 * manager run first, then the constructor builds the controls, and Dispose releases the component
 * container.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net;
using System.Web;
using mshtml;
using System.Resources;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

namespace iTube
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class FormMain : Form
    {
        #region クッキー操作用キーワード

        //Cookie取得
        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern bool InternetGetCookieEx(
            string pchURL,
            string pchCookieName,
            StringBuilder pchCookieData,
            ref uint pcchCookieData,
            int dwFlags,
            IntPtr lpReserved);
        //キーワード①
        private const Int32 INTERNET_COOKIE_HTTPONLY = 0x00002000;
        //ユーザーエージェント
        private const string USER_AGENT = "Mozilla/5.0 (compatible; MSIE 10.0; Windows NT 6.1; WOW64; Trident/6.0)";
        //キーワードUrl
        private const string FC2_VIDEO_CONTENTS_URL_HEADER = "http://video.fc2.com/content/";
        /// <summary>
        /// The adult prefix adds one path segment before the content segment, so neither prefix
        /// starts with the other and a prefix test on a page address matches at most one of them;
        /// both use the plain http scheme, so an https address matches neither.
        /// </summary>
        private const string FC2_VIDEO_ADULT_CONTENTS_URL_HEADER = "http://video.fc2.com/a/content/";
        /// <summary>
        /// Start and finish marker pair; the two strings differ and neither contains the other, so
        /// a search for one never lands on the other.
        /// </summary>
        private const string KEY_GK_START = "#RESULT_START#";
        private const string KEY_GK_FINISH = "#RESULT_FINISH#";

        //Cookie取得
        public static string GetCookies(string uri)
        {
            // The size is a count of characters, because CharSet.Auto selects the Unicode entry
            // point on Windows NT and later; the StringBuilder below gets the same capacity so the
            // limit WinINet is told matches the real buffer.
            uint datasize = 1024;
            // Capacity must be at least datasize, or WinINet could write past what the builder
            // reserved.
            var cookieData = new StringBuilder((int)datasize);

            // A null cookie name asks for every cookie on the address, joined as "name=value;
            // name2=value2"; the HttpOnly flag adds cookies a script could not read, and
            // lpReserved must be IntPtr.Zero. If the cookies need more than 1024 characters the
            // call returns false and writes the needed size into datasize, but that size is not
            // used here, so the method returns null.
            bool ret = InternetGetCookieEx(uri, null, cookieData, ref datasize, INTERNET_COOKIE_HTTPONLY, IntPtr.Zero);
            // Both conditions are needed: a false result means failure or overflow, and a true
            // result with an empty buffer means no cookies for that address.
            if (ret && cookieData.Length > 0)
            {
                // Example: for a site holding cookies a=1 and b=2, the caller gets "a=1; b=2" as
                // one string, ready for a Cookie header.
                return cookieData.ToString();
            }
            // Null covers failure, overflow and no cookies alike, so callers must test for null;
            // because SetLastError is true, Marshal.GetLastWin32Error right after the call can
            // tell these cases apart.
            return null;
        }
        #endregion

        #region プロパティ
        //Cookie削除プロセス
        private System.Diagnostics.Process processDelCookie;
        //WebClientNyコンソールから編集
        private System.Net.WebClient downloadClient;
        /// <summary>
        /// WebClientのダウンロードが終わったらTrue
        /// </summary>
        private bool DailyCmpFlg = false;

        /// <summary>
        /// ダイリーモーションのトップパス
        /// </summary>
        private string DailyTopUrl;

        /// <summary>
        /// FC2動画で有料動画フラグ
        /// </summary>
        private bool FC2PayFlg = false;

        /// <summary>
        /// FC2動画URL記憶用
        /// </summary>
        private string DownUrl_FC2;
        int MtpCheck = 0;
        /// <summary>
        /// Fc2へログインする登録者・・・初期化へ移動(10/01/11)
        /// </summary>
        private string fc2mem;
        /// <summary>
        /// fc2登録者がログインするならTrue
        /// </summary>
        private bool fc2logflg;
        /// <summary>
        /// fc2会員はログアウトするならTrue
        /// </summary>
        private bool fc2logout;
        /// <summary>
        /// USTREAMの動画リンクが応答したらtrue
        /// </summary>
        private bool ustreamLinkFound;

        // ユーザー ID
        public static string n_id;
        // パスワード
        public static string n_pw;

        // FC2アカウント
        public static string f_id;
        // FC2パスワード
        public static string f_pw;
        // 変更前のFC2アカウント
        public static string f_iold;
        // 変更前のFC2パスワード
        public static string f_pold;

        //FC2用WebBrowserのページ読み込み中ならTrue、終わったらFalse
        private bool WebBrowserFlg;

        /// <summary>
        /// 音量（0～10 dB）
        /// </summary>
        public static string VolumeCnt;

        //FC2クッキー
        private System.Net.CookieContainer Cookie_Fc2;

        //音量オプション（-vol）
        private string vnum;

        private bool bDownloadFmt22;

        private const string SOFT_ID = "DE-293";
        // DocumentのFullName（テスト用）

        private const string DOCUMENT_NAME = "Movie_DL4";

        /// <summary>
        /// Aspect codes, 0 and 1; codes from different groups below reuse the same numbers
        /// (ASPECT_4_3, MOV_FOR_IPOD and MOV_QUALITY_STANDARD are all 0), so an int is only
        /// meaningful together with the group it was taken from.
        /// </summary>
        private const int ASPECT_4_3 = 0; // アスペクト比　4対3
        private const int ASPECT_16_9 = 1; // アスペクト比　16対9 
        /// <summary>
        /// Target device codes run from 0 to 8 with no gaps, nine values in total.
        /// </summary>
        private const int MOV_FOR_IPOD = 0;
        private const int MOV_FOR_IPHONE = 1;
        private const int MOV_FOR_PC = 2;
        private const int MOV_FOR_IPAD = 3;
        private const int MOV_FOR_ANDROID_S = 4;
        private const int MOV_FOR_ANDROID_T = 5;
        private const int MOV_FOR_PSP = 6;
        private const int MOV_FOR_VITA = 7;
        private const int MOV_FOR_WALKMAN = 8;
        /// <summary>
        /// Quality codes, 0 for standard and 1 for high.
        /// </summary>
        private const int MOV_QUALITY_STANDARD = 0;
        private const int MOV_QUALITY_HIGH = 1;
        /// <summary>
        /// Conversion codes are not declared in numeric order: 6, 7, 5, 8 and 9 appear after 13.
        /// Together they use every number from 0 to 16 exactly once, so a new code must start at 17
        /// to stay distinct. The MP3 targets hold 10 to 13.
        /// </summary>
        private const int MOV_CONVERT_TYPE_MP4_TO_ITUNES = 0;
        private const int MOV_CONVERT_TYPE_MP4_TO_FILE = 1;
        private const int MOV_CONVERT_TYPE_MP1 = 2;
        private const int MOV_CONVERT_TYPE_MOV = 3;
        private const int MOV_CONVERT_TYPE_NO_CONVERT = 4;
        /// <summary>
        /// The four MP3 codes are consecutive, 10 through 13, and share no number with any MP4, MP1
        /// or MOV code.
        /// </summary>
        private const int MOV_CONVERT_TYPE_MP3_TO_ITUNES = 10;
        private const int MOV_CONVERT_TYPE_MP3_TO_FILE = 11;
        private const int MOV_CONVERT_TYPE_MP3_TO_ANDROID = 12;
        private const int MOV_CONVERT_TYPE_MP3_TO_PSP = 13;
        /// <summary>
        /// These values sit inside the 5 to 9 range and are listed out of order; keep each one
        /// distinct from the 0 to 4 and 10 to 16 codes.
        /// </summary>
        private const int MOV_CONVERT_TYPE_MP4_TO_ANDROID = 6;
        private const int MOV_CONVERT_TYPE_MP4_TO_PSP = 7;
        private const int MOV_NOCONVERT_TO_ITUNES = 5;
        private const int MOV_NOCONVERT_TO_ANDROID = 8;
        private const int MOV_CONVERT_TYPE_MP4_TO_WALKMAN = 9;
        /// <summary>
        /// The three CONVERT codes, 14 to 16, are separate numbers from the matching MP4, MP1 and
        /// MOV codes 1 to 3.
        /// </summary>
        private const int MOV_CONVERT_TYPE_MP4_CONVERT = 14;
        private const int MOV_CONVERT_TYPE_MP1_CONVERT = 15;
        /// <summary>
        /// As constants these values are copied into every place that uses them at compile time, so
        /// changing a number changes the meaning of any stored or passed code that used the old
        /// number.
        /// </summary>
        private const int MOV_CONVERT_TYPE_MOV_CONVERT = 16;
        #endregion

        #region コントロール
        /// <summary>
        /// Address box, status label, fetch button and progress bar; like every control field here,
        /// each stays null until InitializeComponent assigns it.
        /// </summary>
        private System.Windows.Forms.TextBox txtURL;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnGetMovie;
        private System.Windows.Forms.ProgressBar progressBar;
        #endregion

        /// <summary>
        /// Both process fields start as null, so code using them must check for null before reading
        /// exit state or output.
        /// </summary>
        private Process process = null;
        private Process import = null;
        /// <summary>
        /// Container for designer components; Dispose releases it together with everything it
        /// holds.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Public field, so another class can read or replace the settings form directly.
        /// </summary>
        public FormConfig formConfig;

        //relative path and filename listed in the feedsxml
        private string DestinationPath;
        private string DocPath;
        private string FLVPath;
        /// <summary>
        /// Created by the field initializer, which runs before the constructor body, so resources
        /// under the base name "iTube.MyResource" in this assembly can be looked up even during
        /// InitializeComponent.
        /// </summary>
        private ResourceManager m_ResourceManager = new ResourceManager("iTube.MyResource", Assembly.GetExecutingAssembly());
        /// <summary>
        /// サーバー情報
        /// </summary>
        private int DLSite;
        /// <summary>
        /// 動画時間(ミリ秒)
        /// </summary>
        private int mv_time;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button BtnNavigate;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Button BtnNext;
        private System.Windows.Forms.Button BtnReload;
        private System.Windows.Forms.Button BtnPrev;
        private System.Windows.Forms.Button BtnHome;
        private System.Windows.Forms.Button BtnStop;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Separate browser controls; state such as page, scripts and cookies is kept per control,
        /// so a page loaded in one is not seen in another.
        /// </summary>
        private WebBrowser webBrowser2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.Button BtnTabChange;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripHome;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ListView listViewLog;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ListView listViewList;
        /// <summary>
        /// Plain bool with no locking; reads and writes are atomic, but ordering between threads is
        /// not guaranteed.
        /// </summary>
        private bool jobContinues;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ImageList imageListListIcon;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMovieGet;
        private System.Windows.Forms.ToolStripMenuItem ToFileToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button BtnUpItem;
        private System.Windows.Forms.Button BtnDownItem;
        private System.Windows.Forms.Button BtnDelItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripEditList;
        private System.Windows.Forms.ToolStripMenuItem UpItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DownItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DelItemToolStripMenuItem;
        /// <summary>
        /// Static, so one mutex reference is shared by every FormMain instance in the process
        /// rather than held per window.
        /// </summary>
        private static System.Threading.Mutex mutex;
        /// <summary>
        /// Comparer held as a field so the same sorter object can be reused each time the list is
        /// sorted.
        /// </summary>
        private ListViewItemComparer listViewItemSorter;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.ToolStripMenuItem 設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ニコニコ動画のTOPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 終了XToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPodToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPodHighQualitySizeNomalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPodHighQualitySizeWideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPodStandardSizeNomalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPodStandardSizeWideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPhoneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPhoneHighQualitySizeNomalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPhoneHighQualitySizeWideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPhoneStandardSizeNomalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPhoneStandardSizeWideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPodToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPodHighQualitySizeWideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPodNomalQualitySizeWideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPodNomalQualitySizeStandardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileiPhoneiPodTouchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPhoneNomalQualitySizeWideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileNoChangeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPhoneNomalQualitySizeStandardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileNoChangeHighQualityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileNoChangeStandardQualityToolStripMenuItem;
        private System.Windows.Forms.Button btnGetMusic;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMusicGet;
        private System.Windows.Forms.ToolStripMenuItem iTunesへインポートToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ファイルに保存ToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private System.Windows.Forms.ToolStripMenuItem ToiTunesHighQualityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToiTunesStandardQualityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileHighQualityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileStandardQualityToolStripMenuItem;
        //iTunesへ登録するときのパスワードを格納する変数
        public static string itunes_pass;

        //起動時のホームページを格納する変数
        public static string homepage;
        //動画のコーデックをチェックする変数
        public static string vcodec_check;

        //動画方向反転の有無を格納する変数
        public static string hanten_check;

        //fc2会員用PHPリンクを格納する変数
        public static string fc2gk;
        private System.Windows.Forms.SaveFileDialog saveFileDialog3;
        private System.Windows.Forms.ToolStripMenuItem ForIPadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPadHighQualitySizeNomalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPadHighQualitySizeWideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPadStandardSizeNomalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPadStandardSizeWideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileiPadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPadHighQualitySizeWideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPadNomalQualitySizeStandardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToFileSizeiPadNomalQualitySizeWideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dailymotionのTOPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uSTREAMのTOPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fC2動画のTOPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPhoneNoConvertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ForIPadNoConvertToolStripMenuItem;
        /// <summary>
        /// webBrowserJS and webBrowserFc2 are managed WebBrowser controls, while axWebBrowser1
        /// further down wraps the ActiveX browser directly.
        /// </summary>
        private WebBrowser webBrowserJS;
        private WebBrowser webBrowserFc2;
        private ToolStripMenuItem androidスマートフォン用ToolStripMenuItem;
        private ToolStripMenuItem pSP用ToolStripMenuItem;
        private ToolStripMenuItem スマートフォンサイズToolStripMenuItem;
        private ToolStripMenuItem タブレットサイズToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripMenuItem toolStripMenuItem12;
        private ToolStripMenuItem toolStripMenuItem13;
        private ToolStripMenuItem toolStripMenuItem14;
        private ToolStripMenuItem toolStripMenuItem15;
        private ToolStripMenuItem toolStripMenuItem16;
        private ToolStripMenuItem pSPサイズToolStripMenuItem;
        private ToolStripMenuItem pSVITAサイズToolStripMenuItem;
        private ToolStripMenuItem androidへ転送ToolStripMenuItem;
        private ToolStripMenuItem pSPへ転送ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem18;
        private ToolStripMenuItem toolStripMenuItem19;
        private ToolStripMenuItem toolStripMenuItem20;
        private ToolStripMenuItem toolStripMenuItem21;
        private ToolStripMenuItem toolStripMenuItem25;
        private ToolStripMenuItem toolStripMenuItem26;
        private ToolStripMenuItem toolStripMenuItem27;
        private ToolStripMenuItem toolStripMenuItem28;
        private ToolStripMenuItem toolStripMenuItem17;
        private ToolStripMenuItem toolStripMenuItem22;
        private ToolStripMenuItem toolStripMenuItem23;
        private ToolStripMenuItem toolStripMenuItem24;
        /// <summary>
        /// Two more child process handles, also null until assigned; each needs its own exit check
        /// and disposal.
        /// </summary>
        private Process process_mtpEnum;
        private Process process_mtpTra;
        private Button BtnLogDelete;
        private Panel panel8;
        private Panel panel9;
        private ToolStripMenuItem wALKMAN用ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem33;
        private ToolStripMenuItem toolStripMenuItem34;
        private ToolStripMenuItem toolStripMenuItem35;
        private ToolStripMenuItem toolStripMenuItem36;
        private ToolStripMenuItem wALKMANサイズToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem29;
        private ToolStripMenuItem toolStripMenuItem30;
        private ToolStripMenuItem toolStripMenuItem31;
        private ToolStripMenuItem toolStripMenuItem32;
        /// <summary>
        /// ActiveX browser wrapper; as an ActiveX host it must be created and used on the UI
        /// thread.
        /// </summary>
        private AxSHDocVw.AxWebBrowser axWebBrowser1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormMain()
        {
            // Creates the controls and assigns the control fields above; any code in the
            // constructor that touched a control before this call would hit null.
            InitializeComponent();
        }

        /// <summary>
        /// 使用中のリソースを解放
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is false when called from the finalizer, and managed objects must not be
            // touched then; components may also be null when the designer added nothing that needs
            // it.
            if (disposing && components != null)
            {
                // Disposing the container disposes each component registered in it.
                components.Dispose();
            }
            // Always reached, whatever disposing is, so the Form base class releases its window
            // handle and its child controls.
            base.Dispose(disposing);
        }
    }
}
