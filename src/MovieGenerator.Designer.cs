namespace CineToVidPro
{
    partial class MovieGenerator
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MovieGenerator));
            this.txtMessages = new System.Windows.Forms.TextBox();
            this.lblHeading = new System.Windows.Forms.Label();
            this.lblHint = new System.Windows.Forms.Label();
            this.lblSubDir = new System.Windows.Forms.Label();
            this.cbSubDirs = new System.Windows.Forms.ComboBox();
            this.btnFindInput = new System.Windows.Forms.Button();
            this.lblMovieName = new System.Windows.Forms.Label();
            this.txtMovieName = new System.Windows.Forms.TextBox();
            this.lblMovieDir = new System.Windows.Forms.Label();
            this.txtMovieDir = new System.Windows.Forms.TextBox();
            this.btnFindMovieDir = new System.Windows.Forms.Button();
            this.lblSize = new System.Windows.Forms.Label();
            this.txtSize = new System.Windows.Forms.TextBox();
            this.lblSizeHint = new System.Windows.Forms.Label();
            this.lblAspect = new System.Windows.Forms.Label();
            this.txtAspect = new System.Windows.Forms.TextBox();
            this.lblFrameRate = new System.Windows.Forms.Label();
            this.txtFrameRate = new System.Windows.Forms.TextBox();
            this.lblBitrate = new System.Windows.Forms.Label();
            this.txtBitrate = new System.Windows.Forms.TextBox();
            this.lblMbs = new System.Windows.Forms.Label();
            this.lblMinRate = new System.Windows.Forms.Label();
            this.txtMinRate = new System.Windows.Forms.TextBox();
            this.lblMaxRate = new System.Windows.Forms.Label();
            this.txtMaxRate = new System.Windows.Forms.TextBox();
            this.lblBuffer = new System.Windows.Forms.Label();
            this.txtBuffer = new System.Windows.Forms.TextBox();
            this.lblCustArgs = new System.Windows.Forms.Label();
            this.txtCustArgs = new System.Windows.Forms.TextBox();
            this.lblOverwrite = new System.Windows.Forms.Label();
            this.chkOverwrite = new System.Windows.Forms.CheckBox();
            this.lblCommand = new System.Windows.Forms.Label();
            this.txtCommand = new System.Windows.Forms.TextBox();
            this.btnShowCmd = new System.Windows.Forms.Button();
            this.btnShowReport = new System.Windows.Forms.Button();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnReturn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtMessages
            // 
            this.txtMessages.ForeColor = System.Drawing.Color.Red;
            this.txtMessages.Location = new System.Drawing.Point(6, 3);
            this.txtMessages.Multiline = true;
            this.txtMessages.Name = "txtMessages";
            this.txtMessages.Size = new System.Drawing.Size(560, 46);
            this.txtMessages.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading.AutoSize = true;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading.ForeColor = System.Drawing.Color.Blue;
            this.lblHeading.Location = new System.Drawing.Point(12, 56);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.TabIndex = 1;
            this.lblHeading.Text = "FFMPEG Command Generator";
            // 
            // lblHint
            // 
            this.lblHint.AutoSize = true;
            this.lblHint.Location = new System.Drawing.Point(12, 78);
            this.lblHint.Name = "lblHint";
            this.lblHint.TabIndex = 2;
            this.lblHint.Text = "( input must be a series of joint consecutively numbered files starting with xxxxy000000 )";
            // 
            // lblSubDir
            // 
            this.lblSubDir.AutoSize = true;
            this.lblSubDir.Location = new System.Drawing.Point(12, 106);
            this.lblSubDir.Name = "lblSubDir";
            this.lblSubDir.TabIndex = 3;
            this.lblSubDir.Text = "Select input frame subdirectory";
            // 
            // cbSubDirs
            // 
            this.cbSubDirs.FormattingEnabled = true;
            this.cbSubDirs.Location = new System.Drawing.Point(220, 103);
            this.cbSubDirs.Name = "cbSubDirs";
            this.cbSubDirs.Size = new System.Drawing.Size(100, 21);
            this.cbSubDirs.Sorted = true;
            this.cbSubDirs.TabIndex = 4;
            this.cbSubDirs.Text = "SubDirs";
            this.cbSubDirs.SelectedIndexChanged += new System.EventHandler(this.cbSubDirs_SelectedIndexChanged);
            // 
            // btnFindInput
            // 
            this.btnFindInput.Location = new System.Drawing.Point(330, 102);
            this.btnFindInput.Name = "btnFindInput";
            this.btnFindInput.Size = new System.Drawing.Size(75, 23);
            this.btnFindInput.TabIndex = 5;
            this.btnFindInput.Text = "";
            this.btnFindInput.UseVisualStyleBackColor = true;
            this.btnFindInput.Click += new System.EventHandler(this.btnFindInput_Click);
            // 
            // lblMovieName
            // 
            this.lblMovieName.AutoSize = true;
            this.lblMovieName.Location = new System.Drawing.Point(12, 136);
            this.lblMovieName.Name = "lblMovieName";
            this.lblMovieName.TabIndex = 6;
            this.lblMovieName.Text = "Movie name:";
            // 
            // txtMovieName
            // 
            this.txtMovieName.Location = new System.Drawing.Point(220, 133);
            this.txtMovieName.Name = "txtMovieName";
            this.txtMovieName.Size = new System.Drawing.Size(250, 20);
            this.txtMovieName.TabIndex = 7;
            // 
            // lblMovieDir
            // 
            this.lblMovieDir.AutoSize = true;
            this.lblMovieDir.Location = new System.Drawing.Point(12, 164);
            this.lblMovieDir.Name = "lblMovieDir";
            this.lblMovieDir.TabIndex = 8;
            this.lblMovieDir.Text = "Movie directory:";
            // 
            // txtMovieDir
            // 
            this.txtMovieDir.Location = new System.Drawing.Point(220, 161);
            this.txtMovieDir.Name = "txtMovieDir";
            this.txtMovieDir.Size = new System.Drawing.Size(250, 20);
            this.txtMovieDir.TabIndex = 9;
            // 
            // btnFindMovieDir
            // 
            this.btnFindMovieDir.Location = new System.Drawing.Point(480, 160);
            this.btnFindMovieDir.Name = "btnFindMovieDir";
            this.btnFindMovieDir.Size = new System.Drawing.Size(75, 23);
            this.btnFindMovieDir.TabIndex = 10;
            this.btnFindMovieDir.Text = "F i n d";
            this.btnFindMovieDir.UseVisualStyleBackColor = true;
            this.btnFindMovieDir.Click += new System.EventHandler(this.btnFindMovieDir_Click);
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(12, 192);
            this.lblSize.Name = "lblSize";
            this.lblSize.TabIndex = 11;
            this.lblSize.Text = "Target size";
            // 
            // txtSize
            // 
            this.txtSize.Location = new System.Drawing.Point(220, 189);
            this.txtSize.Name = "txtSize";
            this.txtSize.Size = new System.Drawing.Size(100, 20);
            this.txtSize.TabIndex = 12;
            // 
            // lblSizeHint
            // 
            this.lblSizeHint.AutoSize = true;
            this.lblSizeHint.Location = new System.Drawing.Point(330, 192);
            this.lblSizeHint.Name = "lblSizeHint";
            this.lblSizeHint.TabIndex = 13;
            this.lblSizeHint.Text = "(default is frame size)";
            // 
            // lblAspect
            // 
            this.lblAspect.AutoSize = true;
            this.lblAspect.Location = new System.Drawing.Point(12, 220);
            this.lblAspect.Name = "lblAspect";
            this.lblAspect.TabIndex = 14;
            this.lblAspect.Text = "Aspect ratio";
            // 
            // txtAspect
            // 
            this.txtAspect.Location = new System.Drawing.Point(220, 217);
            this.txtAspect.Name = "txtAspect";
            this.txtAspect.Size = new System.Drawing.Size(100, 20);
            this.txtAspect.TabIndex = 15;
            // 
            // lblFrameRate
            // 
            this.lblFrameRate.AutoSize = true;
            this.lblFrameRate.Location = new System.Drawing.Point(12, 248);
            this.lblFrameRate.Name = "lblFrameRate";
            this.lblFrameRate.TabIndex = 16;
            this.lblFrameRate.Text = "Frame rate";
            // 
            // txtFrameRate
            // 
            this.txtFrameRate.Location = new System.Drawing.Point(220, 245);
            this.txtFrameRate.Name = "txtFrameRate";
            this.txtFrameRate.Size = new System.Drawing.Size(100, 20);
            this.txtFrameRate.TabIndex = 17;
            // 
            // lblBitrate
            // 
            this.lblBitrate.AutoSize = true;
            this.lblBitrate.Location = new System.Drawing.Point(12, 276);
            this.lblBitrate.Name = "lblBitrate";
            this.lblBitrate.TabIndex = 18;
            this.lblBitrate.Text = "Target bitrate";
            // 
            // txtBitrate
            // 
            this.txtBitrate.Location = new System.Drawing.Point(220, 273);
            this.txtBitrate.Name = "txtBitrate";
            this.txtBitrate.Size = new System.Drawing.Size(100, 20);
            this.txtBitrate.TabIndex = 19;
            this.txtBitrate.Text = "8";
            // 
            // lblMbs
            // 
            this.lblMbs.AutoSize = true;
            this.lblMbs.Location = new System.Drawing.Point(330, 276);
            this.lblMbs.Name = "lblMbs";
            this.lblMbs.TabIndex = 20;
            this.lblMbs.Text = "(Mb/sec)";
            // 
            // lblMinRate
            // 
            this.lblMinRate.AutoSize = true;
            this.lblMinRate.Location = new System.Drawing.Point(12, 304);
            this.lblMinRate.Name = "lblMinRate";
            this.lblMinRate.TabIndex = 21;
            this.lblMinRate.Text = "Min video bitrate";
            // 
            // txtMinRate
            // 
            this.txtMinRate.Location = new System.Drawing.Point(220, 301);
            this.txtMinRate.Name = "txtMinRate";
            this.txtMinRate.Size = new System.Drawing.Size(100, 20);
            this.txtMinRate.TabIndex = 22;
            this.txtMinRate.Text = "4";
            // 
            // lblMaxRate
            // 
            this.lblMaxRate.AutoSize = true;
            this.lblMaxRate.Location = new System.Drawing.Point(12, 332);
            this.lblMaxRate.Name = "lblMaxRate";
            this.lblMaxRate.TabIndex = 23;
            this.lblMaxRate.Text = "Max video bitrate";
            // 
            // txtMaxRate
            // 
            this.txtMaxRate.Location = new System.Drawing.Point(220, 329);
            this.txtMaxRate.Name = "txtMaxRate";
            this.txtMaxRate.Size = new System.Drawing.Size(100, 20);
            this.txtMaxRate.TabIndex = 24;
            this.txtMaxRate.Text = "10";
            // 
            // lblBuffer
            // 
            this.lblBuffer.AutoSize = true;
            this.lblBuffer.Location = new System.Drawing.Point(12, 360);
            this.lblBuffer.Name = "lblBuffer";
            this.lblBuffer.TabIndex = 25;
            this.lblBuffer.Text = "Buffer";
            // 
            // txtBuffer
            // 
            this.txtBuffer.Location = new System.Drawing.Point(220, 357);
            this.txtBuffer.Name = "txtBuffer";
            this.txtBuffer.Size = new System.Drawing.Size(100, 20);
            this.txtBuffer.TabIndex = 26;
            this.txtBuffer.Text = "2";
            // 
            // lblCustArgs
            // 
            this.lblCustArgs.AutoSize = true;
            this.lblCustArgs.Location = new System.Drawing.Point(12, 388);
            this.lblCustArgs.Name = "lblCustArgs";
            this.lblCustArgs.TabIndex = 27;
            this.lblCustArgs.Text = "Individual arguments";
            // 
            // txtCustArgs
            // 
            this.txtCustArgs.Location = new System.Drawing.Point(220, 385);
            this.txtCustArgs.Name = "txtCustArgs";
            this.txtCustArgs.Size = new System.Drawing.Size(335, 20);
            this.txtCustArgs.TabIndex = 28;
            // 
            // lblOverwrite
            // 
            this.lblOverwrite.AutoSize = true;
            this.lblOverwrite.Location = new System.Drawing.Point(12, 416);
            this.lblOverwrite.Name = "lblOverwrite";
            this.lblOverwrite.TabIndex = 29;
            this.lblOverwrite.Text = "Overwrite output file";
            // 
            // chkOverwrite
            // 
            this.chkOverwrite.AutoSize = true;
            this.chkOverwrite.Location = new System.Drawing.Point(220, 415);
            this.chkOverwrite.Name = "chkOverwrite";
            this.chkOverwrite.TabIndex = 30;
            this.chkOverwrite.Text = "yes";
            this.chkOverwrite.UseVisualStyleBackColor = true;
            // 
            // lblCommand
            // 
            this.lblCommand.AutoSize = true;
            this.lblCommand.Location = new System.Drawing.Point(12, 444);
            this.lblCommand.Name = "lblCommand";
            this.lblCommand.TabIndex = 31;
            this.lblCommand.Text = "Resulting  command arguments";
            // 
            // txtCommand
            // 
            this.txtCommand.Multiline = true;
            this.txtCommand.Location = new System.Drawing.Point(12, 462);
            this.txtCommand.Name = "txtCommand";
            this.txtCommand.Size = new System.Drawing.Size(543, 60);
            this.txtCommand.TabIndex = 32;
            // 
            // btnShowCmd
            // 
            this.btnShowCmd.Location = new System.Drawing.Point(12, 536);
            this.btnShowCmd.Name = "btnShowCmd";
            this.btnShowCmd.Size = new System.Drawing.Size(105, 23);
            this.btnShowCmd.TabIndex = 33;
            this.btnShowCmd.Text = "S h o w   C m d";
            this.btnShowCmd.UseVisualStyleBackColor = true;
            this.btnShowCmd.Click += new System.EventHandler(this.btnShowCmd_Click);
            // 
            // btnShowReport
            // 
            this.btnShowReport.Location = new System.Drawing.Point(121, 536);
            this.btnShowReport.Name = "btnShowReport";
            this.btnShowReport.Size = new System.Drawing.Size(105, 23);
            this.btnShowReport.TabIndex = 34;
            this.btnShowReport.Text = "Show Report";
            this.btnShowReport.UseVisualStyleBackColor = true;
            this.btnShowReport.Click += new System.EventHandler(this.btnShowReport_Click);
            // 
            // btnRun
            // 
            this.btnRun.Location = new System.Drawing.Point(230, 536);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(105, 23);
            this.btnRun.TabIndex = 35;
            this.btnRun.Text = "R u n";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(339, 536);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(105, 23);
            this.btnTest.TabIndex = 36;
            this.btnTest.Text = "Test sequence";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(448, 536);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(105, 23);
            this.btnReturn.TabIndex = 37;
            this.btnReturn.Text = "R e t u r n";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // MovieGenerator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 571);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.btnShowReport);
            this.Controls.Add(this.btnShowCmd);
            this.Controls.Add(this.txtCommand);
            this.Controls.Add(this.lblCommand);
            this.Controls.Add(this.chkOverwrite);
            this.Controls.Add(this.lblOverwrite);
            this.Controls.Add(this.txtCustArgs);
            this.Controls.Add(this.lblCustArgs);
            this.Controls.Add(this.txtBuffer);
            this.Controls.Add(this.lblBuffer);
            this.Controls.Add(this.txtMaxRate);
            this.Controls.Add(this.lblMaxRate);
            this.Controls.Add(this.txtMinRate);
            this.Controls.Add(this.lblMinRate);
            this.Controls.Add(this.lblMbs);
            this.Controls.Add(this.txtBitrate);
            this.Controls.Add(this.lblBitrate);
            this.Controls.Add(this.txtFrameRate);
            this.Controls.Add(this.lblFrameRate);
            this.Controls.Add(this.txtAspect);
            this.Controls.Add(this.lblAspect);
            this.Controls.Add(this.lblSizeHint);
            this.Controls.Add(this.txtSize);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.btnFindMovieDir);
            this.Controls.Add(this.txtMovieDir);
            this.Controls.Add(this.lblMovieDir);
            this.Controls.Add(this.txtMovieName);
            this.Controls.Add(this.lblMovieName);
            this.Controls.Add(this.btnFindInput);
            this.Controls.Add(this.cbSubDirs);
            this.Controls.Add(this.lblSubDir);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.lblHeading);
            this.Controls.Add(this.txtMessages);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MovieGenerator";
            this.Text = "MovieGenerator";
            this.Load += new System.EventHandler(this.MovieGenerator_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MovieGenerator_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TextBox txtMessages;
        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.Label lblHint;
        private System.Windows.Forms.Label lblSubDir;
        private System.Windows.Forms.ComboBox cbSubDirs;
        private System.Windows.Forms.Button btnFindInput;
        private System.Windows.Forms.Label lblMovieName;
        private System.Windows.Forms.TextBox txtMovieName;
        private System.Windows.Forms.Label lblMovieDir;
        private System.Windows.Forms.TextBox txtMovieDir;
        private System.Windows.Forms.Button btnFindMovieDir;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.TextBox txtSize;
        private System.Windows.Forms.Label lblSizeHint;
        private System.Windows.Forms.Label lblAspect;
        private System.Windows.Forms.TextBox txtAspect;
        private System.Windows.Forms.Label lblFrameRate;
        private System.Windows.Forms.TextBox txtFrameRate;
        private System.Windows.Forms.Label lblBitrate;
        private System.Windows.Forms.TextBox txtBitrate;
        private System.Windows.Forms.Label lblMbs;
        private System.Windows.Forms.Label lblMinRate;
        private System.Windows.Forms.TextBox txtMinRate;
        private System.Windows.Forms.Label lblMaxRate;
        private System.Windows.Forms.TextBox txtMaxRate;
        private System.Windows.Forms.Label lblBuffer;
        private System.Windows.Forms.TextBox txtBuffer;
        private System.Windows.Forms.Label lblCustArgs;
        private System.Windows.Forms.TextBox txtCustArgs;
        private System.Windows.Forms.Label lblOverwrite;
        private System.Windows.Forms.CheckBox chkOverwrite;
        private System.Windows.Forms.Label lblCommand;
        private System.Windows.Forms.TextBox txtCommand;
        private System.Windows.Forms.Button btnShowCmd;
        private System.Windows.Forms.Button btnShowReport;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnReturn;
    }
}
