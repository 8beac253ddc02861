/*
 * Shows the About dialog, filling its title, labels and description from MSG texts and the current
 * version. While open it is registered with the parent: the constructor stores it in the parent's
 * theAboutBox and the FormClosed handler clears that again, so the parent holds it only while it
 * exists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CineToVidPro
{
    public class AboutBoxCineToVidPro : Form
    {
        private CineToVidPro theParent;
        private IContainer components;
        private PictureBox logoPictureBox;
        private Label labelProductName;
        private Label labelVersion;
        private Label labelCopyright;
        private TextBox textBoxDescription;
        private Button okButton;

        public AboutBoxCineToVidPro(CineToVidPro aParent)
        {
            this.InitializeComponent();
            // The parent keeps the open box in theAboutBox, so a second About click shows this box.
            this.theParent = aParent;
            this.theParent.theAboutBox = this;
            this.Text = MSG.C[4] + "CineToVidPro";
            this.labelProductName.Text = MSG.C[1];
            this.labelCopyright.Text = MSG.C[2];
            this.labelVersion.Text = MSG.C[3] + CineToVidPro.ActVersion;
            // The five MSG.C entries are joined with no separator, so any spacing or line breaks
            // must already be in the texts.
            this.textBoxDescription.Text = MSG.C[5] + MSG.C[6] + MSG.C[7] + MSG.C[8] + MSG.C[9];
        }

        public void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void AboutBoxCineToVidPro_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.theParent.theAboutBox = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutBoxCineToVidPro));
            this.logoPictureBox = new PictureBox();
            this.labelProductName = new Label();
            this.labelVersion = new Label();
            this.labelCopyright = new Label();
            this.textBoxDescription = new TextBox();
            this.okButton = new Button();
            ((ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Image = global::CineToVidPro.Properties.Resources.AboutLogo;
            this.logoPictureBox.Location = new Point(12, 12);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new Size(130, 250);
            this.logoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.logoPictureBox.TabIndex = 0;
            this.logoPictureBox.TabStop = false;
            // 
            // labelProductName
            // 
            this.labelProductName.Location = new Point(154, 12);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.Size = new Size(360, 17);
            this.labelProductName.TabIndex = 1;
            this.labelProductName.Text = "Product Name";
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new Point(154, 36);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new Size(360, 17);
            this.labelVersion.TabIndex = 2;
            this.labelVersion.Text = "Version";
            // 
            // labelCopyright
            // 
            this.labelCopyright.Location = new Point(154, 60);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new Size(360, 17);
            this.labelCopyright.TabIndex = 3;
            this.labelCopyright.Text = "Copyright";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new Point(154, 84);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ReadOnly = true;
            this.textBoxDescription.ScrollBars = ScrollBars.Both;
            this.textBoxDescription.Size = new Size(360, 178);
            this.textBoxDescription.TabIndex = 4;
            this.textBoxDescription.TabStop = false;
            this.textBoxDescription.Text = "Description";
            // 
            // okButton
            // 
            this.okButton.Location = new Point(439, 272);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "&OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // AboutBoxCineToVidPro
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(526, 307);
            this.Controls.Add(this.logoPictureBox);
            this.Controls.Add(this.labelProductName);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBoxCineToVidPro";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "About CineToVidPro";
            this.FormClosed += new FormClosedEventHandler(this.AboutBoxCineToVidPro_FormClosed);
            ((ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
