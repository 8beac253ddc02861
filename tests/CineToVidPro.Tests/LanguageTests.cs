/*
 * Drives the language dialog from the main window's Options menu and checks that the window title,
 * the menu text and the open About box follow the chosen language. PerformClick on the menu item
 * shows SelectYourLanguage modally and does not return until the dialog closes. ChangeLanguage
 * therefore starts a WinForms timer first; the timer's Tick runs inside the dialog's message loop,
 * sets the radio button and presses Confirm or Cancel.
 */
using System.Windows.Forms;
using Xunit;

namespace CineToVidPro.Tests
{
    public class LanguageTests
    {
        // Opens Options > Change the used language; while the modal dialog runs, a timer picks the
        // language (null: none) and presses the named button.
        private static void ChangeLanguage(ToolStripItem menuItem, string radio, string button)
        {
            // A Windows.Forms Timer ticks on the UI thread, so it can touch the dialog's controls;
            // it keeps ticking every 50 ms until the dialog appears in OpenForms.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f is SelectYourLanguage)
                    {
                        // Stopped before the click, so that a later tick cannot act on the same
                        // dialog while the click is being handled.
                        timer.Stop();
                        // Find with true searches nested containers; indexing [0] assumes the
                        // named control exists.
                        if (radio != null)
                            ((RadioButton)f.Controls.Find(radio, true)[0]).Checked = true;
                        ((Button)f.Controls.Find(button, true)[0]).PerformClick();
                        return;
                    }
            };
            timer.Start();
            menuItem.PerformClick();
            // Runs only after the modal call has returned, by which time the tick has already
            // stopped the timer.
            timer.Dispose();
        }

        [Fact]
        public void LanguageDialogSwitchesMainFormAndClosesAboutBox()
        {
            // Both the language code and ALang start at EN, so the first switch to DE is a real
            // change.
            CineToVidPro.LanguageCode = CineToVidPro.ALang = "EN";
            using (CineToVidPro form = new CineToVidPro())
            {
                form.Show();
                Application.DoEvents();
                ToolStripItemCollection menu = ((MenuStrip)form.MainMenuStrip).Items;
                ToolStripItem langItem = ((ToolStripMenuItem)menu["optionsToolStripMenuItem"]).DropDownItems["switchToGermanToolStripMenuItem"];
                ((ToolStripMenuItem)menu["helpToolStripMenuItem"]).DropDownItems["aboutCineToVidProToolStripMenuItem"].PerformClick();
                Assert.IsType<AboutBoxCineToVidPro>(form.theAboutBox);

                ChangeLanguage(langItem, "rbDE", "btnConfirm");
                Assert.Equal("DE", CineToVidPro.LanguageCode);
                Assert.Equal(" Cine Film Bild Extraktor für 8mm, 9,5mm und 16mm Schmalfilme (CineToVidPro) V " + CineToVidPro.ActVersion, form.Text);
                Assert.Equal("Die aktuell benutzte Sprache wechseln.", langItem.Text);
                Assert.Null(form.theAboutBox);

                // Cancel after picking EN must leave ALang and the German title unchanged.
                ChangeLanguage(langItem, "rbEN", "btnCancel");
                Assert.Equal("DE", CineToVidPro.ALang);
                Assert.StartsWith(" Cine Film Bild Extraktor für", form.Text);

                // Confirming EN must bring back the English title and menu text, which completes
                // the round trip.
                ChangeLanguage(langItem, "rbEN", "btnConfirm");
                Assert.Equal(" Cine Film Bild Extraktor for 8mm, 9,5mm and 16mm Cine Films (CineToVidPro) V " + CineToVidPro.ActVersion, form.Text);
                Assert.Equal("Change the currently active language !", langItem.Text);
            }
        }
    }
}
