/*
 * Shows a dialog with three lines of text and Cancel and Confirm buttons, and reports the choice
 * by setting MessageBoxReturn on the parent window. The constructor clears that flag, sets the
 * captions from MSG.C and trims the three parts. Load places the dialog 100 pixels right of and
 * below the parent's top-left corner. Each button sets the flag and then closes.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CineToVidPro.Properties;

#endregion

namespace CineToVidPro
{
    public class MessageBox : Form
    {
        private CineToVidPro _theParent;

        private Point _parentPos;
        private IContainer components;
        private PictureBox pictureBox;
        private Button btnConfirm;
        private Label lblMsg01;
        private Label lblMsg02;
        private Label lblMsg03;
        private Button btnCancel;
        /// <summary>
        /// part1, part2 and part3 must not be null, because Trim is called on each.
        /// </summary>
        public MessageBox(CineToVidPro aParent, string part1, string part2, string part3)
        {
            _theParent = aParent;
            // A dialog closed without either button answers no, not the answer of an earlier one.
            _theParent.MessageBoxReturn = false;
            InitializeComponent();
            ActiveControl = btnCancel;
            // These assignments must follow InitializeComponent, which creates the controls and
            // would otherwise overwrite these texts with its placeholders.
            Text = MSG.C[46];
            btnCancel.Text = MSG.C[47];
            btnConfirm.Text = MSG.C[48];

            lblMsg01.Text = part1.Trim();
            lblMsg02.Text = part2.Trim();
            lblMsg03.Text = part3.Trim();
        }

        void MessageBox_Load(object sender, EventArgs e)
        {
            _parentPos = _theParent.Location;
            // For example, a parent at (200, 150) puts the dialog at (300, 250).
            Location = new Point(_parentPos.X + 100, _parentPos.Y + 100);
        }
        void btnConfirm_Click(object sender, EventArgs e)
        {
            // The result is set before Close, so the parent finds it in place; the parent
            // disposes the dialog after ShowDialog returns.
            _theParent.MessageBoxReturn = true;
            Close();
        }
        void btnCancel_Click(object sender, EventArgs e)
        {
            _theParent.MessageBoxReturn = false;
            Close();
        }
        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(
                typeof (MessageBox));
            btnConfirm = new System.Windows.Forms.Button();
            lblMsg01 = new System.Windows.Forms.Label();
            lblMsg02 = new System.Windows.Forms.Label();
            lblMsg03 = new System.Windows.Forms.Label();
            btnCancel = new System.Windows.Forms.Button();
            pictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize) (pictureBox)).BeginInit();
            SuspendLayout();
            //
            //btnConfirm
            //
            btnConfirm.Location = new System.Drawing.Point(345, 62);
            btnConfirm.Name = "btnConfirm";
            btnConfirm.Size = new System.Drawing.Size(89, 23);
            btnConfirm.TabIndex = 1;
            btnConfirm.Text = "C o n f i r m";
            btnConfirm.UseVisualStyleBackColor = true;
            btnConfirm.Click += new System.EventHandler(btnConfirm_Click);
            //
            //lblMsg01
            //
            lblMsg01.AutoSize = true;
            lblMsg01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lblMsg01.ForeColor = System.Drawing.Color.Blue;
            lblMsg01.Location = new System.Drawing.Point(79, 9);
            lblMsg01.Name = "lblMsg01";
            lblMsg01.Size = new System.Drawing.Size(106, 15);
            lblMsg01.TabIndex = 2;
            lblMsg01.Text = "Message part 1";
            //
            //lblMsg02
            //
            lblMsg02.AutoSize = true;
            lblMsg02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lblMsg02.ForeColor = System.Drawing.Color.Blue;
            lblMsg02.Location = new System.Drawing.Point(79, 25);
            lblMsg02.Name = "lblMsg02";
            lblMsg02.Size = new System.Drawing.Size(106, 15);
            lblMsg02.TabIndex = 3;
            lblMsg02.Text = "Message part 2";
            //
            //lblMsg03
            //
            lblMsg03.AutoSize = true;
            lblMsg03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lblMsg03.ForeColor = System.Drawing.Color.Blue;
            lblMsg03.Location = new System.Drawing.Point(79, 41);
            lblMsg03.Name = "lblMsg03";
            lblMsg03.Size = new System.Drawing.Size(106, 15);
            lblMsg03.TabIndex = 4;
            lblMsg03.Text = "Message part 3";
            //
            //btnCancel
            //
            btnCancel.Location = new System.Drawing.Point(241, 62);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(89, 23);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "C a n c e l";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            //
            //pictureBox
            //
            pictureBox.Image = global::CineToVidPro.Properties.Resources.ScanCtlImageSmal;
            pictureBox.InitialImage = (System.Drawing.Image) (resources.GetObject("pictureBox.InitialImage"));
            pictureBox.Location = new System.Drawing.Point(12, 16);
            pictureBox.Name = "pictureBox";
            pictureBox.Size = new System.Drawing.Size(50, 51);
            pictureBox.TabIndex = 0;
            pictureBox.TabStop = false;
            //
            //MessageBox
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(446, 88);
            Controls.Add(btnCancel);
            Controls.Add(lblMsg03);
            Controls.Add(lblMsg02);
            Controls.Add(lblMsg01);
            Controls.Add(btnConfirm);
            Controls.Add(pictureBox);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = (System.Drawing.Icon) (resources.GetObject("$this.Icon"));
            Name = "MessageBox";
            Text = "Message Box";
            Load += new System.EventHandler(MessageBox_Load);
            ((System.ComponentModel.ISupportInitialize) (pictureBox)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
