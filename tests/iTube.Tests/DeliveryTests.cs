/*
 * Checks where finished jobs deliver their files: an iTunes folder named in the settings with its
 * library list, PSP, Walkman and Android folders at the drive root, and an MTP device folder named
 * by MTP_DEVICE. WithDevice creates a device's folders before the form starts and, in a finally
 * block, deletes every device folder that was not there before, even when a job fails. Results are
 * read with ffprobe through SiteStandIn: Probe for size and seconds, Format for the container
 * name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace iTube.Tests
{
    /// <summary>
    /// Shares the program collection, so these tests never run alongside the other classes that
    /// start the form.
    /// </summary>
    [Collection("program")]
    public class DeliveryTests
    {
        private const string Clip = "https://www.youtube.com/watch?v=clip240";
        private static readonly string Itunes = Path.Combine(Path.GetTempPath(), "itube-itunes");
        /// <summary>
        /// Every folder a device test may leave at the root, both those it creates and those the
        /// jobs write into, such as VIDEO or media/audio.
        /// </summary>
        private static readonly string[] DeviceFolders = { "PSP", "MP_ROOT", "VIDEO", "MUSIC", "Android", "Video", "media/audio", "media" };

        private static string Format(string path)
        {
            // Returns ffprobe's container name, e.g. "mp3" for a music file or "image2" for a JPEG
            // thumbnail.
            return SiteStandIn.Run("ffprobe", "-v error -show_entries format=format_name -of csv=p=0 \"" + path + "\"").Trim();
        }

        private static string[] Library()
        {
            string library = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "itunes-library.txt");
            // A missing library file gives an empty array, on which Last() throws, so a job that
            // imported nothing fails the check.
            return File.Exists(library) ? File.ReadAllLines(library) : new string[0];
        }

        /// <summary>
        /// Runs the jobs with a device's folders at the drive root ("/", the only drive Mono gives),
        /// then removes every device folder that was not there before.
        /// </summary>
        private static void WithDevice(string[] folders, Action<FormMain> jobs)
        {
            // Taken before any folder is made, so the cleanup spares device folders that already
            // existed.
            var before = DeviceFolders.Where(f => Directory.Exists("/" + f)).ToList();
            try
            {
                foreach (var folder in folders)
                {
                    Directory.CreateDirectory("/" + folder);
                }
                Ui.Run(() =>
                {
                    SiteStandIn.Start();
                    Ui.FreshHome("[general]\n");
                    using (var form = Ui.Start())
                    {
                        jobs(form);
                    }
                }, 300);
            }
            finally
            {
                // Deletion is recursive, and Where checks each folder as it is reached, so "media"
                // is still found and removed after "media/audio" is gone.
                foreach (var folder in DeviceFolders.Except(before).Where(f => Directory.Exists("/" + f)))
                {
                    Directory.Delete("/" + folder, true);
                }
            }
        }

        [Fact]
        public void ITunesImportsTheConvertedVideoTheUnconvertedDownloadAndMusic()
        {
            // A fresh iTunes folder keeps files from earlier runs from meeting the checks.
            if (Directory.Exists(Itunes))
            {
                Directory.Delete(Itunes, true);
            }
            Directory.CreateDirectory(Itunes);
            Ui.Run(() =>
            {
                SiteStandIn.Start();
                Ui.FreshHome("[general]\nitunes_pass=" + Itunes + "\n");
                using (var form = Ui.Start())
                {
                    Ui.Queue(form, Clip, "ForIPodStandardSizeNomalToolStripMenuItem");
                    Assert.Equal("完了", Ui.Get<Label>(form, "lblStatus").Text);
                    // The converted video is 320x240, and its path is the library's last line.
                    Assert.Equal("320x240 5s", SiteStandIn.Probe(Path.Combine(Itunes, "SampleClip.mp4")));
                    Assert.Equal(Path.Combine(Itunes, "SampleClip.mp4"), Library().Last());

                    Ui.Queue(form, "https://www.youtube.com/watch?v=clip720", "ForIPhoneNoConvertToolStripMenuItem");
                    // The unconverted download keeps the source's 1280x720 and the six seconds it
                    // was made with.
                    Assert.Equal("1280x720 6s", SiteStandIn.Probe(Path.Combine(Itunes, "WideClip.mp4")));
                    Assert.Equal(Path.Combine(Itunes, "WideClip.mp4"), Library().Last());
                }
            }, 300);
        }

        [Fact]
        public void MusicGoesToITunesOrToTheChosenFile()
        {
            Directory.CreateDirectory(Itunes);
            // Only the expected mp3 is removed, so a leftover cannot pass the check.
            File.Delete(Path.Combine(Itunes, "SampleClip.mp3"));
            Ui.Run(() =>
            {
                SiteStandIn.Start();
                Ui.FreshHome("[general]\nitunes_pass=" + Itunes + "\n");
                using (var form = Ui.Start())
                {
                    Ui.Queue(form, Clip, "ToiTunesStandardQualityToolStripMenuItem");
                    Assert.Equal("mp3", Format(Path.Combine(Itunes, "SampleClip.mp3")));
                    Assert.Equal(Path.Combine(Itunes, "SampleClip.mp3"), Library().Last());

                    string target = Path.Combine(Path.GetTempPath(), "itube-music.mp3");
                    Ui.QueueToFile(form, Clip, "ToFileStandardQualityToolStripMenuItem", "saveFileDialog2", target, 1);
                    Assert.Equal("完了", Ui.Get<Label>(form, "lblStatus").Text);
                    Assert.Equal("mp3", Format(target));
                }
            }, 300);
        }

        [Fact]
        public void PspGetsTheVideoWithItsThumbnailAndTheMusic()
        {
            WithDevice(new[] { "PSP", "MP_ROOT" }, form =>
            {
                Ui.Queue(form, Clip, "toolStripMenuItem15");
                // The PSP video is converted to 368x272 with a JPEG thumbnail beside it, under the
                // upper-case extensions the checks expect.
                Assert.Equal("368x272 5s", SiteStandIn.Probe("/VIDEO/SampleClip.MP4"));
                Assert.Equal("image2", Format("/VIDEO/SampleClip.jpg"));
                Ui.Queue(form, Clip, "toolStripMenuItem21");
                Assert.Equal("mp3", Format("/MUSIC/SampleClip.MP3"));
            });
        }

        [Fact]
        public void WalkmanGetsTheVideo()
        {
            // Only MP_ROOT exists here, and the video still lands in /VIDEO, at 320x240.
            WithDevice(new[] { "MP_ROOT" }, form =>
            {
                Ui.Queue(form, Clip, "toolStripMenuItem35");
                Assert.Equal("完了", Ui.Get<Label>(form, "lblStatus").Text);
                Assert.Equal("320x240 5s", SiteStandIn.Probe("/VIDEO/SampleClip.MP4"));
            });
        }

        [Fact]
        public void AndroidUsesItsFolderConvertedOrNotThenMtpAndSaysWhenThereIsNoDevice()
        {
            string mtp = Path.Combine(Path.GetTempPath(), "itube-mtp-device");
            if (Directory.Exists(mtp))
            {
                Directory.Delete(mtp, true);
            }
            WithDevice(new[] { "Android" }, form =>
            {
                Ui.Queue(form, Clip, "toolStripMenuItem5");
                Assert.Equal("480x320 5s", SiteStandIn.Probe("/Video/SampleClip.mp4"));
                Ui.Queue(form, Clip, "toolStripMenuItem7");
                // The unconverted copy is byte for byte the source file, saved with an underscore
                // before the extension.
                Assert.Equal(File.ReadAllBytes(Path.Combine(SiteStandIn.Videos, "clip240.mp4")), File.ReadAllBytes("/Video/SampleClip_.mp4"));
                Ui.Queue(form, Clip, "toolStripMenuItem19");
                Assert.Equal("mp3", Format("/media/audio/SampleClip.mp3"));

                // With the Android folders removed, the same menu items deliver to the folder
                // MTP_DEVICE names.
                Directory.Delete("/Android", true);
                Directory.Delete("/Video", true);
                Directory.Delete("/media/audio", true);
                Directory.CreateDirectory(mtp);
                Environment.SetEnvironmentVariable("MTP_DEVICE", mtp);
                Ui.AnswerMessage(text => { });
                // Google Video keeps the space in "Sample Clip": the helper gets the path as one argument.
                string spaced = "http://video.google.com/videoplay?docid=clip240";
                Ui.Queue(form, spaced, "toolStripMenuItem5");
                Assert.Equal("480x320 5s", SiteStandIn.Probe(Path.Combine(mtp, "Sample Clip.mp4")));
                Ui.Queue(form, spaced, "toolStripMenuItem19");
                Assert.Equal("mp3", Format(Path.Combine(mtp, "Sample Clip.mp3")));

                // MTP_DEVICE now names a folder that does not exist, like an unplugged device; the
                // click is made directly and WaitFor's failure message shows the last status.
                Environment.SetEnvironmentVariable("MTP_DEVICE", mtp + "-unplugged");
                Ui.Get<TextBox>(form, "txtURL").Text = Clip;
                Ui.Get<ToolStripMenuItem>(form, "toolStripMenuItem5").PerformClick();
                var status = Ui.Get<Label>(form, "lblStatus");
                Assert.True(SiteStandIn.WaitFor(() => status.Text == "転送先の機器が見つかりません"), status.Text);
            });
        }
    }
}
