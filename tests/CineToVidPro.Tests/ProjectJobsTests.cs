/*
 * Drives the main form and its project dialogs through the Ui helper to check creating, selecting,
 * modifying and removing projects, the file commands, the delete commands and logging. Each test
 * makes a project base folder with Ui.NewProjectBase and starts the form with Ui.Start. Modal
 * dialogs are answered by a Ui.WhenShown handler registered before the menu handler that opens
 * them is called. Results are read from controls, from ProjectParameters statics, and from
 * Projects.txt and INI.txt on disk. Some tests start the form again with the tail of Projects.txt
 * to check what a restart keeps.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CineToVidPro.Tests
{
    public class ProjectJobsTests
    {
        /// <summary>
        /// Reads the file again on every access, so each assertion sees what the form has written
        /// up to that moment.
        /// </summary>
        static string ProjectsTxt { get { return File.ReadAllText(Path.Combine(Ui.InstallFolder, "Projects.txt")); } }

        [Fact]
        public void CreateProjectWritesEntryFoldersAndFilesAndAnswersAShortId()
        {
            string baseDir = Ui.NewProjectBase("XXXX");
            using (CineToVidPro form = Ui.Start(null))
            {
                string firstAnswer = null;
                // The handler runs only when the dialog opens at the call below, so it must be
                // registered first. The two-letter id is refused with message 150 and the dialog
                // stays open, so the same handler can try again with a four-letter id.
                Ui.WhenShown<CreateProject>(d =>
                {
                    CreateProject.basePath = baseDir;
                    Ui.Ctl(d, "txtNewProjDescr").Text = "Holiday 1970";
                    Ui.Ctl(d, "txtNewProjId").Text = "AB";
                    Ui.Call(d, "btnReturn_Click");
                    firstAnswer = Ui.Ctl(d, "txtMessages").Text;
                    Ui.Ctl(d, "txtNewProjId").Text = "holi";
                    Ui.Call(d, "btnReturn_Click");
                });
                Ui.Call(form, "createNewProjectToolStripMenuItem_Click");

                Assert.Equal(MSG.M[150], firstAnswer);
                // The id typed as "holi" is stored as "HOLI". While the form runs, the entry has a
                // space between id and description, not the star that the tests below see after
                // exit.
                Assert.Contains("HOLI Holiday 1970;" + baseDir, ProjectsTxt);
                foreach (string sub in new[] { "STRIPS", "FRAMES", "VIDEOS", "INI.txt", "LOG.txt", "ERRORS.txt" })
                    Assert.True(File.Exists(Path.Combine(baseDir, "HOLI", sub)) || Directory.Exists(Path.Combine(baseDir, "HOLI", sub)), sub);
                Assert.Equal("HOLI", Ui.Ctl(form, "lbl4CProjId").Text);

                // Its start strip gives the resolution and the film type's frame size without a restart,
                // and so does a change of film type; type 8 ticks "24 fps" with a rate of 24, type 11 "18 fps" with 18.
                File.Copy(Path.Combine(FrameJobsTests.Repo, "stubs", "scanner", "sample-strip.png"), Path.Combine(baseDir, "HOLI", "STRIPS", "HOLI0001.png"));
                // Naming a strip that exists in the STRIPS folder makes the form read it at once,
                // so resolution and frame size come from the copied sample image.
                Ui.Ctl(form, "txtPathSS").Text = "HOLI0001.png";
                Assert.Equal(2400, ProjectParameters.GetResolutionInt());
                Assert.Equal(new[] { 528, 392 }, new[] { ProjectParameters.GetFrameWidthInt(), ProjectParameters.GetFrameHeightInt() });
                ((ComboBox)Ui.Ctl(form, "cmbFilmType")).SelectedIndex = 8;
                Assert.True(((CheckBox)Ui.Ctl(form, "chkImgSec")).Checked);
                Assert.Equal(24, ProjectParameters.GetFramesSecInt());
                // EvaluateFPS answers with a text, here "24.0" for type 8.
                Assert.Equal("24.0", Ui.Call(form, "EvaluateFPS", 8));
                ((ComboBox)Ui.Ctl(form, "cmbFilmType")).SelectedIndex = 11;
                Assert.Equal(new[] { 528, 392 }, new[] { ProjectParameters.GetFrameWidthInt(), ProjectParameters.GetFrameHeightInt() });
                Assert.True(((CheckBox)Ui.Ctl(form, "chkImgSec")).Checked);
                Assert.Equal(18, ProjectParameters.GetFramesSecInt());
                ((CheckBox)Ui.Ctl(form, "chkImgSec")).Checked = false;
                Ui.Call(form, "exitToolStripMenuItem_Click");
            }
            // After a restart the unticked box and 24 fps stay.
            using (CineToVidPro form = Ui.Start(ProjectsTxt.Substring(ProjectsTxt.IndexOf("HOLI"))))
            {
                Assert.False(((CheckBox)Ui.Ctl(form, "chkImgSec")).Checked);
                Assert.Equal(24, ProjectParameters.GetFramesSecInt());

                // A second project in the same run starts with type 9 too.
                Ui.WhenShown<CreateProject>(d =>
                {
                    CreateProject.basePath = baseDir;
                    Ui.Ctl(d, "txtNewProjDescr").Text = "Second";
                    Ui.Ctl(d, "txtNewProjId").Text = "ABCD";
                    Ui.Call(d, "btnReturn_Click");
                });
                ((ComboBox)Ui.Ctl(form, "cmbFilmType")).SelectedIndex = 9;
                Ui.Call(form, "createNewProjectToolStripMenuItem_Click");
                Assert.Equal(9, ProjectParameters.GetFilmTypeInt());
                // An empty FilmType value in the new INI.txt would mean the type was not written.
                Assert.DoesNotContain("FilmType     =\r\n", File.ReadAllText(Path.Combine(baseDir, "ABCD", "INI.txt")));
            }
        }

        [Fact]
        public void StartReadsEntriesWithoutIdAndCreateTakesTheTemplatePickedAfterThem()
        {
            string baseDir = Ui.NewProjectBase("AAAA");
            // The first two lines have no well-formed id, yet the third entry, marked with a star,
            // is still loaded.
            using (CineToVidPro form = Ui.Start("XXXXX;x\nAB\nAAAA*first;" + baseDir))
            {
                Assert.Equal("AAAA", Ui.Ctl(form, "lbl4CProjId").Text);
                string template = null;
                Ui.WhenShown<CreateProject>(d =>
                {
                    ((ComboBox)Ui.Ctl(d, "cBxProjectIDs")).SelectedIndex = 2;
                    template = CreateProject.selTemplProj + ";" + CreateProject.basePath;
                    Ui.Ctl(d, "txtNewProjDescr").Text = "new";
                    Ui.Ctl(d, "txtNewProjId").Text = "NEWP";
                    Ui.Call(d, "btnReturn_Click");
                });
                Ui.Call(form, "createNewProjectToolStripMenuItem_Click");
                Assert.Equal("AAAA;" + baseDir, template);
                Ui.Call(form, "exitToolStripMenuItem_Click");
            }
            // After exit the star has moved from AAAA to the newly created NEWP, which became the
            // active project.
            Assert.Contains("AAAA first;" + baseDir, ProjectsTxt);
            Assert.Contains("NEWP*new;" + baseDir, ProjectsTxt);

            // A folder that cannot be made and an INI file that cannot be written give their codes.
            Directory.CreateDirectory(Path.Combine(baseDir, "EEEE"));
            // A plain file named FRAMES blocks the folder of that name, and InitProject answers
            // 12.
            File.WriteAllText(Path.Combine(baseDir, "EEEE", "FRAMES"), "");
            Assert.Equal(12, INIFile.InitProject("EEEE", baseDir));
            // FileShare.None keeps the file locked while the stream is open, so writing INI.txt
            // fails and InitProject answers 15.
            using (new FileStream(Path.Combine(baseDir, "AAAA", "INI.txt"), FileMode.Open, FileAccess.Read, FileShare.None))
                Assert.Equal(15, INIFile.InitProject("AAAA", baseDir));
        }

        [Fact]
        public void StartLoadsMarkedProjectThenSelectModifyRemoveAndExitKeepTheChoice()
        {
            string baseDir = Ui.NewProjectBase("AAAA");
            // InitProject answers 0 on success. BBBB gets its folders but is listed only through
            // the text given to Ui.Start below.
            Assert.Equal(0, INIFile.InitProject("BBBB", baseDir));
            string newBase = Path.Combine(baseDir, "moved");
            using (CineToVidPro form = Ui.Start("AAAA*first;" + baseDir + "\nBBBB second;" + baseDir))
            {
                Assert.Equal("AAAA", Ui.Ctl(form, "lbl4CProjId").Text);
                Assert.Equal(Path.Combine(baseDir, "AAAA", "STRIPS"), Ui.Ctl(form, "txtStripDir").Text);
                Assert.True(Ui.Ctl(form, "btnScanStrips").Enabled);

                // Select: the second project is loaded from its INI.txt.
                Ui.WhenShown<SelectProject>(d => { ((ComboBox)Ui.Ctl(d, "cBxDescriptions")).SelectedIndex = 1; Ui.Call(d, "btnReturn_Click"); });
                Ui.Call(form, "selectAnExistingProjectToolStripMenuItem_Click");
                Assert.Equal("BBBB", Ui.Ctl(form, "lbl4CProjId").Text);
                Assert.Equal(Path.Combine(baseDir, "BBBB", "FRAMES"), Ui.Ctl(form, "txtFrameDir").Text);

                // Modify: a new base folder for the first entry is written at once.
                Ui.WhenShown<SelectProject>(d =>
                {
                    ((ComboBox)Ui.Ctl(d, "cBxDescriptions")).SelectedIndex = 0;
                    Ui.Ctl(d, "txtNewBaseDir").Text = newBase;
                    Ui.Call(d, "btnChangeBaseDir_Click");
                    Ui.Call(d, "btnReturn_Click");
                });
                Ui.Call(form, "modifyAnExistingProjectEntryToolStripMenuItem_Click");
                // The new base folder is in Projects.txt before exit, so the change is saved when
                // the button is pressed.
                Assert.Contains("first;" + newBase, ProjectsTxt);

                // Remove: the active project is refused, the other one goes.
                string refusal = null;
                string[] left = null;
                // BBBB is the active project at this point, so removing it is refused with
                // messages 415 and 416 around its id. Removing AAAA at index 0 is done, and the
                // list is left with "second".
                Ui.WhenShown<SelectProject>(d =>
                {
                    ComboBox list = (ComboBox)Ui.Ctl(d, "cBxDescriptions");
                    list.SelectedIndex = 1;
                    Ui.Call(d, "btnRemove_Click");
                    refusal = Ui.Ctl(d, "txtMessages").Text;
                    list.SelectedIndex = 0;
                    Ui.Call(d, "btnRemove_Click");
                    left = list.Items.Cast<string>().ToArray();
                    Ui.Call(d, "btnReturn_Click");
                });
                Ui.Call(form, "removeAnExistingProjectToolStripMenuItem_Click");
                Assert.Equal(MSG.M[415] + "BBBB" + MSG.M[416], refusal);
                Assert.DoesNotContain("AAAA", ProjectsTxt);
                Assert.Equal(new[] { "second" }, left);
                // Removing an id that is not listed leaves the other entries as they are.
                ProjectFile.TheProjectFile.RemoveProject("ZZZZ");
                Assert.Contains("BBBB second;" + baseDir, ProjectsTxt);

                Ui.Call(form, "exitToolStripMenuItem_Click");
            }
            // On exit the active project's entry gets the star.
            Assert.Contains("BBBB*second;" + baseDir, ProjectsTxt);
            string projects = ProjectsTxt;
            using (CineToVidPro again = Ui.Start(projects.Substring(projects.IndexOf("BBBB"))))
                Assert.Equal("BBBB", Ui.Ctl(again, "lbl4CProjId").Text);
        }
            [Fact]
        public void CommandsShowFilesSaveDeleteAndLogging()
        {
            ProjectParameters.SetFrameType("JPG");
            string baseDir = Ui.NewProjectBase("CCCC");
            string project = Path.Combine(baseDir, "CCCC");
            // The editor is a shell script that appends its first argument to opened.txt. chmod
            // makes it executable, so this test needs a Unix-like system.
            string editor = Path.Combine(baseDir, "editor.sh"), opened = Path.Combine(baseDir, "opened.txt");
            File.WriteAllText(editor, "#!/bin/sh\necho \"$1\" >> " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + editor).WaitForExit();
            using (CineToVidPro form = Ui.Start("CCCC*third;" + baseDir))
            {
                // With no editor defined yet, the command answers with message 104.
                Ui.Call(form, "showINIFileToolStripMenuItem_Click");
                Assert.Equal(MSG.M[104], Ui.Ctl(form, "txtMessages").Text);

                // Define Commands and Files: the editor goes into INI.txt and the Projects.txt header.
                Ui.Call(form, "defineCommandsAndFilesToolStripMenuItem_Click");
                // The commands dialog is not shown modally, so it is looked up among the open
                // forms.
                DefCmdFiles commands = Application.OpenForms.OfType<DefCmdFiles>().Single();
                Ui.Ctl(commands, "txtEditor").Text = editor;
                Ui.Call(commands, "btnReturn_Click");
                Assert.Contains("TextEditor   =" + editor, File.ReadAllText(Path.Combine(project, "INI.txt")));
                Assert.Contains("/* TextEditor   " + editor, ProjectsTxt);

                Ui.Call(form, "showINIFileToolStripMenuItem_Click");
                Ui.Call(form, "showLogfileToolStripMenuItem_Click");
                // The editor runs as separate processes, so the test polls up to 50 times 100 ms
                // (5 s) until both paths have been written.
                for (int i = 0; i < 50 && (!File.Exists(opened) || File.ReadAllLines(opened).Length < 2); i++) System.Threading.Thread.Sleep(100);
                // Sorting makes the check independent of which process writes first.
                Assert.Equal(new[] { Path.Combine(project, "INI.txt"), Path.Combine(project, "LOG.txt") }, File.ReadAllLines(opened).OrderBy(l => l));

                Ui.Call(form, "saveParametersOfActiveProjectToolStripMenuItem_Click");
                Assert.StartsWith(MSG.M[91], Ui.Ctl(form, "txtMessages").Text);

                // Delete all scanned strips: Cancel keeps them, Confirm deletes them.
                string strip = Path.Combine(project, "STRIPS", "CCCC0001.jpg");
                File.WriteAllText(strip, "x");
                Ui.WhenShown<MessageBox>(d => Ui.Call(d, "btnCancel_Click"));
                Ui.Call(form, "deleteAllScannedStripsOfProjectToolStripMenuItem_Click");
                // Cancel ends the command with message 96.
                Assert.Equal(MSG.M[96], Ui.Ctl(form, "txtMessages").Text);
                Ui.WhenShown<MessageBox>(d => Ui.Call(d, "btnConfirm_Click"));
                Ui.Call(form, "deleteAllScannedStripsOfProjectToolStripMenuItem_Click");
                Assert.False(File.Exists(strip));

                // Delete all extracted frames: a folder with other files stays, the next folder goes all the same.
                string frames = Path.Combine(project, "FRAMES");
                foreach (string d in new[] { "1", "2" })
                {
                    Directory.CreateDirectory(Path.Combine(frames, d));
                    // Frames lie in numbered subfolders and are named with the project id, the
                    // folder number and six zeros.
                    File.WriteAllText(Path.Combine(frames, d, "CCCC" + d + "000000.jpg"), "x");
                }
                File.WriteAllText(Path.Combine(frames, "1", "notes.txt"), "x");
                Ui.WhenShown<MessageBox>(d => Ui.Call(d, "btnConfirm_Click"));
                Ui.Call(form, "deletAllExtractedFramesOfProjectToolStripMenuItem_Click");
                // The message starts with "2". Folder 1 is not removed because notes.txt is still
                // in it.
                Assert.Equal("2" + MSG.M[97], Ui.Ctl(form, "txtMessages").Text);
                Assert.Equal(new[] { "notes.txt" }, Directory.GetFiles(Path.Combine(frames, "1")).Select(Path.GetFileName));
                Assert.False(Directory.Exists(Path.Combine(frames, "2")));

                // Extended logging writes its notice; clearing the log file drops it.
                Ui.Get<ToolStripMenuItem>(form, "startExtendedLogging").Checked = true;
                Ui.Call(form, "startLoggingToolStripMenuItem_Click");
                Ui.Call(form, "saveParametersOfActiveProjectToolStripMenuItem_Click");
                LogFile.ReleaseLog();
                // The log is released before the file is read from the test.
                Assert.Contains(MSG.M[99], File.ReadAllText(Path.Combine(project, "LOG.txt")));
                // The log is opened again on the project folder, with a trailing separator, so
                // that clearing has a log file to act on.
                LogFile.InitLogFile(project + Path.DirectorySeparatorChar);
                Ui.Call(form, "clearLogfileToolStripMenuItem_Click");
                LogFile.ReleaseLog();
                Assert.DoesNotContain(MSG.M[99], File.ReadAllText(Path.Combine(project, "LOG.txt")));
                // LoggingActive is static, so it is switched off to keep later tests from logging.
                CineToVidPro.LoggingActive = false;
            }
        }
            [Fact]
        public void MainWindowFieldsCheckStripNamesAndFoldersAndStoreTheirValues()
        {
            string baseDir = Ui.NewProjectBase("DDDD");
            string project = Path.Combine(baseDir, "DDDD");
            File.WriteAllText(Path.Combine(project, "STRIPS", "DDDD0001.png"), "");
            File.WriteAllText(Path.Combine(project, "STRIPS", "DDDD0002.png"), "");
            using (CineToVidPro form = Ui.Start("DDDD*fourth;" + baseDir))
            {
                Control ss = Ui.Ctl(form, "txtPathSS");
                ss.Text = "EEEE0001.png";
                // A strip name with another project's id is refused with messages 65 and 67 around
                // the name, and the field turns red.
                Assert.Equal(MSG.M[65] + "EEEE0001.png" + MSG.M[67], Ui.Ctl(form, "txtMessages").Text);
                Assert.Equal(System.Drawing.Color.Red, ss.ForeColor);
                ss.Text = "DDDD0001.png";
                Ui.Ctl(form, "txtPathES").Text = "DDDD0002.png";
                Assert.Equal("DDDD0001.png", ProjectParameters.GetStartStrip());
                // Frame generation is enabled once valid start and end strips are set.
                Assert.True(Ui.Ctl(form, "btnGenFrames").Enabled);

                // Find with Cancel keeps the folder.
                Ui.CancelCommonDialog();
                ((Button)Ui.Ctl(form, "btnFindFD")).PerformClick();
                // A cancelled folder dialog reports messages 116 and 117 around "frame" and leaves
                // the frame folder and ErrorFd unchanged.
                Assert.Equal(MSG.M[116] + "frame" + MSG.M[117], Ui.Ctl(form, "txtMessages").Text);
                Assert.Equal(Path.Combine(project, "FRAMES"), ProjectParameters.GetFrameDir());
                Assert.Equal(0, form.ErrorFd);

                Ui.Ctl(form, "txtFrameDir").Text = Path.Combine(baseDir, "nowhere");
                // A frame folder that does not exist is reported, and while it stays set the
                // commands dialog does not open.
                Assert.Equal(MSG.M[71] + Path.Combine(baseDir, "nowhere") + MSG.M[72], Ui.Ctl(form, "txtMessages").Text);
                Ui.Call(form, "defineCommandsAndFilesToolStripMenuItem_Click");
                Assert.Empty(Application.OpenForms.OfType<DefCmdFiles>());

                // Every transport direction offered can be chosen.
                ComboBox directions = (ComboBox)Ui.Ctl(form, "cBxTransportDirection");
                Assert.Equal(ProjectParameters.directionItems, directions.Items.Cast<string>());
                // The last item is chosen first and then index 1, which is the value saved to
                // INI.txt below.
                directions.SelectedIndex = directions.Items.Count - 1;
                directions.SelectedIndex = 1;
                ((NumericUpDown)Ui.Ctl(form, "numericUpDownNo1Frame")).Value = 3;
                Ui.Call(form, "saveParametersOfActiveProjectToolStripMenuItem_Click");
                string ini = File.ReadAllText(Path.Combine(project, "INI.txt"));
                Assert.Contains("StartStrip   =DDDD0001.png", ini);
                Assert.Contains("FilmOrient   =" + ProjectParameters.directionItems[1], ini);
                Assert.Contains("NrFirstFrame =3", ini);

                Ui.Call(form, "btnReset_Click");
                // Reset empties the start strip field.
                Assert.Equal("", ss.Text);
            }
        }

        [Fact]
        public void OneMissingProjectFolderIsReportedAndKeepsTheCommandsDialogShut()
        {
            string baseDir = Ui.NewProjectBase("DDDE");
            string project = Path.Combine(baseDir, "DDDE");
            File.WriteAllText(Path.Combine(project, "STRIPS", "DDDE0001.png"), "");
            ProjectParameters.SetStartStrip("DDDE0001.png");
            ProjectParameters.SetEndStrip("DDDE0001.png");
            // The strip names are saved to INI.txt before the form starts.
            INIFile.SaveINIFile(ProjectParameters.GetINIFilePath());
            // Only the VIDEOS folder is missing.
            Directory.Delete(Path.Combine(project, "VIDEOS"));
            using (CineToVidPro form = Ui.Start("DDDE*fifth;" + baseDir))
            {
                Ui.Call(form, "defineCommandsAndFilesToolStripMenuItem_Click");
                Assert.Empty(Application.OpenForms.OfType<DefCmdFiles>());
                // The message is error 31 followed by the name of the missing folder setting.
                Assert.Equal(MSG.E[31] + "  VideoDir ", Ui.Ctl(form, "txtMessages").Text);
            }
        }
    }
}
