/*
 * Downloads one video from one of several sites into a temporary file and returns a title cleaned
 * for use as a file name, alongside helpers for sanitizing names and DES-encrypting strings. Each
 * fetcher requests the watch page with HttpWebRequest and scrapes three things by regex: the
 * title, the duration (into mv_time, in seconds) and a media URL. It then streams the media in
 * 8192-byte chunks to a fresh path stored in FLVPath, advancing progressBar and calling
 * letMessagesThrough after each chunk. The shared field jobContinues is re-checked by every copy
 * loop and is cleared on most failures, several of which return the literal string "error" in
 * place of a title. bDownloadFmt22 records the quality branch taken, and the two event handlers
 * report percentage progress and set DailyCmpFlg when an asynchronous download completes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using iTube;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Threading;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Collections.Specialized;

namespace iTube
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on its UI thread. Main turns on visual
        /// styles before any control exists, then runs the message loop until the FormMain window
        /// closes.
        /// </summary>
        [STAThread]
        static void Main()
        {

            Application.EnableVisualStyles();
            Application.Run(new FormMain());

        }
        /// <summary>
        /// Replaces every character from Path.GetInvalidFileNameChars with '-', so the length never
        /// changes. For example, "a/b:c" becomes "a-b-c" on Windows. A null argument throws at the
        /// first Replace.
        /// </summary>
        public static string ValidFileName(string s)
        {
            string strResult = s;
            char[] lstInvalidChar = Path.GetInvalidFileNameChars();

            foreach (char cInvalidChar in lstInvalidChar)
            {
                strResult = strResult.Replace(cInvalidChar, '-');
            }

            return strResult;
        }

        /// <summary>
        /// 暗号化
        /// </summary>
        /// <param name="str">暗号化する平文文字列</param>
        /// <param name="key">暗号化に使用するパスワード</param>
        /// <returns>暗号化された文字列</returns>
        public static string EncryptString(string str, string key)
        {
            //DESCryptoServiceProviderオブジェクトの作成
            DESCryptoServiceProvider des =
                new DESCryptoServiceProvider();

            //文字列をバイト型配列に変換する
            byte[] bytesIn = System.Text.Encoding.UTF8.GetBytes(str);

            //キーと初期化ベクタを設定
            byte[] bytesKey = System.Text.Encoding.UTF8.GetBytes(key);

            //DESの鍵の長さは8バイトでサイズ変更できない
            //DESの初期化ベクタは8バイトでサイズ変更できない

            //鍵と初期化ベクタの大きさを設定
            des.Key = ResizeBytesArray(bytesKey, des.Key.Length);
            // Key and IV are both built from the same password bytes, so one password always gives
            // the same key and IV. A 3-byte password is zero-padded to DES's 8 bytes. A 10-byte
            // password has its bytes 8 and 9 XOR-folded into positions 0 and 1.
            des.IV = ResizeBytesArray(bytesKey, des.IV.Length);

            // Ciphertext is collected in memory so that it can be Base64-encoded in one piece once
            // the stream is finished.
            System.IO.MemoryStream msOut = new System.IO.MemoryStream();

            //暗号化オブジェクトの作成
            ICryptoTransform desdecrypt = des.CreateEncryptor();

            //書き込み用のCryptoStreamの作成
            CryptoStream cryptStreamEncode = new CryptoStream(msOut,
                desdecrypt, CryptoStreamMode.Write);

            //暗号化されたデータの書き出し
            cryptStreamEncode.Write(bytesIn, 0, bytesIn.Length);
            // FlushFinalBlock writes the last padded block. Without it, ToArray would miss the
            // tail. Output length is therefore a multiple of 8: a 5-byte input gives 8 bytes (12
            // Base64 characters), and a 13-byte input gives 16 bytes (24 characters).
            cryptStreamEncode.FlushFinalBlock();

            //暗号化されたデータを取得
            byte[] bytesOut = msOut.ToArray();

            //閉じる
            cryptStreamEncode.Close();
            msOut.Close();

            //byte型配列を文字列に変換して返す
            return Convert.ToBase64String(bytesOut);
        }

        /// <summary>
        /// 復号化（ヒアドキュメント）
        /// </summary>
        /// <param name="str">復号化する暗号文</param>
        /// <param name="key">復号化に使用するパスワード</param>
        /// <returns>復号化された文字列</returns>
        public static string DecryptString(string str, string key)
        {
            //DESCryptoServiceProviderオブジェクトの作成
            DESCryptoServiceProvider des =
                new DESCryptoServiceProvider();

            //キーと初期化ベクタを設定
            byte[] bytesKey = System.Text.Encoding.UTF8.GetBytes(key);

            //DESの鍵の長さは8バイトでサイズ変更できない
            //DESの初期化ベクタは8バイトでサイズ変更できない

            //鍵と初期化ベクタの大きさを設定
            des.Key = ResizeBytesArray(bytesKey, des.Key.Length);
            // Decryption only recovers the text if key and IV are derived exactly as in
            // EncryptString. Any change to ResizeBytesArray or to the UTF-8 step breaks every
            // value already stored.
            des.IV = ResizeBytesArray(bytesKey, des.IV.Length);

            // The input must be the Base64 text that EncryptString produced. Malformed Base64
            // makes FromBase64String throw FormatException before any decryption starts.
            byte[] bytesIn = Convert.FromBase64String(str);
            System.IO.MemoryStream msIn = new System.IO.MemoryStream(bytesIn);

            //復号化オブジェクトの作成
            ICryptoTransform desdecrypt = des.CreateDecryptor();

            //読み込み用のCryptoStreamの作成
            CryptoStream cryptStreamDecode = new CryptoStream(msIn,
                desdecrypt, CryptoStreamMode.Read);

            //復号化されたデータを文字列にして取得する
            StreamReader srOut = new System.IO.StreamReader(
                cryptStreamDecode, System.Text.Encoding.UTF8);
            // ReadToEnd pulls every byte through the CryptoStream, which strips the padding. With
            // a wrong password the padding check usually fails and a CryptographicException is
            // thrown here.
            string result = srOut.ReadToEnd();

            //閉じる
            srOut.Close();
            // Closing the reader also closes the crypto stream beneath it, so the extra Close
            // calls only release what is already released.
            cryptStreamDecode.Close();
            msIn.Close();

            return result;
        }

        /// <summary>
        /// byte配列のサイズを変更する
        /// </summary>
        /// <param name="bytes">サイズ変更する配列</param>
        /// <param name="newSize">新しい配列のサイズ</param>
        /// <returns></returns>
        static Byte[] ResizeBytesArray(Byte[] bytes, int newSize)
        {
            // A new byte array starts zeroed. Padding in the short-input case therefore needs no
            // explicit fill.
            Byte[] newBytes = new Byte[newSize];
            // When the source fits, its bytes are copied to the front and the remaining positions
            // stay 0. A 3-byte key into 8 gives b0 b1 b2 0 0 0 0 0.
            if (bytes.Length <= newSize)
            {
                //元の配列よりサイズが大きい時は、
                //newByteの余った部分には0が入る
                for (int i = 0; i < bytes.Length; i++)
                {
                    newBytes[i] = bytes[i];
                }
            }
            else
            {
                //元の配列よりサイズが小さい時は、
                //newBytesにXORしながら代入する
                int j = 0;
                // When the source is longer, its bytes are XOR-folded round-robin into the target.
                // For 10 bytes into 8, newBytes[0] is b0^b8, newBytes[1] is b1^b9, and positions 2
                // to 7 hold b2 to b7.
                for (int i = 0; i < bytes.Length; i++)
                {
                    newBytes[j] ^= bytes[i];
                    j++;
                    // Wrapping j back to 0 is what lets any source length fold into newSize slots.
                    if (j >= newBytes.Length)
                    {
                        j = 0;
                    }
                }
            }
            return newBytes;
        }

        /// <summary>
        /// Shows a modal box and returns only after the user dismisses it, so the calling method is
        /// paused meanwhile.
        /// </summary>
        public void ShowMessage(String str)
        {
            MessageBox.Show(str);
        }

        public void mydShowMessage(String str)
        {
        }
        private string getSFLVRequest(string pageURL)
        {
            // Downloads from niconico. A single CookieContainer, mycc, carries the login session
            // through four requests in order: login, watch page, getflv API, media. Skipping or
            // reordering the login leaves the later requests without session cookies.
            lblStatus.Text = m_ResourceManager.GetString("GettingLink");

            CookieContainer mycc = new CookieContainer();

            HttpWebRequest mrHttpWebRequest;
            HttpWebResponse mrHttpWebResponse;
            StreamReader mrStreamReader;
            String strSource;
            String strSourceVideoID;

            // The credentials are URL-encoded, so an '&' or '=' inside them cannot split the form
            // fields. After encoding the body is pure ASCII, which is why Encoding.ASCII is
            // enough.
            string strPost = "site=niconico" + "&mail=" + HttpUtility.UrlEncode(iTube.FormMain.n_id) + "&password=" + HttpUtility.UrlEncode(iTube.FormMain.n_pw);
            byte[] PostData = Encoding.ASCII.GetBytes(strPost);

            mrHttpWebRequest = (HttpWebRequest)HttpWebRequest.Create("https://secure.nicovideo.jp/secure/login.php");
            mrHttpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727)";
            mrHttpWebRequest.CookieContainer = mycc;
            mrHttpWebRequest.Method = "POST";
            mrHttpWebRequest.ContentType = "application/x-www-form-urlencoded";
            // ContentLength must equal the bytes written to the request stream, or the request
            // fails when the stream is closed.
            mrHttpWebRequest.ContentLength = PostData.Length;

            Stream strm = mrHttpWebRequest.GetRequestStream();
            strm.Write(PostData, 0, PostData.Length);
            strm.Close();

            mrHttpWebResponse = (HttpWebResponse)mrHttpWebRequest.GetResponse();

            NameValueCollection n = mrHttpWebResponse.Headers;

            // Success of the login is read from the x-niconico-authflag response header, not from
            // the page. A value of "0" ends the job with a message and clears jobContinues.
            String[] retAuthStr = n.GetValues("x-niconico-authflag");
            if (retAuthStr[0] == "0")
            {
                MessageBox.Show("ログインできませんでした。\nユーザーIDの設定が間違っているか、メンテナンス中の可能性があります。");
                jobContinues = false;
                return "error";
            }


            // The login response body is read to the end and then overwritten by the watch-page
            // read. Only the cookies it set are kept.
            mrStreamReader = new StreamReader(mrHttpWebResponse.GetResponseStream());
            strSource = mrStreamReader.ReadToEnd();



            // The watch page is requested with the same cookie container, so it is served to the
            // logged-in session.
            mrHttpWebRequest = (HttpWebRequest)HttpWebRequest.Create(pageURL);
            mrHttpWebRequest.CookieContainer = mycc;
            mrHttpWebRequest.Method = "GET";

            //レスポンスを取得                
            mrHttpWebResponse = (HttpWebResponse)mrHttpWebRequest.GetResponse();

            //レスポンスのストリームバッファを一気に読み込む            
            mrStreamReader = new StreamReader(mrHttpWebResponse.GetResponseStream());
            strSource = mrStreamReader.ReadToEnd();
            //リンクをマッチングして抽出
            Match mr;

            // The capture group is optional and lazy, so an empty span gives "". If the span is
            // missing entirely, Groups[1] is also "", and the title becomes empty.
            mr = Regex.Match(strSource, "<span class=\"originalVideoTitle\">(.+?)?</span>", RegexOptions.Compiled);
            string videoTitle = mr.Groups[1].ToString().Trim();
            // The regex first turns \ / : , ; * ? " < > | into '_'. As a result, most of the
            // single-character Replace calls below no longer find anything, except '¥'. HTML
            // entities keep their leading part with a trailing '_' in place of ';'. That is why
            // "&amp_" maps back to "&": "A &amp; B" becomes "A &amp_ B" and then "A & B".
            videoTitle = Regex.Replace(videoTitle, "[\\\\/:,;*?\"<>|]", "_");
            videoTitle = videoTitle.Replace('\\', '-');
            videoTitle = videoTitle.Replace('¥', '-');
            videoTitle = videoTitle.Replace('/', '-');
            videoTitle = videoTitle.Replace('*', '-');
            videoTitle = videoTitle.Replace('?', '-');
            videoTitle = videoTitle.Replace("&quot_", "-");
            videoTitle = videoTitle.Replace('<', '-');
            videoTitle = videoTitle.Replace('>', '-');
            videoTitle = videoTitle.Replace('|', '-');
            videoTitle = videoTitle.Replace("&amp_", "&");
            videoTitle = videoTitle.Replace("&#39_", "'");
            // ValidFileName catches whatever invalid characters the pattern-specific replacements
            // above left in place.
            videoTitle = ValidFileName(videoTitle);
            lblStatus.Text = m_ResourceManager.GetString("Downloading");

            // The video id is everything after "watch/" with any query string dropped. For
            // example, ".../watch/abc123?from=1" gives "abc123?from=1" and then "abc123".
            mr = Regex.Match(pageURL, "watch/(.+?)$", RegexOptions.Compiled);
            strSourceVideoID = mr.Groups[1].ToString();
            strSourceVideoID = strSourceVideoID.Split('?')[0];


            mrHttpWebRequest = (HttpWebRequest)HttpWebRequest.Create("http://www.nicovideo.jp/api/getflv?v=" + strSourceVideoID );
            mrHttpWebRequest.CookieContainer = mycc;
            mrHttpWebRequest.Method = "GET";

            //レスポンスを取得                
            mrHttpWebResponse = (HttpWebResponse)mrHttpWebRequest.GetResponse();

            //レスポンスのストリームバッファを一気に読み込む            
            mrStreamReader = new StreamReader(mrHttpWebResponse.GetResponseStream());
            // The getflv response is a form-encoded list of key=value pairs. It is URL-decoded as
            // Shift_JIS before being split on '&'.
            strSource = mrStreamReader.ReadToEnd();
            Encoding targetEncoding = System.Text.Encoding.GetEncoding("shift_jis");
            strSource = HttpUtility.UrlDecode(strSource, targetEncoding);

            //動画マッチングして抽出
            string[] src;
            string tmpVideoUrl;

            // Fields are read by position: src[1] is expected to hold "l=" with a number and
            // src[2] "url=" with the media address. A shorter response makes src[2] throw outside
            // any try block.
            src = strSource.Split('&');
            try
            {
                mr = Regex.Match(src[1], "l=(\\d+?)$", RegexOptions.Compiled);
                this.mv_time = int.Parse(mr.Groups[1].ToString());
                // Integer division rounds down to whole thousands. For example, l=125400 gives
                // 125. A missing or non-numeric value makes int.Parse throw, and mv_time falls
                // back to 0.
                this.mv_time = (this.mv_time - this.mv_time % 1000) / 1000;
            }
            catch (System.Exception excep)
            {
                this.mv_time = 0;
            }

            mr = Regex.Match(src[2], "url=(.+?)$");
            // The url value is decoded a second time, because it was itself URL-encoded inside the
            // already-decoded response.
            tmpVideoUrl = HttpUtility.UrlDecode(mr.Groups[1].ToString(), targetEncoding);


            //暫定
            try
            {
                // Create throws on an empty or malformed address, as when the url= pattern matched
                // nothing. The job then ends with a message and "error".
                mrHttpWebRequest = (HttpWebRequest)HttpWebRequest.Create(tmpVideoUrl);
                mrHttpWebRequest.CookieContainer = mycc;
            }
            catch (System.Exception excep)
            {
                MessageBox.Show(excep.ToString());
                jobContinues = false;
                return "error";
            }
            try
            {
                // The media request keeps mycc, so the session cookies from login reach the media
                // server too.
                mrHttpWebResponse = (HttpWebResponse)mrHttpWebRequest.GetResponse();
            }
            catch (System.Exception excep)
            {
                MessageBox.Show(excep.ToString());
                jobContinues = false;
                return "error";
            }

            Stream sr = mrHttpWebResponse.GetResponseStream();

            // GetTempFileName creates an empty file and returns its path. OpenWrite therefore
            // writes from offset 0 into a fresh file. FLVPath keeps the path for code outside this
            // method.
            FLVPath = System.IO.Path.GetTempFileName();
            //*.flvファイルを保存する準備をする
            Stream output = File.OpenWrite(FLVPath);

            //プログレスバーを設定する
            progressBar.Maximum = (int)mrHttpWebResponse.ContentLength;


            //*.flvファイルをインターネットから一定バイト数ずつ読み込んでハードディスクに書き込んでいく
            byte[] bytes = new byte[8192];
            int length;
            // jobContinues is re-read on every pass, so clearing it stops the copy after the
            // current chunk and leaves a partial file. A zero-length read means end of stream. The
            // progress add before the break then adds nothing.
            while (jobContinues)
            {
                length = sr.Read(bytes, 0, bytes.Length);
                progressBar.Value = progressBar.Value + length;
                if (length <= 0)
                {
                    break;
                }
                output.Write(bytes, 0, length);
                // letMessagesThrough runs between chunks, and any change it makes to jobContinues
                // is seen at the next loop test.
                letMessagesThrough();
            }
            output.Close();
            sr.Close();



            lblStatus.Text = m_ResourceManager.GetString("Downloaded");

            return videoTitle;
        }

        private string getGFLVRequest(string pageURL)
        {
            // Downloads from Google Video. The address is rewritten from "videoplay" to
            // "videohosted" before fetching, and no cookies are involved.
            pageURL = pageURL.Replace("videoplay", "videohosted");
            lblStatus.Text = m_ResourceManager.GetString("GettingLink");

            //変数宣言
            HttpWebRequest mrHttpWebRequest;
            HttpWebResponse mrHttpWebResponse;
            StreamReader mrStreamReader;


            //ページのソースコードを取得
            mrHttpWebRequest = (HttpWebRequest)HttpWebRequest.Create(pageURL);
            mrHttpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727)";
            mrHttpWebRequest.Method = "GET";
            //レスポンスを取得   
            mrHttpWebResponse = (HttpWebResponse)mrHttpWebRequest.GetResponse();
            //レスポンスのストリームバッファを一気に読み込む            
            mrStreamReader = new StreamReader(mrHttpWebResponse.GetResponseStream());
            string strSource = mrStreamReader.ReadToEnd();


            //動画のタイトルを取得
            Match mr;
            // The title is taken from the page's <title> element; the lazy group stops at the
            // first "</title>".
            mr = Regex.Match(strSource, "<title>(.+?)</title>", RegexOptions.Compiled);
            string videoTitle = mr.Groups[1].Value;
            // Colons are turned into '-' before the general pattern runs, so "News: Today" becomes
            // "News- Today" rather than "News_ Today".
            videoTitle = videoTitle.Replace(':','-');
            videoTitle = Regex.Replace(videoTitle, "[\\\\/:,;*?\"<>|]", "_");
            videoTitle = videoTitle.Replace('\\', '-');
            videoTitle = videoTitle.Replace('¥', '-');
            videoTitle = videoTitle.Replace('/', '-');
            videoTitle = videoTitle.Replace('*', '-');
            videoTitle = videoTitle.Replace('?', '-');
            videoTitle = videoTitle.Replace("&quot_", "-");
            videoTitle = videoTitle.Replace('<', '-');
            videoTitle = videoTitle.Replace('>', '-');
            videoTitle = videoTitle.Replace('|', '-');
            videoTitle = videoTitle.Replace("&amp_", "&");
            videoTitle = videoTitle.Replace("&#39_", "'");
            videoTitle = ValidFileName(videoTitle);


            try
            {
                // The duration is given in milliseconds and rounded down to seconds: 95432 gives
                // 95. No match gives an empty group, int.Parse throws, and mv_time becomes 0.
                mr = Regex.Match(strSource, "VP_videoDurationMs=(\\d+?);", RegexOptions.Compiled);
                this.mv_time = int.Parse(mr.Groups[1].ToString());
                this.mv_time = (this.mv_time - this.mv_time % 1000) / 1000;
            }
            catch (System.Exception excep)
            {
                this.mv_time = 0;
            }

            lblStatus.Text = m_ResourceManager.GetString("Downloading");

            //動画URLを取得

            Encoding mrTargetEncoding = System.Text.Encoding.GetEncoding("shift_jis");
            // The whole page is URL-decoded as Shift_JIS, so the next pattern works on decoded
            // text.
            strSource = HttpUtility.UrlDecode(strSource, mrTargetEncoding);


            // The pattern matches the literal text "\x3d" and "\x26", the escaped '=' and '&' in
            // the page's script. Group 1 is the media address between "videoUrl" and
            // "thumbnailUrl".
            mr = Regex.Match(strSource, "videoUrl\\\\x3d(.+?)\\\\x26thumbnailUrl(.+?)");
            string tmpVideoUrl = mr.Groups[1].ToString();
            if (!tmpVideoUrl.StartsWith("http://"))
            {
                MessageBox.Show("動画の取得に失敗しました。\n\nダウンロードしようとしたページがGoogle Videoではない可能性があります。\n（Google Videoの検索結果にはGoogle Video以外の動画サイトも含まれています）\n\nまたはGoogle Videoの仕様変更があった可能性があります。");
                jobContinues = false;
                return "error";
            }


            //暫定
            try
            {
                mrHttpWebRequest = (HttpWebRequest)HttpWebRequest.Create(tmpVideoUrl);
            }
            catch (System.Exception excep)
            {
                MessageBox.Show(excep.ToString());
                jobContinues = false;
                return "error";
            }
            try
            {
                mrHttpWebResponse = (HttpWebResponse)mrHttpWebRequest.GetResponse();
            }
            catch (System.Exception excep)
            {
                MessageBox.Show(excep.ToString());
                jobContinues = false;
                return "error";
            }




            // From here on the copy mirrors the niconico path: temporary file into FLVPath,
            // progress counted in bytes, and a stop when jobContinues is cleared.
            Stream sr = mrHttpWebResponse.GetResponseStream();


            FLVPath = System.IO.Path.GetTempFileName();
            //*.flvファイルを保存する準備をする
            Stream output = File.OpenWrite(FLVPath);

            //プログレスバーを設定する
            progressBar.Maximum = (int)mrHttpWebResponse.ContentLength;

            //*.flvファイルをインターネットから一定バイト数ずつ読み込んでハードディスクに書き込んでいく
            byte[] bytes = new byte[8192];
            int length;
            while (jobContinues)
            {
                length = sr.Read(bytes, 0, bytes.Length);
                progressBar.Value = progressBar.Value + length;
                if (length <= 0)
                {
                    break;
                }
                output.Write(bytes, 0, length);
                letMessagesThrough();
            }

            output.Close();
            sr.Close();



            lblStatus.Text = m_ResourceManager.GetString("Downloaded");

            return videoTitle;
        }

        // --------------------------------------------------------------------
        // FLV
        // --------------------------------------------------------------------
        private string getFLVRequest(string pageURL, int movQuality)
        {
            CookieCollection cookies;
            Stream requestStream;
            HttpWebRequest mrHTTPWebRequest;
            byte[] loginData;
            HttpWebResponse mrHTTPWebResponse;
            StreamReader mrStreamReader;
            String strSource;
            String strTitle = "";

            bool bRet = true;
            int retryCnt = 0;

            lblStatus.Text = m_ResourceManager.GetString("GettingLink");

            //コンテンツページの取得
            mrHTTPWebRequest = (HttpWebRequest)HttpWebRequest.Create("http://www.youtube.com" + pageURL);
            mrHTTPWebRequest.Method = "GET";
            mrHTTPWebResponse = (HttpWebResponse)mrHTTPWebRequest.GetResponse();
            mrStreamReader = new StreamReader(mrHTTPWebResponse.GetResponseStream());
            // This first fetch sits outside the loop and serves the first attempt, since that pass
            // skips refetching.
            strSource = mrStreamReader.ReadToEnd();

            while (true)
            {
                // Cancellation is checked before each attempt. Setting bRet to false skips the
                // download block and returns the last parsed title.
                if (!jobContinues)
                {
                    bRet = false;
                    break;
                }
                retryCnt++;
                // retryCnt counts attempts per quality tier. High quality gets attempts 1 to 29,
                // then resets to 1 at standard quality. Standard gets another 29 before the job is
                // abandoned. Because the reset is to 1, the first standard pass reuses the last
                // fetched page.
                if (retryCnt == 30)
                {
                    if (movQuality == MOV_QUALITY_HIGH)
                    {
                        retryCnt = 1;
                        movQuality = MOV_QUALITY_STANDARD;
                    }
                    else
                    {
                        bRet = false;
                        jobContinues = false;
                        break;
                    }
                }

                try
                {
                    //コンテンツページの取得
                    if (retryCnt != 1)
                    {
                        // The page is refetched on every attempt except the first pass of each
                        // tier.
                        mrHTTPWebRequest = (HttpWebRequest)HttpWebRequest.Create("http://www.youtube.com" + pageURL);
                        mrHTTPWebRequest.Method = "GET";
                        mrHTTPWebResponse = (HttpWebResponse)mrHTTPWebRequest.GetResponse();
                        mrStreamReader = new StreamReader(mrHTTPWebResponse.GetResponseStream());
                        strSource = mrStreamReader.ReadToEnd();
                    }

                    // A page containing "logging in" is taken as gated content. Login and age
                    // confirmation then run before parsing.
                    if (strSource.IndexOf("logging in") > -1)
                    {
                        lblStatus.Text = m_ResourceManager.GetString("MatureContent");

                        //ログイン
                        mrHTTPWebRequest = (HttpWebRequest)HttpWebRequest.Create("http://www.youtube.com/login");
                        // With auto-redirect off, the cookies returned are those of the login
                        // response itself rather than of the page it redirects to.
                        mrHTTPWebRequest.AllowAutoRedirect = false;
                        mrHTTPWebRequest.CookieContainer = new CookieContainer();
                        mrHTTPWebRequest.ContentType = "application/x-www-form-urlencoded";
                        mrHTTPWebRequest.Method = "POST";

                        loginData = System.Text.Encoding.ASCII.GetBytes("current_form=loginForm&next_url=" + HttpUtility.UrlEncode(pageURL) + "&username=YOUR_USERNAME&password=YOUR_PASSWORD&action_login=Log%20In");

                        requestStream = mrHTTPWebRequest.GetRequestStream();
                        requestStream.Write(loginData, 0, loginData.Length);
                        requestStream.Close();
                        mrHTTPWebResponse = (HttpWebResponse)mrHTTPWebRequest.GetResponse();
                        cookies = mrHTTPWebResponse.Cookies;
                        mrStreamReader = new StreamReader(mrHTTPWebResponse.GetResponseStream());
                        strSource = mrStreamReader.ReadToEnd();

                        lblStatus.Text = m_ResourceManager.GetString("MatureContentConfirming");

                        //年齢確認
                        mrHTTPWebRequest = (HttpWebRequest)HttpWebRequest.Create("http://www.youtube.com/verify_age?next_url=" + HttpUtility.UrlEncode(pageURL));
                        // The age confirmation uses a new container seeded with the login cookies
                        // and follows redirects. Its final page body replaces strSource, and its
                        // cookies are merged into the collection.
                        mrHTTPWebRequest.AllowAutoRedirect = true;
                        mrHTTPWebRequest.CookieContainer = new CookieContainer();
                        mrHTTPWebRequest.CookieContainer.Add(cookies);
                        mrHTTPWebRequest.ContentType = "application/x-www-form-urlencoded";
                        mrHTTPWebRequest.Method = "POST";

                        loginData = System.Text.Encoding.ASCII.GetBytes("action_confirm=Confirm&next_url=" + HttpUtility.UrlEncode(pageURL));

                        requestStream = mrHTTPWebRequest.GetRequestStream();
                        requestStream.Write(loginData, 0, loginData.Length);
                        requestStream.Close();
                        mrHTTPWebResponse = (HttpWebResponse)mrHTTPWebRequest.GetResponse();
                        cookies.Add(mrHTTPWebResponse.Cookies);
                        mrStreamReader = new StreamReader(mrHTTPWebResponse.GetResponseStream());
                        strSource = mrStreamReader.ReadToEnd();
                    }

                    //リンクをマッチングして抽出
                    Match mr;

                    //タイトルを取得
                    string strTmp = strSource;
                    // Newlines and tabs are removed because '.' does not match '\n'. Otherwise a
                    // title split across lines would not match.
                    strTmp = strTmp.Replace("\n", "");
                    strTmp = strTmp.Replace("\t", "");

                    // Group 2 is greedy, so trailing spaces before " - YouTube" stay inside it.
                    // They are removed anyway by the space replacement further down.
                    mr = Regex.Match(strTmp,
                    "<title>( *)(.*)( *)\\-( *)YouTube( *)</title>",
                    RegexOptions.Compiled);
                    strTitle = mr.Groups[2].ToString();

                    // An empty array makes TrimStart trim white space.
                    strTitle = strTitle.TrimStart(new char[0]);
                    // Directional-mark entities around the title are deleted before any other
                    // cleanup.
                    strTitle = strTitle.Replace("&#x202a;", "");
                    strTitle = strTitle.Replace("&#x202c;", "");
                    strTitle = strTitle.Replace("&rlm;", "");
                    strTitle = Regex.Replace(strTitle, "[\\\\/:,;*?\"<>|]", "_");
                    strTitle = strTitle.Replace('\\', '-');
                    strTitle = strTitle.Replace('¥', '-');
                    strTitle = strTitle.Replace('/', '-');
                    strTitle = strTitle.Replace('*', '-');
                    strTitle = strTitle.Replace('?', '-');
                    strTitle = strTitle.Replace("&quot_", "-");
                    strTitle = strTitle.Replace('<', '-');
                    strTitle = strTitle.Replace('>', '-');
                    strTitle = strTitle.Replace('|', '-');
                    strTitle = strTitle.Replace("&amp_", "&");
                    // Every space is removed. Walking through: "My Cat &amp; Dog" becomes "My Cat
                    // &amp_ Dog", then "My Cat & Dog", and finally "MyCat&Dog".
                    strTitle = strTitle.Replace(" ", "");
                    strTitle = ValidFileName(strTitle);

                    //再生時間取得
                    try
                    {
                        // length_seconds is already in seconds, so no division follows. A page
                        // without it leaves mv_time at 0.
                        mr = Regex.Match(strSource,
                        "\"length_seconds\"\\s*?:\\s*?\"([0-9]+)\"",
                        RegexOptions.Compiled);
                        String strTime = mr.Groups[1].ToString();
                        strTime = strTime.Trim();
                        this.mv_time = int.Parse(strTime);
                    }
                    catch (System.Exception excep)
                    {
                        this.mv_time = 0;
                    }

                    //動画URLの書式を整頓
                    mr = Regex.Match(strSource,
                    "ytplayer\\.config(.+?)>",
                    RegexOptions.Compiled);
                    strTmp = mr.Groups[0].ToString();
                    strTmp = HttpUtility.UrlDecode(strTmp);
                    strTmp = strTmp.Replace("\\u0026", "&");
                    strTmp = strTmp.Replace(",", "&");

                    // The greedy ".*>" keeps everything from url_encoded_fmt_stream_map to the
                    // last '>'. Spaces are then removed so that addresses are not broken.
                    mr = Regex.Match(strTmp,
                    "url_encoded_fmt_stream_map.*>",
                    RegexOptions.Compiled);

                    strTmp = mr.Groups[0].ToString();
                    strTmp = strTmp.Replace(" ", "");

                    //strTmpのURLの分解と各URLの取得
                    String ss1 = "";
                    String gurl = "";
                    String high_fmt37 = "";
                    String high_fmt22 = "";
                    String normal_low_fmt18 = "";
                    String normal_fmt35 = "";
                    String normal_fmt34 = "";
                    String normal_low_fmt05 = "";
                    bool bContinue = true;

                    // Each pass takes the first "http(s)://r...url=" segment and files it by its
                    // itag. It then replaces every copy of that segment with "url=", so the next
                    // match moves forward. When nothing matches, strTmp is set to "" and the loop
                    // ends. A later segment with the same itag overwrites an earlier one.
                    while (bContinue)
                    {
                        mr = Regex.Match(strTmp,
                        "https?://r(.+?)url=",
                        RegexOptions.Compiled);

                        gurl = mr.Groups[0].ToString();
                        ss1 = gurl;

                        // Only the itags of the requested tier are collected. Addresses for the
                        // other tier stay empty.
                        if (movQuality == MOV_QUALITY_HIGH)
                        {
                            if (HasString(gurl, "itag=37"))
                            {
                                high_fmt37 = YouTubeUrlDelete(gurl);
                            }
                            if (HasString(gurl, "itag=22"))
                            {
                                high_fmt22 = YouTubeUrlDelete(gurl);
                            }
                        }
                        else
                        {
                            if (HasString(gurl, "itag=35"))
                            {
                                normal_fmt35 = YouTubeUrlDelete(gurl);
                            }
                            if (HasString(gurl, "itag=34"))
                            {
                                normal_fmt34 = YouTubeUrlDelete(gurl);
                            }
                            if (HasString(gurl, "itag=18"))
                            {
                                normal_low_fmt18 = YouTubeUrlDelete(gurl);
                            }
                            if (HasString(gurl, "itag=5"))
                            {
                                normal_low_fmt05 = YouTubeUrlDelete(gurl);
                            }
                        }

                        if (ss1 == "")
                        {
                            strTmp = "";
                        }
                        else
                        {
                            strTmp = strTmp.Replace(ss1, "url=");
                        }
                        if (strTmp == "")
                        {
                            bContinue = false;
                        }
                    }

                    //高画質ダウンロードか？
                    if (movQuality == MOV_QUALITY_HIGH)
                    {
                        bDownloadFmt22 = true;
                        try
                        {
                            mrHTTPWebRequest = (HttpWebRequest)HttpWebRequest.Create(high_fmt37);
                            mrHTTPWebResponse = (HttpWebResponse)mrHTTPWebRequest.GetResponse();
                        }
                        catch (System.Exception e)
                        {
                            waitLettingMessagesThrough(2000);
                            mrHTTPWebRequest = (HttpWebRequest)HttpWebRequest.Create(high_fmt22);
                            mrHTTPWebResponse = (HttpWebResponse)mrHTTPWebRequest.GetResponse();
                        }
                    }
                    //通常画質、低画質ダウンロード
                    else
                    {
                        // At standard quality the order is 35, 34, 18, 5, with a 2-second wait
                        // before each. Together with the outer catch, a fully failing attempt
                        // waits 10 seconds.
                        bDownloadFmt22 = false;

                        try
                        {
                            waitLettingMessagesThrough(2000);
                            mrHTTPWebRequest = (HttpWebRequest)HttpWebRequest.Create(normal_fmt35);
                            mrHTTPWebResponse = (HttpWebResponse)mrHTTPWebRequest.GetResponse();
                        }
                        catch (System.Exception e)
                        {
                            try
                            {
                                waitLettingMessagesThrough(2000);
                                mrHTTPWebRequest = (HttpWebRequest)HttpWebRequest.Create(normal_fmt34);
                                mrHTTPWebResponse = (HttpWebResponse)mrHTTPWebRequest.GetResponse();
                            }
                            catch (System.Exception e1)
                            {
                                try
                                {
                                    waitLettingMessagesThrough(2000);
                                    mrHTTPWebRequest = (HttpWebRequest)HttpWebRequest.Create(normal_low_fmt18);
                                    mrHTTPWebResponse = (HttpWebResponse)mrHTTPWebRequest.GetResponse();
                                }
                                catch (System.Exception e2)
                                {
                                    waitLettingMessagesThrough(2000);
                                    mrHTTPWebRequest = (HttpWebRequest)HttpWebRequest.Create(normal_low_fmt05);
                                    mrHTTPWebResponse = (HttpWebResponse)mrHTTPWebRequest.GetResponse();
                                }
                            }
                        }
                    }

                    lblStatus.Text = m_ResourceManager.GetString("Downloading");
                }
                catch (System.Exception excep)
                {
                    // Any failure within an attempt, network or parsing, waits 2 seconds and goes
                    // round again. Only a successful pass reaches the break.
                    waitLettingMessagesThrough(2000);
                    continue;
                }
                break;
            }


            if (bRet)
            {
                Stream sr = mrHTTPWebResponse.GetResponseStream();

                FLVPath = System.IO.Path.GetTempFileName();
                //*.flvファイルを保存する準備をする
                Stream output = File.OpenWrite(FLVPath);

                //プログレスバーを設定する
                progressBar.Maximum = (int)(mrHTTPWebResponse.ContentLength / 1000);


                //*.flvファイルをインターネットから一定バイト数ずつ読み込んでハードディスクに書き込んでいく
                byte[] bytes = new byte[8192];
                int length;
                while (jobContinues)
                {
                    length = sr.Read(bytes, 0, bytes.Length);
                    progressBar.Value = progressBar.Value + length / 1000;
                    if (length <= 0)
                    {
                        break;
                    }
                    output.Write(bytes, 0, length);
                    letMessagesThrough();
                }


                output.Close();
                sr.Close();



                lblStatus.Text = m_ResourceManager.GetString("Downloaded");
            }

            // The title is returned even when no download happened, so callers cannot tell success
            // from failure by this value alone.
            return strTitle;
        }
        

        /// <summary>
        /// The pattern matches from the first "&amp;type=" to the end of the string, so everything
        /// from there on is removed. For example, "...&amp;itag=22&amp;type=video/mp4&amp;url="
        /// becomes "...&amp;itag=22".
        /// </summary>
        private static string YouTubeUrlDelete(string gurl)
        {
            Match mr = Regex.Match(gurl,
            "&type=(.+?)*",
            RegexOptions.Compiled);

            string ss = mr.Groups[0].ToString();
            gurl = gurl.Replace(ss, "");
            return gurl;
        }
        /// <summary>
        /// An empty word returns false, whereas IndexOf("") would return 0 and count as found.
        /// </summary>
        private static bool HasString(string target, string word)
        {
            if (word == "")
            {
                return false;
            }

            if (target.IndexOf(word) >= 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds intLn random uppercase letters. Next() % 26 gives 0 to 25, with 0 mapped to 26.
        /// Adding 64 yields 'A' (65) through 'Z' (90), 'Z' coming from remainder 0. An intLn of 0
        /// or less returns "". Each call seeds a new Random from the clock, so very quick repeat
        /// calls can return the same string.
        /// </summary>
        private static string getCacheBustString(int intLn)
        {
            string strResult = "";
            Random rn = new Random();
            for (int i = 0; i < intLn; i++)
            {
                int j = rn.Next() % 26;
                j = j == 0 ? 26 : j;

                string s = ((char)(j + 64)).ToString(); ;

                strResult = strResult + s;
            }
            return strResult;
        }

        private string getDFLVRequest(string pageURL, int movQuality)
        {
            HttpWebRequest mrHTTPWebRequest;
            HttpWebResponse mrHTTPWebResponse;
            StreamReader mrStreamReader;
            String strSource;
            String strTitle = "";

            // Downloads from Dailymotion, sharing one cookie container between the page, the embed
            // page and the media request.
            CookieContainer mycc = new CookieContainer();

            pageURL = pageURL.Replace("videoplay", "videohosted");
            lblStatus.Text = m_ResourceManager.GetString("GettingLink");

            //ページのソースコードを取得
            mrHTTPWebRequest = (HttpWebRequest)HttpWebRequest.Create(pageURL);
            mrHTTPWebRequest.CookieContainer = mycc;
            mrHTTPWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727)";
            mrHTTPWebRequest.Method = "GET";

            //レスポンスを取得
            mrHTTPWebResponse = (HttpWebResponse)mrHTTPWebRequest.GetResponse();

            //レスポンスのストリームバッファを一気に読み込む
            mrStreamReader = new StreamReader(mrHTTPWebResponse.GetResponseStream());
            strSource = mrStreamReader.ReadToEnd();


            Encoding mrTargetEncoding = System.Text.Encoding.GetEncoding("shift_jis");
            // The page is URL-decoded as Shift_JIS before the title and the id are extracted.
            strSource = HttpUtility.UrlDecode(strSource, mrTargetEncoding);


            //動画のタイトルを取得
            Match mr = Regex.Match(strSource, "<title>(.+?)</title>", RegexOptions.Compiled);
            string videoTitle = mr.Groups[1].Value;
            videoTitle = videoTitle.Replace(':', '-');
            videoTitle = Regex.Replace(videoTitle, "[\\\\/:,;*?\"<>|]", "_");
            videoTitle = videoTitle.Replace('\\', '-');
            videoTitle = videoTitle.Replace('¥', '-');
            videoTitle = videoTitle.Replace('/', '-');
            videoTitle = videoTitle.Replace('*', '-');
            videoTitle = videoTitle.Replace('?', '-');
            videoTitle = videoTitle.Replace("&quot_", "-");
            videoTitle = videoTitle.Replace('<', '-');
            videoTitle = videoTitle.Replace('>', '-');
            videoTitle = videoTitle.Replace('|', '-');
            videoTitle = videoTitle.Replace("&amp_", "&");
            videoTitle = videoTitle.Replace("&#39_", "'");

            // The site name and the word for video are removed from the Japanese page title,
            // leaving just the video's own name.
            videoTitle = videoTitle.Replace("デイリーモーション", "");
            videoTitle = videoTitle.Replace("動画", "");
            videoTitle = videoTitle.Replace("デイリーモーション動画", "");
            videoTitle = ValidFileName(videoTitle);





            lblStatus.Text = m_ResourceManager.GetString("Downloading");

            //動画URLを生成
            string videoID = "";
            try
            {
                // The page's DM_CurrentVideoXID value is appended to the embed address. The embed
                // page is then fetched to find the media links.
                mr = Regex.Match(strSource, "DM_CurrentVideoXID='(.+?)'", RegexOptions.Compiled);
                videoID = mr.Groups[1].ToString();

                videoID = "http://www.dailymotion.com/embed/video/" + videoID;

                mrHTTPWebRequest = (HttpWebRequest)HttpWebRequest.Create(videoID);
                mrHTTPWebRequest.CookieContainer = mycc;
                mrHTTPWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727)";
                mrHTTPWebRequest.Method = "GET";
                mrHTTPWebResponse = (HttpWebResponse)mrHTTPWebRequest.GetResponse();
                mrStreamReader = new StreamReader(mrHTTPWebResponse.GetResponseStream());
                strSource = mrStreamReader.ReadToEnd();

                mrTargetEncoding = System.Text.Encoding.GetEncoding("shift_jis");
                strSource = HttpUtility.UrlDecode(strSource, mrTargetEncoding);

                strSource = strSource.Replace("\n", "");
                strSource = strSource.Replace("\"", "");
                strSource = strSource.Replace("\\", "");



                // This path always records the high-quality flag, whichever resolution is found.
                bDownloadFmt22 = true;

                // Resolutions are tried from 1920 down through 1280, 848 and 512 to 320. Each
                // match runs to the next '}', which is then removed. An empty result or "null"
                // moves to the next size. If all fail, Create throws on "" and the catch returns
                // "error".
                mr = Regex.Match(strSource, "http://www.dailymotion.com/cdn/H264-1920.*?}", RegexOptions.Compiled);
                videoID = mr.Groups[0].ToString();
                videoID = videoID.Replace("}", "");
                if (videoID == "" || videoID == "null")
                {
                    mr = Regex.Match(strSource, "http://www.dailymotion.com/cdn/H264-1280.*?}", RegexOptions.Compiled);
                    videoID = mr.Groups[0].ToString();
                    videoID = videoID.Replace("}", "");
                    if (videoID == "" || videoID == "null")
                    {
                        mr = Regex.Match(strSource, "http://www.dailymotion.com/cdn/H264-848.*?}", RegexOptions.Compiled);
                        videoID = mr.Groups[0].ToString();
                        videoID = videoID.Replace("}", "");
                        if (videoID == "" || videoID == "null")
                        {
                            mr = Regex.Match(strSource, "http://www.dailymotion.com/cdn/H264-512.*?}", RegexOptions.Compiled);
                            videoID = mr.Groups[0].ToString();
                            videoID = videoID.Replace("}", "");
                            if (videoID == "" || videoID == "null")
                            {
                                mr = Regex.Match(strSource, "http://www.dailymotion.com/cdn/H264-320.*?}", RegexOptions.Compiled);
                                videoID = mr.Groups[0].ToString();
                                videoID = videoID.Replace("}", "");
                            }
                        }
                    }
                }



                mrHTTPWebRequest = (HttpWebRequest)HttpWebRequest.Create(videoID);
                mrHTTPWebRequest.CookieContainer = mycc;
                mrHTTPWebResponse = (HttpWebResponse)mrHTTPWebRequest.GetResponse();
                lblStatus.Text = m_ResourceManager.GetString("Downloading");

                Stream sr = mrHTTPWebResponse.GetResponseStream();

                // Download, progress and cancellation behave as in the niconico path, in plain
                // bytes.
                FLVPath = System.IO.Path.GetTempFileName();

                //*.flvファイルを保存する準備をする
                Stream output = File.OpenWrite(FLVPath);

                //プログレスバーを設定する
                progressBar.Maximum = (int)mrHTTPWebResponse.ContentLength;

                //*.flvファイルをインターネットから一定バイト数ずつ読み込んでハードディスクに書き込んでいく
                byte[] bytes = new byte[8192];
                int length;
                while (jobContinues)
                {
                    length = sr.Read(bytes, 0, bytes.Length);
                    progressBar.Value = progressBar.Value + length;
                    if (length <= 0)
                    {
                        break;
                    }
                    output.Write(bytes, 0, length);
                    letMessagesThrough();
                }



                output.Close();
                sr.Close();



                lblStatus.Text = m_ResourceManager.GetString("Downloaded");
            }
            catch (System.Exception excep)
            {
                // All steps from id extraction through the copy share this one handler: any
                // failure shows the exception, clears jobContinues and returns "error".
                MessageBox.Show(excep.ToString());
                jobContinues = false;
                return "error";
            }

            
            try
            {
                mrHTTPWebResponse = (HttpWebResponse)mrHTTPWebRequest.GetResponse();
            }
            catch (System.Exception excep)
            {
                MessageBox.Show(excep.ToString());
            }
            

            lblStatus.Text = m_ResourceManager.GetString("Downloaded");

            // On success FLVPath holds the downloaded data, and the cleaned title is returned.
            return videoTitle;
        }

        // オブジェクトのProgressChangedイベント ハンドラ
        private void downloadClient_DownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {

            //プログレスバーを設定する
            progressBar.Maximum = 100;
            // WebClient reports progress as a percentage, so Maximum is fixed at 100 and Value
            // stays within 0 to 100.
            progressBar.Value = e.ProgressPercentage;

        }

        // オブジェクトのCompletedイベント ハンドラ
        private void downloadClient_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {

            //キャンセルによる完了の場合は
            if (e.Cancelled)
            {
                // After a cancellation the bar is reset to empty, with no partial progress left
                // showing.
                progressBar.Value = 0;
            }
            // DailyCmpFlg is set on every completion, whether finished, cancelled or failed,
            // because e.Error is not examined.
            DailyCmpFlg = true;
        }
    }
}
