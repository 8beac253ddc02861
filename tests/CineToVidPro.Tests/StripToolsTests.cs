/*
 * Drives the main form's tool and option menus and checks their dialogs against files on disk.
 * Each test makes a temporary base folder with a project through Ui.NewProjectBase and starts the
 * form on a one-line Projects.txt through Ui.Start. It then invokes private handlers by reflection
 * and asserts on control texts, static ProjectParameters values, the project's INI.txt or
 * ERRORS.txt. The image viewer is replaced by a shell script that logs each path it is given to
 * viewed.txt. Viewed polls that log, so the show buttons are checked without any window opening.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CineToVidPro.Tests
{
    public class StripToolsTests
    {
        /// <summary>
        /// Returns the whole INI.txt of project id under baseDir, so assertions can search it for
        /// stored parameter lines with their CRLF endings.
        /// </summary>
        static string Ini(string baseDir, string id) { return File.ReadAllText(Path.Combine(baseDir, id, "INI.txt")); }

        /// <summary>A viewer script that appends its argument to viewed.txt in the base folder.</summary>
        static string Viewer(string baseDir)
        {
            string viewer = Path.Combine(baseDir, "viewer.sh");
            // The script only appends its first argument as a line, so an empty strip file is
            // enough and each viewer call leaves exactly one line.
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" >> " + Path.Combine(baseDir, "viewed.txt") + "\n");
            // WaitForExit makes sure the script is executable before it is handed to the program.
            // This needs a Unix shell and chmod.
            System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
            return viewer;
        }

        static string[] Viewed(string baseDir)
        {
            string viewed = Path.Combine(baseDir, "viewed.txt");
            // The viewer runs as a separate process, so the log is polled up to 50 times at 100
            // ms, about five seconds. If it never appears, ReadAllLines throws and the test fails.
            for (int i = 0; i < 50 && !File.Exists(viewed); i++) System.Threading.Thread.Sleep(100);
            // One more pause gives the script time to finish writing before the file is read.
            System.Threading.Thread.Sleep(100);
            return File.ReadAllLines(viewed);
        }

        [Fact]
        public void FrameSavingParametersRefuseQualityOver100AndStorePngInIni()
        {
            // Frame type is static and survives earlier tests, so it is fixed before the project
            // and form are set up.
            ProjectParameters.SetFrameType("JPG");
            string baseDir = Ui.NewProjectBase("FSAV");
            // The project line is the id, '*', a text, ';' and the base folder. Ui.Start writes it
            // after nine header lines.
            using (CineToVidPro form = Ui.Start("FSAV*saving;" + baseDir))
            {
                // With no arguments, Ui.Call passes the form and EventArgs.Empty as sender and
                // event arguments.
                Ui.Call(form, "setFrameSavingParametersToolStripMenuItem_Click");
                // The handler returns with the dialog still open, so it is found in
                // Application.OpenForms. Single fails the test if none or two are open.
                FrameSavingParameters dialog = Application.OpenForms.OfType<FrameSavingParameters>().Single();
                Ui.Ctl(dialog, "txtCompRate").Text = "150";
                Ui.Call(dialog, "btnApply_Click");
                Assert.Equal(MSG.M[172], Ui.Ctl(dialog, "txtMessages").Text);
                // A quality of 150 is refused: the message appears and the text falls back to 80.
                Assert.Equal("80", Ui.Ctl(dialog, "txtCompRate").Text);

                ((CheckBox)Ui.Ctl(dialog, "chk_PNG")).Checked = true;
                Ui.Call(dialog, "btnApply_Click");
                Assert.True(dialog.IsDisposed);
                // After PNG is chosen, Apply closes the dialog and writes the padded keys, with
                // JPG quality stored as 0.
                Assert.Contains("FrameType    =PNG\r\nJPGCompRate  =0\r\n", Ini(baseDir, "FSAV"));
            }
        }

        [Fact]
        public void FrameSavingParametersOfferQuality80ForJpgAfterPngAndOnReset()
        {
            ProjectParameters.SetFrameType("PNG");
            string baseDir = Ui.NewProjectBase("FSAW");
            using (CineToVidPro form = Ui.Start("FSAW*saving;" + baseDir))
            {
                Ui.Call(form, "setFrameSavingParametersToolStripMenuItem_Click");
                FrameSavingParameters dialog = Application.OpenForms.OfType<FrameSavingParameters>().Single();
                ((CheckBox)Ui.Ctl(dialog, "chk_JPG")).Checked = true;
                // Switching from PNG to JPG fills in 80 as the quality.
                Assert.Equal("80", Ui.Ctl(dialog, "txtCompRate").Text);

                TrackBar slider = (TrackBar)Ui.Ctl(dialog, "trackBarJPGQuality");
                slider.Value = 30;
                // Setting Value does not raise Scroll, so the handler is called by hand to carry
                // 30 into the text before Reset.
                Ui.Call(dialog, "trackBarJPGQuality_Scroll");
                Ui.Call(dialog, "btnReset_Click");
                Assert.Equal(80, slider.Value);
                Assert.Equal("80", Ui.Ctl(dialog, "txtCompRate").Text);
                // Nothing here closes the dialog, so it is disposed to keep it out of OpenForms
                // for later Single lookups.
                dialog.Dispose();
            }
        }

        [Fact]
        public void SharpeningParametersRefuseContrastOutOfRangeAndStoreModifiedMatrix()
        {
            // An empty matrix string clears any matrix left by an earlier test.
            ProjectParameters.SetSharpMatrix("");
            string baseDir = Ui.NewProjectBase("SHRP");
            // Expected texts are built with the program's own decimal separator, so they hold
            // under any culture.
            string sep = ProjectParameters.getDecimalSeparator();
            using (CineToVidPro form = Ui.Start("SHRP*sharp;" + baseDir))
            {
                Ui.Call(form, "defineSharpeningParametersToolStripMenuItem_Click");
                Sharpening_Parameters dialog = form.Sharpening_ParametersDialog;
                Ui.Ctl(dialog, "tBxContrast").Text = "5";
                Ui.Call(dialog, "btnSetMod_Click");
                Assert.Equal(MSG.M[424], Ui.Ctl(dialog, "tbxMessages").Text);
                // A contrast of 5 is out of range: the message appears and the form's contrast
                // stays 1.
                Assert.Equal(1f, form._theContrast);

                Ui.Ctl(dialog, "tBxContrast").Text = "1" + sep + "2";
                Ui.Call(dialog, "btnSetMod_Click");
                Ui.Call(dialog, "btnReturn_Click");
                Assert.Null(form.Sharpening_ParametersDialog);
                Ui.Call(form, "saveParametersOfActiveProjectToolStripMenuItem_Click");
                // Trace: radius 3 and contrast 1.2 are saved as "3,00;1,20;05" (with the current
                // separator), two decimals each, followed by the untouched last part.
                Assert.Contains("SharpenMatrix=3" + sep + "00;1" + sep + "20;05\r\n", Ini(baseDir, "SHRP"));
            }
        }

        [Fact]
        public void SharpeningParametersTakeBalancedForAStoredStringTooLongRefuseTextAndReturnAfterAPreset()
        {
            string baseDir = Ui.NewProjectBase("SHRQ");
            string sep = ProjectParameters.getDecimalSeparator();
            using (CineToVidPro form = Ui.Start("SHRQ*sharp;" + baseDir))
            {
                // Set after start-up, just before the dialog opens, with three decimals each.
                ProjectParameters.SetSharpMatrix("3" + sep + "000;1" + sep + "000;05");
                Ui.Call(form, "defineSharpeningParametersToolStripMenuItem_Click");
                Sharpening_Parameters dialog = form.Sharpening_ParametersDialog;
                Assert.Equal("3" + sep + "00", Ui.Ctl(dialog, "tBxRadius").Text);
                // The dialog shows the radius with two decimals, and the stored string reads back
                // as "3,00;1,00;05".
                Assert.Equal("3" + sep + "00;1" + sep + "00;05", ProjectParameters.GetSharpMatrixString());

                Ui.Ctl(dialog, "tBxRadius").Text = "abc";
                Ui.Call(dialog, "btnSetMod_Click");
                // Non-numeric radius text gets the same message as the out-of-range contrast.
                Assert.Equal(MSG.M[424], Ui.Ctl(dialog, "tbxMessages").Text);
                Ui.Call(dialog, "btnBalanced_Click");
                Ui.Call(dialog, "btnReturn_Click");
                // After the Balanced preset, Return closes the dialog and clears the form's
                // reference to it.
                Assert.Null(form.Sharpening_ParametersDialog);
            }
        }

        [Fact]
        public void OptionsSwitchSharpeningScratchRemovalAndStabilisingWithItsParameters()
        {
            ProjectParameters.SetSharpenImgFromBool(false);
            ProjectParameters.SetRemoveScratchesBool(false);
            // Starting states are set so each click below has a known effect.
            ProjectParameters.SetStabilizeImgFromBool(true);
            string baseDir = Ui.NewProjectBase("OPTS");
            using (CineToVidPro form = Ui.Start("OPTS*options;" + baseDir))
            {
                // Get reads the private menu field, and PerformClick raises Click as a user click
                // would.
                Ui.Get<ToolStripMenuItem>(form, "sharpenImagesStripMenuItem").PerformClick();
                Ui.Get<ToolStripMenuItem>(form, "removeScratchesToolStripMenuItem").PerformClick();
                Assert.True(ProjectParameters.GetSharpenImgBool());
                Assert.True(ProjectParameters.GetRemoveScratchesBool());
                // The label text reflects that sharpening is now on.
                Assert.Equal(MSG.L[349], Ui.Ctl(form, "lblSharpenImg").Text);

                // Stabilising is on; the first click switches it off, the second opens the dialog.
                ToolStripMenuItem stabilise = Ui.Get<ToolStripMenuItem>(form, "performRawStabilisationToolStripMenuItem");
                stabilise.PerformClick();
                Assert.False(ProjectParameters.GetStabilizeImgBool());
                stabilise.PerformClick();
                StabilizingParameter dialog = form.TheStabilizingParameter;
                // Non-numeric text changes none of the four values and keeps the dialog open.
                int colDifference = GetStabilizedFramePosition.theColDifference;
                // A valid 44 next to an invalid step count must still leave every value unchanged.
                Ui.Ctl(dialog, "txtCompDiff").Text = "44";
                Ui.Ctl(dialog, "txtXSteps").Text = "x";
                Ui.Call(dialog, "btnApply_Click");
                Assert.Equal(colDifference, GetStabilizedFramePosition.theColDifference);
                Assert.False(dialog.IsDisposed);
                Ui.Call(dialog, "btnSetDefault_Click");
                Ui.Call(dialog, "btnApply_Click");
                Assert.True(ProjectParameters.GetStabilizeImgBool());
                // Defaults then Apply switch stabilising back on, with both the colour difference
                // and the threshold at 20.
                Assert.Equal(20, GetStabilizedFramePosition.theColDifference);
                Assert.Equal(20, GetStabilizedFramePosition.theThresholdPercentage);
            }
        }

        [Fact]
        public void PropertiesOfFirstStripShowNameAndSize()
        {
            string baseDir = Ui.NewProjectBase("PROP");
            using (Bitmap strip = new Bitmap(60, 20))
            {
                // A real 60 by 20 PNG, because the properties dialog reports its pixel size.
                strip.Save(Path.Combine(baseDir, "PROP", "STRIPS", "PROP0001.png"), ImageFormat.Png);
            }
            using (CineToVidPro form = Ui.Start("PROP*properties;" + baseDir))
            {
                Ui.Ctl(form, "txtPathSS").Text = "PROP0001.png";
                Ui.Call(form, "propertiesOfFirstStripToolStripMenuItem_Click");
                StripProperties dialog = Application.OpenForms.OfType<StripProperties>().Single();
                // The name is shown after two leading spaces.
                Assert.Equal("  PROP0001.png", Ui.Ctl(dialog, "txtStripName").Text);
                Assert.Equal("60", Ui.Ctl(dialog, "txtDimWidth").Text);
                Assert.Equal("20", Ui.Ctl(dialog, "txtDimHeight").Text);
                Ui.Call(dialog, "btnReturn_Click");
            }
        }

        [Fact]
        public void CalcStripOrFrameNrChecksIdConvertsBothWaysAndShowsStrip()
        {
            ProjectParameters.SetFrameType("JPG");
            string baseDir = Ui.NewProjectBase("CALC");
            // An empty file is enough: the strip only has to exist for the viewer call.
            File.WriteAllText(Path.Combine(baseDir, "CALC", "STRIPS", "CALC0002.png"), "");
            using (CineToVidPro form = Ui.Start("CALC*calc;" + baseDir))
            {
                // Only the strip advance matters for the conversions traced below.
                ProjectParameters.SetFilmTypeFromInt(12);  // Super 8 max - 24: 24 fps film
                ProjectParameters.SetFramesSecFromInt(24);
                ProjectParameters.SetStripAdvanceFromInt(10);
                ProjectParameters.SetImgViewer(Viewer(baseDir));
                Ui.Call(form, "calcStripOrFrameNrToolStripMenuItem_Click");
                FrameToStrip dialog = Application.OpenForms.OfType<FrameToStrip>().Single();
                Control frame = Ui.Ctl(dialog, "tBxFrame"), strip = Ui.Ctl(dialog, "tBxStrip"), messages = Ui.Ctl(dialog, "txtMessages");

                strip.Text = "ABCD0002.png";
                Ui.Call(dialog, "btnCalculate_Click");
                // A strip from another project is reported with the project id and the strip's
                // base name appended to the message.
                Assert.Equal(MSG.M[176] + " CALC ABCD0002", messages.Text);

                strip.Text = "CALC0002.png";
                Ui.Call(dialog, "btnCalculate_Click");
                // Trace: strip 0002 with advance 10 gives frame 20. The frame name is the id with
                // seven digits, and the extension comes from the JPG frame type.
                Assert.Equal("CALC0000020.jpg", frame.Text);

                frame.Text = "CALC0000035.jpg";
                strip.Text = "";
                Ui.Call(dialog, "btnCalculate_Click");
                // Trace: frame 35 divided by advance 10 gives 3.5, shown as strip 0003, so the
                // fraction is dropped.
                Assert.Equal("CALC0003.jpg", strip.Text);

                // A number part that is no number, or a name too short, is reported.
                frame.Text = "";
                strip.Text = "CALC0x02.png";
                Ui.Call(dialog, "btnCalculate_Click");
                Assert.Equal(MSG.M[175], messages.Text);
                frame.Text = "CALC00000a5.jpg";
                strip.Text = "";
                Ui.Call(dialog, "btnCalculate_Click");
                Assert.Equal(MSG.M[175], messages.Text);
                frame.Text = "CAL";
                Ui.Call(dialog, "btnShow1_Click");
                // A name shorter than expected gets the message with 11 appended.
                Assert.Equal(MSG.M[177] + "11", messages.Text);
                frame.Text = "";
                Ui.Call(dialog, "btnPlusF_Click");
                // An empty frame field with the plus button gives the same message.
                Assert.Equal(MSG.M[177] + "11", messages.Text);

                strip.Text = "CALC0002.png";
                Ui.Call(dialog, "btnShow2_Click");
                // Show passes the full path in the project's STRIPS folder to the viewer exactly
                // once.
                Assert.Equal(new[] { Path.Combine(baseDir, "CALC", "STRIPS", "CALC0002.png") }, Viewed(baseDir));
                Ui.Call(dialog, "btnReturn_Click");
            }
        }

        [Fact]
        public void HandleDetectedErrorsListsOnlyTheStripRecordsOfTheErrorFile()
        {
            string baseDir = Ui.NewProjectBase("ERRL");
            string failed = Path.Combine(baseDir, "ERRL", "STRIPS", "ERRL0005.png");
            using (CineToVidPro form = Ui.Start("ERRL*errors;" + baseDir))
            {
                // As Generate Frames records a failed strip: its path with a time stamp, then the count.
                ErrorFile.WriteToError(failed, true, 0);
                // The count line is written without the path flag and follows the path record.
                ErrorFile.WriteToError("3" + MSG.M[134], false, 0);
                Ui.Call(form, "handleDetectedErrorsToolStripMenuItem_Click");
                StripCorrection dialog = form.TheStripCorrectionDialog;
                ListBox list = (ListBox)Ui.Ctl(dialog, "listBoxErrors");

                // Two lines were written but one strip record is counted.
                Assert.Equal("1 " + MSG.M[401], Ui.Ctl(dialog, "txtMessages").Text);
                // List rows are padded, so the path is compared after trimming.
                Assert.Equal(failed, ((string)list.Items[0]).Trim());
                // A continuation row is indented four spaces, and only the first 20 characters of
                // the message are compared.
                Assert.StartsWith("    3" + MSG.M[134].Substring(0, 20), (string)list.Items[1]);
                Ui.Call(dialog, "btnExit_Clicked");

                // Errors after the dialog are recorded again.
                ErrorFile.WriteToError("ERRL0006.png", true, 0);
                // Once the dialog exits, writing to the project's ERRORS.txt works again.
                Assert.Contains("ERRL0006.png", File.ReadAllText(Path.Combine(baseDir, "ERRL", "ERRORS.txt")));
            }
        }

        [Fact]
        public void HandleDetectedErrorsShowsSelectedStripAndSetsStartAndEndStrip()
        {
            string baseDir = Ui.NewProjectBase("ERRS");
            // The strips sit in a folder whose name has a space, not in STRIPS, so full paths from
            // the error file are used as they stand.
            string strips = Path.Combine(baseDir, "ERRS", "old scans");
            Directory.CreateDirectory(strips);
            foreach (string name in new[] { "ERRS0004.png", "ERRS0005.png", "ERRS0006.png" })
                File.WriteAllText(Path.Combine(strips, name), "");
            using (CineToVidPro form = Ui.Start("ERRS*errors;" + baseDir))
            {
                ProjectParameters.SetImgViewer(Viewer(baseDir));
                ErrorFile.WriteToError(Path.Combine(strips, "ERRS0005.png"), true, 0);
                ErrorFile.WriteToError("3" + MSG.M[134], false, 0);
                // As Generate Frames records a file in the strip folder whose name has no strip number.
                ErrorFile.WriteToError(Path.Combine(strips, "notes.txt"), true, 17);
                ErrorFile.WriteToError("Probably formatting error in Strip " + Path.Combine(strips, "notes.txt"), false, 0);
                Ui.Call(form, "handleDetectedErrorsToolStripMenuItem_Click");
                StripCorrection dialog = form.TheStripCorrectionDialog;
                ListBox list = (ListBox)Ui.Ctl(dialog, "listBoxErrors");

                Ui.Call(dialog, "btnSelStrip_Click");
                // With no row selected, Select Strip only reports a message.
                Assert.Equal(MSG.M[400], Ui.Ctl(dialog, "txtMessages").Text);

                // A continuation row is no strip name: the strips stay.
                ProjectParameters.SetStartStrip("ERRS0006.png");
                // Row 1 is the count line and the other row is the notes.txt record. Both are
                // refused, and the start strip set just before stays.
                foreach (int row in new[] { 1, list.Items.Cast<string>().ToList().FindIndex(r => r.EndsWith("notes.txt")) })
                {
                    list.SelectedIndex = row;
                    Ui.Call(dialog, "btnExtractFrames_Clicked");
                    Assert.Equal(MSG.M[403], Ui.Ctl(dialog, "txtMessages").Text);
                    Assert.Equal("ERRS0006.png", ProjectParameters.GetStartStrip());
                }

                list.SelectedIndex = 0;
                Ui.Call(dialog, "btnSelStrip_Click");
                // Row 0 sends its full path, space included, to the viewer as one argument.
                Assert.Equal(new[] { Path.Combine(strips, "ERRS0005.png") }, Viewed(baseDir));
                ((CheckBox)Ui.Ctl(dialog, "cBxUsePreStrip")).Checked = true;
                ((CheckBox)Ui.Ctl(dialog, "cBxUsePostStrip")).Checked = true;
                Ui.Call(dialog, "btnExtractFrames_Clicked");
                Assert.Equal("ERRS0004.png", ProjectParameters.GetStartStrip());
                // With both neighbour boxes checked, start and end become the strips on each side
                // of 0005, 0004 and 0006.
                Assert.Equal("ERRS0006.png", ProjectParameters.GetEndStrip());
                Ui.Call(dialog, "btnExit_Clicked");
            }
        }
    }
}
