/*
 * Turns the URL in txtURL and a chosen menu entry into a queued job row in listViewList, and
 * starts background processing when that row is the first one in the list. btnGetMovie_Click
 * enables or disables menu items by site and shows contextMenuStripMovieGet. The two click
 * handlers classify the URL into the DLSite field, ask for a save path when the output is a file,
 * and read the clicked item's Tag as a numeric code. The MakeID2 helpers turn that code into
 * usage, quality, aspect and conversion type for AddList. Other helpers find device folders on
 * logical drives, pick unused .MP4 names, delete files with a retry prompt, log downloads to
 * listViewLog and a CSV file, and open URLs.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Microsoft.Win32;

namespace iTube
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns the drive-root MUSIC folder of the first drive with an MP_ROOT folder, or else
		/// the first with MPE_ROOT, creating MUSIC if it is missing. Returns "" when no drive has a
		/// PSP folder or when neither root folder is found.
		/// </summary>
		private string getPspMusicDirPath()
		{
			string dirName = "PSP\\";
			string rtn = "";
			bool pspflg = false;
			// Only decides whether to go on, so the PSP folder may be on a different drive from
			// the MP_ROOT or MPE_ROOT that is picked later.
			foreach (string f in System.IO.Directory.GetLogicalDrives())
			{
				if (System.IO.Directory.Exists(f + dirName)) {
					pspflg = true;
				}
			}
			if (!pspflg) {
				return "";
			}
			dirName = "MP_ROOT\\";
			rtn = "";
			string[] driveName = System.IO.Directory.GetLogicalDrives();
			for (int i = 0; i < driveName.Length; i++)
			{
				if (System.IO.Directory.Exists(driveName[i] + dirName))
				{
					// dirName is replaced, not appended, so MUSIC is made at the drive root beside
					// MP_ROOT, e.g. "E:\MUSIC\" rather than "E:\MP_ROOT\MUSIC\".
					dirName = "MUSIC\\";
					if (!System.IO.Directory.Exists(driveName[i] + dirName)) {
						System.IO.Directory.CreateDirectory(driveName[i] + dirName);
					}
					rtn = driveName[i] + dirName;
					return rtn;
				}
			}
			// Reached only when no drive has MP_ROOT. Drives are tried in GetLogicalDrives order
			// and the first match wins.
			dirName = "MPE_ROOT\\";
			driveName = System.IO.Directory.GetLogicalDrives();
			for (int i = 0; i < driveName.Length; i++) {
				if (System.IO.Directory.Exists(driveName[i] + dirName))
				{
					dirName = "MUSIC\\";
					if (!System.IO.Directory.Exists(driveName[i] + dirName)) {
						System.IO.Directory.CreateDirectory(driveName[i] + dirName);
					}
					rtn = driveName[i] + dirName;
					return rtn;
				}
			}
			return "";
		}

		/// <summary>
		/// Returns "&lt;drive&gt;Video\" for the first logical drive that has an Android folder,
		/// creating Video at that drive's root if needed. Returns "" when there is none.
		/// </summary>
		private string getAndMovDirPath() {
			string dirName = "Android\\";
			string rtn = "";
			string[] driveName = System.IO.Directory.GetLogicalDrives();
			for (int i = 0; i < driveName.Length; i++) {
				if (System.IO.Directory.Exists(driveName[i] + dirName)) {
					dirName = "Video\\";
					if (!System.IO.Directory.Exists(driveName[i] + dirName)) {
						System.IO.Directory.CreateDirectory(driveName[i] + dirName);
					}
					rtn = driveName[i] + dirName;
					return rtn;
				}
			}
			return "";
		}
		
		/// <summary>
		/// For the first drive with an Android folder, creates media and then media\audio at the
		/// drive root if they are missing and returns "&lt;drive&gt;media\audio\". Returns "" when
		/// no drive matches.
		/// </summary>
		private string getAndMusicDirPath() {
			string dirName = "Android\\";
			string rtn = "";
			string[] driveName = System.IO.Directory.GetLogicalDrives();
			for (int i = 0; i < driveName.Length; i++) {
				if (System.IO.Directory.Exists(driveName[i] + dirName)) {
					dirName = "media\\";
					if (!System.IO.Directory.Exists(driveName[i] + dirName)) {
						System.IO.Directory.CreateDirectory(driveName[i] + dirName);
					}
					dirName = "media\\audio\\";
					if (!System.IO.Directory.Exists(driveName[i] + dirName)) {
						System.IO.Directory.CreateDirectory(driveName[i] + dirName);
					}
					rtn = driveName[i] + dirName;
					return rtn;
				}
			}
			return "";
		}

		/// <summary>
		/// Returns a base name without extension whose .MP4 file does not exist yet. For example,
		/// if "clip.MP4" and "clip(1).MP4" exist, the first pass tests "(1)", which is taken, and
		/// the second pass returns "clip(2)".
		/// </summary>
		private string makeFileName(string fname) {
			System.Boolean b = false;
			// Tries at most 65534 numbered names. The unnumbered name is checked again on every
			// pass but only matters on the first.
			for (int i = 1; i < 65535; i++) {
				if (File.Exists(fname + ".MP4") == false) {
					b = true;
					break;
				} else if (File.Exists(fname + "(" + i.ToString() + ")" + ".MP4") == false) {
					fname = fname + "(" + i.ToString() + ")";
					b = true;
					break;
				}
			}
			// Empty result means every name from (1) to (65534) was already taken, so callers must
			// test for "".
			if (b == false) { 
				return "";
			}
			return fname;
		}

		/// <summary>
		/// Deletes path and returns "OK", or "NG" if the user declines to retry after a failure.
		/// </summary>
		private string DelFile(string path) {
			string rtn = "";
			try {
				rtn = "OK";
				File.Delete(path);
			}
			catch (Exception) {
				rtn = "NG";
				// The prompt says the file is in use and asks whether to close the program using
				// it and save again. Yes calls DelFile again, so each retry nests one call until a
				// delete succeeds or the user picks No.
				if (System.Windows.Forms.MessageBox.Show(this, "ファイルが使用中のため、保存できません。\nファイルを使用しているプログラムを終了し、再度保存を行いますか？",
					"ファイルが使用中です", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
					rtn = DelFile(path);
				}
			}
			return rtn;
		}

		/// <summary>
		/// Records a finished item with the current local time, both as a row in listViewLog and as
		/// a line appended to the CSV log file.
		/// </summary>
		private void AddLog(string title, string url)
		{
			ListViewItem lvItem;
			DateTime dt = System.DateTime.Now;
			lvItem = new ListViewItem(dt.ToString());
			lvItem.SubItems.Add(title);
			lvItem.SubItems.Add(url);

			listViewLog.BeginUpdate();
			listViewLog.Items.Add(lvItem);
			listViewLog.EndUpdate();
			// The file name is concatenated directly onto DocPath, so DocPath must end with a path
			// separator. The file is opened in append mode and written as Shift_JIS.
			StreamWriter sw = new StreamWriter(DocPath + "Movie_DL4.log", true,Encoding.GetEncoding("Shift_JIS"));
			// The time column uses the same text as the list row, so it follows the current
			// culture's date format, and every field goes through MakeCell quoting.
			sw.WriteLine(MakeCell(lvItem.Text)+ "," + MakeCell(title) + "," + MakeCell(url));
			sw.Close();
		}
		/// <summary>
		/// Adds a row with time text supplied by the caller and writes nothing to the log file.
		/// </summary>
		private void AddLog(string datatime, string title,string url)
		{
			ListViewItem lvItem = new ListViewItem(datatime);
			lvItem.SubItems.Add(title);
			lvItem.SubItems.Add(url);
			listViewLog.Items.Add(lvItem);
		}

		private string MakeCell(string s)
		{
			// CSV quoting: inner double quotes are doubled first, and the cell is wrapped in
			// quotes when it then contains a quote, a comma or a line break.
			s = s.Replace("\"", "\"\"");
			// Examples: abc stays abc, a,b becomes "a,b", and say "hi" becomes "say ""hi""".
			if (Regex.IsMatch(s, "[\",\r\n]"))
			{
				s = "\"" + s + "\"";
			}
			return s;
		}

		/// <summary>
		/// Opens url with whatever handler Windows has registered for it by running rundll32 with
		/// url.dll's FileProtocolHandler.
		/// </summary>
		private void launchURL(string url)
		{
			System.Diagnostics.Process p = new System.Diagnostics.Process();
			p.StartInfo.FileName = "rundll32.exe";
			// The URL is appended to the argument string as is, without added quotes.
			p.StartInfo.Arguments = "url.dll,FileProtocolHandler " + url;
			p.StartInfo.UseShellExecute = true;
			p.Start();
		}
		/// <summary>
		/// Appends one job row to listViewList: the URL as text, a label for the destination chosen
		/// by mode, then the raw parameters as string columns.
		/// </summary>
		private void AddList(string url,int site,int mode,string filepath,int usage,int aspect,int quality)
		{
			// site doubles as the row's image index, so the icon shown follows the DLSite code.
			ListViewItem lvItem = new ListViewItem(url, site);
			switch (mode)
			{
				case MOV_CONVERT_TYPE_MP4_TO_ITUNES:
				case MOV_NOCONVERT_TO_ITUNES:
				case MOV_CONVERT_TYPE_MP3_TO_ITUNES:
					lvItem.SubItems.Add("iTunes へインポート");
					break;
				case MOV_CONVERT_TYPE_MP4_TO_ANDROID:
				case MOV_NOCONVERT_TO_ANDROID:
				case MOV_CONVERT_TYPE_MP3_TO_ANDROID:
					lvItem.SubItems.Add("Android へ転送");
					break;
				case MOV_CONVERT_TYPE_MP4_TO_PSP:
				case MOV_CONVERT_TYPE_MP3_TO_PSP:
					lvItem.SubItems.Add("PSP へ転送");
					break;
				case MOV_CONVERT_TYPE_MP4_TO_WALKMAN:
					lvItem.SubItems.Add("WALKMAN へ転送");
					break;
				case MOV_CONVERT_TYPE_MP4_TO_FILE:
				case MOV_CONVERT_TYPE_MP1:
				case MOV_CONVERT_TYPE_MOV:
				case MOV_CONVERT_TYPE_NO_CONVERT:
				case MOV_CONVERT_TYPE_MP3_TO_FILE:
				case MOV_CONVERT_TYPE_MP4_CONVERT:
				case MOV_CONVERT_TYPE_MP1_CONVERT:
				case MOV_CONVERT_TYPE_MOV_CONVERT:
					lvItem.SubItems.Add("ファイルに保存");
					break;
				// A mode outside the listed constants shows "failed to add to list" and returns
				// before the row is added, so listViewList.Items.Count does not change.
				default:
					System.Windows.Forms.MessageBox.Show("リストの追加に失敗しました");
					return;
			}
			// Column order after the label is site, mode, file path, usage, aspect, quality. Any
			// code that reads these rows by subitem index depends on this order.
			lvItem.SubItems.Add(site.ToString());
			lvItem.SubItems.Add(mode.ToString());
			lvItem.SubItems.Add(filepath);
			lvItem.SubItems.Add(usage.ToString());
			lvItem.SubItems.Add(aspect.ToString());
			lvItem.SubItems.Add(quality.ToString());

			listViewList.BeginUpdate();
			listViewList.Items.Add(lvItem);
			listViewList.EndUpdate();
		}
		
		// ファイル保存
		private void btnGetMovie_Click(object sender, System.EventArgs e)
		{
			// Sets which quality and format items are usable for the URL in txtURL, then pops up
			// contextMenuStripMovieGet at the mouse pointer.
			axWebBrowser1.Focus();
			string url = txtURL.Text;
			if (Regex.IsMatch(url, @"https?://(www\.){0,1}youtube.com",RegexOptions.Compiled) || 
				Regex.IsMatch(url, @"https?://(jp\.){0,1}youtube.com",RegexOptions.Compiled))
			{
				ForIPodHighQualitySizeNomalToolStripMenuItem.Enabled = true;
				ForIPodHighQualitySizeWideToolStripMenuItem.Enabled = true;
				ForIPhoneHighQualitySizeNomalToolStripMenuItem.Enabled = true;
				ForIPhoneHighQualitySizeWideToolStripMenuItem.Enabled = true;
				ForIPadHighQualitySizeNomalToolStripMenuItem.Enabled = true;
				ForIPadHighQualitySizeWideToolStripMenuItem.Enabled = true;

				ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem.Enabled = true;
				ToFileSizeiPodHighQualitySizeWideToolStripMenuItem.Enabled = true;
				ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem.Enabled = true;
				ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem.Enabled = true;
				ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem.Enabled = true;
				ToFileSizeiPadHighQualitySizeWideToolStripMenuItem.Enabled = true;

				ToFileNoChangeHighQualityToolStripMenuItem.Enabled = true;

				toolStripMenuItem33.Enabled = true;
				toolStripMenuItem34.Enabled = true;
				toolStripMenuItem3.Enabled = true;
				toolStripMenuItem4.Enabled = true;
							
				toolStripMenuItem8.Enabled = true;
				toolStripMenuItem9.Enabled = true;

				toolStripMenuItem13.Enabled = true;
				toolStripMenuItem14.Enabled = true;

				toolStripMenuItem29.Enabled = true;
				toolStripMenuItem30.Enabled = true;

				toolStripMenuItem25.Enabled = true;
				toolStripMenuItem26.Enabled = true;

				toolStripMenuItem17.Enabled = true;
				toolStripMenuItem22.Enabled = true;
			}
			else
			{
				ForIPodHighQualitySizeNomalToolStripMenuItem.Enabled = false;
				ForIPodHighQualitySizeWideToolStripMenuItem.Enabled = false;
				ForIPhoneHighQualitySizeNomalToolStripMenuItem.Enabled = false;
				ForIPhoneHighQualitySizeWideToolStripMenuItem.Enabled = false;
				ForIPadHighQualitySizeNomalToolStripMenuItem.Enabled = false;
				ForIPadHighQualitySizeWideToolStripMenuItem.Enabled = false;

				ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem.Enabled = false;
				ToFileSizeiPodHighQualitySizeWideToolStripMenuItem.Enabled = false;
				ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem.Enabled = false;
				ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem.Enabled = false;
				ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem.Enabled = false;
				ToFileSizeiPadHighQualitySizeWideToolStripMenuItem.Enabled = false;

				ToFileNoChangeHighQualityToolStripMenuItem.Enabled = false;

				toolStripMenuItem33.Enabled = false;
				toolStripMenuItem34.Enabled = false;
				toolStripMenuItem3.Enabled = false;
				toolStripMenuItem4.Enabled = false;
							
				toolStripMenuItem8.Enabled = false;
				toolStripMenuItem9.Enabled = false;

				toolStripMenuItem13.Enabled = false;
				toolStripMenuItem14.Enabled = false;

				toolStripMenuItem29.Enabled = false;
				toolStripMenuItem30.Enabled = false;

				toolStripMenuItem25.Enabled = false;
				toolStripMenuItem26.Enabled = false;

				toolStripMenuItem17.Enabled = false;
				toolStripMenuItem22.Enabled = false;
			}

			// Runs after the YouTube block and overrides it for fc2 addresses: the same items are
			// enabled only when fc2mem is not empty.
			if (Regex.IsMatch(url, @"http://(video\.){0,1}fc2.com", RegexOptions.Compiled)) {
				if (fc2mem == "") {
					ForIPodHighQualitySizeNomalToolStripMenuItem.Enabled = false;
					ForIPodHighQualitySizeWideToolStripMenuItem.Enabled = false;
					ForIPhoneHighQualitySizeNomalToolStripMenuItem.Enabled = false;
					ForIPhoneHighQualitySizeWideToolStripMenuItem.Enabled = false;
					ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem.Enabled = false;
					ToFileSizeiPodHighQualitySizeWideToolStripMenuItem.Enabled = false;
					ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem.Enabled = false;
					ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem.Enabled = false;
					ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem.Enabled = false;
					ToFileNoChangeHighQualityToolStripMenuItem.Enabled = false;
					ForIPadHighQualitySizeNomalToolStripMenuItem.Enabled = false;
					ForIPadHighQualitySizeWideToolStripMenuItem.Enabled = false;
					ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem.Enabled = false;
					ToFileSizeiPadHighQualitySizeWideToolStripMenuItem.Enabled = false;

					toolStripMenuItem33.Enabled = false;
					toolStripMenuItem34.Enabled = false;
					toolStripMenuItem3.Enabled = false;
					toolStripMenuItem4.Enabled = false;
					toolStripMenuItem8.Enabled = false;
					toolStripMenuItem9.Enabled = false;
					toolStripMenuItem13.Enabled = false;
					toolStripMenuItem14.Enabled = false;
					toolStripMenuItem29.Enabled = false;
					toolStripMenuItem30.Enabled = false;
					toolStripMenuItem25.Enabled = false;
					toolStripMenuItem26.Enabled = false;
					toolStripMenuItem17.Enabled = false;
					toolStripMenuItem22.Enabled = false;
				} else {
					ForIPodHighQualitySizeNomalToolStripMenuItem.Enabled = true;
					ForIPodHighQualitySizeWideToolStripMenuItem.Enabled = true;
					ForIPhoneHighQualitySizeNomalToolStripMenuItem.Enabled = true;
					ForIPhoneHighQualitySizeWideToolStripMenuItem.Enabled = true;
					ToFileSizeiPodHighQualitySizeStandardToolStripMenuItem.Enabled = true;
					ToFileSizeiPodHighQualitySizeWideToolStripMenuItem.Enabled = true;
					ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem.Enabled = true;
					ToFileSizeiPhoneHighQualitySizeWideToolStripMenuItem.Enabled = true;
					ToFileSizeiPhoneHighQualitySizeStandardToolStripMenuItem.Enabled = true;
					ToFileNoChangeHighQualityToolStripMenuItem.Enabled = true;
					ForIPadHighQualitySizeNomalToolStripMenuItem.Enabled = true;
					ForIPadHighQualitySizeWideToolStripMenuItem.Enabled = true;
					ToFileSizeiPadHighQualitySizeStandardToolStripMenuItem.Enabled = true;
					ToFileSizeiPadHighQualitySizeWideToolStripMenuItem.Enabled = true;

					toolStripMenuItem33.Enabled = true;
					toolStripMenuItem34.Enabled = true;
					toolStripMenuItem3.Enabled = true;
					toolStripMenuItem4.Enabled = true;
					toolStripMenuItem8.Enabled = true;
					toolStripMenuItem9.Enabled = true;
					toolStripMenuItem13.Enabled = true;
					toolStripMenuItem14.Enabled = true;
					toolStripMenuItem29.Enabled = true;
					toolStripMenuItem30.Enabled = true;
					toolStripMenuItem25.Enabled = true;
					toolStripMenuItem26.Enabled = true;
					toolStripMenuItem17.Enabled = true;
					toolStripMenuItem22.Enabled = true;
				}
			}

			// The iPhone and iPad no-convert items are turned off for nicovideo. For fc2 they
			// follow fc2mem, and for every other URL they are turned on.
			if (Regex.IsMatch(url, @"http://www.nicovideo.jp", RegexOptions.Compiled))
			{
				ForIPhoneNoConvertToolStripMenuItem.Enabled = false;
				ForIPadNoConvertToolStripMenuItem.Enabled = false;
			}
			else if (Regex.IsMatch(url, @"http://(video\.){0,1}fc2.com", RegexOptions.Compiled))
			{
				if (fc2mem == "") {
					ForIPhoneNoConvertToolStripMenuItem.Enabled = false;
					ForIPadNoConvertToolStripMenuItem.Enabled = false;
				} else {
					ForIPhoneNoConvertToolStripMenuItem.Enabled = true;
					ForIPadNoConvertToolStripMenuItem.Enabled = true;
				}
			}
			else
			{
				ForIPhoneNoConvertToolStripMenuItem.Enabled = true;
				ForIPadNoConvertToolStripMenuItem.Enabled = true;
			}
			// Uses the screen position of the cursor at the time of the click.
			contextMenuStripMovieGet.Show(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);
		}

		/// <summary>
		/// Queues a job whose output is a file chosen in a save dialog. Which dialog is used, and
		/// how its filter choice is read, depends on the clicked item's Tag code.
		/// </summary>
		private void ToFileToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			string url = txtURL.Text;
			string makeid = "";
			string fileName = "";
			int usage = 0;
			int aspect = 0;
			int quality = 0;
			int convertType = 0;
			int dialogIndex=0;
			
			if (!url.ToLower().StartsWith("https://") && !url.ToLower().StartsWith("http://"))
			        url = "http://" + url;
			// Each level sets DLSite to the next site's code before testing that site, so the
			// first pattern that matches leaves its own code. For example, a dailymotion URL fails
			// YouTube (1), then fails Google (4), then matches dailymotion and keeps 4. The codes
			// are 0 YouTube, 1 Google, 4 dailymotion, 5 ustream, 6 fc2 and 2 nicovideo.
			DLSite = 0;
			if (!Regex.IsMatch(url, @"https?://(www\.){0,1}youtube.com/watch\?(.*)v=",RegexOptions.Compiled) &&
				!Regex.IsMatch(url, @"https?://(jp\.){0,1}youtube.com/watch\?(.*)v=",RegexOptions.Compiled)){
				DLSite = 1;
				if (!Regex.IsMatch(url, @"http://(video\.){0,1}google.com/videoplay\?docid=", RegexOptions.Compiled) &&
					!Regex.IsMatch(url, @"http://(video\.){0,1}google.co.jp/videoplay\?docid=", RegexOptions.Compiled)) {
				    DLSite = 4;
				    if (!Regex.IsMatch(url, @"http://(www\.){0,1}dailymotion.com/video/", RegexOptions.Compiled)) {
						DLSite = 5;
				        if (!Regex.IsMatch(url, @"http://www.ustream.tv/(.*)recorded/", RegexOptions.Compiled)) {
							DLSite = 6;
				            if (!Regex.IsMatch(url, @"http://(video\.){0,1}fc2.com/content/",RegexOptions.Compiled) &&
								!Regex.IsMatch(url, @"http://(video\.){0,1}fc2.com/a/content/",RegexOptions.Compiled)) {
								DLSite = 2;
								if (!Regex.IsMatch(url, @"http://www.nicovideo.jp/watch/", RegexOptions.Compiled)) {
									DLSite = -1;
									System.Windows.Forms.MessageBox.Show("無効なURLです。");
									return;
								}
								// A nicovideo job also needs n_id to be set. The message tells the
								// user to set the user ID under File, then Settings.
								if (FormMain.n_id.Length == 0) {
									DLSite = -1;
									System.Windows.Forms.MessageBox.Show("ユーザーIDが設定されていません。\n「ファイル」→「設定」から設定を行ってください。");
									return;
								}
							}
						}
					}
				}
			}
			// The Tag must be a numeric string code. MakeID2Aspect parses it with int.Parse, which
			// throws on any other text.
			makeid = (string)((ToolStripMenuItem)sender).Tag;

			// Codes 80 and 81 use saveFileDialog2. Its FilterIndex is passed on, but
			// MakeID2ConvertType returns MP3_TO_FILE for these codes whatever the index is.
			if (makeid.Equals("80") || makeid.Equals("81"))
			{
				if (saveFileDialog2.ShowDialog() == DialogResult.Cancel)
				{
					DLSite = -1;
					return;
				}
				fileName = saveFileDialog2.FileName;
				dialogIndex = saveFileDialog2.FilterIndex;
			}
			else if (makeid.Equals("50") || makeid.Equals("60")) {
				if (saveFileDialog3.ShowDialog() == DialogResult.Cancel)
				{
					DLSite = -1;
					return;
				}
				fileName = saveFileDialog3.FileName;
				// For codes 50 and 60, filter positions 1, 2 and 3 map to no convert, MP4 and MP1.
				// Any other position maps to MOV.
				if (saveFileDialog3.FilterIndex == 1) {
					dialogIndex = MOV_CONVERT_TYPE_NO_CONVERT;
				} else if (saveFileDialog3.FilterIndex == 2) {
					dialogIndex = MOV_CONVERT_TYPE_MP4_CONVERT;
				} else if (saveFileDialog3.FilterIndex == 3) {
					dialogIndex = MOV_CONVERT_TYPE_MP1_CONVERT;
				} else {
					dialogIndex = MOV_CONVERT_TYPE_MOV_CONVERT;
				}
			}
			else
			{
				// Here FilterIndex is passed raw and MakeID2ConvertType returns it unchanged, so
				// the order of saveFileDialog1's filters must line up with the numeric values of
				// the convert-type constants.
				if (saveFileDialog1.ShowDialog() == DialogResult.Cancel)
				{
					DLSite = -1;
					return;
				}
				fileName = saveFileDialog1.FileName;
				dialogIndex = saveFileDialog1.FilterIndex;
			}

			usage = MakeID2Usage(makeid);
			quality = MakeID2Quality(makeid);
			aspect = MakeID2Aspect(makeid);
			convertType = MakeID2ConvertType(makeid,dialogIndex);
			AddList(url, DLSite, convertType, fileName, usage, aspect, quality);
			// A count of 1 means the list was empty before this row. Only then is doConvert
			// started. If earlier rows are still queued, the new row only joins the list.
			if (listViewList.Items.Count == 1)
			{
				doConvertDelegate c = new doConvertDelegate(doConvert);
				// BeginInvoke runs doConvert on a thread-pool thread and returns at once, so the
				// UI thread does not wait for it.
				c.BeginInvoke(null, null);
			}
		}

		/// <summary>
		/// Queues a job for iTunes or a device. The URL is classified the same way as in
		/// ToFileToolStripMenuItem_Click, but no dialog is shown and the file path stays "".
		/// </summary>
		private void ToiTunesToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			string url = txtURL.Text;
			string makeid = "";
			string fileName = "";
			int usage = 0;
			int aspect = 0;
			int quality = 0;
			int convertType = 0;
			if (!url.ToLower().StartsWith("https://") && !url.ToLower().StartsWith("http://"))
			        url = "http://" + url;
			DLSite = 0;
			if (!Regex.IsMatch(url, @"https?://(www\.){0,1}youtube.com/watch\?(.*)v=",RegexOptions.Compiled) &&
				!Regex.IsMatch(url, @"https?://(jp\.){0,1}youtube.com/watch\?(.*)v=",RegexOptions.Compiled)){
				DLSite = 1;
				if (!Regex.IsMatch(url, @"http://(video\.){0,1}google.com/videoplay\?docid=",RegexOptions.Compiled) &&
					!Regex.IsMatch(url, @"http://(video\.){0,1}google.co.jp/videoplay\?docid=", RegexOptions.Compiled)) {
				    DLSite = 4;
				    if (!Regex.IsMatch(url, @"http://(www\.){0,1}dailymotion.com/video/", RegexOptions.Compiled)) {
						DLSite = 5;
				        if (!Regex.IsMatch(url, @"http://www.ustream.tv/(.*)recorded/", RegexOptions.Compiled)) {
							DLSite = 6;
				            if (!Regex.IsMatch(url, @"http://(video\.){0,1}fc2.com/content/",RegexOptions.Compiled) &&
								!Regex.IsMatch(url, @"http://(video\.){0,1}fc2.com/a/content/",RegexOptions.Compiled)) {
								DLSite = 2;
								if (!Regex.IsMatch(url, @"http://www.nicovideo.jp/watch/", RegexOptions.Compiled)) {
									DLSite = -1;
									System.Windows.Forms.MessageBox.Show("無効なURLです。");
									return;
								}
								if (FormMain.n_id.Length == 0) {
									DLSite = -1;
									System.Windows.Forms.MessageBox.Show("ユーザーIDが設定されていません。\n「ファイル」→「設定」から設定を行ってください。");
									return;
								}
							}
						}
					}
				}
			}
			makeid = (string)((ToolStripMenuItem)sender).Tag;

			usage = MakeID2Usage(makeid);
			quality = MakeID2Quality(makeid);
			aspect = MakeID2Aspect(makeid);
			// Passing -1 selects the branch of MakeID2ConvertType that picks the conversion from
			// the code alone.
			convertType = MakeID2ConvertType(makeid,-1);
			AddList(url, DLSite, convertType, fileName, usage, aspect, quality);
			if (listViewList.Items.Count == 1)
			{
				doConvertDelegate c = new doConvertDelegate(doConvert);
				c.BeginInvoke(null, null);
			}
		}
		/// <summary>
		/// The listed codes give high quality. Every other code, whether it is in the second list
		/// or not, gives standard quality; for example "21" is high and "70" is standard.
		/// </summary>
		private int MakeID2Quality(string makeid)
		{

			if (makeid.Equals("20") || makeid.Equals("21") || makeid.Equals("40") || makeid.Equals("41") || makeid.Equals("60") || makeid.Equals("71") || makeid.Equals("81") ||
				makeid.Equals("90") || makeid.Equals("91") || makeid.Equals("120") || makeid.Equals("140") || makeid.Equals("160") || makeid.Equals("161") ||
				makeid.Equals("190") || makeid.Equals("191") || makeid.Equals("220") || makeid.Equals("221") || makeid.Equals("240") || makeid.Equals("241") ||
				makeid.Equals("251") || makeid.Equals("261") || makeid.Equals("270") || makeid.Equals("271") )
			{
				return MOV_QUALITY_HIGH;
			}
			else if (makeid.Equals("10") || makeid.Equals("11") || makeid.Equals("30") || makeid.Equals("31") || makeid.Equals("50") || makeid.Equals("70") || makeid.Equals("80") ||
			 		 makeid.Equals("100") || makeid.Equals("101"))
			{
				return MOV_QUALITY_STANDARD;
			}
			return MOV_QUALITY_STANDARD;
		}
		/// <summary>
		/// Even codes give 4:3 and odd codes give 16:9; for example "140" gives 4:3 and "91" gives
		/// 16:9.
		/// </summary>
		private int MakeID2Aspect(string makeid)
		{
			if (int.Parse(makeid) % 2 == 0)
			{
				return ASPECT_4_3;
			}
			return ASPECT_16_9;
		}
		/// <summary>
		/// Maps code groups to a target device. Codes outside every group, such as "70", "80" or
		/// "250", fall back to MOV_FOR_IPOD.
		/// </summary>
		private int MakeID2Usage(string makeid)
		{
			if (makeid.Equals("10") || makeid.Equals("11") || makeid.Equals("20") || makeid.Equals("21"))
			{
				return MOV_FOR_IPOD;
			}
			else if (makeid.Equals("30") || makeid.Equals("31") || makeid.Equals("40") || makeid.Equals("41") || makeid.Equals("120"))
			{
				return MOV_FOR_IPHONE;
			}
			else if (makeid.Equals("90") || makeid.Equals("91") || makeid.Equals("100") || makeid.Equals("101")
				|| makeid.Equals("140"))
			{
				return MOV_FOR_IPAD;
			}
			else if (makeid.Equals("50") || makeid.Equals("60"))
			{
				return MOV_FOR_PC;
			}
			else if (makeid.Equals("150") || makeid.Equals("151") || makeid.Equals("160") || makeid.Equals("161")
				|| makeid.Equals("170"))
			{
				return MOV_FOR_ANDROID_S;
			}
			else if (makeid.Equals("180") || makeid.Equals("181") || makeid.Equals("190") || makeid.Equals("191")
				|| makeid.Equals("200"))
			{
				return MOV_FOR_ANDROID_T;
			}
			else if (makeid.Equals("210") || makeid.Equals("211") || makeid.Equals("220") || makeid.Equals("221"))
			{
				return MOV_FOR_PSP;
			}
			else if (makeid.Equals("230") || makeid.Equals("231") || makeid.Equals("240") || makeid.Equals("241"))
			{
				return MOV_FOR_VITA;
			}
			else if (makeid.Equals("270") || makeid.Equals("271") || makeid.Equals("280") || makeid.Equals("281"))
			{
				return MOV_FOR_WALKMAN;
			}
			return MOV_FOR_IPOD;
		}
		
		//基本はdialogIndexだけどmakeidでなんとかしなきゃならん
		private int MakeID2ConvertType(string makeid,int dialogIndex)
		{
			// A negative index comes from the device and iTunes path. Codes not listed there, for
			// example "10", end in MP4_TO_ITUNES.
			if (dialogIndex<0)
			{
				if (makeid.Equals("70") || makeid.Equals("71"))
				{
					return MOV_CONVERT_TYPE_MP3_TO_ITUNES;
				}
				else if (makeid.Equals("250") || makeid.Equals("251"))
				{
					return MOV_CONVERT_TYPE_MP3_TO_ANDROID;
				}
				else if (makeid.Equals("260") || makeid.Equals("261"))
				{
					return MOV_CONVERT_TYPE_MP3_TO_PSP;
				}
				else if (makeid.Equals("120") || makeid.Equals("140"))
				{
					return MOV_NOCONVERT_TO_ITUNES;
				}
				else if (makeid.Equals("170") || makeid.Equals("200"))
				{
					return MOV_NOCONVERT_TO_ANDROID;
				}
				else if (makeid.Equals("150")	 || makeid.Equals("151")     || makeid.Equals("160") || makeid.Equals("161")
					|| makeid.Equals("180")   || makeid.Equals("181")     || makeid.Equals("190")   || makeid.Equals("191"))
				{
					return MOV_CONVERT_TYPE_MP4_TO_ANDROID;
				}
				else if (makeid.Equals("210")	 || makeid.Equals("211")   || makeid.Equals("220")	 || makeid.Equals("221"))
				{
					return MOV_CONVERT_TYPE_MP4_TO_PSP;
				}
				else if (makeid.Equals("270") || makeid.Equals("271") || makeid.Equals("280") || makeid.Equals("281"))
				{
					return MOV_CONVERT_TYPE_MP4_TO_WALKMAN;
				}
				return MOV_CONVERT_TYPE_MP4_TO_ITUNES;
			}
			else
			{
				// On the file path, codes 80 and 81 always give MP3_TO_FILE. For every other code
				// the dialog-derived index becomes the convert type.
				if (makeid.Equals("80") || makeid.Equals("81"))
				{
					return MOV_CONVERT_TYPE_MP3_TO_FILE;
				}
				return dialogIndex;
			}
		}

		/// <summary>
		/// Opens a fixed address through launchURL with the system's registered handler.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			launchURL("http://www.vendor.example");
		}
	}
}
