/*
 * Switches a running English main form to German and checks that a label, a button and the first
 * menu entry take German texts. A button whose German text is empty keeps its English caption. The
 * finally block restores English message tables and language code, so later tests sharing this
 * static state start in English.
 */
using System.Windows.Forms;
using Xunit;

namespace CineToVidPro.Tests
{
    public class SwitchLanguageTests
    {
        [Fact]
        public void SwitchToGermanCaptionsLabelsButtonsAndMenus()
        {
            CineToVidPro.LanguageCode = "EN";
            using (CineToVidPro form = new CineToVidPro())
            {
                form.Show();
                Application.DoEvents();
                try
                {
                    CineToVidPro.LanguageCode = "DE";
                    // The static code and the message tables are both switched before
                    // SwitchLanguage runs.
                    MSG.initalizeMessages("DE");
                    form.SwitchLanguage();
                    Assert.Equal("Filmtyp", form.Controls.Find("lblFilmType", true)[0].Text);
                    Assert.Equal("Streifen einscannen", form.Controls.Find("btnScanStrips", true)[0].Text);
                    Assert.Equal("Datei", ((MenuStrip)form.Controls.Find("menuStripC2V16", true)[0]).Items[0].Text);
                    Assert.Equal("Find", form.Controls.Find("btnFindES", true)[0].Text); // German L[89] is empty
                }
                finally
                {
                    MSG.initalizeMessages("EN");
                    CineToVidPro.LanguageCode = "EN";
                }
            }
        }
    }
}
