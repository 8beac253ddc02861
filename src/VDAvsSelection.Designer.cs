namespace CineToVidPro
{
    partial class VDAvsSelection
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VDAvsSelection));
          this.lblAvsSelect = new System.Windows.Forms.Label();
          this.btnRunVirtualDub = new System.Windows.Forms.Button();
          this.txtMessages = new System.Windows.Forms.TextBox();
          this.btnReturn = new System.Windows.Forms.Button();
          this.avsFileList = new System.Windows.Forms.ComboBox();
          this.SuspendLayout();
          // 
          // lblAvsSelect
          // 
          this.lblAvsSelect.AutoSize = true;
          this.lblAvsSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.lblAvsSelect.ForeColor = System.Drawing.Color.Blue;
          this.lblAvsSelect.Location = new System.Drawing.Point(12, 35);
          this.lblAvsSelect.Name = "lblAvsSelect";
          this.lblAvsSelect.Size = new System.Drawing.Size(288, 16);
          this.lblAvsSelect.TabIndex = 0;
          this.lblAvsSelect.Text = "Select the avs file to perform from the list";
          // 
          // btnRunVirtualDub
          // 
          this.btnRunVirtualDub.Location = new System.Drawing.Point(15, 123);
          this.btnRunVirtualDub.Name = "btnRunVirtualDub";
          this.btnRunVirtualDub.Size = new System.Drawing.Size(127, 23);
          this.btnRunVirtualDub.TabIndex = 3;
          this.btnRunVirtualDub.Text = "Run VirtualDub";
          this.btnRunVirtualDub.UseVisualStyleBackColor = true;
          this.btnRunVirtualDub.Click += new System.EventHandler(this.btnRunVirtualDub_Click);
          // 
          // txtMessages
          // 
          this.txtMessages.ForeColor = System.Drawing.Color.Red;
          this.txtMessages.Location = new System.Drawing.Point(6, 3);
          this.txtMessages.Name = "txtMessages";
          this.txtMessages.Size = new System.Drawing.Size(363, 20);
          this.txtMessages.TabIndex = 4;
          // 
          // btnReturn
          // 
          this.btnReturn.Location = new System.Drawing.Point(242, 123);
          this.btnReturn.Name = "btnReturn";
          this.btnReturn.Size = new System.Drawing.Size(127, 23);
          this.btnReturn.TabIndex = 5;
          this.btnReturn.Text = "Return";
          this.btnReturn.UseVisualStyleBackColor = true;
          this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
          // 
          // avsFileList
          // 
          this.avsFileList.FormattingEnabled = true;
          this.avsFileList.Location = new System.Drawing.Point(15, 75);
          this.avsFileList.Name = "avsFileList";
          this.avsFileList.Size = new System.Drawing.Size(354, 21);
          this.avsFileList.TabIndex = 6;
          this.avsFileList.SelectedIndexChanged += new System.EventHandler(this.cbIndexChanged);
          // 
          // VDAvsSelection
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.AutoSize = true;
          this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
          this.ClientSize = new System.Drawing.Size(376, 158);
          this.Controls.Add(this.avsFileList);
          this.Controls.Add(this.btnReturn);
          this.Controls.Add(this.txtMessages);
          this.Controls.Add(this.btnRunVirtualDub);
          this.Controls.Add(this.lblAvsSelect);
          this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
          this.Name = "VDAvsSelection";
          this.Text = "VirtualDubAvsSelection";
          this.ResumeLayout(false);
          this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblAvsSelect;
        private System.Windows.Forms.Button btnRunVirtualDub;
        private System.Windows.Forms.TextBox txtMessages;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.ComboBox avsFileList;
    }
}
