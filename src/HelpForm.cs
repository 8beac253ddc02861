/*
 * Shows a help page from the install folder's Help subfolder in a docked WebBrowser, in a window
 * placed beside the parent CineToVidPro window. The constructor and AdjustLanguage both build the
 * file path from the install folder and entry 0x1d of MSG.C, then point the browser at it as a
 * file URI. On load the form moves itself next to the parent, and on closing it clears the
 * parent's reference to it.
 */
namespace CineToVidPro
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class HelpForm : Form
    {
        private Uri theHelpFile;
        private string theHelpURL = "";
        private string helpFileName;
        private IContainer components;
        private string theInstFolder;
        private CineToVidPro theParent;
        private Point theParentLoc;
        /// <summary>
        /// Horizontal offset from the parent's left edge at which this window is placed.
        /// </summary>
        private int theWindowWidth;
        private WebBrowser webBrowserHelp;

        public HelpForm(CineToVidPro aParent, int aWindowWidth, string aInstFolder)
        {
            this.InitializeComponent();
            this.theInstFolder = aInstFolder;
            this.Text = CineToVidPro.GetLanguage();
            this.theParent = aParent;
            this.theWindowWidth = aWindowWidth;
            this.helpFileName = MSG.C[0x1d];
            this.theHelpURL = this.theInstFolder + ProjectParameters.BackSlash + "Help" + ProjectParameters.BackSlash + this.helpFileName;
            // Navigates only when the file exists; an empty theHelpURL then records that no help
            // page was found.
            if (File.Exists(this.theHelpURL))
            {
                this.theHelpFile = new Uri("file://" + this.theHelpURL);
                this.webBrowserHelp.Url = this.theHelpFile;
            }
            else
            {
                this.theHelpURL = "";
            }
        }

        public void AdjustLanguage()
        {
            this.Text = MSG.C[30];
            this.helpFileName = MSG.C[0x1d];
            this.theHelpURL = this.theInstFolder + ProjectParameters.BackSlash + "Help" + ProjectParameters.BackSlash + this.helpFileName;
            this.theHelpFile = new Uri("file://" + this.theHelpURL);
            // Navigation errors are swallowed so a language switch never throws from here.
            try
            {
                this.webBrowserHelp.Url = this.theHelpFile;
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void HelpForm_Closing(object sender, EventArgs e)
        {
            // Clears the parent's reference so it no longer holds this closed form.
            this.theParent.theHelpForm = null;
        }

        private void HelpForm_Load(object sender, EventArgs e)
        {
            this.theParentLoc = this.theParent.Location;
            // Example: parent at (100, 200) with theWindowWidth 700 puts this window at (800,
            // 195).
            base.Location = new Point(this.theParentLoc.X + this.theWindowWidth, this.theParentLoc.Y - 5);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(HelpForm));
            this.webBrowserHelp = new WebBrowser();
            base.SuspendLayout();
            this.webBrowserHelp.Dock = DockStyle.Fill;
            this.webBrowserHelp.Location = new Point(0, 0);
            this.webBrowserHelp.MinimumSize = new Size(20, 20);
            this.webBrowserHelp.Name = "webBrowserHelp";
            this.webBrowserHelp.Size = new Size(0x2ac, 0x238);
            this.webBrowserHelp.TabIndex = 0;
            this.webBrowserHelp.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowserHelp_DocumentCompleted);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x2ac, 0x238);
            base.Controls.Add(this.webBrowserHelp);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "HelpForm";
            this.Text = "CineToVidPro  - H e l p";
            base.Load += new EventHandler(this.HelpForm_Load);
            base.Closing += new CancelEventHandler(this.HelpForm_Closing);
            base.ResumeLayout(false);
        }

        private void webBrowserHelp_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
        }
    }
}
