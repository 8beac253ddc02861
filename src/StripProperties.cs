/*
 * Shows the name, pixel size and resolution of the project's start strip in a small dialog. The
 * constructor reads the start strip spec from ProjectParameters, records it in
 * CineToVidPro.ActualMovieStripId, loads the file through a MovieStrip, and copies the bitmap's
 * height, width and horizontal and vertical resolution into text boxes. The Load handler moves the
 * dialog beside the parent and focuses Return, whose click disposes the form.
 */
using System;
using System.Windows.Forms;

namespace CineToVidPro
{
	/// <summary>
	/// Description of StripProperties.
	/// </summary>
	public class StripProperties : Form
	{
	    #region local variables
	    /// <summary>
	    /// Position of the last backslash in the start strip spec. When there is none it is -1, and
	    /// the whole spec is shown as the name.
	    /// </summary>
	    private readonly int _slashPos;
	    private readonly CineToVidPro _theParent;
	    private readonly MovieStrip _theStrip;
	    private readonly string _firstStripURL = "";
	    #endregion local variables
	    #region public constructor

	    public StripProperties(CineToVidPro aParent)
        {
            InitializeComponent();
            
            this._theParent = aParent;
            // Initial place is 150 right of and 50 below the parent's corner; the Load handler
            // moves the dialog again.
            System.Drawing.Point startPoint = new System.Drawing.Point(this._theParent.Location.X + 150, 
                                                              this._theParent.Location.Y + 50);
            this.Location = startPoint;
            this.SwitchLanguage(CineToVidPro.LanguageCode);
            
            this._firstStripURL = ProjectParameters.GetStartStripSpec();
            CineToVidPro.ActualMovieStripId = this._firstStripURL;
            this._theStrip = new MovieStrip(ProjectParameters.GetStartStripSpec());
            System.Console.WriteLine("0034 StripProperties");
            // The file must be read here, because the lines below take the size and resolution
            // from StripBitmap.
            this._theStrip.ReadStripFile(this._theParent, false, false);
            this._slashPos = this._firstStripURL.LastIndexOf(ProjectParameters.BackSlash);
            // Two leading spaces pad the centred name.
            this.txtStripName.Text = "  " + this._firstStripURL.Substring(this._slashPos + 1);
            this.txtDimHeight.Text = Convert.ToString(this._theStrip.StripBitmap.Height);
            this.txtDimWidth.Text = Convert.ToString(this._theStrip.StripBitmap.Width);
            // The resolution values are the bitmap's dots per inch, converted from floats.
            this.txtResHor.Text = Convert.ToString(this._theStrip.StripBitmap.HorizontalResolution);
            this.txtResVert.Text = Convert.ToString(this._theStrip.StripBitmap.VerticalResolution);
        }
	    #endregion public constructor
	    #region supportive methods
        /// <summary>
        /// Fills the title, labels and Return caption from the MSG tables at fixed indices.
        /// </summary>
        public void SwitchLanguage(string languageCode)
        {
            this.Text = MSG.C[66];
            this.lblStripName.Text = MSG.L[310];
            this.lblResolution.Text = MSG.L[311];
            this.lblRes_02.Text = MSG.L[312];
            this.lblRes_03.Text = MSG.L[313];
            this.lblDimension.Text = MSG.L[314];
            this.lblDim_02.Text = MSG.L[315];
            this.lblDim_03.Text = MSG.L[316];
            this.btnReturn.Text = MSG.L[317];
        }
        void StripProperties_Load(object sender, System.EventArgs e)
        {
           	// Load runs after the constructor, so this offset of 450 and 150 replaces the one set
           	// there.
           	System.Drawing.Point startPoint = new System.Drawing.Point(this._theParent.Location.X + 450, 
                                                               this._theParent.Location.Y + 150);
           	this.Location = startPoint;
           	// Focus on Return, so pressing Enter closes the dialog.
           	this.btnReturn.Select();
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Dispose closes the form and frees its controls.
            this.Dispose();
        }
        #endregion supportive methods
        #region designer support
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StripProperties));
            this.lblStripName = new System.Windows.Forms.Label();
            this.lblResolution = new System.Windows.Forms.Label();
            this.lblDimension = new System.Windows.Forms.Label();
            this.btnReturn = new System.Windows.Forms.Button();
            this.txtStripName = new System.Windows.Forms.TextBox();
            this.txtResHor = new System.Windows.Forms.TextBox();
            this.txtDimWidth = new System.Windows.Forms.TextBox();
            this.txtDimHeight = new System.Windows.Forms.TextBox();
            this.lblRes_02 = new System.Windows.Forms.Label();
            this.txtResVert = new System.Windows.Forms.TextBox();
            this.lblDim_03 = new System.Windows.Forms.Label();
            this.lblRes_03 = new System.Windows.Forms.Label();
            this.lblDim_02 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblStripName
            // 
            this.lblStripName.AutoSize = true;
            this.lblStripName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStripName.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblStripName.Location = new System.Drawing.Point(12, 24);
            this.lblStripName.Name = "lblStripName";
            this.lblStripName.Size = new System.Drawing.Size(77, 15);
            this.lblStripName.TabIndex = 0;
            this.lblStripName.Text = "Strip name";
            // 
            // lblResolution
            // 
            this.lblResolution.AutoSize = true;
            this.lblResolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResolution.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblResolution.Location = new System.Drawing.Point(12, 67);
            this.lblResolution.Name = "lblResolution";
            this.lblResolution.Size = new System.Drawing.Size(110, 15);
            this.lblResolution.TabIndex = 1;
            this.lblResolution.Text = "Resolution (dpi)";
            // 
            // lblDimension
            // 
            this.lblDimension.AutoSize = true;
            this.lblDimension.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDimension.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblDimension.Location = new System.Drawing.Point(12, 114);
            this.lblDimension.Name = "lblDimension";
            this.lblDimension.Size = new System.Drawing.Size(76, 15);
            this.lblDimension.TabIndex = 2;
            this.lblDimension.Text = "Dimension";
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(139, 144);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(107, 23);
            this.btnReturn.TabIndex = 3;
            this.btnReturn.Text = "R e t u r n";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // txtStripName
            // 
            this.txtStripName.Location = new System.Drawing.Point(146, 23);
            this.txtStripName.Name = "txtStripName";
            this.txtStripName.Size = new System.Drawing.Size(133, 20);
            this.txtStripName.TabIndex = 4;
            this.txtStripName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtResHor
            // 
            this.txtResHor.Location = new System.Drawing.Point(146, 64);
            this.txtResHor.Name = "txtResHor";
            this.txtResHor.Size = new System.Drawing.Size(47, 20);
            this.txtResHor.TabIndex = 5;
            this.txtResHor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDimWidth
            // 
            this.txtDimWidth.Location = new System.Drawing.Point(146, 114);
            this.txtDimWidth.Name = "txtDimWidth";
            this.txtDimWidth.Size = new System.Drawing.Size(47, 20);
            this.txtDimWidth.TabIndex = 6;
            this.txtDimWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDimHeight
            // 
            this.txtDimHeight.Location = new System.Drawing.Point(232, 114);
            this.txtDimHeight.Name = "txtDimHeight";
            this.txtDimHeight.Size = new System.Drawing.Size(47, 20);
            this.txtDimHeight.TabIndex = 7;
            this.txtDimHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRes_02
            // 
            this.lblRes_02.AutoSize = true;
            this.lblRes_02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRes_02.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblRes_02.Location = new System.Drawing.Point(143, 46);
            this.lblRes_02.Name = "lblRes_02";
            this.lblRes_02.Size = new System.Drawing.Size(64, 15);
            this.lblRes_02.TabIndex = 8;
            this.lblRes_02.Text = "horiziontal";
            // 
            // txtResVert
            // 
            this.txtResVert.Location = new System.Drawing.Point(232, 64);
            this.txtResVert.Name = "txtResVert";
            this.txtResVert.Size = new System.Drawing.Size(47, 20);
            this.txtResVert.TabIndex = 9;
            this.txtResVert.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDim_03
            // 
            this.lblDim_03.AutoSize = true;
            this.lblDim_03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDim_03.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblDim_03.Location = new System.Drawing.Point(238, 96);
            this.lblDim_03.Name = "lblDim_03";
            this.lblDim_03.Size = new System.Drawing.Size(41, 15);
            this.lblDim_03.TabIndex = 10;
            this.lblDim_03.Text = "height";
            // 
            // lblRes_03
            // 
            this.lblRes_03.AutoSize = true;
            this.lblRes_03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRes_03.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblRes_03.Location = new System.Drawing.Point(234, 46);
            this.lblRes_03.Name = "lblRes_03";
            this.lblRes_03.Size = new System.Drawing.Size(45, 15);
            this.lblRes_03.TabIndex = 11;
            this.lblRes_03.Text = "vertical";
            // 
            // lblDim_02
            // 
            this.lblDim_02.AutoSize = true;
            this.lblDim_02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDim_02.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblDim_02.Location = new System.Drawing.Point(143, 96);
            this.lblDim_02.Name = "lblDim_02";
            this.lblDim_02.Size = new System.Drawing.Size(36, 15);
            this.lblDim_02.TabIndex = 12;
            this.lblDim_02.Text = "width";
            // 
            // StripProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(291, 178);
            this.Controls.Add(this.lblDim_02);
            this.Controls.Add(this.lblRes_03);
            this.Controls.Add(this.lblDim_03);
            this.Controls.Add(this.txtResVert);
            this.Controls.Add(this.lblRes_02);
            this.Controls.Add(this.txtDimHeight);
            this.Controls.Add(this.txtDimWidth);
            this.Controls.Add(this.txtResHor);
            this.Controls.Add(this.txtStripName);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.lblDimension);
            this.Controls.Add(this.lblResolution);
            this.Controls.Add(this.lblStripName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "StripProperties";
            this.Text = "Properties of first selected strip";
            this.Load += new System.EventHandler(this.StripProperties_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblStripName;
        private System.Windows.Forms.Label lblResolution;
        private System.Windows.Forms.Label lblDimension;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.TextBox txtStripName;
        private System.Windows.Forms.TextBox txtResHor;
        private System.Windows.Forms.TextBox txtDimWidth;
        private System.Windows.Forms.TextBox txtDimHeight;
        private System.Windows.Forms.Label lblRes_02;
        private System.Windows.Forms.TextBox txtResVert;
        private System.Windows.Forms.Label lblDim_03;
        private System.Windows.Forms.Label lblRes_03;
        private System.Windows.Forms.Label lblDim_02;
        #endregion designer support
	}
}
