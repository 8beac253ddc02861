using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CineToVidPro.Tests
{
    public class ProjectJobsTests
    {
        static string ProjectsTxt { get { return File.ReadAllText(Path.Combine(Ui.InstallFolder, "Projects.txt")); } }

        [Fact]
        public void CreateProjectWritesEntryFoldersAndFilesAndAnswersAShortId()
        {
            string baseDir = Ui.NewProjectBase("XXXX");
            using (CineToVidPro form = Ui.Start(null))
            {
                string firstAnswer = null;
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
                Assert.Contains("HOLI Holiday 1970;" + baseDir, ProjectsTxt);
                foreach (string sub in new[] { "STRIPS", "FRAMES", "VIDEOS", "INI.txt", "LOG.txt", "ERRORS.txt" })
                    Assert.True(File.Exists(Path.Combine(baseDir, "HOLI", sub)) || Directory.Exists(Path.Combine(baseDir, "HOLI", sub)), sub);
                Assert.Equal("HOLI", Ui.Ctl(form, "lbl4CProjId").Text);
            }
        }

        [Fact]
        public void StartLoadsMarkedProjectThenSelectModifyRemoveAndExitKeepTheChoice()
        {
            string baseDir = Ui.NewProjectBase("AAAA");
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
                Assert.Contains("first;" + newBase, ProjectsTxt);

                // Remove: the active project is refused, the other one goes.
                string refusal = null;
                Ui.WhenShown<SelectProject>(d =>
                {
                    ComboBox list = (ComboBox)Ui.Ctl(d, "cBxDescriptions");
                    list.SelectedIndex = 1;
                    Ui.Call(d, "btnRemove_Click");
                    refusal = Ui.Ctl(d, "txtMessages").Text;
                    list.SelectedIndex = 0;
                    Ui.Call(d, "btnRemove_Click");
                    Ui.Call(d, "btnReturn_Click");
                });
                Ui.Call(form, "removeAnExistingProjectToolStripMenuItem_Click");
                Assert.Equal(MSG.M[415] + "BBBB" + MSG.M[416], refusal);
                Assert.DoesNotContain("AAAA", ProjectsTxt);

                Ui.Call(form, "exitToolStripMenuItem_Click");
            }
            Assert.Contains("BBBB*second;" + baseDir, ProjectsTxt);
            string projects = ProjectsTxt;
            using (CineToVidPro again = Ui.Start(projects.Substring(projects.IndexOf("BBBB"))))
                Assert.Equal("BBBB", Ui.Ctl(again, "lbl4CProjId").Text);
        }
    }
}
