/*
 * Fetches recorded videos from Ustream and FC2 pages into a temporary file, and shows a
 * converter's progress, with the window's messages pumped between steps. getUFLVRequest and
 * getFFLVRequest each fetch the page, build a file title from it and find a media link through
 * extra requests. Each then streams the body into a new temp file whose path is left in FLVPath,
 * and returns the title, or "error" when no link was found. Both use jobContinues as a shared stop
 * flag: read loops end when it is cleared, and it is cleared on failure. The FC2 link needs a key
 * from GetGK, which loads generated script into webBrowserJS on the window's thread and waits up
 * to 5 s for fc2gk to be filled elsewhere.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Collections.Generic;

namespace iTube
{
	/// <summary>
	/// フォームの説明です。
	/// </summary>
	public partial class FormMain : Form
	{
		/// <summary>
		/// Download a flv file from tcdn.ustream.tv servers
		/// The URL of video must be in these patterns:
		/// "http://www.ustream.tv/recorded/14803124"
		/// or
		/// "http://www.ustream.tv/recorded/14803124/highlight/272677"
		/// </summary>
		/// <returns></returns>
		private string getUFLVRequest( string pageURL) {
			// make URI
			pageURL = pageURL.Replace("videoplay","videohosted");
			// Each replacement acts on every occurrence anywhere in the URL, not only on one path
			// segment.
			pageURL = pageURL.Replace("new","");
			pageURL = pageURL.Replace("#","");

			lblStatus.Text = m_ResourceManager.GetString("GettingLink");

			// dwonload HTML
			HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create(pageURL);
			httpReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727)";
			httpReq.Method = "GET";
			// The page request sits outside the try below, so a failed fetch throws to the caller
			// instead of showing a message box.
			HttpWebResponse httpRes = (HttpWebResponse)httpReq.GetResponse();
			StreamReader st = new StreamReader(httpRes.GetResponseStream());
			string src = st.ReadToEnd();
			string FileTitle = "";
			string indec = "";

			try {
				//ビデオIDの獲得
				Match m = Regex.Match(src, "vid=(.+?)&", RegexOptions.Compiled);
				// A pattern that does not match leaves Groups[1] empty, so the steps below go on
				// with an empty ID or name rather than throwing.
				string videoID = m.Groups[1].ToString();

				//動画タイトルの獲得
				m = Regex.Match(src, "og:title(.+?)/>", RegexOptions.Compiled);
				// The capture runs from just after og:title up to "/>", so it holds the attribute
				// text. For a tag ending in ` content="A: B" />`, the ':' swap and the " content="
				// removal leave `"A- B" `, and the regex below turns the quotes into '_'.
				FileTitle = m.Groups[1].Value.Replace(':','-');
				FileTitle = FileTitle.Replace(" content=","");
				FileTitle = Regex.Replace(FileTitle, @"[\\/:,;*?""<>|]", "_");
				FileTitle = FileTitle.Replace('\\', '-');
				FileTitle = FileTitle.Replace('¥', '-');
				FileTitle = FileTitle.Replace('/', '-');
				FileTitle = FileTitle.Replace('*', '-');
				FileTitle = FileTitle.Replace('?', '-');
				// The regex above turned ';' into '_', so entities such as &quot; arrive here as
				// &quot_ and are matched in that form.
				FileTitle = FileTitle.Replace("&quot_", "-");
				FileTitle = FileTitle.Replace('<', '-');
				FileTitle = FileTitle.Replace('>', '-');
				FileTitle = FileTitle.Replace('|', '-');
				FileTitle = FileTitle.Replace("&amp_", "&");
				FileTitle = FileTitle.Replace("&#39_", "'");
				FileTitle = ValidFileName(FileTitle);

				//動画imgファイル名の獲得
				m = Regex.Match(src, "video/picture/(.+?),", RegexOptions.Compiled);
				// Backslashes are dropped from the captured name before it goes into the URL path
				// of the host-slot links.
				string vid = m.Groups[1].ToString();
				vid = vid.Replace("\\","");
				string url="";
				// i is the first host slot tried by the fallback loop; it counts down to 1.
				int i = 30;
				// The field is reset so a link found by an earlier job cannot skip this search.
				ustreamLinkFound=false;
				//Ustream対策
				url = getUstreamDownloadURL(videoID);
				try {
					// On success httpRes stays open, and its body is the one streamed below, so
					// the last request that answered decides what is downloaded.
					httpReq = (HttpWebRequest)WebRequest.Create(url);
					httpRes = (HttpWebResponse)httpReq.GetResponse();
					ustreamLinkFound = true;
				} catch(Exception) {
					string key = "";
					// Second route: ask the API's XML getInfo reply for results/liveHttpUrl. A
					// missing node throws on InnerText, which is caught and leaves the flag false.
					url = "http://api.ustream.tv/xml/video/" + videoID + "/getInfo?key="+key;
					try {
						httpReq = (HttpWebRequest)WebRequest.Create(url);
						httpRes = (HttpWebResponse)httpReq.GetResponse();
						System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
						doc.Load(new System.IO.StreamReader(httpRes.GetResponseStream()));
						System.Xml.XmlNode rootNode= doc.DocumentElement;
						url = rootNode.SelectSingleNode("results/liveHttpUrl").InnerText;
						httpReq = (HttpWebRequest)WebRequest.Create(url);
						httpRes = (HttpWebResponse)httpReq.GetResponse();
						ustreamLinkFound = true;
					}catch(Exception) {
						ustreamLinkFound = false;
					}
				}
				// Tries host slots 30 down to 01, pausing 5 seconds after each failure. This only
				// runs when both the gateway link and the API link failed, so the worst case waits
				// about 150 seconds, letting the window's messages through.
				while((i!=0) && (!ustreamLinkFound)) {
					try {
						if(!ustreamLinkFound){
							// D2 pads the slot to two digits, e.g. i = 7 gives "07" and the path
							// segment vodp07.
							indec = string.Format("{0:D2}", i);
							url = "http://im.77537263."+videoID+".vod.ustream.loris.llnwd.net/vodp"+indec+"/orig/"+vid+".flv";
							httpReq = (HttpWebRequest)WebRequest.Create(url);
							httpRes = (HttpWebResponse)httpReq.GetResponse();
							ustreamLinkFound = true;
						}
						// break leaves as soon as a request answers, skipping the decrement and
						// the 5-second pause.
						break;
					} catch(Exception) {
						ustreamLinkFound = false;
					}
					i--;
					waitLettingMessagesThrough(5000);
				}
				// If no link answered, this returns the literal "error" instead of a title, and
				// nothing is downloaded; jobContinues is cleared so that the caller drops the job.
				if(!ustreamLinkFound) {
					jobContinues = false;
					return "error";
				}

				lblStatus.Text = m_ResourceManager.GetString("Downloading");

				Stream rs = httpRes.GetResponseStream();
				// GetTempFileName creates an empty file and returns its path; FLVPath is a field,
				// so the path outlives this call.
				FLVPath = Path.GetTempFileName();
				Stream ws = File.OpenWrite(FLVPath);
				// Set value to ProgressBar
				progressBar.Maximum = (int)httpRes.ContentLength;
				byte[] buffer = new byte[8192];
				while( jobContinues ) {
					int rbyte = rs.Read(buffer,0,buffer.Length);
					// The bar is advanced before the end check, but on the last read rbyte is 0 so
					// the value is unchanged. The loop also stops early when jobContinues is cleared.
					progressBar.Value += rbyte;
					if(rbyte<=0) break;
					ws.Write(buffer,0,rbyte);
					// The window's handlers run inside this call, which is where they can change
					// jobContinues before the next loop test.
					letMessagesThrough();
				}
				// The file is closed after a stop as well, so a stopped job leaves a partial file
				// at FLVPath.
				ws.Close();
				rs.Close();

				lblStatus.Text = m_ResourceManager.GetString("Downloaded");
			}catch(Exception e) {
				// Any failure after the page fetch shows the full exception text and clears
				// jobContinues; the title built so far is still returned.
				MessageBox.Show(e.ToString());
				jobContinues = false;
			}
			return FileTitle;
		}

		/// <summary>
		/// Ustreamのgatewayに録画動画の情報をAMFで問い合わせ、ダウンロードURLを取得する
		/// </summary>
		/// <param name="videoID">ビデオID</param>
		/// <returns>ダウンロードURL（取得できなければ空文字）</returns>
		private string getUstreamDownloadURL(string videoID) {
			// A fresh container per call, so it holds only cookies set by the gateway's own reply.
			CookieContainer cookies = new CookieContainer();
			string downloadURL = "";

			//ヘッダ
			byte[] amfHeader = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x01 };
			//"Viewer.getVideo"、"/1"
			byte[] amfMethod = {
				0x00, 0x0f,
				0x56, 0x69, 0x65, 0x77, 0x65, 0x72, 0x2e, 0x67, 0x65, 0x74, 0x56, 0x69, 0x64, 0x65, 0x6f,
				0x00, 0x02, 0x2f, 0x31
			};
			//autoplay、brandIdフィールド
			byte[] amfObject = {
				0x0a, 0x00, 0x00, 0x00, 0x01, 0x03,
				0x00, 0x08, 0x61, 0x75, 0x74, 0x6f, 0x70, 0x6c, 0x61, 0x79, 0x01, 0x01,
				0x00, 0x07, 0x62, 0x72, 0x61, 0x6e, 0x64, 0x49, 0x64, 0x02, 0x00, 0x01, 0x31
			};
			//pageUrlフィールド
			byte[] fieldPageUrl = { 0x00, 0x07, 0x70, 0x61, 0x67, 0x65, 0x55, 0x72, 0x6c, 0x02 };
			//videoIdフィールド
			byte[] fieldVideoId = { 0x00, 0x07, 0x76, 0x69, 0x64, 0x65, 0x6f, 0x49, 0x64, 0x02 };
			//rpinフィールド
			byte[] fieldRpin = { 0x00, 0x04, 0x72, 0x70, 0x69, 0x6e, 0x02 };
			//Object終了
			byte[] amfEnd = { 0x00, 0x00, 0x09 };

			Random random = new Random();
			double rnd = random.NextDouble() * random.NextDouble();
			// The product of two draws lies in [0, 1). Its text length varies with the number and
			// the culture's decimal separator, and that length goes into the length prefix below.
			string rpin = "rpin." + rnd.ToString();
			string pageUrl = "http://www.ustream.tv/recorded/" + videoID + "?";

			//本文の長さ(Big Endian)
			int bodyLength = 67 + rpin.Length + pageUrl.Length + videoID.Length;
			byte[] bodyLengthBytes = BitConverter.GetBytes(bodyLength);
			// BitConverter writes in the machine's byte order; reversing gives big-endian on a
			// little-endian machine, e.g. 135 becomes 00 00 00 87.
			Array.Reverse(bodyLengthBytes);

			// The order matters: header, method names, the 4-byte length, the object start, then
			// each field's name bytes followed by a 2-byte length and the ASCII text, and finally
			// the end marker.
			List<byte> body = new List<byte>();
			body.AddRange(amfHeader);
			body.AddRange(amfMethod);
			body.AddRange(bodyLengthBytes);
			body.AddRange(amfObject);
			body.AddRange(fieldPageUrl);
			// Each string value is preceded by its length in two bytes, high byte first; 40 chars
			// gives 00 28.
			body.Add((byte)(pageUrl.Length >> 8));
			body.Add((byte)pageUrl.Length);
			// Encoding.ASCII turns any non-ASCII character into '?', keeping one byte per char so
			// the lengths above still agree.
			body.AddRange(Encoding.ASCII.GetBytes(pageUrl));
			body.AddRange(fieldVideoId);
			body.Add((byte)(videoID.Length >> 8));
			body.Add((byte)videoID.Length);
			body.AddRange(Encoding.ASCII.GetBytes(videoID));
			body.AddRange(fieldRpin);
			body.Add((byte)(rpin.Length >> 8));
			body.Add((byte)rpin.Length);
			body.AddRange(Encoding.ASCII.GetBytes(rpin));
			body.AddRange(amfEnd);
			byte[] postData = body.ToArray();

			HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create("http://rgw.ustream.tv/gateway.php");
			httpReq.CookieContainer = cookies;
			httpReq.Method = "POST";
			httpReq.KeepAlive = true;
			httpReq.ContentType = "application/x-amf";
			// HttpWebRequest needs ContentLength set before GetRequestStream, and it must equal
			// the bytes written.
			httpReq.ContentLength = postData.Length;
			Stream reqStream = httpReq.GetRequestStream();
			reqStream.Write(postData, 0, postData.Length);
			reqStream.Close();

			//読み込む
			HttpWebResponse httpRes = (HttpWebResponse)httpReq.GetResponse();
			Stream resStream = httpRes.GetResponseStream();
			MemoryStream memStream = new MemoryStream();
			byte[] buffer = new byte[1024];
			// The whole reply is gathered in memory until Read returns 0 at the end of the stream.
			while (true) {
				int rbyte = resStream.Read(buffer, 0, buffer.Length);
				if (rbyte == 0) break;
				memStream.Write(buffer, 0, rbyte);
			}
			// The reply is binary; decoding it as UTF-8 still keeps ASCII URL text intact for the
			// regex.
			string response = Encoding.UTF8.GetString(memStream.ToArray());

			// The match ends at the first character outside the class, such as a quote or a binary
			// byte.
			Match m = Regex.Match(response, "http://tcdn[a-zA-Z0-9_?./=&]+", RegexOptions.Compiled);
			if (m.Groups.Count > 0) {
				// A failed match leaves Groups[0] empty, so no link gives an empty string.
				downloadURL = m.Groups[0].ToString().Trim();
			}
			return downloadURL;
		}

		/// <summary>
		/// FC2の動画をダウンロード
		/// </summary>
		/// <param name="pageURL">現在アクセスしているページのURI（000000を取得し、httpヘッダ・GETパラメータを埋める</param>
		/// <returns></returns>
		private string getFFLVRequest( string pageURL ,int movQuality) {
			//アダルトページかチェックする
			UpdateFC2CookieFromWebBrowserFC2();
			//必要な情報を取得するためにPost/Getメソッド実行
			pageURL = GetFC2URL(pageURL);
			HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create(pageURL);
			// Every request in this method shares Cookie_Fc2, so cookies set by one reply are sent
			// with the next.
			httpReq.CookieContainer = Cookie_Fc2;
			httpReq.Method = "GET";
			httpReq.Accept = @"text/html, application/xhtml+xml, */*"; //Acceptヘッダの代替
			httpReq.KeepAlive = true;
			httpReq.UserAgent = USER_AGENT;
			//読み込む
			HttpWebResponse httpRes = (HttpWebResponse)httpReq.GetResponse();
			StreamReader st = new StreamReader(httpRes.GetResponseStream());
			string src = st.ReadToEnd();

			//動画タイトル取得
			Match x = Regex.Match(src, "<title>(.+?)</title>", RegexOptions.Compiled);
			string FileTitle = x.Groups[1].Value.Replace(':', '-');
			// Spaces are removed before the suffixes are cut, so the suffixes are matched without
			// spaces: "Foo - FC2動画" becomes "Foo-FC2動画" and then "Foo".
			FileTitle = FileTitle.Replace(" ", "");
			FileTitle = FileTitle.Replace("-FC2動画", "");
			FileTitle = FileTitle.Replace("-エロ動画アダルト動画", "");
			FileTitle = Regex.Replace(FileTitle, @"[\\/:,;*?""<>|]", "_");
			FileTitle = FileTitle.Replace('\\', '-');
			FileTitle = FileTitle.Replace('¥', '-');
			FileTitle = FileTitle.Replace('/', '-');
			FileTitle = FileTitle.Replace('*', '-');
			FileTitle = FileTitle.Replace('?', '-');
			FileTitle = FileTitle.Replace("&quot_", "-");
			FileTitle = FileTitle.Replace('<', '-');
			FileTitle = FileTitle.Replace('>', '-');
			FileTitle = FileTitle.Replace('|', '-');
			FileTitle = FileTitle.Replace("&amp_", "&");
			FileTitle = FileTitle.Replace("&#39_", "'");
			FileTitle = ValidFileName(FileTitle);

			try {
				//ビデオIDの獲得
				x = Regex.Match(src, "<param name=\"?FlashVars\"(.+?)>", RegexOptions.Compiled);
				// The whole FlashVars tag (Groups[0]) is kept, and i= is then searched only inside
				// it.
				string FlashVars = x.Groups[0].ToString();
				x = Regex.Match(FlashVars, "i=(.+?)&", RegexOptions.Compiled);
				// This upload ID is sent as both upid and v, and it is the input to the mimi hash.
				string i = x.Groups[1].ToString();
				//URL構築
				string r = "";
				x = Regex.Match(src, "tk=(.+?)&", RegexOptions.Compiled);
				string tk = x.Groups[1].ToString();

				//新パラメータ追加
				string gk = GetGK(src);
				string from = GetFrom(src);
				string fversion = GetFlashVersion(src);
				string lang = GetLang(src);
				string href = GetHref(pageURL);
				string gkUrl = GetFC2GinfoReferer(src);

				//MD5計算
				string enCodeStr = i + "FC2_MIMI_SALT_PLACEHOLDER";
				byte[] data = System.Text.Encoding.GetEncoding("SHIFT_JIS").GetBytes(enCodeStr);
				System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
				byte[] bytes = md5.ComputeHash(data);
				StringBuilder result = new StringBuilder();
				for(int imd5 = 0; imd5 < bytes.Length; imd5++) {
					result.Append( bytes[imd5].ToString("x2") );
				}
				string md5Hash = result.ToString();

				//ダウンロード可能なFMT=22のチェック
				bDownloadFmt22 = false;
				// A non-empty fc2mem asks the payment info page first. If its reply holds a
				// "ttp…flv" link, the flag is cleared, and the block below then asks the plain
				// info page, overwriting src. The '.' before flv in the pattern matches any
				// character.
				if(fc2mem != "") {
					bDownloadFmt22 = true;
					r = "http://video.fc2.com/ginfo_payment.php?otag=0&upid="+i+"&href="+href+"&v="+i+"&mimi="+md5Hash+"&tk="+tk+"&gk="+gk+"&from="+from+"&fversion="+fversion+"&lang="+lang;
					httpReq = (HttpWebRequest)WebRequest.Create(r);
					httpReq.CookieContainer = Cookie_Fc2;
					httpReq.Method = "GET";
					httpReq.Accept = @"text/html, application/xhtml+xml, */*"; //Acceptヘッダの代替
					httpReq.KeepAlive = true;
					httpReq.UserAgent = USER_AGENT;
					httpReq.Referer = gkUrl;
					httpRes = (HttpWebResponse)httpReq.GetResponse();
					st = new StreamReader(httpRes.GetResponseStream());
					src = st.ReadToEnd();
					x = Regex.Match(src, "ttp(.+?).flv",RegexOptions.Compiled);
					if(x.Groups[0].ToString() != "" ) {
						bDownloadFmt22=false;
					}
				}

				// Runs for non-members, or when the payment reply was dropped above; either way
				// the flag ends false.
				if(fc2mem=="" || !bDownloadFmt22){
					bDownloadFmt22 = false;
					r = "http://video.fc2.com/ginfo.php?otag=0&upid="+i+"&href="+href+"&v="+i+"&mimi="+md5Hash+"&tk="+tk+"&gk="+gk+"&from="+from+"&fversion="+fversion+"&lang="+lang;
					httpReq = (HttpWebRequest)WebRequest.Create(r);
					httpReq.CookieContainer = Cookie_Fc2;
					httpReq.Method = "GET";
					httpReq.Accept = @"text/html, application/xhtml+xml, */*"; //Acceptヘッダの代替
					httpReq.KeepAlive = true;
					httpReq.UserAgent = USER_AGENT;
					httpReq.Referer = gkUrl;
					httpRes = (HttpWebResponse)httpReq.GetResponse();
					st = new StreamReader(httpRes.GetResponseStream());
					src = st.ReadToEnd();
				}

				x = Regex.Match(src, "filepath=(.+?)&",RegexOptions.Compiled);
				r = x.Groups[1].ToString();
				x= Regex.Match(src, "mid=(.+?)&",RegexOptions.Compiled);
				r = r+"?mid="+x.Groups[1].ToString();
				// For members, cdnt and cdnh are appended as px-time and px-hash when present.
				if (fc2mem != "") {
					x = Regex.Match(src, "cdnt=(.+?)&", RegexOptions.Compiled);
					if (x.Groups[1].ToString() != "") {
						r = r + "&px-time="+x.Groups[1].ToString();
					}
					x = Regex.Match(src, "cdnh=(.+?)&", RegexOptions.Compiled);
					if (x.Groups[1].ToString() == "") {
						// cdnh may be the reply's last parameter with no '&' after it, so the
						// second pattern takes the rest of the reply up to its end (\z).
						x = Regex.Match(src, "cdnh=(.+?)\\z", RegexOptions.Compiled);
					}
					if (x.Groups[1].ToString() != "") {
						r = r + "&px-hash="+x.Groups[1].ToString();
					}
				}

				// The flag is also cleared when the finished link itself looks like an flv link.
				x = Regex.Match(r,"ttp(.+?).flv",RegexOptions.Compiled);
				if(x.Groups[0].ToString() != "" ) {
					bDownloadFmt22=false;
				}

				// An empty or relative filepath means the info reply had no usable link. jobContinues is
				// cleared so that later steps stop.
				if (!r.StartsWith("http://")) {
					 jobContinues = false;
					 return "error";
				} else {
					try {
						// The file request carries the same cookies, headers and Referer as the
						// info request.
						httpReq = (HttpWebRequest)WebRequest.Create(r);
						httpReq.CookieContainer = Cookie_Fc2;
						httpReq.Method = "GET";
						httpReq.Accept = @"text/html, application/xhtml+xml, */*"; //Acceptヘッダの代替
						httpReq.KeepAlive = true;
						httpReq.UserAgent = USER_AGENT;
						httpReq.Referer = gkUrl;
						httpRes = (HttpWebResponse)httpReq.GetResponse();
						//読み込んで返す
						Stream readStream = httpRes.GetResponseStream();
						FLVPath = Path.GetTempFileName();
						Stream writeStream = File.OpenWrite(FLVPath);
						// Set value to ProgressBar
						progressBar.Maximum = (int)httpRes.ContentLength;
						lblStatus.Text = m_ResourceManager.GetString("Downloading");
						byte[] buffer = new byte[8192];
						while( jobContinues ) {
							int rbyte = readStream.Read(buffer,0,buffer.Length);
							progressBar.Value += rbyte;
							if(rbyte<=0) break;
							writeStream.Write(buffer,0,rbyte);
							letMessagesThrough();
						}
						writeStream.Close();
						readStream.Close();

					} catch(Exception e) {
						// A failed download shows the exception and clears jobContinues; the
						// "Downloaded" status below is still set.
						MessageBox.Show(e.ToString());
						jobContinues = false;
					}
					lblStatus.Text = m_ResourceManager.GetString("Downloaded");
				}
				} catch(Exception e) {
					// Failures in parsing or the info requests land here; the title is still
					// returned.
					MessageBox.Show(e.ToString());
					jobContinues = false;
				}
				return FileTitle;
		}

		/// <summary>
		/// 動画のJSで取得しているfrom取得用（固定値にした方がいいかも）
		/// </summary>
		/// <param name="src"></param>
		/// <returns></returns>
		private string GetFrom(string src){
			//src中からfrom部取得
			Match m = Regex.Match(src, "from=(\\d{1,4})&", RegexOptions.Compiled);
			// Takes one to four digits between "from=" and '&'; no match gives an empty string.
			return m.Groups[1].ToString();
		}

		/// <summary>
		/// 動画のJSで取得しているfversion（固定値にした方がいいかも）
		/// </summary>
		/// <param name="src"></param>
		/// <returns></returns>
		private string GetFlashVersion(string src){
			// The version text is the same for any src and is already URL-encoded (%20 for a
			// space, %2C for a comma).
			return "WIN%2013%2C0%2C0%2C182";
		}

		/// <summary>
		/// 動画のJSで取得しているlang取得用（固定値にした方がいいかも）
		/// </summary>
		/// <param name="src"></param>
		/// <returns></returns>
		private string GetLang(string src){
			//src中からlang部取得
			Match m = Regex.Match(src, "lang=(ja|en|zh-Hant|zh-Hans|ko|de|es|ru|fr|pt|id|vi)&",RegexOptions.Compiled);
			//使われていなかったら定義失敗になるので、日本語設定
			string str = m.Groups[1].ToString();
			// No matching language code falls back to "ja".
			if(str == "") {
				str = "ja";
			}
			return str;
		}

		/// <summary>
		/// URLエンコードしたページのURLを作成
		/// </summary>
		/// <param name="src"></param>
		/// <returns></returns>
		private string GetHref(string pageURL){
			string href = Uri.EscapeDataString(pageURL);
			href = href.Replace(".","%2E");
			return href;
		}

		/// <summary>
		/// Host及びuseridを取得する用
		/// </summary>
		/// <param name="src"></param>
		/// <returns></returns>
		private string GetFC2GinfoReferer(string src){
			string h;
			// The unescaped '.' characters match any character. With no match the result is empty,
			// and the callers then send an empty Referer.
			Match h1 = Regex.Match(src, "http://video.fc2.com/flv3_payment.swf\\?t=[0-9]+");
			h = h1.Groups[0].ToString();
			return h;
		}
		/// <summary>
		/// 短縮URLとかになっている場合にビデオIDをURLに加えて返す
		/// </summary>
		/// <param name="url"></param>
		/// <returns></returns>
		private string GetFC2URL(string url) {
				string r = url.Trim();
				bool isAdult = false;
				// The adult prefix is tested first, so only that prefix or the plain one is
				// removed.
				isAdult = r.Contains(FC2_VIDEO_ADULT_CONTENTS_URL_HEADER);

				string work = "";
				if (isAdult) {
					work = r.Replace(FC2_VIDEO_ADULT_CONTENTS_URL_HEADER, "");
				} else {
					work = r.Replace(FC2_VIDEO_CONTENTS_URL_HEADER, "");
				}

				//ビデオID以降に余計なGETパラメータがついているパターンがあるので、全部切ってあげる
				if (!work.Contains("/") && work.Contains("&")) {
					work = work.Substring(0, work.IndexOf("&"));
					if (isAdult) {
						r = FC2_VIDEO_ADULT_CONTENTS_URL_HEADER + work;
					} else {
						r = FC2_VIDEO_CONTENTS_URL_HEADER + work;
					}
				}

				// One trailing '/' is removed. On an empty or all-blank input, Substring throws
				// ArgumentOutOfRangeException to the caller.
				if (r.Substring(r.Length - 1, 1) == "/") {
					r = r.Substring(0, r.Length - 1);
				}
				return r;
		}

		/// <summary>
		///  Gainfo用(gk) 
		/// </summary>
		private string GetGK(string src) {
			string source;
			int tryCnt = 0;
			List<string> work = new List<string>();
			try {
				string jsSource = "";
				bool isGetter = false;
				//該当部取り出し
				StringReader sr = new StringReader(src);
				string line;
				// Collecting starts at a script opening line when nothing is held. A later line
				// with getKey marks the block, and at the next line holding "</script>" collection
				// stops if the block was marked, or is discarded so the next script block can be
				// tried. The opening line itself is not tested for getKey or "</script>".
				while ((line = sr.ReadLine()) != null) {
					if (line.Contains("<script type=\"text/javascript\">") && (work.Count == 0)) {
						work.Add(line);
					} else {
						if (work.Count > 0) {
							work.Add(line);
							if (line.Contains("getKey")) {
								isGetter = true;
							} else {
								if (line.Contains("</script>")) {
									if (isGetter) {
										break;
									} else {
										work.Clear();
									}
								}
							}
						}
					}
				}
				//</script>の位置まで動的取得

				for (int i = 0; i < work.Count; i++) {
					jsSource = jsSource + work[i] + "\n";
				}

				// The collected script goes into the head. The body writes getKey()'s result
				// between KEY_GK_START and KEY_GK_FINISH, so the key can be cut out of the
				// rendered text.
				source = @"<html>";
				source += @"<head>" + "\n";
				source = source + jsSource + "\n";
				source += @"</head>" + "\n";
				source += @"<body>" + "\n";
				source += @"<script type=""text/javascript"">" + "\n";
				source += @"<!--" + "\n";
				source += "document.write(\"" + KEY_GK_START + "\"+getKey()+\"" + KEY_GK_FINISH + "\");" + "\n";
				source += @"-->" + "\n";
				source += @"</script>" + "\n";
				source += @"</body>" + "\n";
				source += @"</html>" + "\n";

				// Cleared before loading so a key from an earlier job is not taken as this one's.
				fc2gk = "";
				getFc2GKDelegate method = GetJSResult;
				// Invoke runs GetJSResult on the window's thread, which owns the browser control, and
				// waits for it. fc2gk is then filled by another handler, so the loop below pumps
				// messages for up to 50 × 100 ms = 5 s.
				Invoke(method, source);

				// The loop stops as soon as fc2gk holds text, or after 50 tries of 100 ms each.
				for (tryCnt = 0; ((fc2gk == "" || fc2gk == null) && tryCnt < 50); tryCnt++) {
					Application.DoEvents();
					System.Threading.Thread.Sleep(100);
				}

				return fc2gk;
			} catch (Exception) {
				// Any exception while building or loading the page gives an empty key.
				return "";
			}
		}

		/// <summary>
		/// FC2のgkのために結果を取得しなければならない為の実行用イベント
		/// </summary>
		/// <param name="js"></param>
		private void GetJSResult(string js){
			// Setting DocumentText loads the page in the browser control, whose scripts then run.
			webBrowserJS.DocumentText = js;
		}

		/// <summary>
		/// Lets the window's messages through (painting, キャンセル) from a job's read loop or wait,
		/// at most every 50 ms so that painting does not slow the reading.
		/// </summary>
		private void letMessagesThrough() {
			if (Environment.TickCount - messagesLetThrough >= 50) {
				messagesLetThrough = Environment.TickCount;
				Application.DoEvents();
				// A window closed here ends the program, as on Windows, where the job's thread ends
				// with the process: DoEvents has taken the quit message that would end Application.Run.
				if (IsDisposed) Environment.Exit(0);
			}
		}
		/// <summary>
		/// Starting 50 ms back lets the first call pump at once. The subtraction stays correct when
		/// TickCount wraps past int.MaxValue.
		/// </summary>
		private int messagesLetThrough = Environment.TickCount - 50;

		/// <summary>
		/// Waits as Thread.Sleep does, letting the window's messages through meanwhile.
		/// </summary>
		private void waitLettingMessagesThrough(int milliseconds) {
			int start = Environment.TickCount;
			// The elapsed time is measured by difference, so a TickCount wrap does not end the
			// wait early; messages are pumped about every 50 ms because of the throttle.
			while (Environment.TickCount - start < milliseconds) {
				Thread.Sleep(10);
				letMessagesThrough();
			}
		}

		private void setGUI(bool enabled) {
			btnGetMovie.Enabled = enabled;
			txtURL.Enabled = enabled;
		}

		//標準出力を読み取って進捗状況表示
		private void readStdOut() {
			string str_buf;
			Match match;
			bool firstTime = true;
			try {
				lblStatus.Text = m_ResourceManager.GetString("Converting");

				// Progress text is read from the process's error stream, line by line.
				StreamReader sr = process.StandardError;
				// mv_time serves as the maximum until a Duration line replaces it.
				progressBar.Maximum = mv_time;

				int prog = 0;
				// The non-short-circuit "|" reads a line even after the process has exited, so
				// buffered output is drained. str_buf can be null while the process is still
				// running; the loop then waits for it to exit.
				while (((str_buf = sr.ReadLine()) != null) | !process.HasExited) {
					// A stop returns at once, leaving the process and its stream as they are.
					if (!jobContinues) return;
					if (str_buf == null) continue;

					//開始時間を取得
					if (firstTime) {
						match = Regex.Match(str_buf, @"Duration:\s*(\d\d):(\d\d):(\d\d)",RegexOptions.Compiled);
						if (match.Success) {
							// hh:mm:ss becomes seconds, e.g. "Duration: 01:02:03" gives 3723. Only
							// the first Duration line found is used.
							progressBar.Maximum = (int.Parse(match.Groups[1].Value) * 3600) + (int.Parse(match.Groups[2].Value) * 60) + int.Parse(match.Groups[3].Value);
							firstTime = false;
						}
					}

					//処理時間を取得して進捗状況表示
					match = Regex.Match(str_buf, @"time=\s*(\d+)", RegexOptions.Compiled);
					if (match.Success) {
						// A time= value above Maximum (a source whose length is unknown or
						// shorter) fills the bar.
						progressBar.Value = Math.Min(int.Parse(match.Groups[1].Value), progressBar.Maximum);
					}

					if (progressBar.Value > 0 && progressBar.Maximum > 0) {
						// Integer percent, e.g. 125 × 100 / 3723 = 3.
						prog = progressBar.Value * 100 / progressBar.Maximum;
					}
					lblStatus.Text = prog.ToString() + " % 完了";
					letMessagesThrough();
				}
			} catch (Exception) {
			}
		}
	}
}
