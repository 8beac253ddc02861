namespace CineToVidPro
{
    partial class FrameSavingParameters
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelðscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode fðr die Designerunterstðtzung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geðndert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameSavingParameters));
            this.txtMessages = new System.Windows.Forms.TextBox();
            this.txtCompRate = new System.Windows.Forms.TextBox();
            this.lblExplain = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.chk_PNG = new System.Windows.Forms.CheckBox();
            this.chk_JPG = new System.Windows.Forms.CheckBox();
            this.trackBarJPGQuality = new System.Windows.Forms.TrackBar();
            this.lblLow = new System.Windows.Forms.Label();
            this.lblHigh = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarJPGQuality)).BeginInit();
            this.SuspendLayout();
            // 
            // txtMessages
            // 
            this.txtMessages.BackColor = System.Drawing.Color.White;
            this.txtMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMessages.ForeColor = System.Drawing.Color.Red;
            this.txtMessages.Location = new System.Drawing.Point(3, 4);
            this.txtMessages.Margin = new System.Windows.Forms.Padding(4);
            this.txtMessages.Name = "txtMessages";
            this.txtMessages.ReadOnly = true;
            this.txtMessages.Size = new System.Drawing.Size(395, 24);
            this.txtMessages.TabIndex = 0;
            // 
            // txtCompRate
            // 
            this.txtCompRate.Location = new System.Drawing.Point(244, 85);
            this.txtCompRate.Margin = new System.Windows.Forms.Padding(4);
            this.txtCompRate.Name = "txtCompRate";
            this.txtCompRate.Size = new System.Drawing.Size(55, 22);
            this.txtCompRate.TabIndex = 2;
            this.txtCompRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblExplain
            // 
            this.lblExplain.AutoSize = true;
            this.lblExplain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExplain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblExplain.Location = new System.Drawing.Point(10, 87);
            this.lblExplain.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExplain.Name = "lblExplain";
            this.lblExplain.Size = new System.Drawing.Size(158, 18);
            this.lblExplain.TabIndex = 3;
            this.lblExplain.Text = "JPG compression rate";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(101, 191);
            this.btnReset.Margin = new System.Windows.Forms.Padding(4);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(129, 28);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "R e s e t";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(238, 191);
            this.btnApply.Margin = new System.Windows.Forms.Padding(4);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(132, 28);
            this.btnApply.TabIndex = 5;
            this.btnApply.Text = "A p p l y";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // chk_PNG
            // 
            this.chk_PNG.AutoSize = true;
            this.chk_PNG.ForeColor = System.Drawing.Color.MediumBlue;
            this.chk_PNG.Location = new System.Drawing.Point(14, 35);
            this.chk_PNG.Name = "chk_PNG";
            this.chk_PNG.Size = new System.Drawing.Size(295, 21);
            this.chk_PNG.TabIndex = 6;
            this.chk_PNG.Text = "save frames lossless compressed as PNG";
            this.chk_PNG.UseVisualStyleBackColor = true;
            this.chk_PNG.CheckedChanged += new System.EventHandler(this.chk_PNG_CheckedChanged);
            // 
            // chk_JPG
            // 
            this.chk_JPG.AutoSize = true;
            this.chk_JPG.ForeColor = System.Drawing.Color.MediumBlue;
            this.chk_JPG.Location = new System.Drawing.Point(14, 62);
            this.chk_JPG.Name = "chk_JPG";
            this.chk_JPG.Size = new System.Drawing.Size(274, 21);
            this.chk_JPG.TabIndex = 7;
            this.chk_JPG.Text = "save frames lossy compressed as JPG";
            this.chk_JPG.UseVisualStyleBackColor = true;
            this.chk_JPG.CheckedChanged += new System.EventHandler(this.chk_JPG_CheckedChanged);
            // 
            // trackBarJPGQuality
            // 
            this.trackBarJPGQuality.Location = new System.Drawing.Point(14, 126);
            this.trackBarJPGQuality.Maximum = 100;
            this.trackBarJPGQuality.Name = "trackBarJPGQuality";
            this.trackBarJPGQuality.Size = new System.Drawing.Size(370, 56);
            this.trackBarJPGQuality.TabIndex = 8;
            this.trackBarJPGQuality.Value = 80;
            this.trackBarJPGQuality.Scroll += new System.EventHandler(this.trackBarJPGQuality_Scroll);
            // 
            // lblLow
            // 
            this.lblLow.AutoSize = true;
            this.lblLow.Location = new System.Drawing.Point(21, 108);
            this.lblLow.Name = "lblLow";
            this.lblLow.Size = new System.Drawing.Size(28, 17);
            this.lblLow.TabIndex = 9;
            this.lblLow.Text = "low";
            // 
            // lblHigh
            // 
            this.lblHigh.AutoSize = true;
            this.lblHigh.Location = new System.Drawing.Point(335, 108);
            this.lblHigh.Name = "lblHigh";
            this.lblHigh.Size = new System.Drawing.Size(35, 17);
            this.lblHigh.TabIndex = 10;
            this.lblHigh.Text = "high";
            // 
            // FrameSavingParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 228);
            this.Controls.Add(this.lblHigh);
            this.Controls.Add(this.lblLow);
            this.Controls.Add(this.trackBarJPGQuality);
            this.Controls.Add(this.chk_JPG);
            this.Controls.Add(this.chk_PNG);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblExplain);
            this.Controls.Add(this.txtCompRate);
            this.Controls.Add(this.txtMessages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrameSavingParameters";
            this.Text = "Saving Parameters for frames";
            this.Load += new System.EventHandler(this.FrameSavingParameters_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarJPGQuality)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtMessages;
        private System.Windows.Forms.TextBox txtCompRate;
        private System.Windows.Forms.Label lblExplain;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.CheckBox chk_PNG;
        private System.Windows.Forms.CheckBox chk_JPG;
        private System.Windows.Forms.TrackBar trackBarJPGQuality;
        private System.Windows.Forms.Label lblLow;
        private System.Windows.Forms.Label lblHigh;
    }
}
