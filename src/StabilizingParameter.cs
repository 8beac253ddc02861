/*
 * Dialog for editing four integer stabilizing parameters that live as static fields on
 * GetStabilizedFramePosition. The constructor registers the instance with its parent. On Load,
 * adjustLanguage sets the captions from the MSG tables and fills the text boxes with the current
 * static values. Apply parses all four boxes, writes them back to the static fields and disposes
 * the dialog, while Quit disposes it without writing anything. Only the FormClosing handler clears
 * the parent's reference before disposing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CineToVidPro
{
    public class StabilizingParameter : Form
    {
        /// <summary>
        /// Parent window; it holds this instance in TheStabilizingParameter from construction until
        /// ClosForm sets that property to null.
        /// </summary>
        private CineToVidPro theParent;

        private IContainer components;
        private Label lblHeader;
        private Label lblMaxBrightDiff;
        private TextBox txtCompDiff;
        private Label lblRecBrightDiff;
        private Label lblCompThreshold;
        private TextBox txtThreshold;
        private Label lblRecThreshold;
        private Label lblStepwidthX;
        private TextBox txtXSteps;
        private Label lblStepWidthW;
        private Label lblStepwidthY;
        private TextBox txtYSteps;
        private Label lblStepWidthH;
        private Button btnSetDefault;
        private Button btnApply;
        private Button btnQuit;

        public StabilizingParameter(CineToVidPro aParent)
        {
            InitializeComponent();
            theParent = aParent;
            theParent.TheStabilizingParameter = this;
        }

        #region // Main entry functions

        private void QuitDialog()
        {
            Dispose();
        }

        private void btnSetDefault_Click(object sender, EventArgs e)
        {
            // Only the text boxes change here, so the static fields stay as they were until Apply
            // parses these values.
            txtCompDiff.Text = "20";
            txtThreshold.Text = "20";
            txtXSteps.Text = "3";
            txtYSteps.Text = "3";
        }

        private void btnQuit_Click(object sender, EventArgs e)
        {
            QuitDialog();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // All four boxes are read before any is applied: on non-numeric text nothing changes
            // and the dialog stays open.
            int colDifference, thresholdPercentage, stepWidthCol, stepWidthRow;
            if (!int.TryParse(txtCompDiff.Text, out colDifference) || !int.TryParse(txtThreshold.Text, out thresholdPercentage) ||
                !int.TryParse(txtXSteps.Text, out stepWidthCol) || !int.TryParse(txtYSteps.Text, out stepWidthRow))
            {
                return;
            }
            GetStabilizedFramePosition.theColDifference = colDifference;
            GetStabilizedFramePosition.theThresholdPercentage = thresholdPercentage;
            GetStabilizedFramePosition.theStepWidthCol = stepWidthCol;
            GetStabilizedFramePosition.theStepWidthRow = stepWidthRow;
            // The new values are already stored in the static fields at this point, so disposing
            // just closes the dialog.
            Dispose();
        }

        private void ClosForm(object sender, FormClosingEventArgs e)
        {
            // Clearing the parent's reference first means the parent no longer points at a form
            // that is being disposed.
            theParent.TheStabilizingParameter = null;
            QuitDialog();
        }


        #endregion

        // Language

        #region "Language"

        public void AdjustLanguage()
        {
            // Lets callers outside the event system refresh captions and values without supplying
            // event arguments.
            adjustLanguage(this, null);
        }

        public void adjustLanguage(System.Object sender, System.EventArgs e)
        {
            this.Text = MSG.C[68];
            lblHeader.Text = MSG.L[340];
            lblMaxBrightDiff.Text = MSG.L[341];
            lblRecBrightDiff.Text = MSG.L[342];
            lblCompThreshold.Text = MSG.L[343];
            lblRecThreshold.Text = MSG.L[344];
            lblStepWidthH.Text = MSG.L[345];
            lblStepWidthW.Text = MSG.L[346];
            lblStepwidthX.Text = MSG.L[347];
            lblStepwidthY.Text = MSG.L[348];
            btnApply.Text = MSG.L[339];
            btnQuit.Text = MSG.L[338];
            btnSetDefault.Text = MSG.L[337];

            // Each call reloads the boxes from the static fields, so unapplied edits are lost.
            // This is also why the designer's initial texts, such as "30" and "25", never show
            // once Load has run.
            txtCompDiff.Text = Convert.ToString(GetStabilizedFramePosition.theColDifference);
            txtThreshold.Text = Convert.ToString(GetStabilizedFramePosition.theThresholdPercentage);
            txtXSteps.Text = Convert.ToString(GetStabilizedFramePosition.theStepWidthCol);
            txtYSteps.Text = Convert.ToString(GetStabilizedFramePosition.theStepWidthRow);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and positions the controls and wires up the event handlers. Its captions and box
        /// texts are placeholders that adjustLanguage replaces on Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StabilizingParameter));
            lblHeader = new Label();
            lblMaxBrightDiff = new Label();
            txtCompDiff = new TextBox();
            lblRecBrightDiff = new Label();
            lblCompThreshold = new Label();
            txtThreshold = new TextBox();
            lblRecThreshold = new Label();
            lblStepwidthX = new Label();
            txtXSteps = new TextBox();
            lblStepWidthW = new Label();
            lblStepwidthY = new Label();
            txtYSteps = new TextBox();
            lblStepWidthH = new Label();
            btnSetDefault = new Button();
            btnApply = new Button();
            btnQuit = new Button();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            lblHeader.AutoSize = true;
            lblHeader.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblHeader.ForeColor = Color.Blue;
            lblHeader.Location = new Point(12, 13);
            lblHeader.Name = "lblHeader";
            lblHeader.Size = new Size(199, 15);
            lblHeader.TabIndex = 0;
            lblHeader.Text = "Set the stabilizing parameters";
            // 
            // lblMaxBrightDiff
            // 
            lblMaxBrightDiff.AutoSize = true;
            lblMaxBrightDiff.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblMaxBrightDiff.ForeColor = Color.Blue;
            lblMaxBrightDiff.Location = new Point(12, 41);
            lblMaxBrightDiff.Name = "lblMaxBrightDiff";
            lblMaxBrightDiff.Size = new Size(151, 15);
            lblMaxBrightDiff.TabIndex = 1;
            lblMaxBrightDiff.Text = "Brightnes difference (max)";
            // 
            // txtCompDiff
            // 
            txtCompDiff.Location = new Point(206, 41);
            txtCompDiff.Name = "txtCompDiff";
            txtCompDiff.Size = new Size(46, 20);
            txtCompDiff.TabIndex = 2;
            txtCompDiff.Text = "30";
            txtCompDiff.TextAlign = HorizontalAlignment.Right;
            // 
            // lblRecBrightDiff
            // 
            lblRecBrightDiff.AutoSize = true;
            lblRecBrightDiff.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblRecBrightDiff.ForeColor = Color.Blue;
            lblRecBrightDiff.Location = new Point(276, 42);
            lblRecBrightDiff.Name = "lblRecBrightDiff";
            lblRecBrightDiff.Size = new Size(124, 15);
            lblRecBrightDiff.TabIndex = 3;
            lblRecBrightDiff.Text = "recomended 20 to 50";
            // 
            // lblCompThreshold
            // 
            lblCompThreshold.AutoSize = true;
            lblCompThreshold.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblCompThreshold.ForeColor = Color.Blue;
            lblCompThreshold.Location = new Point(12, 67);
            lblCompThreshold.Name = "lblCompThreshold";
            lblCompThreshold.Size = new Size(131, 15);
            lblCompThreshold.TabIndex = 4;
            lblCompThreshold.Text = "Comparision threshold";
            // 
            // txtThreshold
            // 
            txtThreshold.Location = new Point(206, 67);
            txtThreshold.Name = "txtThreshold";
            txtThreshold.Size = new Size(46, 20);
            txtThreshold.TabIndex = 5;
            txtThreshold.Text = "25";
            txtThreshold.TextAlign = HorizontalAlignment.Right;
            // 
            // lblRecThreshold
            // 
            lblRecThreshold.AutoSize = true;
            lblRecThreshold.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblRecThreshold.ForeColor = Color.Blue;
            lblRecThreshold.Location = new Point(276, 68);
            lblRecThreshold.Name = "lblRecThreshold";
            lblRecThreshold.Size = new Size(155, 15);
            lblRecThreshold.TabIndex = 6;
            lblRecThreshold.Text = "percentage of image pixels";
            // 
            // lblStepwidthX
            // 
            lblStepwidthX.AutoSize = true;
            lblStepwidthX.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblStepwidthX.ForeColor = Color.Blue;
            lblStepwidthX.Location = new Point(12, 93);
            lblStepwidthX.Name = "lblStepwidthX";
            lblStepwidthX.Size = new Size(111, 15);
            lblStepwidthX.TabIndex = 7;
            lblStepwidthX.Text = "Stepwidth columns";
            // 
            // txtXSteps
            // 
            txtXSteps.Location = new Point(206, 93);
            txtXSteps.Name = "txtXSteps";
            txtXSteps.Size = new Size(46, 20);
            txtXSteps.TabIndex = 8;
            txtXSteps.Text = "3";
            txtXSteps.TextAlign = HorizontalAlignment.Right;
            // 
            // lblStepWidthW
            // 
            lblStepWidthW.AutoSize = true;
            lblStepWidthW.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblStepWidthW.ForeColor = Color.Blue;
            lblStepWidthW.Location = new Point(276, 94);
            lblStepWidthW.Name = "lblStepWidthW";
            lblStepWidthW.Size = new Size(154, 15);
            lblStepWidthW.TabIndex = 9;
            lblStepWidthW.Text = "stepwidth for X coordinates";
            // 
            // lblStepwidthY
            // 
            lblStepwidthY.AutoSize = true;
            lblStepwidthY.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblStepwidthY.ForeColor = Color.Blue;
            lblStepwidthY.Location = new Point(12, 119);
            lblStepwidthY.Name = "lblStepwidthY";
            lblStepwidthY.Size = new Size(90, 15);
            lblStepwidthY.TabIndex = 10;
            lblStepwidthY.Text = "Stepwidth rows";
            // 
            // txtYSteps
            // 
            txtYSteps.Location = new Point(206, 119);
            txtYSteps.Name = "txtYSteps";
            txtYSteps.Size = new Size(46, 20);
            txtYSteps.TabIndex = 11;
            txtYSteps.Text = "3";
            txtYSteps.TextAlign = HorizontalAlignment.Right;
            // 
            // lblStepWidthH
            // 
            lblStepWidthH.AutoSize = true;
            lblStepWidthH.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblStepWidthH.ForeColor = Color.Blue;
            lblStepWidthH.Location = new Point(276, 120);
            lblStepWidthH.Name = "lblStepWidthH";
            lblStepWidthH.Size = new Size(153, 15);
            lblStepWidthH.TabIndex = 12;
            lblStepWidthH.Text = "stepwidth for Y coordinates";
            // 
            // btnSetDefault
            // 
            btnSetDefault.Location = new Point(16, 153);
            btnSetDefault.Name = "btnSetDefault";
            btnSetDefault.Size = new Size(108, 23);
            btnSetDefault.TabIndex = 13;
            btnSetDefault.Text = "set default";
            btnSetDefault.UseVisualStyleBackColor = true;
            btnSetDefault.Click += new EventHandler(btnSetDefault_Click);
            // 
            // btnApply
            // 
            btnApply.Location = new Point(340, 153);
            btnApply.Name = "btnApply";
            btnApply.Size = new Size(108, 23);
            btnApply.TabIndex = 14;
            btnApply.Text = "apply and return";
            btnApply.UseVisualStyleBackColor = true;
            btnApply.Click += new EventHandler(btnApply_Click);
            // 
            // btnQuit
            // 
            btnQuit.Location = new Point(178, 153);
            btnQuit.Name = "btnQuit";
            btnQuit.Size = new Size(108, 23);
            btnQuit.TabIndex = 15;
            btnQuit.Text = "q u i t";
            btnQuit.UseVisualStyleBackColor = true;
            btnQuit.Click += new EventHandler(btnQuit_Click);
            // 
            // StabilizingParameter
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(474, 190);
            this.Controls.Add(btnQuit);
            this.Controls.Add(btnApply);
            this.Controls.Add(btnSetDefault);
            this.Controls.Add(lblStepWidthH);
            this.Controls.Add(txtYSteps);
            this.Controls.Add(lblStepwidthY);
            this.Controls.Add(lblStepWidthW);
            this.Controls.Add(txtXSteps);
            this.Controls.Add(lblStepwidthX);
            this.Controls.Add(lblRecThreshold);
            this.Controls.Add(txtThreshold);
            this.Controls.Add(lblCompThreshold);
            this.Controls.Add(lblRecBrightDiff);
            this.Controls.Add(txtCompDiff);
            this.Controls.Add(lblMaxBrightDiff);
            this.Controls.Add(lblHeader);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.Blue;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "StabilizingParameter";
            this.Text = "Stabilizing Parameters";
            this.FormClosing += new FormClosingEventHandler(ClosForm);
            this.Load += new EventHandler(adjustLanguage);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
