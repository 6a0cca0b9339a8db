/*
 * Runs one queued job at a time from the top row of the list view. It reads that row's settings
 * from its subitems and downloads through a per-site request method, after which FLVPath holds the
 * input. It then builds a command line for the encoder held in this.process, runs it, and moves
 * the output to its target. The target is the iTunes folder plus the import process, a device
 * drive found by the folder probes at the end, an Android device via drive folders or the MTP
 * helper processes, or the path stored in the row. The job is always Items[0], so removing that
 * row advances the queue, and every ending that removes it starts the next job through
 * doConvertDelegate. The shared flag jobContinues is set at the start and read after the download
 * and after encoding, while the error endings keep the row and stop the queue.
 */
using System;
using System.Resources;
using System.IO;
using System.Text;
using System.Web;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace iTube
{
    /// <summary>
    /// フォームクラス
    /// </summary>
    public partial class FormMain : Form
    {

        /// <summary>
        /// Needs at least one row in listViewList, since every read goes to Items[0]. Subitem 2
        /// picks the download site, 3 the conversion type, 4 the destination path, 5 the device, 6
        /// the aspect and 7 the quality. All of these except 4 are read with int.Parse, which
        /// throws on text that is not a number.
        /// </summary>
        private void doConvert()
        {
            // Started through doConvertDelegate.BeginInvoke on a pool thread, the job moves to the
            // window's thread, which alone may touch the controls; its read loops let messages through.
            if (InvokeRequired) { BeginInvoke(new doConvertDelegate(doConvert)); return; }

            //変換が完了したら再度変換を開始する（１つだけの場合は、処理を終了する）
            string videoTitle;
            string strTemp;
            // The URL is kept for the site switch below and for the AddLog call at the end of a
            // finished job.
            string sUrl = listViewList.Items[0].Text;
            // Compared with MOV_QUALITY_HIGH to choose the bitrate, and also passed to those
            // request methods that take a quality argument.
            int i_url_hiqual = int.Parse(listViewList.Items[0].SubItems[7].Text);

            //コンバートファイルのサイズを設定
            string screen_size = "";

            // screen_size stays empty when the device value matches none of these branches, or
            // when the aspect is neither ASPECT_4_3 nor ASPECT_16_9; the encoder then gets no size
            // option. Example: MOV_FOR_IPAD with ASPECT_16_9 and vcodec_check "1" yields " -s
            // 1024x576 ".
            if (int.Parse(listViewList.Items[0].SubItems[5].Text) == MOV_FOR_IPOD)
            {
                // Each device branch parses subitem 6 again and picks a size per aspect. The
                // leading and trailing spaces keep each fragment apart from its neighbours when
                // the argument string is concatenated.
                if (int.Parse(listViewList.Items[0].SubItems[6].Text) == ASPECT_4_3)//4:3
                { screen_size = " -s 320x240 "; }
                else if (int.Parse(listViewList.Items[0].SubItems[6].Text) == ASPECT_16_9) //16:9
                { screen_size = " -s 320x180 "; }
            }
            else if (int.Parse(listViewList.Items[0].SubItems[5].Text) == MOV_FOR_IPHONE || int.Parse(listViewList.Items[0].SubItems[5].Text) == MOV_FOR_ANDROID_S)
            {
                // Two device values share these sizes. For 16:9 the height follows from the 4:3
                // width, so 480 wide gives 480 × 9 / 16 = 270.
                if (int.Parse(listViewList.Items[0].SubItems[6].Text) == ASPECT_4_3) //4:3
                { screen_size = " -s 480x320 "; }
                else if (int.Parse(listViewList.Items[0].SubItems[6].Text) == ASPECT_16_9) //16:9
                { screen_size = " -s 480x270 "; }
            }
            else if (int.Parse(listViewList.Items[0].SubItems[5].Text) == MOV_FOR_IPAD || int.Parse(listViewList.Items[0].SubItems[5].Text) == MOV_FOR_ANDROID_T)
            {
                if (int.Parse(listViewList.Items[0].SubItems[6].Text) == ASPECT_4_3)     //4:3
                {
                    // Here the size also depends on the codec setting. "0" takes the MPEG4 branch
                    // with 480-wide frames; any other value takes the H.264 branch with 1024-wide
                    // frames, matching the -vcodec choice made when the arguments are built.
                    if (vcodec_check == "0") //MPEG4
                    { screen_size = " -s 480x320 "; }
                    else //H.264
                    { screen_size = " -s 1024x768 "; }
                }
                else if (int.Parse(listViewList.Items[0].SubItems[6].Text) == ASPECT_16_9)    //16:9
                {
                    if (vcodec_check == "0") //MPEG4
                    { screen_size = " -s 480x270 "; }
                    else //H.264
                    { screen_size = " -s 1024x576 "; }
                }
            }
            else if (int.Parse(listViewList.Items[0].SubItems[5].Text) == MOV_FOR_PSP)
            {
                // For 4:3 this branch adds an explicit -aspect 4:3 next to the size, as the VITA
                // and WALKMAN 4:3 branches also do; no 16:9 size here carries an -aspect option.
                if (int.Parse(listViewList.Items[0].SubItems[6].Text) == ASPECT_4_3)//4:3
                { screen_size = " -s 368x272 -aspect 4:3 "; }
                else if (int.Parse(listViewList.Items[0].SubItems[6].Text) == ASPECT_16_9) //16:9
                { screen_size = " -s 480x270 "; }
            }
            else if (int.Parse(listViewList.Items[0].SubItems[5].Text) == MOV_FOR_VITA)
            {
                if (int.Parse(listViewList.Items[0].SubItems[6].Text) == ASPECT_4_3)//4:3
                { screen_size = " -s 720x544 -aspect 4:3 "; }
                else if (int.Parse(listViewList.Items[0].SubItems[6].Text) == ASPECT_16_9) //16:9
                { screen_size = " -s 960x544 "; }
            }
            else if (int.Parse(listViewList.Items[0].SubItems[5].Text) == MOV_FOR_WALKMAN)
            {
                if (int.Parse(listViewList.Items[0].SubItems[6].Text) == ASPECT_4_3)//4:3
                { screen_size = " -s 320x240 -aspect 4:3 "; }
                else if (int.Parse(listViewList.Items[0].SubItems[6].Text) == ASPECT_16_9) //16:9
                { screen_size = " -s 320x180 "; }
            }
            else if (int.Parse(listViewList.Items[0].SubItems[5].Text) == MOV_FOR_PC)
            {

                // A single space passes no size option at all; it only pads the concatenation.
                screen_size = " ";
            }


            //フィルタを設定
            string vf;
            // hanten_check "0" puts the vflip filter into vf. Any other value leaves vf empty, so
            // no filter option reaches the command.
            if (hanten_check == "0")       //上下反転する場合
            {
                vf = " -vf \"vflip\" ";
            }
            else
            {
                vf = "";
            }

            //Volume設定
            if (VolumeCnt == "0")           //0dB
            {
                // vnum is a field, not a local. When VolumeCnt is outside "0" to "10", none of
                // these branches runs and vnum keeps whatever an earlier job or its initial value
                // left in it.
                vnum = " -vol 76 ";
            }
            else if (VolumeCnt == "1")      //1dB
            {
                vnum = " -vol 106 "; ;
            }
            else if (VolumeCnt == "2")      //2dB
            {
                vnum = " -vol 141 ";
            }
            else if (VolumeCnt == "3")      //3dB
            {
                vnum = " -vol 176 ";
            }
            else if (VolumeCnt == "4")      //4dB
            {
                vnum = " -vol 211 ";
            }
            else if (VolumeCnt == "5")      //5dB
            {
                vnum = " -vol 256 ";
            }
            else if (VolumeCnt == "6")      //6dB
            {
                vnum = " -vol 356 ";
            }
            else if (VolumeCnt == "7")      //7dB
            {
                vnum = " -vol 456 ";
            }
            else if (VolumeCnt == "8")      //8dB
            {
                vnum = " -vol 556 ";
            }
            else if (VolumeCnt == "9")      //9dB
            {
                vnum = " -vol 656 ";
            }
            else if (VolumeCnt == "10")     //10dB
            {
                vnum = " -vol 758 ";
            }

            //ビットレートを設定
            string bitrate = " -b 1500k ";

            // Any quality value other than MOV_QUALITY_HIGH keeps the 1500k default set just
            // above.
            if (i_url_hiqual == MOV_QUALITY_HIGH)
            {
                bitrate = " -b 3000k ";
            }

            //ダウンロード中画像の表示
            jobContinues = true;
            // BeginUpdate and EndUpdate batch the colour and icon change of the active row into
            // one redraw. Image 3 of the list's image list marks the row being worked on.
            listViewList.BeginUpdate();
            listViewList.Items[0].BackColor = Color.FromArgb(223, 237, 255);
            listViewList.Items[0].ImageIndex = 3;
            listViewList.EndUpdate();

            try
            {
                // The URL is split on '/'. For "a/b/xyz" the last element is "xyz", which is sent
                // as "/xyz"; a trailing '/' leaves an empty last element, so only "/" is sent.
                string[] arrURI = sUrl.Split('/');
                // Subitem 2 selects the request method, and each method returns the title later
                // used as the output file name. The code after this switch reads the download from
                // FLVPath.
                switch (int.Parse(listViewList.Items[0].SubItems[2].Text))
                {

                    //YouTube
                    case 0:
                        videoTitle = getFLVRequest("/" + arrURI[arrURI.Length - 1], i_url_hiqual);
                        break;

                    //Google Video
                    case 1:
                        videoTitle = getGFLVRequest(sUrl);
                        break;

                    //ニコニコ動画
                    case 2:
                        videoTitle = getSFLVRequest(sUrl);
                        break;

                    //Dailymotion
                    case 4:
                        videoTitle = getDFLVRequest(sUrl, i_url_hiqual);
                        break;

                    //USTREAM
                    case 5:
                        videoTitle = getUFLVRequest(sUrl);
                        break;

                    //FC2
                    case 6:
                        videoTitle = getFFLVRequest(sUrl, i_url_hiqual);
                        break;

                    // Value 3 and any unlisted value land here and make the same call as case 0,
                    // so an unrecognised site value still gets a request.
                    default:
                        videoTitle = getFLVRequest("/" + arrURI[arrURI.Length - 1], i_url_hiqual);
                        break;
                }

                // jobContinues was set to true just above, so it is false here only if something cleared
                // it during the download. In that case the job is dropped and the next one starts.
                if (jobContinues == false)
                {
                    // A cancelled job is dropped before conversion. Progress is reset, the
                    // controls are re-enabled through setGUI(true) and the row is removed. The
                    // next row, if any, is started on a pool thread, which posts doConvert back to
                    // the window.
                    progressBar.Value = 0;
                    lblStatus.Text = "中止しました";
                    setGUI(true);

                    listViewList.BeginUpdate();
                    listViewList.Items[0].Remove();
                    listViewList.EndUpdate();

                    if (listViewList.Items.Count >= 1)
                    {
                        // Delegate.BeginInvoke with a null callback and null state: nothing waits
                        // for a result, and the new call returns to the window thread through the
                        // InvokeRequired check at the top.
                        doConvertDelegate dt = new doConvertDelegate(this.doConvert);
                        dt.BeginInvoke(null, null);
                    }
                    return;
                }
            }
            catch (Exception e)
            {
                //ダウンロードエラー
                MessageBox.Show(e.ToString());
                // After the exception text has been shown, a download error sets the status and
                // re-enables the controls. It leaves the row on top and starts no next job, so the
                // queue halts with this item still listed.
                lblStatus.Text = this.m_ResourceManager.GetString("ErrorFailedToDownload");
                setGUI(true);
                return;
            }

            //取得したタイトルをファイル名として使える文字列にする
            videoTitle = toFileName(videoTitle);

            try
            {
                lblStatus.Text = this.m_ResourceManager.GetString("StartingConversion");
                // The maximum is the file size in thousands of bytes, so a 12,345,678-byte
                // download gives 12345. If no file exists at FLVPath, FileInfo.Length throws and
                // the conversion error path below runs.
                progressBar.Maximum = (int)(new FileInfo(FLVPath).Length / 1000L);
                progressBar.Value = 0;

                // Subitem 3 picks the argument string. Every variant reads FLVPath and writes
                // FLVPath plus .mp4, .mpg, .mov or .mp3, and that output name is what the move
                // switch further down expects for the same type.
                switch (int.Parse(listViewList.Items[0].SubItems[3].Text))
                {

                    case MOV_CONVERT_TYPE_MP4_TO_ITUNES:
                    case MOV_CONVERT_TYPE_MP4_TO_FILE:
                    case MOV_CONVERT_TYPE_MP4_TO_ANDROID:
                    case MOV_CONVERT_TYPE_MP4_TO_PSP:
                    case MOV_CONVERT_TYPE_MP4_TO_WALKMAN:
                        // The device-targeted MP4 types include screen_size. vcodec_check "0"
                        // selects mpeg4 and any other value selects libx264; the remaining options
                        // are the same in both.
                        if (vcodec_check == "0") //MEPG4を使用する場合
                        {
                            this.process.StartInfo.Arguments = " -y -i \"" + FLVPath + "\" -t 5 -vcodec mpeg4 "
                            + screen_size
                            + vnum
                            + vf
                            + bitrate
                            + " -r 30 -acodec aac -strict experimental -ac 2 -ar 48000 -ab 256k -vlevel 13 -coder 0 -f ipod \"" + this.FLVPath + ".mp4" + "\"";
                        }
                        else //H.264を使用する場合
                        {
                            this.process.StartInfo.Arguments = " -y -i \"" + FLVPath + "\" -t 5 -vcodec libx264 "
                            + screen_size
                            + vnum
                            + vf
                            + bitrate
                            + " -r 30 -acodec aac -strict experimental -ac 2 -ar 48000 -ab 256k -vlevel 13 -coder 0 -f ipod \"" + this.FLVPath + ".mp4" + "\"";
                        }

                        break;

                    // The MPEG type uses libmp3lame for sound and passes no -f option. Its output
                    // name ends in .mpg, which the MPEG move case reads.
                    case MOV_CONVERT_TYPE_MP1:
                        this.process.StartInfo.Arguments = " -y -i \"" + FLVPath + "\" -t 5 -r 30 -acodec libmp3lame "
                        + screen_size
                        + vnum
                        + vf
                        + bitrate
                        + " \"" + this.FLVPath + ".mpg" + "\"";
                        break;

                    // The MOV type uses the aac options with no -f option; its output goes to
                    // FLVPath.mov.
                    case MOV_CONVERT_TYPE_MOV:
                        this.process.StartInfo.Arguments = " -y -i \"" + FLVPath + "\" -t 5 -r 30 -acodec aac -strict experimental "
                        + screen_size
                        + vnum
                        + vf
                        + bitrate
                        + " \"" + this.FLVPath + ".mov" + "\"";
                        break;

                    // The three *_CONVERT types build the same strings as their device
                    // counterparts but leave out screen_size, so no size option reaches the
                    // encoder.
                    case MOV_CONVERT_TYPE_MP4_CONVERT:
                        if (vcodec_check == "0") //MEPG4を使用する場合
                        {
                            this.process.StartInfo.Arguments = " -y -i \"" + FLVPath + "\" -t 5 -vcodec mpeg4 "
                            + vnum
                            + vf
                            + bitrate
                            + " -r 30 -acodec aac -strict experimental -ac 2 -ar 48000 -ab 256k -vlevel 13 -coder 0 -f ipod \"" + this.FLVPath + ".mp4" + "\"";
                        }
                        else //H.264を使用する場合
                        {
                            this.process.StartInfo.Arguments = " -y -i \"" + FLVPath + "\" -t 5 -vcodec libx264 "
                            + vnum
                            + vf
                            + bitrate
                            + " -r 30 -acodec aac -strict experimental -ac 2 -ar 48000 -ab 256k -vlevel 13 -coder 0 -f ipod \"" + this.FLVPath + ".mp4" + "\"";
                        }
                        break;

                    case MOV_CONVERT_TYPE_MP1_CONVERT:
                        this.process.StartInfo.Arguments = " -y -i \"" + FLVPath + "\" -t 5 -r 30 -acodec libmp3lame "
                        + vnum
                        + vf
                        + bitrate
                        + " \"" + this.FLVPath + ".mpg" + "\"";
                        break;

                    case MOV_CONVERT_TYPE_MOV_CONVERT:
                        this.process.StartInfo.Arguments = " -y -i \"" + FLVPath + "\" -t 5 -r 30 -acodec aac -strict experimental "
                        + vnum
                        + vf
                        + bitrate
                        + " \"" + this.FLVPath + ".mov" + "\"";
                        break;

                    // The audio-only types add neither screen_size nor bitrate. They set their own
                    // -ab 128k and -ar 44100 and request mp3 output, and vf is still appended.
                    case MOV_CONVERT_TYPE_MP3_TO_ITUNES:
                    case MOV_CONVERT_TYPE_MP3_TO_FILE:
                    case MOV_CONVERT_TYPE_MP3_TO_ANDROID:
                    case MOV_CONVERT_TYPE_MP3_TO_PSP:
                        //コンバートオプションを設定
                        this.process.StartInfo.Arguments = " -y -i \"" + FLVPath + "\" -t 5 -ab 128k "
                        + vnum
                        + vf
                        + " -ar 44100 -f mp3 \"" + this.FLVPath + ".mp3" + "\"";
                        break;

                    // Types 4, 5 and 8 set no arguments and are kept from starting the encoder.
                    case MOV_CONVERT_TYPE_NO_CONVERT:
                        break;

                    case MOV_NOCONVERT_TO_ITUNES:
                        break;

                    case MOV_NOCONVERT_TO_ANDROID:
                        break;

                    // Any type value not listed above builds an MP4 command like the mpeg4 one,
                    // but with 1500k written in place of the quality-based bitrate.
                    default:
                        this.process.StartInfo.Arguments = " -y -i \"" + FLVPath + "\" -t 5 -vcodec mpeg4 "
                        + screen_size
                        + vnum
                        + vf
                        + " -r 30 -acodec aac -strict experimental -b 1500k"
                        + " -ac 2 -ar 48000 -ab 256k -vlevel 13 -coder 0 -f ipod \"" + this.FLVPath + ".mp4" + "\"";
                        break;

                }

                //変換を開始
                if (int.Parse(listViewList.Items[0].SubItems[3].Text) != MOV_CONVERT_TYPE_NO_CONVERT & int.Parse(listViewList.Items[0].SubItems[3].Text) != MOV_NOCONVERT_TO_ITUNES & int.Parse(listViewList.Items[0].SubItems[3].Text) != MOV_NOCONVERT_TO_ANDROID)
                {
                    // Start reuses the StartInfo configured elsewhere with the arguments set
                    // above. readStdOut runs right after it, and jobContinues is checked once
                    // readStdOut returns.
                    this.process.Start();
                    readStdOut();
                    if (jobContinues == false)
                    {
                        // Kill is called only while the encoder is still running, as reported by
                        // HasExited.
                        if (this.process != null && this.process.HasExited == false)
                        {
                            this.process.Kill();
                        }
                        // The type alone decides which output was being written, so all four
                        // possible outputs are deleted. File.Delete raises no error for a name
                        // that does not exist.
                        foreach (string ext in new[] { ".mp4", ".mpg", ".mov", ".mp3" }) File.Delete(FLVPath + ext);

                        progressBar.Value = 0;
                        setGUI(true);
                        lblStatus.Text = "中止しました";

                        listViewList.BeginUpdate();
                        listViewList.Items[0].Remove();
                        listViewList.EndUpdate();

                        if (listViewList.Items.Count >= 1)
                        {
                            doConvertDelegate dt = new doConvertDelegate(this.doConvert);
                            dt.BeginInvoke(null, null);
                        }
                        return;
                    }
                }
            }
            catch (Exception)
            {
                //変換エラー
                lblStatus.Text = this.m_ResourceManager.GetString("ErrorConverting");
                // A conversion failure, including one from FileInfo or Start, ends like a download
                // failure: the row stays on top and no next job is started.
                progressBar.Value = 0;
                setGUI(true);
                return;
            }

            // The second switch on subitem 3 moves the encoder output, FLVPath plus the extension
            // chosen above, to its destination. Each case must read the same extension that its
            // argument string wrote.
            string tfile;
            //コンバート後のファイルを実行先フォルダから移動する
            switch (int.Parse(listViewList.Items[0].SubItems[3].Text))
            {

                //iTunes
                case MOV_CONVERT_TYPE_MP4_TO_ITUNES:

                    //ファイル名がかぶらないように修正
                    while (System.IO.File.Exists(itunes_pass + videoTitle + ".mp4"))
                    {
                        // Appends '_' until the name is free. If "clip.mp4" and "clip_.mp4" exist,
                        // the loop stops at "clip__" and the file becomes "clip__.mp4". This grown
                        // title is what AddLog records later.
                        videoTitle = videoTitle + "_";
                    }

                    //ファイルの移動
                    File.Move(FLVPath + ".mp4", itunes_pass + videoTitle + ".mp4");

                    //iTunesへの登録
                    lblStatus.Text = this.m_ResourceManager.GetString("Importing");
                    // The import process gets the moved file's full path in quotes. ReadToEnd
                    // blocks until the process closes its output, and only the exact text "ok"
                    // counts as success.
                    this.import.StartInfo.Arguments = "\"" + itunes_pass + videoTitle + ".mp4" + '"';
                    this.import.Start();

                    if (this.import.StandardOutput.ReadToEnd().Equals("ok"))
                    {
                        lblStatus.Text = this.m_ResourceManager.GetString("Done");

                        // Both branches close the import process once its output has been read.
                        this.import.Close();
                    }
                    else
                    {
                        lblStatus.Text = this.m_ResourceManager.GetString("ErrorImporting");
                        this.import.Close();
                    }

                    // Returns input focus to the form after the external import run.
                    this.Focus();
                    break;

                //PSP転送
                case MOV_CONVERT_TYPE_MP4_TO_PSP:

                    //PSPが接続されているかチェック
                    strTemp = getPspMovDirPath();

                    //PSPを使用する場合まだ接続されていなかったら
                    if (strTemp == "")
                    {
                        // An empty path from the probe means no suitable drive was found. The job
                        // stops with its row still listed and the converted file left at
                        // FLVPath.mp4.
                        lblStatus.Text = this.m_ResourceManager.GetString("ErrorNotExistsDrive");
                        progressBar.Value = 0;
                        setGUI(true);
                        return;
                    }

                    //PSP転送処理
                    tfile = makeFileName(strTemp + videoTitle);

                    //PSPの容量がいっぱいの場合
                    if (tfile == "")
                    {
                        // makeFileName receives the folder plus the title, and an empty answer is
                        // treated as a full drive. Otherwise the returned base name gets ".jpg"
                        // for the thumbnail and ".MP4" for the video.
                        lblStatus.Text = this.m_ResourceManager.GetString("ErrorDriveFull");
                        progressBar.Value = 0;
                        setGUI(true);
                        return;
                    }
                    try
                    {
                        lblStatus.Text = this.m_ResourceManager.GetString("StartingMakeThumnail");
                        // The bar is reset with the byte size of the download as its maximum
                        // before the encoder runs again.
                        this.progressBar.Maximum = (int)new FileInfo(this.FLVPath).Length;
                        this.progressBar.Value = 0;

                        //サムネール作成
                        this.process.StartInfo.Arguments = " -y -i \"" + this.FLVPath + ".mp4" + "\" -f image2 -s 160x120 -ss 00:00:01 -vframes 1 \"" + tfile + ".jpg" + "\"";
                        // The same encoder process is started with new arguments. They ask for one
                        // frame (-vframes 1) at 00:00:01, scaled to 160x120 in image2 format, read
                        // from FLVPath.mp4 and written next to the target name.
                        this.process.Start();

                        readStdOut();
                    }
                    catch (Exception ex)
                    {
                        lblStatus.Text = this.m_ResourceManager.GetString("ErrorMakeThumnail");
                        progressBar.Value = 0;
                        setGUI(true);
                        return;
                    }

                    //動画ファイルの処理
                    lblStatus.Text = this.m_ResourceManager.GetString("Importing");

                    try
                    {
                        // The thumbnail has to be made before this move, because it reads
                        // FLVPath.mp4, which no longer exists afterwards.
                        File.Move(FLVPath + ".mp4", tfile + ".MP4");
                    }
                    catch (Exception ex)
                    {
                        lblStatus.Text = this.m_ResourceManager.GetString("ErrorImporting");
                        progressBar.Value = 0;
                        setGUI(true);
                        return;
                    }
                    lblStatus.Text = this.m_ResourceManager.GetString("Done");
                    this.Focus();
                    break;

                //Walkman
                case MOV_CONVERT_TYPE_MP4_TO_WALKMAN:

                    //Walkmanが接続されているかチェック
                    strTemp = getWmMovDirPath();

                    //Walkmanを使用する場合まだ接続されていなかったら
                    if (strTemp == "")
                    {
                        // Same flow as the PSP video case, but with the Walkman probe and the
                        // ImportingWm and ErrorImportingWm status keys.
                        lblStatus.Text = this.m_ResourceManager.GetString("ErrorNotExistsDrive");
                        progressBar.Value = 0;
                        setGUI(true);
                        return;
                    }

                    //Walkman転送処理
                    string movtfile = makeFileName(strTemp + videoTitle);

                    //Walkmanの容量がいっぱいの場合
                    if (movtfile == "")
                    {
                        lblStatus.Text = this.m_ResourceManager.GetString("ErrorDriveFull");
                        progressBar.Value = 0;
                        setGUI(true);
                        return;
                    }
                    try
                    {
                        lblStatus.Text = this.m_ResourceManager.GetString("StartingMakeThumnail");
                        this.progressBar.Maximum = (int)new FileInfo(this.FLVPath).Length;
                        this.progressBar.Value = 0;

                        //サムネール作成
                        this.process.StartInfo.Arguments = " -y -i \"" + this.FLVPath + ".mp4" + "\" -f image2 -s 160x120 -ss 00:00:01 -vframes 1 \"" + movtfile + ".jpg" + "\"";

                        this.process.Start();

                        readStdOut();
                    }
                    catch (Exception ex)
                    {
                        lblStatus.Text = this.m_ResourceManager.GetString("ErrorMakeThumnail");
                        progressBar.Value = 0;
                        setGUI(true);
                        return;
                    }

                    //動画ファイルの処理
                    lblStatus.Text = this.m_ResourceManager.GetString("ImportingWm");

                    try
                    {
                        // As for PSP, the thumbnail run above must finish before this move takes
                        // FLVPath.mp4 away.
                        File.Move(FLVPath + ".mp4", movtfile + ".MP4");
                    }
                    catch (Exception ex)
                    {
                        lblStatus.Text = this.m_ResourceManager.GetString("ErrorImportingWm");
                        progressBar.Value = 0;
                        setGUI(true);
                        return;
                    }
                    lblStatus.Text = this.m_ResourceManager.GetString("Done");
                    this.Focus();
                    break;

                // The PSP music case makes no thumbnail. The MP3 is moved straight to the name
                // from makeFileName with an upper-case .MP3 extension.
                case MOV_CONVERT_TYPE_MP3_TO_PSP: //PSPの音楽
                    //PSPが接続されているかチェック
                    strTemp = getPspMusicDirPath();

                    //PSPを使用する場合まだ接続されていなかったら
                    if (strTemp == "")
                    {
                        lblStatus.Text = this.m_ResourceManager.GetString("ErrorNotExistsDrive");
                        progressBar.Value = 0;
                        setGUI(true);
                        return;
                    }

                    //PSP転送処理
                    string mp3tfile = makeFileName(strTemp + videoTitle);

                    //PSPの容量がいっぱいの場合
                    if (mp3tfile == "")
                    {
                        lblStatus.Text = this.m_ResourceManager.GetString("ErrorDriveFull");
                        progressBar.Value = 0;
                        setGUI(true);
                        return;
                    }

                    //動画ファイルの転送処理
                    lblStatus.Text = this.m_ResourceManager.GetString("Importing");

                    try
                    {
                        File.Move(FLVPath + ".mp3", mp3tfile + ".MP3");
                    }
                    catch (Exception ex)
                    {
                        lblStatus.Text = this.m_ResourceManager.GetString("ErrorImporting");
                        progressBar.Value = 0;
                        setGUI(true);
                        return;
                    }

                    lblStatus.Text = this.m_ResourceManager.GetString("Done");
                    this.Focus();
                    break;

                case MOV_NOCONVERT_TO_ANDROID: //Android（変換なし）: the download goes the way of type 6's converted file
                    // The unconverted download is renamed to FLVPath.mp4 first, so the shared
                    // Android code can move it as if it were a converted file.
                    File.Move(FLVPath, FLVPath + ".mp4");
                    goto case MOV_CONVERT_TYPE_MP4_TO_ANDROID;

                case MOV_CONVERT_TYPE_MP4_TO_ANDROID: //android
                    // MtpCheck starts at 1. When either Android drive folder is found, the helper
                    // is skipped and the 1 sends the file to the drive copy below. Only when both
                    // probes return empty does process_mtpEnum run; its exit code 1 stops the job
                    // and 0 takes the MTP branch.
                    MtpCheck = 1;
                    if (getAndMovDirPath() == "" && getAndMusicDirPath() == "")
                    {
                        // WaitForExit holds this thread, which is the window's, until the helper
                        // ends, and only then can ExitCode be read.
                        this.process_mtpEnum.Start();
                        this.process_mtpEnum.WaitForExit();
                        MtpCheck = process_mtpEnum.ExitCode;

                        if (MtpCheck == 1)
                        {
                            lblStatus.Text = this.m_ResourceManager.GetString("ErrorNotExistsDrive");
                            progressBar.Value = 0;
                            setGUI(true);
                            return;
                        }
                    }
                    // In the MTP branch the file is staged under DocPath with the title as its
                    // name and handed to process_mtpTra with a leading "0" argument. After the
                    // helper is waited for, the file is deleted from DocPath whatever the transfer
                    // did.
                    if (MtpCheck == 0)
                    {
                        //ファイルの移動
                        File.Move(FLVPath + ".mp4", DocPath + videoTitle + ".mp4");
                        MessageBox.Show(DocPath + videoTitle);
                        //exe起動
                        this.process_mtpTra.StartInfo.Arguments = "0 \"" + DocPath + videoTitle + ".mp4\"";
                        lblStatus.Text = this.m_ResourceManager.GetString("MTP転送中");
                        this.process_mtpTra.Start();
                        this.process_mtpTra.WaitForExit();

                        //ファイルの削除
                        System.IO.File.Delete(DocPath + videoTitle + ".mp4");
                    }
                    else
                    {
                        //ファイル名がかぶらないように修正
                        while (System.IO.File.Exists(getAndMovDirPath() + videoTitle + ".mp4"))
                        {
                            // Reached when a drive folder was found, or when the helper exited
                            // with a code other than 0 and 1. The title gets '_' appended until
                            // the name is free in the folder from getAndMovDirPath.
                            videoTitle = videoTitle + "_";
                        }

                        //ファイルの移動
                        File.Move(FLVPath + ".mp4", getAndMovDirPath() + videoTitle + ".mp4");
                    }

                    lblStatus.Text = this.m_ResourceManager.GetString("Done");
                    this.Focus();
                    break;

                case MOV_CONVERT_TYPE_MP3_TO_ANDROID: //androidの音楽
                    // Audio counterpart of the Android video case. Detection is the same, but the
                    // file is .mp3 and the drive target is the folder from getAndMusicDirPath.
                    MtpCheck = 1;
                    if (getAndMovDirPath() == "" && getAndMusicDirPath() == "")
                    {
                        this.process_mtpEnum.Start();
                        this.process_mtpEnum.WaitForExit();
                        MtpCheck = process_mtpEnum.ExitCode;

                        if (MtpCheck == 1)
                        {
                            lblStatus.Text = this.m_ResourceManager.GetString("ErrorNotExistsDrive");
                            progressBar.Value = 0;
                            setGUI(true);
                            return;
                        }
                    }
                    if (MtpCheck == 0)
                    {
                        //ファイルの移動
                        File.Move(FLVPath + ".mp3", DocPath + videoTitle + ".mp3");

                        //exe起動
                        this.process_mtpTra.StartInfo.Arguments = "0 \"" + DocPath + videoTitle + ".mp3\"";
                        lblStatus.Text = this.m_ResourceManager.GetString("MTP転送中");
                        this.process_mtpTra.Start();
                        this.process_mtpTra.WaitForExit();

                        //ファイルの削除
                        System.IO.File.Delete(DocPath + videoTitle + ".mp3");
                    }
                    else
                    {
                        //ファイル名がかぶらないように修正
                        while (System.IO.File.Exists(getAndMusicDirPath() + videoTitle + ".mp3"))
                        {
                            videoTitle = videoTitle + "_";
                        }

                        //ファイルの移動
                        File.Move(FLVPath + ".mp3", getAndMusicDirPath() + videoTitle + ".mp3");
                    }

                    lblStatus.Text = this.m_ResourceManager.GetString("Done");
                    this.Focus();
                    break;

                //iTunesによるmp3の登録
                case MOV_CONVERT_TYPE_MP3_TO_ITUNES:
                    //ファイル名がかぶらないように修正
                    while (System.IO.File.Exists(itunes_pass + videoTitle + ".mp3"))
                    {
                        // Same clash rule, import run and "ok" check as the iTunes video case,
                        // applied to the .mp3 output.
                        videoTitle = videoTitle + "_";
                    }

                    //ファイルの移動
                    File.Move(FLVPath + ".mp3", itunes_pass + videoTitle + ".mp3");

                    //iTunesへの登録
                    lblStatus.Text = this.m_ResourceManager.GetString("Importing");
                    this.import.StartInfo.Arguments = "\"" + itunes_pass + videoTitle + ".mp3" + '"';
                    this.import.Start();

                    if (this.import.StandardOutput.ReadToEnd().Equals("ok"))
                    {
                        lblStatus.Text = this.m_ResourceManager.GetString("Done");

                        this.import.Close();
                    }
                    else
                    {
                        lblStatus.Text = this.m_ResourceManager.GetString("ErrorImporting");

                        this.import.Close();
                    }

                    this.Focus();
                    break;

                //iTunes登録（変換なし）
                case MOV_NOCONVERT_TO_ITUNES:
                    // Subitem 4 holds the destination chosen for the job. A file already there
                    // goes to DelFile, and an "NG" answer ends the job as finished: Done status,
                    // no move, no log entry, and the queue moves on.
                    if (System.IO.File.Exists(listViewList.Items[0].SubItems[4].Text))
                    {
                        if (DelFile(listViewList.Items[0].SubItems[4].Text) == "NG")
                        {
                            //終了処理
                            lblStatus.Text = this.m_ResourceManager.GetString("Done");

                            //ProgressBar変更
                            this.progressBar.Value = 0;

                            //UI変更
                            this.setGUI(true);

                            //リストから削除
                            this.listViewList.BeginUpdate();
                            this.listViewList.Items[0].Remove();
                            this.listViewList.EndUpdate();

                            //次のファイルのコンバート開始
                            if (this.listViewList.Items.Count >= 1)
                            {
                                doConvertDelegate dt = new doConvertDelegate(this.doConvert);
                                dt.BeginInvoke(null, null);
                            }

                            return;
                        }

                    }

                    //ダウンロードで掴んだ拡張子がmp4の場合
                    if (bDownloadFmt22 == true)
                    {
                        //ファイル名がかぶらないように修正
                        while (System.IO.File.Exists(itunes_pass + videoTitle + ".mp4"))
                        {
                            // With bDownloadFmt22 set, the raw download at FLVPath is moved and
                            // imported, not an encoder output, because no encoder ran for this
                            // type.
                            videoTitle = videoTitle + "_";
                        }

                        //ファイルの移動
                        File.Move(FLVPath, itunes_pass + videoTitle + ".mp4");

                        //iTunesへの登録
                        lblStatus.Text = this.m_ResourceManager.GetString("Importing");
                        this.import.StartInfo.Arguments = "\"" + itunes_pass + videoTitle + ".mp4" + '"';
                        this.import.Start();

                        if (this.import.StandardOutput.ReadToEnd().Equals("ok"))
                        {
                            lblStatus.Text = this.m_ResourceManager.GetString("Done");

                            this.import.Close();
                        }
                        else
                        {
                            lblStatus.Text = this.m_ResourceManager.GetString("ErrorImporting");

                            this.import.Close();
                        }
                    }
                    else
                    //FLVの場合
                    {
                        // Otherwise the job ends with a fixed message that FLV files cannot go
                        // into iTunes. The download stays at FLVPath, the row is removed and the
                        // queue continues without a log entry.
                        lblStatus.Text = "ファイル形式がFLVファイルのため、iTunesに登録することができません";

                        //ProgressBar変更
                        this.progressBar.Value = 0;

                        //UI変更
                        this.setGUI(true);

                        //リストから削除
                        this.listViewList.BeginUpdate();
                        this.listViewList.Items[0].Remove();
                        this.listViewList.EndUpdate();

                        //次のファイルのコンバート開始
                        if (this.listViewList.Items.Count >= 1)
                        {
                            doConvertDelegate dt = new doConvertDelegate(this.doConvert);
                            dt.BeginInvoke(null, null);
                        }

                        return;
                    }

                    this.Focus();
                    break;

                //ビデオファイルの場合
                case MOV_CONVERT_TYPE_MP4_TO_FILE:
                case MOV_CONVERT_TYPE_MP4_CONVERT:
                    // The MP4 file and convert types share one move. File.Move throws when the
                    // destination already exists, so an existing file there is handed to DelFile
                    // first, and the same check repeats for each file type below.
                    if (System.IO.File.Exists(listViewList.Items[0].SubItems[4].Text))
                    {
                        if (DelFile(listViewList.Items[0].SubItems[4].Text) == "NG")
                        {
                            //終了処理
                            lblStatus.Text = this.m_ResourceManager.GetString("Done");

                            //ProgressBar変更
                            this.progressBar.Value = 0;

                            //UI変更
                            this.setGUI(true);

                            //リストから削除
                            this.listViewList.BeginUpdate();
                            this.listViewList.Items[0].Remove();
                            this.listViewList.EndUpdate();

                            //次のファイルのコンバート開始
                            if (this.listViewList.Items.Count >= 1)
                            {
                                doConvertDelegate dt = new doConvertDelegate(this.doConvert);
                                dt.BeginInvoke(null, null);
                            }

                            return;
                        }

                    }

                    //ファイルの移動
                    File.Move(FLVPath + ".mp4", listViewList.Items[0].SubItems[4].Text);

                    //完了処理
                    lblStatus.Text = this.m_ResourceManager.GetString("Done");
                    // These file-destination cases set the Done status but, unlike the iTunes and
                    // device cases, do not call Focus.
                    break;

                //音楽ファイルの場合
                case MOV_CONVERT_TYPE_MP3_TO_FILE:
                    // Same pattern for the .mp3 output; the target name in subitem 4 is used as
                    // given, whatever its extension.
                    if (System.IO.File.Exists(listViewList.Items[0].SubItems[4].Text))
                    {
                        if (DelFile(listViewList.Items[0].SubItems[4].Text) == "NG")
                        {
                            //終了処理
                            lblStatus.Text = this.m_ResourceManager.GetString("Done");

                            //ProgressBar変更
                            this.progressBar.Value = 0;

                            //UI変更
                            this.setGUI(true);

                            //リストから削除
                            this.listViewList.BeginUpdate();
                            this.listViewList.Items[0].Remove();
                            this.listViewList.EndUpdate();

                            //次のファイルのコンバート開始
                            if (this.listViewList.Items.Count >= 1)
                            {
                                doConvertDelegate dt = new doConvertDelegate(this.doConvert);
                                dt.BeginInvoke(null, null);
                            }

                            return;
                        }

                    }

                    //ファイルの移動
                    File.Move(FLVPath + ".mp3", listViewList.Items[0].SubItems[4].Text);

                    //完了処理
                    lblStatus.Text = this.m_ResourceManager.GetString("Done");
                    break;

                //MPEGファイルの場合
                case MOV_CONVERT_TYPE_MP1:
                case MOV_CONVERT_TYPE_MP1_CONVERT:
                    // The MPEG types move FLVPath.mpg, the name their argument strings wrote,
                    // after the same destination check.
                    if (System.IO.File.Exists(listViewList.Items[0].SubItems[4].Text))
                    {
                        if (DelFile(listViewList.Items[0].SubItems[4].Text) == "NG")
                        {
                            //終了処理
                            lblStatus.Text = this.m_ResourceManager.GetString("Done");

                            //ProgressBar変更
                            this.progressBar.Value = 0;

                            //UI変更
                            this.setGUI(true);

                            //リストから削除
                            this.listViewList.BeginUpdate();
                            this.listViewList.Items[0].Remove();
                            this.listViewList.EndUpdate();

                            //次のファイルのコンバート開始
                            if (this.listViewList.Items.Count >= 1)
                            {
                                doConvertDelegate dt = new doConvertDelegate(this.doConvert);
                                dt.BeginInvoke(null, null);
                            }

                            return;
                        }

                    }

                    //ファイルの移動
                    File.Move(FLVPath + ".mpg", listViewList.Items[0].SubItems[4].Text);

                    //完了処理
                    lblStatus.Text = this.m_ResourceManager.GetString("Done");
                    break;

                //MOVファイルの場合
                case MOV_CONVERT_TYPE_MOV:
                case MOV_CONVERT_TYPE_MOV_CONVERT:
                    // The MOV types move FLVPath.mov after the same destination check.
                    if (System.IO.File.Exists(listViewList.Items[0].SubItems[4].Text))
                    {
                        if (DelFile(listViewList.Items[0].SubItems[4].Text) == "NG")
                        {
                            //終了処理
                            lblStatus.Text = this.m_ResourceManager.GetString("Done");

                            //ProgressBar変更
                            this.progressBar.Value = 0;

                            //UI変更
                            this.setGUI(true);

                            //リストから削除
                            this.listViewList.BeginUpdate();
                            this.listViewList.Items[0].Remove();
                            this.listViewList.EndUpdate();

                            //次のファイルのコンバート開始
                            if (this.listViewList.Items.Count >= 1)
                            {
                                doConvertDelegate dt = new doConvertDelegate(this.doConvert);
                                dt.BeginInvoke(null, null);
                            }

                            return;
                        }

                    }

                    //ファイルの移動
                    File.Move(FLVPath + ".mov", listViewList.Items[0].SubItems[4].Text);

                    //完了処理
                    lblStatus.Text = this.m_ResourceManager.GetString("Done");
                    break;

                //変換なしファイルの場合
                case MOV_CONVERT_TYPE_NO_CONVERT:

                    // For NO_CONVERT the download itself is moved. Path.ChangeExtension swaps the
                    // destination's extension, so "D:\out\clip.mov" becomes "D:\out\clip.mp4" when
                    // bDownloadFmt22 is set and "D:\out\clip.flv" when it is not.
                    if (System.IO.File.Exists(listViewList.Items[0].SubItems[4].Text))
                    {
                        if (DelFile(listViewList.Items[0].SubItems[4].Text) == "NG")
                        {
                            //終了処理
                            lblStatus.Text = this.m_ResourceManager.GetString("Done");

                            //ProgressBar変更
                            this.progressBar.Value = 0;

                            //UI変更
                            this.setGUI(true);

                            //リストから削除
                            this.listViewList.BeginUpdate();
                            this.listViewList.Items[0].Remove();
                            this.listViewList.EndUpdate();

                            //次のファイルのコンバート開始
                            if (this.listViewList.Items.Count >= 1)
                            {
                                doConvertDelegate dt = new doConvertDelegate(this.doConvert);
                                dt.BeginInvoke(null, null);
                            }

                            return;
                        }

                    }

                    //ダウンロードで掴んだ拡張子がmp4の場合
                    if (bDownloadFmt22 == true)
                    {
                        //ファイル名を変更する
                        File.Move(FLVPath, Path.ChangeExtension(listViewList.Items[0].SubItems[4].Text, ".mp4"));
                    }
                    else
                    //FLVの場合
                    {
                        //ファイル名を変更する
                        File.Move(FLVPath, Path.ChangeExtension(listViewList.Items[0].SubItems[4].Text, ".flv"));
                    }

                    //完了処理
                    lblStatus.Text = this.m_ResourceManager.GetString("Done");

                    break;

            }

            //ProgressBar変更
            this.progressBar.Value = 0;

            //UI変更
            this.setGUI(true);

            //リストから削除
            this.listViewList.BeginUpdate();
            // Only this shared tail writes a log entry, using the title as last changed by any '_'
            // loop. The row is removed before the count check, so the count covers only the jobs
            // still waiting.
            this.listViewList.Items[0].Remove();
            this.listViewList.EndUpdate();

            //ログ作成
            AddLog(videoTitle, sUrl);

            //次のファイルのコンバート開始
            if (this.listViewList.Items.Count >= 1)
            {
                // The next job starts as on the other endings. When the list is empty the chain
                // stops, and the controls stay enabled from setGUI(true).
                doConvertDelegate dt = new doConvertDelegate(this.doConvert);
                dt.BeginInvoke(null, null);
            }
        }

        /// <summary>
        /// ファイル名に使えない文字（区切り文字を含む）を置き換える
        /// </summary>
        private static string toFileName(string name)
        {
            // A null title is returned unchanged rather than raising an exception.
            if (name == null)
            {
                return name;
            }
            StringBuilder sb = new StringBuilder(name);
            // Every character that Path.GetInvalidFileNameChars reports, including both directory
            // separators, is replaced with '_', so "a/b:c" becomes "a_b_c" on Windows.
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                sb.Replace(c, '_');
            }
            return sb.ToString();
        }

        /// <summary>
        /// WalkmanのVideoフォルダがあるかどうか調べる
        /// </summary>
        /// <param></param>
        /// <returns>ある時には、SDカードまたはメモリーのルートパス入力プレイバック設定画面が表示されているフォルダ名/Video</returns>
        private string getWmMovDirPath()
        {
            // If any drive has a PSP folder, the method returns empty, so no Walkman folder is
            // offered while such a drive is present. Otherwise the first drive with MP_ROOT wins,
            // and MPE_ROOT is tried only when no drive has MP_ROOT.
            string path = "PSP\\";
            string pInfo = "";

            //PSP転送
            string[] drives = Directory.GetLogicalDrives();

            // GetLogicalDrives gives roots such as "E:\", so drives[i] + path forms "E:\PSP\".
            for (int i = 0; i < drives.Length; i++)
            {
                if (Directory.Exists(drives[i] + path))
                {
                    return "";
                }
            }

            //walkman 本体ストレージ 転送
            path = "MP_ROOT\\";
            pInfo = "";
            drives = Directory.GetLogicalDrives();

            for (int i = 0; i < drives.Length; i++)
            {
                if (Directory.Exists(drives[i] + path))
                {
                    // The returned folder is VIDEO at the root of the same drive, created when
                    // missing. It ends with a backslash so the caller can append the title
                    // directly, as in "E:\VIDEO\" + "clip".
                    path = "VIDEO\\";
                    if (!Directory.Exists(drives[i] + path))
                    {
                        Directory.CreateDirectory(drives[i] + path);
                    }
                    pInfo = drives[i] + path;
                    return pInfo;

                }
            }

            //walkman 本体ストレージ 転送
            path = "MPE_ROOT\\";
            // This pass reuses the drive list read for the MP_ROOT pass.
            for (int i = 0; i < drives.Length; i++)
            {
                if (Directory.Exists(drives[i] + path))
                {
                    path = "VIDEO\\";
                    if (!Directory.Exists(drives[i] + path))
                    {
                        Directory.CreateDirectory(drives[i] + path);
                    }
                    pInfo = drives[i] + path;
                    return pInfo;

                }
            }
            //どちらも存在しなかった場合
            return "";

        }

        /// <summary>
        /// PSPのVideoフォルダがあるかどうか調べる
        /// </summary>
        /// <param></param>
        /// <returns>ある時には、SDカードまたはメモリーのルートパス入力プレイバック設定画面が表示されているフォルダ名/Video</returns>
        private string getPspMovDirPath()
        {
            // Returns a folder only when some drive has a PSP folder and some drive, possibly a
            // different one, has MP_ROOT or MPE_ROOT. The folder returned is VIDEO on the latter
            // drive, created when missing.
            string path = "PSP\\";
            string pInfo = "";
            bool flg = false;

            //PSP転送
            string[] drives = Directory.GetLogicalDrives();

            // The loop only records that a PSP folder exists somewhere; it stops at the first
            // match and does not keep that drive.
            foreach (string s in drives)
            {
                if (Directory.Exists(s + path))
                {
                    flg = true;
                    break;
                }
            }

            if (flg == false)
            {
                return "";
            }

            //walkman 本体ストレージ 転送
            path = "MP_ROOT\\";
            pInfo = "";
            drives = Directory.GetLogicalDrives();

            // From here the search matches getWmMovDirPath: MP_ROOT on any drive first, then
            // MPE_ROOT, each giving that drive's VIDEO folder with a trailing backslash.
            for (int i = 0; i < drives.Length; i++)
            {
                if (Directory.Exists(drives[i] + path))
                {
                    path = "VIDEO\\";
                    if (!Directory.Exists(drives[i] + path))
                    {
                        Directory.CreateDirectory(drives[i] + path);
                    }
                    pInfo = drives[i] + path;
                    return pInfo;

                }
            }

            //walkman 本体ストレージ 転送
            path = "MPE_ROOT\\";
            drives = Directory.GetLogicalDrives();

            for (int i = 0; i < drives.Length; i++)
            {
                if (Directory.Exists(drives[i] + path))
                {
                    path = "VIDEO\\";
                    if (!Directory.Exists(drives[i] + path))
                    {
                        Directory.CreateDirectory(drives[i] + path);
                    }
                    pInfo = drives[i] + path;
                    return pInfo;

                }
            }
            //どちらも存在しなかった場合
            return "";

        }
    }
}
