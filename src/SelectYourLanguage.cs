/*
 * Lets the user choose English or German with two radio buttons. Confirm (or Enter) stores the
 * choice as both ALang and LanguageCode of CineToVidPro; Cancel (or Escape) closes without
 * changing either.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CineToVidPro
{
    public class SelectYourLanguage : Form
    {
        private IContainer components;
        private RadioButton rbEN;
        private RadioButton rbDE;
        private Button btnCancel;
        private Button btnConfirm;

        public SelectYourLanguage()
        {
            // The controls exist only after this call, so the captions from the message tables are
            // set afterwards and replace the designer's texts.
            this.InitializeComponent();
            this.Text = MSG.L[65];
            this.btnCancel.Text = MSG.C[47];
            this.btnConfirm.Text = MSG.C[48];
            // Only English and German have their own texts; the other codes load English.
            this.rbDE.Checked = (CineToVidPro.LanguageCode == "DE");
            // Exactly one choice is checked from the start, so Confirm always stores a code.
            this.rbEN.Checked = !this.rbDE.Checked;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // The caller reads ALang after the dialog closes and loads the messages for it.
            CineToVidPro.ALang = this.rbDE.Checked ? "DE" : "EN";
            CineToVidPro.LanguageCode = CineToVidPro.ALang;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SelectYourLanguage));
            this.rbEN = new RadioButton();
            this.rbDE = new RadioButton();
            this.btnCancel = new Button();
            this.btnConfirm = new Button();
            this.SuspendLayout();
            // 
            // rbEN
            // 
            this.rbEN.AutoSize = true;
            this.rbEN.Location = new Point(24, 20);
            this.rbEN.Name = "rbEN";
            this.rbEN.Size = new Size(59, 17);
            this.rbEN.TabIndex = 0;
            this.rbEN.Text = "English";
            // 
            // rbDE
            // 
            this.rbDE.AutoSize = true;
            this.rbDE.Location = new Point(24, 46);
            this.rbDE.Name = "rbDE";
            this.rbDE.Size = new Size(63, 17);
            this.rbDE.TabIndex = 1;
            this.rbDE.Text = "Deutsch";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(24, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(89, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "C a n c e l";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new Point(128, 80);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(89, 23);
            this.btnConfirm.TabIndex = 3;
            this.btnConfirm.Text = "C o n f i r m";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
            // 
            // SelectYourLanguage
            // 
            this.AcceptButton = this.btnConfirm;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 120);
            this.Controls.Add(this.rbEN);
            this.Controls.Add(this.rbDE);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectYourLanguage";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Change the used language";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
