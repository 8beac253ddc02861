/*
 * Runs the main window's movie tools against real files in temporary projects. It covers writing a
 * .avs script per frame folder, showing a movie after the file dialog is cancelled, calling a
 * sound editor and running optipng over scan strips. It also covers removing spots in the image
 * cleaner and copying and renumbering frames. Each test builds its project with NewProject, writes
 * tiny PNGs with SaveFrames or GreyFrames, and calls the form's private handlers by name through
 * Ui; it then checks the files on disk. The helpers read images through a MemoryStream and list
 * /proc/self/fd, so a test can tell whether the program still holds a frame file open. Outside
 * programs are awaited with WaitFor, which pumps the message loop between sleeps.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CineToVidPro.Tests
{
    public class MovieToolsTests
    {
        // A project made by the program's own InitProject, with the values the jobs read.
        static string NewProject(string id)
        {
            // NewProjectBase returns the project's base folder; the setters that follow give every
            // job a PNG project with 8×6 frames, film type 0, 25 frames a second and a strip
            // advance of 50.
            string baseDir = Ui.NewProjectBase(id);
            ProjectParameters.SetFrameType("PNG");
            ProjectParameters.SetFilmTypeFromInt(0);
            ProjectParameters.SetFramesSecFromInt(25);
            ProjectParameters.SetStripAdvanceFromInt(50);
            ProjectParameters.SetFrameWidthFromInt(8);
            ProjectParameters.SetFrameHeightFromInt(6);
            ProjectParameters.SetFrameExtFromBool(false);
            return baseDir;
        }

        // Tiny one-colour PNGs, written last to first so an unsorted listing is not in name order.
        static string[] SaveFrames(string dir, string prefix, params Color[] colors)
        {
            Directory.CreateDirectory(dir);
            string[] names = new string[colors.Length];
            for (int i = colors.Length - 1; i >= 0; i--)
            {
                // D6 pads the index to six digits, so index 2 with prefix MVTC gives
                // MVTC000002.png; the returned array stays in index order even though the files
                // are written in reverse.
                names[i] = Path.Combine(dir, prefix + i.ToString("D6") + ".png");
                using (Bitmap b = new Bitmap(8, 6))
                {
                    using (Graphics g = Graphics.FromImage(b))
                        g.Clear(colors[i]);
                    b.Save(names[i], ImageFormat.Png);
                }
            }
            return names;
        }

        static int ColourOf(string file)
        {
            // The bytes are loaded into a MemoryStream first, so the Bitmap does not keep the file
            // locked and the program can overwrite it; (4, 3) is the centre of an 8×6 frame.
            using (Bitmap b = new Bitmap(new MemoryStream(File.ReadAllBytes(file))))
                return b.GetPixel(4, 3).ToArgb();
        }

        /// <summary>
        /// libc readlink returns the number of bytes in the link target, without a trailing zero,
        /// or -1 on error.
        /// </summary>
        [DllImport("libc")]
        static extern int readlink(string path, byte[] buffer, int size);

        // The file an entry of /proc/self/fd stands for.
        static string OpenFile(string fd)
        {
            byte[] buffer = new byte[4096];
            // A failed readlink, for example on a descriptor closed in the meantime, gives an
            // empty string, which matches no frame path.
            int n = readlink(fd, buffer, buffer.Length);
            return n > 0 ? Encoding.UTF8.GetString(buffer, 0, n) : "";
        }

        static void WaitFor(Func<bool> done)
        {
            // Up to 100 rounds of 100 ms, about 10 s; DoEvents lets UI-thread work run while the
            // test waits, and a timeout is left for the assertions after it to catch.
            for (int i = 0; i < 100 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
        }

        [Fact]
        public void GenMovieWithVirtualDubWritesFilledAvsScriptPerFrameFolder()
        {
            using (CineToVidPro form = Ui.Start(null))
            {
                string baseDir = NewProject("MVTA");
                string avsDir = Path.Combine(baseDir, "AviSynth_Scripts");
                Directory.CreateDirectory(avsDir);
                // The skeleton is copied from the test bin into the project's AviSynth_Scripts
                // folder, where MVTA_1.avs is later expected.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AviSynth_Scripts", "00_AvsSkeleton.txt"), Path.Combine(avsDir, "00_AvsSkeleton.txt"));
                ProjectParameters.SetFilmGenType("VDAV");
                // With this item unchecked, Gen movie is expected to write a script for each frame
                // folder.
                Ui.Get<ToolStripMenuItem>(form, "invokeVirtualDubAviSynthWithoutScriptToolStripMenuItem").Checked = false;

                // No frame folder yet: the selection opens with an empty list.
                Ui.Call(form, "btnGenMovie_Click");
                // Single() fails the test unless exactly one VDAvsSelection is open; disposing it
                // keeps it from being counted on the next call.
                VDAvsSelection empty = Application.OpenForms.OfType<VDAvsSelection>().Single();
                Assert.Equal(0, ((ComboBox)Ui.Ctl(empty, "avsFileList")).Items.Count);
                empty.Dispose();

                // A folder named other than one digit gets no script and no count.
                string frames1 = Path.Combine(ProjectParameters.GetFrameDir(), "1");
                SaveFrames(frames1, "MVTA1", Color.Red, Color.Green, Color.Blue);
                Directory.CreateDirectory(Path.Combine(ProjectParameters.GetFrameDir(), "old"));
                Ui.Call(form, "btnGenMovie_Click");
                // The loop breaks right after Dispose, because disposing a form changes OpenForms
                // while it is being enumerated.
                foreach (Form f in Application.OpenForms)
                    if (f is VDAvsSelection) { f.Dispose(); break; }

                string avs = File.ReadAllText(Path.Combine(avsDir, "MVTA_1.avs"));
                // play_speed is 24 although FramesSec is 25; end=2 is the index of the last of the
                // three frames, and the path joins with a backslash and the upper-case extension
                // PNG.
                Assert.Contains("play_speed=24", avs);
                Assert.Contains("W=8", avs);
                Assert.Contains("H=6", avs);
                Assert.Contains("ImageSource(\"" + frames1 + "\\MVTA1%06d.PNG\", start=0, end=2, fps=play_speed)", avs);
                Assert.DoesNotContain("&", avs);
            }
        }

        [Fact]
        public void ShowMovieWithTheFileDialogCancelledStartsNoPlayer()
        {
            using (CineToVidPro form = Ui.Start(null))
            {
                NewProject("MVTF");
                ProjectParameters.SetMediaPlayer("/nonexistent/player"); // starting it would show M[108]
                // The next common dialog is cancelled, so btnShowMovie_Click gets no file and must
                // show messages 130, C[24] and 131 instead of starting the player.
                Ui.CancelCommonDialog();
                Ui.Call(form, "btnShowMovie_Click");
                Assert.Equal(MSG.M[130] + MSG.C[24] + MSG.M[131], Ui.Ctl(form, "txtMessages").Text);
            }
        }

        [Fact]
        public void CallSoundEditorHandsItTheRawFileOfTheProject()
        {
            using (CineToVidPro form = Ui.Start(null))
            {
                NewProject("MVTB");
                // touch creates the file it is given, so the file shows the path the editor got.
                ProjectParameters.SetSoundEditor("/usr/bin/touch");
                // The editor must receive the project id with .raw, inside the video folder.
                string raw = Path.Combine(ProjectParameters.GetVideoDir(), "MVTB.raw");

                Ui.Call(form, "callSoundEditorToolStripMenuItem_Click");
                // touch runs as a separate process, so the test waits for the file before
                // asserting.
                WaitFor(() => File.Exists(raw));

                Assert.True(File.Exists(raw));
            }
        }

        [Fact]
        public void OptimizePngStripsRunsOptipngOnTheRangeAndLogsBesideStrips()
        {
            using (CineToVidPro form = Ui.Start(null))
            {
                string baseDir = NewProject("MVTC");
                // As in the next test, the log is expected in the parent of the strip folder, here
                // baseDir/MVTC.
                SaveFrames(ProjectParameters.GetStripDir(), "MVTC", Color.Red, Color.Green);
                ProjectParameters.SetPNGOptimizer("/usr/bin/optipng");
                string log = Path.Combine(baseDir, "MVTC", "PNGOpti.log");

                using (OptiPNG dialog = new OptiPNG("EN", form))
                {
                    dialog.Show();
                    Ui.Call(dialog, "btnRun_Click");
                    // The wait ends only when both names are in the log, so a partly written log
                    // does not end it early.
                    WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains("MVTC000000.png") && File.ReadAllText(log).Contains("MVTC000001.png"));
                }

                Assert.Contains("MVTC000000.png", File.ReadAllText(log));
                Assert.Contains("MVTC000001.png", File.ReadAllText(log));
            }
        }

        [Fact]
        public void OptimizePngStripsStopsWithoutStripsAndLogsBesideAStripFolderOfAnyName()
        {
            using (CineToVidPro form = Ui.Start(null))
            {
                // The space in the folder name and a strip folder called 'scans' show that neither
                // the project id nor a path without spaces is required.
                string dir = Path.Combine(Path.GetTempPath(), "ctv opti " + Guid.NewGuid().ToString("N").Substring(0, 8));
                Directory.CreateDirectory(Path.Combine(dir, "scans"));
                ProjectParameters.SetStripDir(Path.Combine(dir, "scans"));
                ProjectParameters.SetPNGOptimizer("/usr/bin/optipng");
                using (OptiPNG dialog = new OptiPNG("EN", form))
                {
                    dialog.Show();
                    ((NumericUpDown)Ui.Ctl(dialog, "nudLastStrip")).UpButton();
                    Ui.Call(dialog, "btnRun_Click");
                    Assert.Equal(MSG.M[326], Ui.Ctl(dialog, "txtMessages").Text);
                }

                SaveFrames(Path.Combine(dir, "scans"), "MVTS", Color.Red);
                // The log is expected in dir, the parent of scans.
                string log = Path.Combine(dir, "PNGOpti.log");
                using (OptiPNG dialog = new OptiPNG("EN", form))
                {
                    dialog.Show();
                    Ui.Call(dialog, "btnRun_Click");
                    WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains("MVTS000000.png"));
                }
                Assert.Contains("MVTS000000.png", File.ReadAllText(log));
            }
        }

        [Fact]
        public void CleanFramesCopiesPrecedingFrameOverActualOnDisk()
        {
            using (CineToVidPro form = Ui.Start(null))
            {
                NewProject("MVTD");
                string[] frames = SaveFrames(Path.Combine(ProjectParameters.GetFrameDir(), "1"), "MVTD1",
                                             Color.Red, Color.Green, Color.Blue, Color.Yellow);
                // The cleaner opens on LastCleanImg, so frame 1 becomes the actual frame, with
                // frame 0 before it and frame 2 after it.
                ProjectParameters.SetLastCleanImg(frames[1]);

                Ui.Call(form, "cleanFramesToolStripMenuItem_Click");
                Application.DoEvents();
                // Prev-to-act copies frame 0 over frame 1; the fd listing then shows that frame 2
                // is not held open while the dialog is still up.
                Ui.Call(form.TheImageCleanerDialog, "btnPrevToAct_Click");
                Assert.DoesNotContain(frames[2], Directory.GetFiles("/proc/self/fd").Select(OpenFile));
                form.TheImageCleanerDialog.ExitDialog();

                // Frame 1 now holds frame 0's red, and frame 2 keeps its blue, so only the actual
                // frame was written.
                Assert.Equal(Color.Red.ToArgb(), ColourOf(frames[1]));
                Assert.Equal(Color.Blue.ToArgb(), ColourOf(frames[2]));
            }
        }

        // Grey frames w x 6 in FRAMES/1; those in spotted get pixel (4, 2) at grey 90.
        static string[] GreyFrames(string prefix, int w, int[] greys, params int[] spotted)
        {
            string dir = Path.Combine(ProjectParameters.GetFrameDir(), "1");
            Directory.CreateDirectory(dir);
            string[] names = new string[greys.Length];
            for (int i = 0; i < greys.Length; i++)
            {
                names[i] = Path.Combine(dir, prefix + i.ToString("D6") + ".png");
                using (Bitmap b = new Bitmap(w, 6))
                {
                    using (Graphics g = Graphics.FromImage(b))
                        g.Clear(Color.FromArgb(greys[i], greys[i], greys[i]));
                    // Only the indices listed in spotted get the darker pixel, so the correction
                    // has unspotted neighbours to take 150 from.
                    if (Array.IndexOf(spotted, i) >= 0)
                        b.SetPixel(4, 2, Color.FromArgb(90, 90, 90));
                    b.Save(names[i], ImageFormat.Png);
                }
            }
            return names;
        }

        static int SpotOf(string file)
        {
            // Uses the same MemoryStream read as ColourOf; R is enough because every pixel is
            // grey.
            using (Bitmap b = new Bitmap(new MemoryStream(File.ReadAllBytes(file))))
                return b.GetPixel(4, 2).R;
        }

        static ImageCleaner OpenCleaner(CineToVidPro form, string frame)
        {
            // LastCleanImg is set before the menu handler so the cleaner opens on this frame;
            // DoEvents lets the dialog finish loading before the test uses it.
            ProjectParameters.SetLastCleanImg(frame);
            Ui.Call(form, "cleanFramesToolStripMenuItem_Click");
            Application.DoEvents();
            return form.TheImageCleanerDialog;
        }

        // Selects the whole analysis pane and right-clicks it: marked pixels take the source's colour.
        static void CorrectAll(ImageCleaner cleaner)
        {
            // MouseDown at (0, 0) and MouseUp at the pane's width and height select the whole
            // pane; the right click at (10, 10) then applies the correction.
            Control pane = Ui.Ctl(cleaner, "picAnalysis");
            Ui.Call(cleaner, "picAnalysis_MouseDown", pane, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Ui.Call(cleaner, "picAnalysis_MouseUp", pane, new MouseEventArgs(MouseButtons.Left, 1, pane.Width, pane.Height, 0));
            Ui.Call(cleaner, "picAnalysis_MouseClick", pane, new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0));
        }

        [Fact]
        public void CleanFramesCorrectsASpotInFramesWithPaddedRows()
        {
            using (CineToVidPro form = Ui.Start(null))
            {
                NewProject("CLNA");
                ProjectParameters.SetFrameWidthFromInt(10); // 30 bytes a row, padded to 32
                // Four equal frames at grey 150 with the spot on frame 1; correcting it must bring
                // that pixel back to 150.
                string[] frames = GreyFrames("CLNA1", 10, new[] { 150, 150, 150, 150 }, 1);

                ImageCleaner cleaner = OpenCleaner(form, frames[1]);
                CorrectAll(cleaner);
                // Next comes before ExitDialog; the correction must be on disk once the cleaner
                // has left the frame.
                Ui.Call(cleaner, "btnNext_Click");
                cleaner.ExitDialog();

                Assert.Equal(150, SpotOf(frames[1]));
            }
        }

        [Fact]
        public void CleanFramesCorrectsASpotFromTheFollowingFrameWhenThePrecedingDiffers()
        {
            using (CineToVidPro form = Ui.Start(null))
            {
                NewProject("CLNB");
                // Frame 0 is 60 and frame 2 is 150, so a value taken from the preceding frame
                // would give 60; 150 shows that it came from the following frame.
                string[] frames = GreyFrames("CLNB1", 8, new[] { 60, 150, 150, 150 }, 1);

                ImageCleaner cleaner = OpenCleaner(form, frames[1]);
                CorrectAll(cleaner);
                Ui.Call(cleaner, "btnNext_Click");
                cleaner.ExitDialog();

                Assert.Equal(150, SpotOf(frames[1]));
            }
        }

        [Fact]
        public void CleanFramesKeepsCorrectionsWhenTheDeviationColourOrDifferenceIsSet()
        {
            using (CineToVidPro form = Ui.Start(null))
            {
                NewProject("CLNC");
                string[] frames = GreyFrames("CLNC1", 8, new[] { 150, 150, 150, 150 }, 1);

                ImageCleaner cleaner = OpenCleaner(form, frames[1]);
                CorrectAll(cleaner);
                // Cancelling the colour dialog and setting the colour difference to 13 must not
                // drop the correction already made.
                Ui.CancelCommonDialog();
                Ui.Call(cleaner, "btnSetCompCol_Click");
                ((NumericUpDown) Ui.Ctl(cleaner, "nUDColorDifference")).Value = 13;
                Ui.Call(cleaner, "btnNext_Click");
                cleaner.ExitDialog();

                Assert.Equal(150, SpotOf(frames[1]));
            }
        }

        [Fact]
        public void CleanFramesOneStripBackWritesTheCorrectionIntoTheDuplicate()
        {
            using (CineToVidPro form = Ui.Start(null))
            {
                NewProject("CLND");
                ProjectParameters.SetFilmTypeFromInt(9); // 18 fps at 25: file 3 repeats file 2, file 2 is its own frame
                // Files 2 and 3 both carry the spot, because file 3 repeats the frame in file 2.
                string[] frames = GreyFrames("CLND1", 8, new[] { 150, 150, 150, 150, 150, 150 }, 2, 3);

                ImageCleaner cleaner = OpenCleaner(form, frames[1]);
                // Next moves from file 1 to file 2, whose spot is still 90 before any correction.
                Ui.Call(cleaner, "btnNext_Click");
                Assert.Equal(90, SpotOf(frames[2]));
                CorrectAll(cleaner);
                // Going back one strip after correcting must write the fix into both file 2 and
                // its duplicate, file 3.
                Ui.Call(cleaner, "btnBackOnestrip_Click");
                cleaner.ExitDialog();

                Assert.Equal(150, SpotOf(frames[2]));
                Assert.Equal(150, SpotOf(frames[3]));
            }
        }

        /// <summary>
        /// Each row gives a film type, a number of files and the index expected after one strip
        /// forward from file 1, with a strip advance of 2.
        /// </summary>
        [Theory]
        [InlineData(0, 4, 2)]  // one strip ahead is the last file, which has no following frame
        [InlineData(7, 8, 3)]  // 16 2/3 fps at 25: file 1 copies source frame 0, file 3 is frame 2
        [InlineData(13, 8, 4)]
        public void CleanFramesOneStripForwardLandsOnTheFrameOneStripAhead(int filmType, int count, int expected)
        {
            using (CineToVidPro form = Ui.Start(null))
            {
                NewProject("CLNE");
                ProjectParameters.SetFilmTypeFromInt(filmType);
                ProjectParameters.SetStripAdvanceFromInt(2);
                // new int[count] gives all-black frames, because only the file names matter here.
                string[] frames = GreyFrames("CLNE1", 8, new int[count]);

                ImageCleaner cleaner = OpenCleaner(form, frames[1]);
                // The message after Forward strip names the file it lands on, as M[193] followed
                // by that path.
                Ui.Call(cleaner, "btnForwardStrip_Click");
                string shown = Ui.Ctl(cleaner, "txtMessages").Text;
                cleaner.ExitDialog();

                Assert.Contains(MSG.M[193] + frames[expected], shown);
            }
        }

        [Fact]
        public void CleanFramesWithAnUnreadableFollowingFrameStillCopiesThePreceding()
        {
            using (CineToVidPro form = Ui.Start(null))
            {
                NewProject("CLNF");
                string[] frames = SaveFrames(Path.Combine(ProjectParameters.GetFrameDir(), "1"), "CLNF1",
                                             Color.Red, Color.Green, Color.Blue, Color.Yellow);
                // Overwriting file 2 with text makes the following frame unreadable; the cleaner
                // must still open with message 205 and copy frame 0 over frame 1.
                File.WriteAllText(frames[2], "not an image");

                ImageCleaner cleaner = OpenCleaner(form, frames[1]);
                Assert.Equal(MSG.M[205] + frames[1], Ui.Ctl(cleaner, "txtMessages").Text);
                Ui.Call(cleaner, "btnPrevToAct_Click");
                cleaner.ExitDialog();

                Assert.Equal(Color.Red.ToArgb(), ColourOf(frames[1]));
            }
        }

        [Fact]
        public void CleanFramesWithFrameExtensionStillShowsFramesAfterAPaneSwitch()
        {
            using (CineToVidPro form = Ui.Start(null))
            {
                NewProject("CLNG");
                ProjectParameters.SetFrameWidthFromInt(80);
                ProjectParameters.SetFrameExtFromBool(true); // frames are 84 wide
                // The frames are saved 84 wide to match the extended width.
                string[] frames = GreyFrames("CLNG1", 84, new[] { 150, 150, 150, 150 });

                ImageCleaner cleaner = OpenCleaner(form, frames[1]);
                // After switching to the small pane, frame 1 must still be named in the messages.
                Ui.Call(cleaner, "smallPaneToolStripMenuItem_Click");
                string shown = Ui.Ctl(cleaner, "txtMessages").Text;
                cleaner.ExitDialog();

                Assert.Contains(MSG.M[193] + frames[1], shown);
            }
        }

        [Fact]
        public void CopyRenumberFramesCopiesTheRangeInNameOrder()
        {
            using (CineToVidPro form = Ui.Start(null))
            {
                NewProject("MVTE");
                string[] frames = SaveFrames(Path.Combine(ProjectParameters.GetFrameDir(), "0"), "MVTE0",
                                             Color.Red, Color.Green, Color.Blue);

                // Start number 5, and two presses of btnPlus1E widen the range to the three
                // frames; the test waits until Exit is enabled again before it reads the result.
                using (RenameFrames dialog = new RenameFrames("EN", form))
                {
                    dialog.Show();
                    Ui.Ctl(dialog, "txtStartNo").Text = "5";
                    Ui.Call(dialog, "btnPlus1E_Click");
                    Ui.Call(dialog, "btnPlus1E_Click");
                    Ui.Call(dialog, "btnRun_Click");
                    WaitFor(() => Ui.Ctl(dialog, "btnExit").Enabled);
                    Assert.StartsWith("3" + MSG.M[346], Ui.Ctl(dialog, "txtMessages").Text);
                }

                string target = Path.Combine(ProjectParameters.GetFrameDir(), "T");
                // Target folder T; the names are prefix, T and the number padded to six digits, so
                // 5 to 7 give MVTET000005.png to MVTET000007.png, and each must be a byte copy of
                // its source in name order.
                Assert.Equal(3, Directory.GetFiles(target).Length);
                for (int i = 0; i < 3; i++)
                    Assert.Equal(File.ReadAllBytes(frames[i]), File.ReadAllBytes(Path.Combine(target, "MVTET00000" + (5 + i) + ".png")));
            }
        }

        [Fact]
        public void CopyRenumberFramesRefusesAWordAsStartNumberAndStopsAtATakenName()
        {
            using (CineToVidPro form = Ui.Start(null))
            {
                NewProject("MVTG");
                SaveFrames(Path.Combine(ProjectParameters.GetFrameDir(), "0"), "MVTG0", Color.Red, Color.Green);
                string taken = Path.Combine(ProjectParameters.GetFrameDir(), "T", "MVTGT000005.png");
                Directory.CreateDirectory(Path.GetDirectoryName(taken));
                File.WriteAllText(taken, "kept");

                using (RenameFrames dialog = new RenameFrames("EN", form))
                {
                    dialog.Show();
                    Ui.Call(dialog, "btnPlus1E_Click");
                    // A non-numeric start number must be refused with message 345 and reset to 1,
                    // leaving Exit usable.
                    Ui.Ctl(dialog, "txtStartNo").Text = "x";
                    Ui.Call(dialog, "btnRun_Click");
                    Assert.Equal(MSG.M[345], Ui.Ctl(dialog, "txtMessages").Text);
                    Assert.Equal("1", Ui.Ctl(dialog, "txtStartNo").Text);
                    Assert.True(Ui.Ctl(dialog, "btnExit").Enabled);

                    // With start 5 the first target, MVTGT000005.png, already exists, so the run
                    // must stop with message 349 and the file must keep 'kept'.
                    Ui.Ctl(dialog, "txtStartNo").Text = "5";
                    Ui.Call(dialog, "btnRun_Click");
                    WaitFor(() => Ui.Ctl(dialog, "btnExit").Enabled);
                    Assert.StartsWith(MSG.M[349], Ui.Ctl(dialog, "txtMessages").Text);
                }
                Assert.Equal("kept", File.ReadAllText(taken));
            }
        }

        [Fact]
        public void CopyRenumberFramesAfterASourceFolderChangeCopiesFromItsFirstFrame()
        {
            using (CineToVidPro form = Ui.Start(null))
            {
                NewProject("MVTH");
                SaveFrames(Path.Combine(ProjectParameters.GetFrameDir(), "0"), "MVTH0", Color.Red, Color.Green, Color.Blue);
                string[] one = SaveFrames(Path.Combine(ProjectParameters.GetFrameDir(), "1"), "MVTH1", Color.Yellow);

                using (RenameFrames dialog = new RenameFrames("EN", form))
                {
                    dialog.Show();
                    Ui.Call(dialog, "btnPlus1E_Click");
                    Ui.Call(dialog, "btnPlus1E_Click");
                    ((NumericUpDown)Ui.Ctl(dialog, "numericUpDownSubDir")).Value = 1;
                    Ui.Call(dialog, "btnRun_Click");
                    WaitFor(() => Ui.Ctl(dialog, "btnExit").Enabled);
                    Assert.StartsWith("1" + MSG.M[346], Ui.Ctl(dialog, "txtMessages").Text);
                }
                Assert.Equal(File.ReadAllBytes(one[0]), File.ReadAllBytes(Path.Combine(ProjectParameters.GetFrameDir(), "B", "MVTHB000000.png")));

                // Without a folder 0 the dialog opens on an empty list.
                Directory.Delete(Path.Combine(ProjectParameters.GetFrameDir(), "0"), true);
                // The dialog is never shown, so _fileListSLen is the count found at construction,
                // which is 0 without folder 0.
                using (RenameFrames dialog = new RenameFrames("EN", form))
                    Assert.Equal(0, Ui.Get<int>(dialog, "_fileListSLen"));
            }
        }

        [Fact]
        public void CopyRenumberFramesShowsFramesWithoutHoldingThemOpen()
        {
            using (CineToVidPro form = Ui.Start(null))
            {
                NewProject("MVTI");
                string[] frames = SaveFrames(Path.Combine(ProjectParameters.GetFrameDir(), "0"), "MVTI0", Color.Red, Color.Green);

                using (RenameFrames dialog = new RenameFrames("EN", form))
                {
                    dialog.Show();
                    // Moving the start to frame 1 shows it in picBoxStart; the fd listing proves
                    // the picture was loaded without keeping the file open.
                    Ui.Call(dialog, "btnPlus1S_Click");
                    Assert.NotNull(((PictureBox)Ui.Ctl(dialog, "picBoxStart")).Image);
                    Assert.DoesNotContain(frames[1], Directory.GetFiles("/proc/self/fd").Select(OpenFile));
                }
            }
        }
    }
}
