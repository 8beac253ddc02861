/*
 * Builds a small frame project on disk, loads its INI file and drives the MovieGenerator dialog
 * through its buttons. Show command must produce a fixed ffmpeg argument string. Run must write a
 * movie of seven frames, and is tried only where /usr/bin/ffmpeg exists. An empty bitrate must be
 * rejected, and Test must report a missing frame and disable Run. The temp folder is wiped at the
 * start rather than the end, so files left by an earlier run never mix with these.
 */
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CineToVidPro.Tests
{
    public class MovieGeneratorTests
    {
        /// <summary>
        /// Find with true searches nested containers and casts the first match; a missing name
        /// throws IndexOutOfRangeException, because the returned array is empty.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void ShowCmdBuildsFfmpegArgumentsRunWritesMovieAndTestFindsGap()
        {
            string dir = Path.Combine(Path.GetTempPath(), "MovieGeneratorTests");
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            string frames = Path.Combine(dir, "FRAMES");
            string videos = Path.Combine(dir, "VIDEOS");
            Directory.CreateDirectory(Path.Combine(frames, "0"));
            Directory.CreateDirectory(videos);
            // Seven 32×24 JPEGs in different colours, named T001, the sub-folder digit 0 and a
            // six-digit index: T0010000000.jpg to T0010000006.jpg.
            for (int i = 0; i < 7; i++)
                using (Bitmap bmp = new Bitmap(32, 24))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                        g.Clear(Color.FromArgb(i * 30, 100, 50));
                    bmp.Save(Path.Combine(frames, "0", "T0010" + i.ToString("000000") + ".jpg"), ImageFormat.Jpeg);
                }
            ProjectFile.PrevProjId = "";
            CineToVidPro.LanguageCode = "EN";
            using (CineToVidPro form = new CineToVidPro())
            {
                form.Show();
                // Super 8 max - 24 is film type 12 (24 fps)
                string ini = Path.Combine(dir, "INI.txt");
                // The INI lines use CRLF and a space before '='; a 24 fps film type combined with
                // FramesSec 25 sets the rates that both the argument builder and the gap test use.
                File.WriteAllText(ini, "ProjId =T001\r\nFilmType =Super 8   max - 24   (no ff)\r\nFramesSec =25\r\n"
                    + "StripAdvance =5\r\nFrameDir =" + frames + "\r\nVideoDir =" + videos + "\r\nFrameType =JPG\r\n"
                    + "FrameWidth =32\r\nFrameHeight =24\r\nCustGenArgs =\r\nMovieGen 1 =/usr/bin/ffmpeg\r\n");
                INIFile.LoadINIFile(ini, dir);
                // The dialog is stored in form._theMovieGenerator because Return is expected to
                // clear that field, as the final assertion checks.
                MovieGenerator mg = new MovieGenerator(form, false);
                form._theMovieGenerator = mg;
                mg.Show();
                Application.DoEvents();
                // Sub-folder 0 points the command at FRAMES/0, and Overwrite is what puts -y into
                // the arguments.
                Find<ComboBox>(mg, "cbSubDirs").SelectedIndex = 0;
                Find<CheckBox>(mg, "chkOverwrite").Checked = true;
                Find<Button>(mg, "btnShowCmd").PerformClick();
                string movie = videos + "/T001.mpg";
                // -framerate 24 comes from the film type, not from FramesSec 25; the input pattern
                // is the frame prefix plus %06d, and -aspect is FrameWidth:FrameHeight, 32:24.
                Assert.Equal("-report -framerate 24 -start_number 0 -i \"" + frames + "/0/T0010%06d.jpg\" -aspect 32:24"
                             + " -b:v 8M -minrate 4M -maxrate 10M -bufsize 2M -y \"" + movie + "\"",
                             Find<TextBox>(mg, "txtCommand").Text);

                // Run is exercised only where ffmpeg is installed; ffprobe counts the decoded
                // frames every 200 ms, up to 50 times (10 s), until it reports 7.
                if (File.Exists("/usr/bin/ffmpeg"))
                {
                    Find<Button>(mg, "btnRun").PerformClick();
                    string count = "";
                    for (int k = 0; k < 50 && count != "7"; k++)
                    {
                        Thread.Sleep(200);
                        Process probe = Process.Start(new ProcessStartInfo("ffprobe", "-v error -count_frames -select_streams v:0 -show_entries stream=nb_read_frames -of csv=p=0 \"" + movie + "\"")
                                                      { UseShellExecute = false, RedirectStandardOutput = true });
                        // -of csv=p=0 prints the bare number, so the trimmed output reads "7" once
                        // every frame is in the movie.
                        count = probe.StandardOutput.ReadToEnd().Trim();
                        probe.WaitForExit();
                    }
                    Assert.Equal("7", count);
                }

                // With the bitrate empty, Show command must stop with message 268 instead of
                // building a command.
                Find<TextBox>(mg, "txtBitrate").Text = "";
                Find<Button>(mg, "btnShowCmd").PerformClick();
                Assert.Equal(MSG.M[268], Find<TextBox>(mg, "txtMessages").Text);

                // frame 5 at 25 fps of a 24 fps film is film frame 4, strip 4 / 5 = 0
                File.Delete(Path.Combine(frames, "0", "T0010000005.jpg"));
                // The gap message must name the missing file T0010000005.jpg and the strip file
                // T0010000.jpg, between messages 247, 248 and 249.
                Find<Button>(mg, "btnTest").PerformClick();
                Assert.Equal(MSG.M[247] + "T0010000005.jpg" + MSG.M[248] + "T0010000.jpg" + MSG.M[249],
                             Find<TextBox>(mg, "txtMessages").Text);
                // With frame 0 also deleted, Test must leave Run disabled.
                File.Delete(Path.Combine(frames, "0", "T0010000000.jpg"));
                Find<Button>(mg, "btnTest").PerformClick();
                Assert.False(Find<Button>(mg, "btnRun").Enabled);

                // Return must dispose the dialog and clear the form's reference to it.
                Find<Button>(mg, "btnReturn").PerformClick();
                Assert.True(mg.IsDisposed);
                Assert.Null(form._theMovieGenerator);
            }
        }
    }
}
