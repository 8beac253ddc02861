using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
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
            using (Bitmap b = new Bitmap(new MemoryStream(File.ReadAllBytes(file))))
                return b.GetPixel(4, 3).ToArgb();
        }

        static void WaitFor(Func<bool> done)
        {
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
                string frames1 = Path.Combine(ProjectParameters.GetFrameDir(), "1");
                SaveFrames(frames1, "MVTA1", Color.Red, Color.Green, Color.Blue);
                string avsDir = Path.Combine(baseDir, "AviSynth_Scripts");
                Directory.CreateDirectory(avsDir);
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AviSynth_Scripts", "00_AvsSkeleton.txt"), Path.Combine(avsDir, "00_AvsSkeleton.txt"));
                ProjectParameters.SetFilmGenType("VDAV");
                Ui.Get<ToolStripMenuItem>(form, "invokeVirtualDubAviSynthWithoutScriptToolStripMenuItem").Checked = false;

                Ui.Call(form, "btnGenMovie_Click");
                foreach (Form f in Application.OpenForms)
                    if (f is VDAvsSelection) { f.Dispose(); break; }

                string avs = File.ReadAllText(Path.Combine(avsDir, "MVTA_1.avs"));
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
                string raw = Path.Combine(ProjectParameters.GetVideoDir(), "MVTB.raw");

                Ui.Call(form, "callSoundEditorToolStripMenuItem_Click");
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
                SaveFrames(ProjectParameters.GetStripDir(), "MVTC", Color.Red, Color.Green);
                ProjectParameters.SetPNGOptimizer("/usr/bin/optipng");
                string log = Path.Combine(baseDir, "MVTC", "PNGOpti.log");

                using (OptiPNG dialog = new OptiPNG("EN", form))
                {
                    dialog.Show();
                    Ui.Call(dialog, "btnRun_Click");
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
                ProjectParameters.SetLastCleanImg(frames[1]);

                Ui.Call(form, "cleanFramesToolStripMenuItem_Click");
                Application.DoEvents();
                Ui.Call(form.TheImageCleanerDialog, "btnPrevToAct_Click");
                form.TheImageCleanerDialog.ExitDialog();

                Assert.Equal(Color.Red.ToArgb(), ColourOf(frames[1]));
                Assert.Equal(Color.Blue.ToArgb(), ColourOf(frames[2]));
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
                Assert.Equal(3, Directory.GetFiles(target).Length);
                for (int i = 0; i < 3; i++)
                    Assert.Equal(File.ReadAllBytes(frames[i]), File.ReadAllBytes(Path.Combine(target, "MVTET00000" + (5 + i) + ".png")));
            }
        }
    }
}
