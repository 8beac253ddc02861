namespace CineToVidPro {
    partial class Sharpening_Parameters {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sharpening_Parameters));
            this.btnReturn = new System.Windows.Forms.Button();
            this.lblHeading = new System.Windows.Forms.Label();
            this.btnHigh = new System.Windows.Forms.Button();
            this.btnBalanced = new System.Windows.Forms.Button();
            this.btnLow = new System.Windows.Forms.Button();
            this.lblRadius = new System.Windows.Forms.Label();
            this.lblContrast = new System.Windows.Forms.Label();
            this.lblThreshold = new System.Windows.Forms.Label();
            this.tBxRadius = new System.Windows.Forms.TextBox();
            this.lblRadius2 = new System.Windows.Forms.Label();
            this.lblContrast2 = new System.Windows.Forms.Label();
            this.tBxContrast = new System.Windows.Forms.TextBox();
            this.tBxThreshold = new System.Windows.Forms.TextBox();
            this.lblThreshold2 = new System.Windows.Forms.Label();
            this.tbxMessages = new System.Windows.Forms.TextBox();
            this.btnSetMod = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(482, 100);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(91, 23);
            this.btnReturn.TabIndex = 0;
            this.btnReturn.Text = "Return";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // lblHeading
            // 
            this.lblHeading.AutoSize = true;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading.ForeColor = System.Drawing.Color.Blue;
            this.lblHeading.Location = new System.Drawing.Point(21, 28);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(170, 16);
            this.lblHeading.TabIndex = 1;
            this.lblHeading.Text = "Sharpening parameters";
            // 
            // btnHigh
            // 
            this.btnHigh.Location = new System.Drawing.Point(24, 100);
            this.btnHigh.Name = "btnHigh";
            this.btnHigh.Size = new System.Drawing.Size(89, 23);
            this.btnHigh.TabIndex = 2;
            this.btnHigh.Text = "High";
            this.btnHigh.UseVisualStyleBackColor = true;
            this.btnHigh.Click += new System.EventHandler(this.btnHigh_Click);
            // 
            // btnBalanced
            // 
            this.btnBalanced.Location = new System.Drawing.Point(119, 100);
            this.btnBalanced.Name = "btnBalanced";
            this.btnBalanced.Size = new System.Drawing.Size(89, 23);
            this.btnBalanced.TabIndex = 3;
            this.btnBalanced.Text = "Balanced";
            this.btnBalanced.UseVisualStyleBackColor = true;
            this.btnBalanced.Click += new System.EventHandler(this.btnBalanced_Click);
            // 
            // btnLow
            // 
            this.btnLow.Location = new System.Drawing.Point(214, 100);
            this.btnLow.Name = "btnLow";
            this.btnLow.Size = new System.Drawing.Size(89, 23);
            this.btnLow.TabIndex = 4;
            this.btnLow.Text = "Low";
            this.btnLow.UseVisualStyleBackColor = true;
            this.btnLow.Click += new System.EventHandler(this.btnLow_Click);
            // 
            // lblRadius
            // 
            this.lblRadius.AutoSize = true;
            this.lblRadius.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRadius.ForeColor = System.Drawing.Color.Blue;
            this.lblRadius.Location = new System.Drawing.Point(21, 59);
            this.lblRadius.Name = "lblRadius";
            this.lblRadius.Size = new System.Drawing.Size(57, 16);
            this.lblRadius.TabIndex = 5;
            this.lblRadius.Text = "Radius";
            // 
            // lblContrast
            // 
            this.lblContrast.AutoSize = true;
            this.lblContrast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContrast.ForeColor = System.Drawing.Color.Blue;
            this.lblContrast.Location = new System.Drawing.Point(196, 59);
            this.lblContrast.Name = "lblContrast";
            this.lblContrast.Size = new System.Drawing.Size(65, 16);
            this.lblContrast.TabIndex = 6;
            this.lblContrast.Text = "Contrast";
            // 
            // lblThreshold
            // 
            this.lblThreshold.AutoSize = true;
            this.lblThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThreshold.ForeColor = System.Drawing.Color.Blue;
            this.lblThreshold.Location = new System.Drawing.Point(380, 59);
            this.lblThreshold.Name = "lblThreshold";
            this.lblThreshold.Size = new System.Drawing.Size(78, 16);
            this.lblThreshold.TabIndex = 7;
            this.lblThreshold.Text = "Threshold";
            // 
            // tBxRadius
            // 
            this.tBxRadius.Location = new System.Drawing.Point(84, 58);
            this.tBxRadius.Name = "tBxRadius";
            this.tBxRadius.Size = new System.Drawing.Size(45, 20);
            this.tBxRadius.TabIndex = 8;
            // 
            // lblRadius2
            // 
            this.lblRadius2.AutoSize = true;
            this.lblRadius2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRadius2.ForeColor = System.Drawing.Color.Blue;
            this.lblRadius2.Location = new System.Drawing.Point(135, 61);
            this.lblRadius2.Name = "lblRadius2";
            this.lblRadius2.Size = new System.Drawing.Size(52, 13);
            this.lblRadius2.TabIndex = 9;
            this.lblRadius2.Text = "0.1 - 10.0";
            // 
            // lblContrast2
            // 
            this.lblContrast2.AutoSize = true;
            this.lblContrast2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContrast2.ForeColor = System.Drawing.Color.Blue;
            this.lblContrast2.Location = new System.Drawing.Point(318, 61);
            this.lblContrast2.Name = "lblContrast2";
            this.lblContrast2.Size = new System.Drawing.Size(46, 13);
            this.lblContrast2.TabIndex = 10;
            this.lblContrast2.Text = "0.1 - 2.0";
            // 
            // tBxContrast
            // 
            this.tBxContrast.Location = new System.Drawing.Point(267, 58);
            this.tBxContrast.Name = "tBxContrast";
            this.tBxContrast.Size = new System.Drawing.Size(45, 20);
            this.tBxContrast.TabIndex = 11;
            // 
            // tBxThreshold
            // 
            this.tBxThreshold.Location = new System.Drawing.Point(464, 58);
            this.tBxThreshold.Name = "tBxThreshold";
            this.tBxThreshold.Size = new System.Drawing.Size(45, 20);
            this.tBxThreshold.TabIndex = 12;
            // 
            // lblThreshold2
            // 
            this.lblThreshold2.AutoSize = true;
            this.lblThreshold2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThreshold2.ForeColor = System.Drawing.Color.Blue;
            this.lblThreshold2.Location = new System.Drawing.Point(524, 61);
            this.lblThreshold2.Name = "lblThreshold2";
            this.lblThreshold2.Size = new System.Drawing.Size(34, 13);
            this.lblThreshold2.TabIndex = 13;
            this.lblThreshold2.Text = "1 - 10";
            // 
            // tbxMessages
            // 
            this.tbxMessages.ForeColor = System.Drawing.Color.Red;
            this.tbxMessages.Location = new System.Drawing.Point(0, 0);
            this.tbxMessages.Name = "tbxMessages";
            this.tbxMessages.Size = new System.Drawing.Size(588, 20);
            this.tbxMessages.TabIndex = 14;
            this.tbxMessages.Text = "Define sharpeningvalues";
            // 
            // btnSetMod
            // 
            this.btnSetMod.Location = new System.Drawing.Point(350, 100);
            this.btnSetMod.Name = "btnSetMod";
            this.btnSetMod.Size = new System.Drawing.Size(89, 23);
            this.btnSetMod.TabIndex = 15;
            this.btnSetMod.Text = "Set modified";
            this.btnSetMod.UseVisualStyleBackColor = true;
            this.btnSetMod.Click += new System.EventHandler(this.btnSetMod_Click);
            // 
            // Sharpening_Parameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 137);
            this.Controls.Add(this.btnSetMod);
            this.Controls.Add(this.tbxMessages);
            this.Controls.Add(this.lblThreshold2);
            this.Controls.Add(this.tBxThreshold);
            this.Controls.Add(this.tBxContrast);
            this.Controls.Add(this.lblContrast2);
            this.Controls.Add(this.lblRadius2);
            this.Controls.Add(this.tBxRadius);
            this.Controls.Add(this.lblThreshold);
            this.Controls.Add(this.lblContrast);
            this.Controls.Add(this.lblRadius);
            this.Controls.Add(this.btnLow);
            this.Controls.Add(this.btnBalanced);
            this.Controls.Add(this.btnHigh);
            this.Controls.Add(this.lblHeading);
            this.Controls.Add(this.btnReturn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Sharpening_Parameters";
            this.Text = "Sharpening_Parameters";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.Button btnHigh;
        private System.Windows.Forms.Button btnBalanced;
        private System.Windows.Forms.Button btnLow;
        private System.Windows.Forms.Label lblRadius;
        private System.Windows.Forms.Label lblContrast;
        private System.Windows.Forms.Label lblThreshold;
        private System.Windows.Forms.TextBox tBxRadius;
        private System.Windows.Forms.Label lblRadius2;
        private System.Windows.Forms.Label lblContrast2;
        private System.Windows.Forms.TextBox tBxContrast;
        private System.Windows.Forms.TextBox tBxThreshold;
        private System.Windows.Forms.Label lblThreshold2;
        private System.Windows.Forms.TextBox tbxMessages;
        private System.Windows.Forms.Button btnSetMod;
    }
}
