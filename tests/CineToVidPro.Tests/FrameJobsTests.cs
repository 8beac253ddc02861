/*
 * Drives the main form end to end on strips drawn by an external Python script. Each test builds a
 * project folder with NewProject and registers an answer to the sprocket-hole dialog with
 * AnswerHoleDialog ahead of the action that opens it. It then clicks buttons or calls handlers
 * through the Ui helpers, and pumps messages in WaitForWorkers until the extraction threads have
 * ended. Results are checked on disk: frame files in FRAMES/1, lines of INI.txt, ERRORS.txt and a
 * log written by a shutdown program put first on PATH. With StripAdvance =10, strip s yields
 * frames 10 s to 10 s + 9, which every expected frame list below relies on.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CineToVidPro.Tests
{
    /// <summary>Scan Strips, the extraction dialog and Generate Frames on synthetic Super 8 strips (shared/tools/genstrip.py).</summary>
    public class FrameJobsTests
    {
        /// <summary>
        /// Set once, when the class is first used; the stub scanner, the shutdown stub and
        /// genstrip.py are all found relative to it.
        /// </summary>
        internal static readonly string Repo = FindRepo();

        static string FindRepo()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory; // the test bin folder (not xunit's shadow copy)
            while (!File.Exists(Path.Combine(dir, "CineToVidPro.csproj"))) dir = Path.GetDirectoryName(dir);
            // The first folder upward that holds CineToVidPro.csproj; if no ancestor holds it,
            // GetDirectoryName ends at null and Path.Combine throws ArgumentNullException.
            return dir;
        }

        /// <summary>Project <paramref name="id"/> with strips id1000.png, id1001.png ... and its INI.txt; returns the base folder.</summary>
        static string NewProject(string id, int strips, string scanControl)
        {
            // The project itself is the id subfolder of this base, and its strips go to the STRIPS
            // folder inside it.
            string baseDir = Ui.NewProjectBase(id);
            string dir = Path.Combine(baseDir, id);
            for (int s = 0; s < strips; s++)
            {
                // Strip s is the id, then 1, then s padded to three digits: strip 2 of GENF is
                // GENF1002.png, matching the StartStrip and EndStrip lines below.
                string strip = Path.Combine(dir, "STRIPS", id + "1" + s.ToString("000") + ".png");
                // genstrip.py lies in shared/tools beside the repository folder; each strip gets
                // its own section number and its own map file in the base folder, and WaitForExit
                // puts every strip on disk before the form starts.
                using (Process p = Process.Start(new ProcessStartInfo("python3", Path.Combine(Repo, "..", "shared", "tools", "genstrip.py") +
                    " " + strip + " --section " + s + " --mapout " + Path.Combine(baseDir, "map" + s + ".json")) { UseShellExecute = false }))
                    p.WaitForExit();
            }
            // Lines are joined with CRLF and the trailing empty entry ends the file with one; with
            // no strips, StartStrip and EndStrip stay empty.
            File.WriteAllText(Path.Combine(dir, "INI.txt"), string.Join("\r\n", new[] {
                "ProjId       =" + id, "BasePath     =" + baseDir, "FilmType     =Super 8   18/24        (no ff)", "SoundType    =0",
                "FramesSec    =18", "StripDir     =" + Path.Combine(dir, "STRIPS"), "FrameDir     =" + Path.Combine(dir, "FRAMES"),
                "VideoDir     =" + Path.Combine(dir, "VIDEOS"), "StartStrip   =" + (strips > 0 ? id + "1000.png" : ""),
                "EndStrip     =" + (strips > 0 ? id + "1" + (strips - 1).ToString("000") + ".png" : ""), "StripAdvance =10",
                "NrFirstFrame =2", "FilmOrient   =toRight", "Resolution   =2400", "FrameWidth   =0", "FrameHeight  =0", "CustSize     =off",
                "FrameType    =PNG", "FrameExt     =off", "StabilizeImg =off", "RemoveScr    =off", "SharpenImg   =off", "NegativeFilm =off",
                "SetColor     =230", "AutBorderBend=0", "ScanControl  =" + scanControl, "" }));
            return baseDir;
        }

        /// <summary>Answers the sprocket-hole dialog: a click into the second hole from the right (5400,100), then OK.</summary>
        static void AnswerHoleDialog()
        {
            // The handler is registered here and runs inside the shown dialog, so tests call this
            // again for each later opening, as before the second extraction in the adjust test.
            Ui.WhenShown<SetInitialSprocketHolePosition>(d =>
            {
                PictureBox box = (PictureBox)Ui.Ctl(d, "pBxStrip");
                // Strip coordinates are divided by 800 over the image height: an image 400 px high
                // gives scale 2, so the click lands at (2700, 50) in box units.
                double scale = 800d / box.Image.Height;
                // OnMouseClick is protected, so it is invoked by reflection to run the box's
                // MouseClick handlers as a real left click would.
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(box, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)(5400 / scale), (int)(100 / scale), 0) });
                if (Ui.Ctl(d, "txtMessages").Text.StartsWith(MSG.M[371])) // else OK would show a message box
                    ((Button)Ui.Ctl(d, "btnOK")).PerformClick();
                else
                    d.DialogResult = DialogResult.Cancel;
            });
        }

        /// <summary>Pumps messages (the workers report through Invoke) until no worker thread is alive.</summary>
        static void WaitForWorkers(CineToVidPro form)
        {
            // A thread field that is still null counts as idle, so a run on one thread does not
            // wait on the other two.
            Func<bool> busy = () => new[] { "_genFrameThread1", "_genFrameThread2", "_genFrameThread3" }
                .Any(n => Ui.Get<Thread>(form, n) != null && Ui.Get<Thread>(form, n).IsAlive);
            // At most 600 rounds of 50 ms, about 30 s; DoEvents runs the Invoke calls the workers
            // wait on, without which they could not finish.
            for (int i = 0; i < 600 && busy(); i++) { Application.DoEvents(); Thread.Sleep(50); }
            // One more pump after the last thread ends lets messages still queued reach the form
            // before the asserts.
            Application.DoEvents();
        }

        static string[] Frames(string baseDir, string id)
        {
            string dir = Path.Combine(baseDir, id, "FRAMES", "1");
            // Sorted as strings; the six-digit padding makes that the numeric order of the
            // expected lists, and a missing folder gives an empty array, so polling before the
            // first frame is written does not throw.
            return Directory.Exists(dir) ? Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(f => f).ToArray() : new string[0];
        }

        static string Ini(string baseDir, string id) { return File.ReadAllText(Path.Combine(baseDir, id, "INI.txt")); }

        [Fact]
        public void ScanStripsHasTheScannerProgramWriteTheNextStrip()
        {
            // No strips; the scan control is the stub scanner program, which is expected to write
            // the next strip file.
            string baseDir = NewProject("SCAN", 0, Path.Combine(Repo, "stubs", "scanner", "scan-strips"));
            string strips = Path.Combine(baseDir, "SCAN", "STRIPS");
            // An empty SCAN1000.png takes strip 0, so the next strip expected is SCAN1001.png.
            File.WriteAllText(Path.Combine(strips, "SCAN1000.png"), "");
            using (CineToVidPro form = Ui.Start("SCAN*scan;" + baseDir))
            {
                ((Button)Ui.Ctl(form, "btnScanStrips")).PerformClick();
                string next = Path.Combine(strips, "SCAN1001.png");
                // Polls up to 100 times 50 ms, 5 s in all, for the file to appear.
                for (int i = 0; i < 100 && !File.Exists(next); i++) Thread.Sleep(50);
                Assert.True(File.Exists(next));

                // A strip folder whose path holds a space reaches the scanner whole.
                string spaced = Path.Combine(baseDir, "SCAN", "STRIPS 2");
                Directory.CreateDirectory(spaced);
                // The strip folder box now points at the new, empty folder, so the first strip
                // expected there is SCAN1000.png.
                Ui.Ctl(form, "txtStripDir").Text = spaced;
                ((Button)Ui.Ctl(form, "btnScanStrips")).PerformClick();
                next = Path.Combine(spaced, "SCAN1000.png");
                for (int i = 0; i < 100 && !File.Exists(next); i++) Thread.Sleep(50);
                Assert.True(File.Exists(next));
            }
        }

        [Fact]
        public void AdjustDialogMergesStartAndNextStripRefusesTooManyFramesStoresAFieldAndStartsExtraction()
        {
            // Two strips and an empty scan control.
            string baseDir = NewProject("ADJU", 2, "");
            using (CineToVidPro form = Ui.Start("ADJU*adjust;" + baseDir))
            {
                CineToVidPro.SecondMovieStripId = ""; // the menu looks the next strip up itself then
                AnswerHoleDialog();
                Ui.Call(form, "defineAdjustExtractionParametersToolStripMenuItem_Click");
                AdjustDialog dialog = form.TheAdjustDialog;
                // The dialog names the start strip and the one after it, ADJU1000.png and
                // ADJU1001.png.
                Assert.Equal(MSG.M[29] + "ADJU1000.png" + MSG.M[30] + "ADJU1001.png" + MSG.M[31], Ui.Ctl(dialog, "txtMessages").Text);

                // 2 + 12 frames need more than the 14 holes found: refused, 10 kept.
                ((NumericUpDown)Ui.Ctl(dialog, "numericUpDownStripAdvance")).Value = 12;
                // E[24] followed by the number of holes found, 14.
                Assert.Equal(MSG.E[24] + "14", Ui.Ctl(dialog, "txtMessages").Text);
                // The refused value is not stored: the project still has 10.
                Assert.Equal(10, ProjectParameters.GetStripAdvanceInt());
                ((NumericUpDown)Ui.Ctl(dialog, "numericUpDownStripAdvance")).Value = 10;
                ((NumericUpDown)Ui.Ctl(dialog, "numUpDwnScrW")).Value = 9;
                ((NumericUpDown)Ui.Ctl(dialog, "numericUpDownGateUDnew")).Value = 2;

                // Starting extraction opens the sprocket-hole dialog again, so a fresh answer is
                // registered.
                AnswerHoleDialog();
                ((Button)Ui.Ctl(dialog, "btnStartExtraction")).PerformClick();
                WaitForWorkers(form);
                // Values set in the dialog reach INI.txt, each line ending in CRLF.
                Assert.Contains("MaxScrWidth  =9\r\n", Ini(baseDir, "ADJU"));
                Assert.Contains("GateUpDown   =2\r\n", Ini(baseDir, "ADJU"));
                // Two strips of 10 frames: ADJU1000000.png to ADJU1000019.png.
                Assert.Equal(Enumerable.Range(0, 20).Select(n => "ADJU1" + n.ToString("000000") + ".png"), Frames(baseDir, "ADJU"));
                // Leaves the dialog through its Return handler before the form is disposed.
                Ui.Call(dialog, "btnReturn_Click");
            }
        }

        [Fact]
        public void AdjustDialogClosedWithItsCloseBoxSavesItsValues()
        {
            string baseDir = NewProject("ADJC", 2, "");
            using (CineToVidPro form = Ui.Start("ADJC*adjust;" + baseDir))
            {
                AnswerHoleDialog();
                Ui.Call(form, "defineAdjustExtractionParametersToolStripMenuItem_Click");
                AdjustDialog dialog = form.TheAdjustDialog;
                ((NumericUpDown)Ui.Ctl(dialog, "numericUpDownRot")).Value = 3;
                // Close, as the close box does, not Return: the form drops its reference and
                // FrameRot =3 is written.
                dialog.Close();
                Assert.Null(form.TheAdjustDialog);
                Assert.Contains("FrameRot     =3\r\n", Ini(baseDir, "ADJC"));
            }
        }

        [Fact]
        public void GenerateFramesOnThreeThreadsCutsEveryStripRecordsABrokenOneAndAsksForShutdown()
        {
            string baseDir = NewProject("GENF", 9, "");
            string strips = Path.Combine(baseDir, "GENF", "STRIPS");
            // Keeps only the first 2000 bytes of strip 2, a cut-off PNG that extraction has to
            // record as an error.
            File.WriteAllBytes(Path.Combine(strips, "GENF1002.png"), File.ReadAllBytes(Path.Combine(strips, "GENF1002.png")).Take(2000).ToArray());
            string shutdownLog = Path.Combine(Repo, "stubs", "shutdown", "shutdown-requests.log");
            // Lines already in the log are counted, so only requests from this run are checked.
            int shutdowns = File.Exists(shutdownLog) ? File.ReadAllLines(shutdownLog).Length : 0;
            string path = Environment.GetEnvironmentVariable("PATH");
            // The stub folder goes first on PATH, with the Unix ':' separator, so the shutdown
            // command resolves to the stub that writes the log; finally restores PATH.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Repo, "stubs", "shutdown") + ":" + path);
            try
            {
                using (CineToVidPro form = Ui.Start("GENF*generate;" + baseDir))
                {
                    // Start GENF1003 lies after end GENF1001; the message names the end strip
                    // first, both in capitals.
                    Ui.Ctl(form, "txtPathSS").Text = "GENF1003.png";
                    Ui.Ctl(form, "txtPathES").Text = "GENF1001.png";
                    ((Button)Ui.Ctl(form, "btnGenFrames")).PerformClick();
                    Assert.Equal(MSG.M[112] + "GENF1001.PNG" + MSG.M[113] + "GENF1003.PNG < .", Ui.Ctl(form, "txtMessages").Text);

                    Ui.Ctl(form, "txtPathSS").Text = "GENF1000.png";
                    Ui.Ctl(form, "txtPathES").Text = "GENF1008.png";
                    ((ComboBox)Ui.Ctl(form, "cBxThreads")).SelectedIndex = 2;
                    ((CheckBox)Ui.Ctl(form, "cBxShutDwn")).Checked = true;
                    AnswerHoleDialog();
                    ((Button)Ui.Ctl(form, "btnGenFrames")).PerformClick();
                    WaitForWorkers(form);
                }
            }
            finally { Environment.SetEnvironmentVariable("PATH", path); }

            // Nine strips on three threads, each thread on three: strips 0, 1 and 3-8 give frames 0-19 and 30-89,
            // 528 x 392, each of one colour, the colour genstrip gave it.
            int[] numbers = Enumerable.Range(0, 20).Concat(Enumerable.Range(30, 60)).ToArray();
            // 80 names: strip 2, the broken one, leaves the gap 20-29.
            Assert.Equal(numbers.Select(n => "GENF1" + n.ToString("000000") + ".png"), Frames(baseDir, "GENF"));
            Dictionary<int, Color> colours = new Dictionary<int, Color>();
            // Each map file pairs frame numbers with R, G and B; the regex also accepts negative
            // numbers, and a later file overwrites an equal key.
            foreach (string map in Directory.GetFiles(baseDir, "map*.json"))
                foreach (Match m in Regex.Matches(File.ReadAllText(map), "\"(-?\\d+)\": \\[(\\d+), (\\d+), (\\d+)\\]"))
                    colours[int.Parse(m.Groups[1].Value)] = Color.FromArgb(int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value), int.Parse(m.Groups[4].Value));
            foreach (int n in numbers)
                using (Bitmap frame = new Bitmap(Path.Combine(baseDir, "GENF", "FRAMES", "1", "GENF1" + n.ToString("000000") + ".png")))
                {
                    Assert.Equal(new Size(528, 392), frame.Size);
                    // Samples every 11th pixel both ways, 48 by 36 points per frame, each of which
                    // must match the map colour exactly.
                    for (int x = 0; x < frame.Width; x += 11)
                        for (int y = 0; y < frame.Height; y += 11)
                            Assert.Equal(colours[n].ToArgb(), frame.GetPixel(x, y).ToArgb());
                }
            // ERRORS.txt lists the broken strip's full path, with two spaces before it and one
            // after.
            Assert.Contains("  " + Path.Combine(strips, "GENF1002.png") + " ", File.ReadAllText(Path.Combine(baseDir, "GENF", "ERRORS.txt")));
            // Waits up to 5 s for a new line, then 500 ms more, so that a late second request
            // would still make Single fail.
            for (int i = 0; i < 100 && (!File.Exists(shutdownLog) || File.ReadAllLines(shutdownLog).Length == shutdowns); i++) Thread.Sleep(50);
            Thread.Sleep(500);
            // One request, after the last of the three threads.
            Assert.EndsWith("shutdown /s /t 0", File.ReadAllLines(shutdownLog).Skip(shutdowns).Single());
        }

        [Fact]
        public void GenerateFramesRecordsAStripWithoutSprocketHoles()
        {
            // Two strips; strip 1 is then drawn again by genstrip with no holes and no map file.
            string baseDir = NewProject("HOLE", 2, "");
            string blank = Path.Combine(baseDir, "HOLE", "STRIPS", "HOLE1001.png");
            using (Process p = Process.Start(new ProcessStartInfo("python3", Path.Combine(Repo, "..", "shared", "tools", "genstrip.py") +
                " " + blank + " --nholes 0") { UseShellExecute = false }))
                p.WaitForExit();
            using (CineToVidPro form = Ui.Start("HOLE*holes;" + baseDir))
            {
                ((ComboBox)Ui.Ctl(form, "cBxThreads")).SelectedIndex = 0;
                AnswerHoleDialog();
                ((Button)Ui.Ctl(form, "btnGenFrames")).PerformClick();
                WaitForWorkers(form);
            }
            // Strip 1 is a blank leader: no frames from it, and it is recorded as an error.
            Assert.Equal(Enumerable.Range(0, 10).Select(n => "HOLE1" + n.ToString("000000") + ".png"), Frames(baseDir, "HOLE"));
            // The blank strip's path is recorded in the same form as the broken strip in the test
            // above.
            Assert.Contains("  " + blank + " ", File.ReadAllText(Path.Combine(baseDir, "HOLE", "ERRORS.txt")));
        }

        [Fact]
        public void CancelActionStopsAfterTheStripBegunAndUpdateParametersReopensTheDialogOnIt()
        {
            // Three strips, cut on one thread.
            string baseDir = NewProject("CANC", 3, "");
            using (CineToVidPro form = Ui.Start("CANC*cancel;" + baseDir))
            {
                ((ComboBox)Ui.Ctl(form, "cBxThreads")).SelectedIndex = 0;
                AnswerHoleDialog();
                ((Button)Ui.Ctl(form, "btnGenFrames")).PerformClick();
                // Pumps until the first frame file appears, up to 400 times 10 ms, so the cancel
                // comes while strip 0 is being cut.
                for (int i = 0; i < 400 && Frames(baseDir, "CANC").Length == 0; i++) { Application.DoEvents(); Thread.Sleep(10); }
                ((Button)Ui.Ctl(form, "btnCancelAction")).PerformClick();
                WaitForWorkers(form);
                // The cancel is seen when the next strip begins; that strip is still cut, the last one not.
                Assert.Equal(Enumerable.Range(0, 20).Select(n => "CANC1" + n.ToString("000000") + ".png"), Frames(baseDir, "CANC"));
                // After the cancel, Update Parameters is enabled.
                Assert.True(Ui.Ctl(form, "btnParameterUpdate").Enabled);

                // Registered again for the sprocket-hole dialog that opens when Update Parameters
                // is pressed.
                AnswerHoleDialog();
                ((Button)Ui.Ctl(form, "btnParameterUpdate")).PerformClick();
                // The start strip moves to CANC1001.png, and the adjust dialog names it and the
                // strip after it.
                Assert.Equal("CANC1001.png", Ui.Ctl(form, "txtPathSS").Text);
                Assert.Equal(MSG.M[29] + "CANC1001.png" + MSG.M[30] + "CANC1002.png" + MSG.M[31], Ui.Ctl(form.TheAdjustDialog, "txtMessages").Text);
                Ui.Call(form.TheAdjustDialog, "btnReturn_Click");
            }
        }
    }
}
