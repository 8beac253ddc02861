namespace CineToVidPro {
    partial class FrameToStrip {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameToStrip));
            this.lblFrameName = new System.Windows.Forms.Label();
            this.lblStripName = new System.Windows.Forms.Label();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.btnReturn = new System.Windows.Forms.Button();
            this.tBxFrame = new System.Windows.Forms.TextBox();
            this.tBxStrip = new System.Windows.Forms.TextBox();
            this.txtMessages = new System.Windows.Forms.TextBox();
            this.btnClearFrame = new System.Windows.Forms.Button();
            this.btnShow1 = new System.Windows.Forms.Button();
            this.btnShow2 = new System.Windows.Forms.Button();
            this.lblRoundingText = new System.Windows.Forms.Label();
            this.lblRoundText2 = new System.Windows.Forms.Label();
            this.btnClearStrip = new System.Windows.Forms.Button();
            this.btnPlusF = new System.Windows.Forms.Button();
            this.btnMinusF = new System.Windows.Forms.Button();
            this.btnPlusS = new System.Windows.Forms.Button();
            this.btnMinusS = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFrameName
            // 
            this.lblFrameName.AutoSize = true;
            this.lblFrameName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrameName.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblFrameName.Location = new System.Drawing.Point(12, 39);
            this.lblFrameName.Name = "lblFrameName";
            this.lblFrameName.Size = new System.Drawing.Size(88, 15);
            this.lblFrameName.TabIndex = 0;
            this.lblFrameName.Text = "Frame name";
            // 
            // lblStripName
            // 
            this.lblStripName.AutoSize = true;
            this.lblStripName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStripName.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblStripName.Location = new System.Drawing.Point(12, 67);
            this.lblStripName.Name = "lblStripName";
            this.lblStripName.Size = new System.Drawing.Size(77, 15);
            this.lblStripName.TabIndex = 1;
            this.lblStripName.Text = "Strip name";
            // 
            // btnCalculate
            // 
            this.btnCalculate.Location = new System.Drawing.Point(15, 129);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(87, 23);
            this.btnCalculate.TabIndex = 2;
            this.btnCalculate.Text = "Calculate";
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(293, 129);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(89, 23);
            this.btnReturn.TabIndex = 3;
            this.btnReturn.Text = "Return";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // tBxFrame
            // 
            this.tBxFrame.Location = new System.Drawing.Point(106, 38);
            this.tBxFrame.Name = "tBxFrame";
            this.tBxFrame.Size = new System.Drawing.Size(125, 20);
            this.tBxFrame.TabIndex = 4;
            // 
            // tBxStrip
            // 
            this.tBxStrip.Location = new System.Drawing.Point(106, 67);
            this.tBxStrip.Name = "tBxStrip";
            this.tBxStrip.Size = new System.Drawing.Size(125, 20);
            this.tBxStrip.TabIndex = 5;
            // 
            // txtMessages
            // 
            this.txtMessages.ForeColor = System.Drawing.Color.Red;
            this.txtMessages.Location = new System.Drawing.Point(1, 2);
            this.txtMessages.Name = "txtMessages";
            this.txtMessages.Size = new System.Drawing.Size(395, 20);
            this.txtMessages.TabIndex = 6;
            // 
            // btnClearFrame
            // 
            this.btnClearFrame.Location = new System.Drawing.Point(108, 129);
            this.btnClearFrame.Name = "btnClearFrame";
            this.btnClearFrame.Size = new System.Drawing.Size(87, 23);
            this.btnClearFrame.TabIndex = 7;
            this.btnClearFrame.Text = "Clear frame";
            this.btnClearFrame.UseVisualStyleBackColor = true;
            this.btnClearFrame.Click += new System.EventHandler(this.btnClearFrame_Click);
            // 
            // btnShow1
            // 
            this.btnShow1.Location = new System.Drawing.Point(293, 36);
            this.btnShow1.Name = "btnShow1";
            this.btnShow1.Size = new System.Drawing.Size(89, 23);
            this.btnShow1.TabIndex = 8;
            this.btnShow1.Text = "Show";
            this.btnShow1.UseVisualStyleBackColor = true;
            this.btnShow1.Click += new System.EventHandler(this.btnShow1_Click);
            // 
            // btnShow2
            // 
            this.btnShow2.Location = new System.Drawing.Point(293, 64);
            this.btnShow2.Name = "btnShow2";
            this.btnShow2.Size = new System.Drawing.Size(89, 23);
            this.btnShow2.TabIndex = 9;
            this.btnShow2.Text = "Show";
            this.btnShow2.UseVisualStyleBackColor = true;
            this.btnShow2.Click += new System.EventHandler(this.btnShow2_Click);
            // 
            // lblRoundingText
            // 
            this.lblRoundingText.AutoSize = true;
            this.lblRoundingText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRoundingText.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblRoundingText.Location = new System.Drawing.Point(45, 94);
            this.lblRoundingText.Name = "lblRoundingText";
            this.lblRoundingText.Size = new System.Drawing.Size(44, 13);
            this.lblRoundingText.TabIndex = 10;
            this.lblRoundingText.Text = "\"         \"";
            // 
            // lblRoundText2
            // 
            this.lblRoundText2.AutoSize = true;
            this.lblRoundText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRoundText2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblRoundText2.Location = new System.Drawing.Point(45, 107);
            this.lblRoundText2.Name = "lblRoundText2";
            this.lblRoundText2.Size = new System.Drawing.Size(44, 13);
            this.lblRoundText2.TabIndex = 11;
            this.lblRoundText2.Text = "\"         \"";
            // 
            // btnClearStrip
            // 
            this.btnClearStrip.Location = new System.Drawing.Point(200, 129);
            this.btnClearStrip.Name = "btnClearStrip";
            this.btnClearStrip.Size = new System.Drawing.Size(87, 23);
            this.btnClearStrip.TabIndex = 12;
            this.btnClearStrip.Text = "Clear strip";
            this.btnClearStrip.UseVisualStyleBackColor = true;
            this.btnClearStrip.Click += new System.EventHandler(this.btnClearStrip_Click);
            // 
            // btnPlusF
            // 
            this.btnPlusF.Location = new System.Drawing.Point(237, 36);
            this.btnPlusF.Name = "btnPlusF";
            this.btnPlusF.Size = new System.Drawing.Size(22, 23);
            this.btnPlusF.TabIndex = 13;
            this.btnPlusF.Text = "+";
            this.btnPlusF.UseVisualStyleBackColor = true;
            this.btnPlusF.Click += new System.EventHandler(this.btnPlusF_Click);
            // 
            // btnMinusF
            // 
            this.btnMinusF.Location = new System.Drawing.Point(265, 36);
            this.btnMinusF.Name = "btnMinusF";
            this.btnMinusF.Size = new System.Drawing.Size(22, 23);
            this.btnMinusF.TabIndex = 14;
            this.btnMinusF.Text = "-";
            this.btnMinusF.UseVisualStyleBackColor = true;
            this.btnMinusF.Click += new System.EventHandler(this.btnMinusF_Click);
            // 
            // btnPlusS
            // 
            this.btnPlusS.Location = new System.Drawing.Point(237, 64);
            this.btnPlusS.Name = "btnPlusS";
            this.btnPlusS.Size = new System.Drawing.Size(22, 23);
            this.btnPlusS.TabIndex = 15;
            this.btnPlusS.Text = "+";
            this.btnPlusS.UseVisualStyleBackColor = true;
            this.btnPlusS.Click += new System.EventHandler(this.btnPlusS_Click);
            // 
            // btnMinusS
            // 
            this.btnMinusS.Location = new System.Drawing.Point(265, 64);
            this.btnMinusS.Name = "btnMinusS";
            this.btnMinusS.Size = new System.Drawing.Size(22, 23);
            this.btnMinusS.TabIndex = 16;
            this.btnMinusS.Text = "-";
            this.btnMinusS.UseVisualStyleBackColor = true;
            this.btnMinusS.Click += new System.EventHandler(this.btnMinusS_Click);
            // 
            // FrameToStrip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 164);
            this.Controls.Add(this.btnMinusS);
            this.Controls.Add(this.btnPlusS);
            this.Controls.Add(this.btnMinusF);
            this.Controls.Add(this.btnPlusF);
            this.Controls.Add(this.btnClearStrip);
            this.Controls.Add(this.lblRoundText2);
            this.Controls.Add(this.lblRoundingText);
            this.Controls.Add(this.btnShow2);
            this.Controls.Add(this.btnShow1);
            this.Controls.Add(this.btnClearFrame);
            this.Controls.Add(this.txtMessages);
            this.Controls.Add(this.tBxStrip);
            this.Controls.Add(this.tBxFrame);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.btnCalculate);
            this.Controls.Add(this.lblStripName);
            this.Controls.Add(this.lblFrameName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrameToStrip";
            this.Text = "Frame to strip relation";
            this.Load += new System.EventHandler(this.FrameToStrip_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblFrameName;
        private System.Windows.Forms.Label lblStripName;
        private System.Windows.Forms.Button btnCalculate;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.TextBox tBxFrame;
        private System.Windows.Forms.TextBox tBxStrip;
        private System.Windows.Forms.TextBox txtMessages;
        private System.Windows.Forms.Button btnClearFrame;
        private System.Windows.Forms.Button btnShow1;
        private System.Windows.Forms.Button btnShow2;
        private System.Windows.Forms.Label lblRoundingText;
        private System.Windows.Forms.Label lblRoundText2;
        private System.Windows.Forms.Button btnClearStrip;
        private System.Windows.Forms.Button btnPlusF;
        private System.Windows.Forms.Button btnMinusF;
        private System.Windows.Forms.Button btnPlusS;
        private System.Windows.Forms.Button btnMinusS;
    }
}
