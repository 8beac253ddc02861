/*
 * Checks the main form's start-up when no Projects.txt sits beside the program assembly. The
 * caption must begin with a message text and carry the version, btnGenFrames must be disabled, and
 * Projects.txt must exist afterwards. Parallel runs are off because the tests share static
 * settings and that one file.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CineToVidPro.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartWithoutProjectShowsTextsAndDisablesProjectJobs()
        {
            string projects = Path.Combine(Path.GetDirectoryName(typeof(CineToVidPro).Assembly.Location), "Projects.txt");
            File.Delete(projects);
            // Static state survives earlier tests, so the previous project id and the language are
            // reset before the form is built.
            ProjectFile.PrevProjId = "";
            CineToVidPro.LanguageCode = "EN";
            using (CineToVidPro form = new CineToVidPro())
            {
                form.Show();
                Application.DoEvents();
                Assert.StartsWith(MSG.C[13], form.Text);
                Assert.Contains(CineToVidPro.ActVersion, form.Text);
                Assert.False(form.Controls.Find("btnGenFrames", true)[0].Enabled);
                Assert.True(File.Exists(projects));
            }
        }
    }
}
