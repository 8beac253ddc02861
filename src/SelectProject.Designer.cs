using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CineToVidPro {
    public partial class SelectProject {
        private IContainer components;
        private TextBox txtMessages;
        private ComboBox cBxDescriptions;
        private Label lblProjID;
        private Label lblAvProj;
        private TextBox txtProjId;
        private Button btnReturn;
        private Button btnRemove;
        private Button btnFindBaseDir;
        private Button btnChangeBaseDir;
        private Button btnQuit;
        private Label lblNewBaseDir;
        private TextBox txtNewBaseDir;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            ComponentResourceManager resources =
                new ComponentResourceManager(typeof (SelectProject));
            txtMessages = new TextBox();
            cBxDescriptions = new ComboBox();
            lblProjID = new Label();
            lblAvProj = new Label();
            txtProjId = new TextBox();
            btnReturn = new Button();
            btnRemove = new Button();
            btnFindBaseDir = new Button();
            btnChangeBaseDir = new Button();
            btnQuit = new Button();
            lblNewBaseDir = new Label();
            txtNewBaseDir = new TextBox();
            SuspendLayout();
            // 
            // txtMessages
            // 
            txtMessages.BackColor = Color.White;
            txtMessages.ForeColor = Color.Red;
            txtMessages.Location = new Point(12, 6);
            txtMessages.Name = "txtMessages";
            txtMessages.ReadOnly = true;
            txtMessages.Size = new Size(425, 20);
            txtMessages.TabIndex = 0;
            // 
            // cBxDescriptions
            // 
            cBxDescriptions.FormattingEnabled = true;
            cBxDescriptions.Location = new Point(153, 50);
            cBxDescriptions.Name = "cBxDescriptions";
            cBxDescriptions.Size = new Size(284, 21);
            cBxDescriptions.TabIndex = 1;
            cBxDescriptions.SelectedIndexChanged +=
                new System.EventHandler(cBxDescriptions_SelectedIndexChanged);
            // 
            // lblProjID
            // 
            lblProjID.AutoSize = true;
            lblProjID.Font = new Font("Microsoft Sans Serif", 9.75F,
                FontStyle.Bold, GraphicsUnit.Point, 0);
            lblProjID.ForeColor = Color.FromArgb(((((0)))), ((((0)))), ((((192)))));
            lblProjID.Location = new Point(13, 87);
            lblProjID.Name = "lblProjID";
            lblProjID.Size = new Size(242, 16);
            lblProjID.TabIndex = 2;
            lblProjID.Text = "Select 4 char project identification";
            // 
            // lblAvProj
            // 
            lblAvProj.AutoSize = true;
            lblAvProj.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold,
                GraphicsUnit.Point, 0);
            lblAvProj.ForeColor = Color.FromArgb(((((0)))), ((((0)))), ((((192)))));
            lblAvProj.Location = new Point(13, 51);
            lblAvProj.Name = "lblAvProj";
            lblAvProj.Size = new Size(134, 16);
            lblAvProj.TabIndex = 3;
            lblAvProj.Text = "Availabel projects";
            // 
            // txtProjId
            // 
            txtProjId.BackColor = Color.White;
            txtProjId.Location = new Point(337, 83);
            txtProjId.Name = "txtProjId";
            txtProjId.ReadOnly = true;
            txtProjId.Size = new Size(100, 20);
            txtProjId.TabIndex = 4;
            // 
            // btnReturn
            // 
            btnReturn.Location = new Point(360, 152);
            btnReturn.Name = "btnReturn";
            btnReturn.Size = new Size(75, 23);
            btnReturn.TabIndex = 7;
            btnReturn.Text = "S e l e c t";
            btnReturn.UseVisualStyleBackColor = true;
            btnReturn.Click += new System.EventHandler(btnReturn_Click);
            // 
            // btnRemove
            // 
            btnRemove.Location = new Point(196, 152);
            btnRemove.Name = "btnRemove";
            btnRemove.Size = new Size(75, 23);
            btnRemove.TabIndex = 8;
            btnRemove.Text = "Remove";
            btnRemove.UseVisualStyleBackColor = true;
            btnRemove.Click += new System.EventHandler(btnRemove_Click);
            // 
            // btnFindBaseDir
            // 
            btnFindBaseDir.Location = new Point(196, 122);
            btnFindBaseDir.Name = "btnFindBaseDir";
            btnFindBaseDir.Size = new Size(75, 23);
            btnFindBaseDir.TabIndex = 9;
            btnFindBaseDir.Text = "F i n d";
            btnFindBaseDir.UseVisualStyleBackColor = true;
            btnFindBaseDir.Click += new System.EventHandler(btnFindBaseDir_Click);
            // 
            // btnChangeBaseDir
            // 
            btnChangeBaseDir.Location = new Point(16, 152);
            btnChangeBaseDir.Name = "btnChangeBaseDir";
            btnChangeBaseDir.Size = new Size(131, 23);
            btnChangeBaseDir.TabIndex = 10;
            btnChangeBaseDir.Text = "Change base directory";
            btnChangeBaseDir.UseVisualStyleBackColor = true;
            btnChangeBaseDir.Click +=
                new System.EventHandler(btnChangeBaseDir_Click);
            // 
            // btnQuit
            // 
            btnQuit.Location = new Point(279, 152);
            btnQuit.Name = "btnQuit";
            btnQuit.Size = new Size(75, 23);
            btnQuit.TabIndex = 6;
            btnQuit.Text = "Q u i t";
            btnQuit.UseVisualStyleBackColor = true;
            btnQuit.Click += new System.EventHandler(btnQuit_Click);
            // 
            // lblNewBaseDir
            // 
            lblNewBaseDir.AutoSize = true;
            lblNewBaseDir.Font = new Font("Microsoft Sans Serif", 9.75F,
                FontStyle.Bold, GraphicsUnit.Point, 0);
            lblNewBaseDir.ForeColor = Color.FromArgb(((((0)))), ((((0)))), ((((192)))));
            lblNewBaseDir.Location = new Point(13, 122);
            lblNewBaseDir.Name = "lblNewBaseDir";
            lblNewBaseDir.Size = new Size(142, 16);
            lblNewBaseDir.TabIndex = 11;
            lblNewBaseDir.Text = "New base directory";
            // 
            // txtNewBaseDir
            // 
            txtNewBaseDir.Location = new Point(279, 122);
            txtNewBaseDir.Margin = new Padding(2, 2, 2, 2);
            txtNewBaseDir.Name = "txtNewBaseDir";
            txtNewBaseDir.Size = new Size(158, 20);
            txtNewBaseDir.TabIndex = 12;
            // 
            // SelectProject
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(449, 185);
            Controls.Add(txtNewBaseDir);
            Controls.Add(lblNewBaseDir);
            Controls.Add(btnChangeBaseDir);
            Controls.Add(btnFindBaseDir);
            Controls.Add(btnRemove);
            Controls.Add(btnReturn);
            Controls.Add(btnQuit);
            Controls.Add(txtProjId);
            Controls.Add(lblAvProj);
            Controls.Add(lblProjID);
            Controls.Add(cBxDescriptions);
            Controls.Add(txtMessages);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = ((Icon) (resources.GetObject("$this.Icon")));
            Name = "SelectProject";
            Text = "Select or remove an existing project";
            Load += new System.EventHandler(SelectProject_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
