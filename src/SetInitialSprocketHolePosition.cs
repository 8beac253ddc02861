using System;
using System.Drawing;
using System.Windows.Forms;

namespace CineToVidPro
{
    /// <summary>
    /// Shows the start strip. A click into a sprocket hole is refined to the hole centre, the
    /// hole colour is calibrated and the hole search of the extraction is run with that position;
    /// red rectangles mark the holes found and yellow ones the frames. OK hands the position to
    /// the parent and to MovieStrip.
    /// </summary>
    public class SetInitialSprocketHolePosition : Form
    {
        private readonly CineToVidPro _theParent;
        private MovieStrip _theStrip = null;
        private Image _stripImage = null;
        private double _scale = 1d; // strip pixels per shown pixel
        private int _holeX = -1, _holeY = -1, _filmAdv = 0;
        private bool _validHole = false;
        private string _calText = "";
        // The hole position before the dialog, put back when it is not closed with OK.
        private readonly int[] _prevHolePos = { MovieStrip.StartHoleCX, MovieStrip.positionSprocketHoleCenterY, MovieStrip.FilmAdvance };

        public SetInitialSprocketHolePosition(CineToVidPro aParent, Point aLocation)
        {
            InitializeComponent();
            _theParent = aParent;
            this.Location = aLocation;
            SwitchLanguage();
            LoadStrip();
        }

        private void SwitchLanguage()
        {
            this.Text = MSG.C[63];
            this.btnCancel.Text = MSG.L[295];
            this.btnTestAgain.Text = MSG.L[296];
            this.btnOK.Text = MSG.L[297];
        }

        /// <summary>
        /// Reads the start strip into a new instance (ReadStripFile turns it into the film
        /// orientation once) and shows it scaled to the box: 6000 x 800 px are shown 1000 x 133.
        /// </summary>
        private void LoadStrip()
        {
            if (_theStrip != null) _theStrip.ReleaseImage();
            pBxStrip.Image = _stripImage = null;
            _validHole = false;
            _theStrip = new MovieStrip(CineToVidPro.StartMovieStripId);
            int rc = _theStrip.ReadStripFile(_theParent, false, false);
            if (rc == 4) txtMessages.Text = MSG.M[381];
            else if (rc == 8) txtMessages.Text = _theStrip.GetHorRes() < 0 ? MSG.M[380] : MSG.M[374] + "1200" + MSG.M[375] + _theStrip.GetHorRes();
            else if (rc != 0) txtMessages.Text = MSG.M[378];
            else
            {
                int h = Math.Min(pBxStrip.Height, pBxStrip.Width * _theStrip.GetStripHeight() / _theStrip.GetStripWidth());
                _scale = (double)_theStrip.GetStripHeight() / h;
                pBxStrip.Image = _stripImage = _theStrip.getResizedImage(h);
                // The film advance in pixels, as FindHoleBorders computes it for the film type.
                int ft = ProjectParameters.GetFilmTypeInt();
                _filmAdv = (int)Math.Round((ft < 7 ? MovieStrip.FilmAdv : ft < 9 ? MovieStrip.FilmAdvR8 : ft < 13 ? MovieStrip.FilmAdvS8 : MovieStrip.FilmAdvP95)
                    * ProjectParameters.GetResolutionInt() / MovieStrip.OneInch);
                txtMessages.Text = MSG.M[376] + ProjectParameters.CrLf + MSG.M[370] + ProjectParameters.CrLf + MSG.M[373];
                if (ProjectParameters.GetNrFirstFrameInt() == 1) txtMessages.Text += ProjectParameters.CrLf + MSG.M[392];
            }
        }

        // A hole pixel is brighter than 95% of the colour setting, the test of FindHoleBorders.
        private bool IsHolePixel(int x, int y)
        {
            if (x < 0 || y < 0 || x >= _theStrip.GetStripWidth() || y >= _theStrip.GetStripHeight()) return false;
            Color c = _theStrip.StripBitmap.GetPixel(x, y);
            return (c.R + c.G + c.B) / 3 > ProjectParameters.GetColorSetInt() * 95 / 100;
        }

        private void pBxStrip_MouseClick(object sender, MouseEventArgs e)
        {
            if (_stripImage == null) return;
            int x = (int)(e.X * _scale), y = (int)(e.Y * _scale);
            if (!IsHolePixel(x, y))
            {
                txtMessages.Text = MSG.M[386] + x + MSG.M[387] + y + MSG.M[390] + MSG.C[65] + MSG.M[391];
                return;
            }
            // The later search only tolerates a small Y error, so the click is moved to the
            // middle of the bright run of its row, then to the middle of that column's run.
            int l = x, r = x, t = y, b = y;
            while (IsHolePixel(l - 1, y)) l--;
            while (IsHolePixel(r + 1, y)) r++;
            _holeX = (l + r) / 2;
            while (IsHolePixel(_holeX, t - 1)) t--;
            while (IsHolePixel(_holeX, b + 1)) b++;
            _holeY = (t + b) / 2;
            Calibrate(l, t, (r - l) / 2 + 1, (b - t) / 2 + 1);
            TestHoles();
        }

        /// <summary>
        /// Averages the middle half of the hole and the same area of the film half an advance
        /// beside it (towards the strip middle). The hole value becomes the colour setting, kept
        /// within 210..255 as AdjustDialog's grey-value control takes it.
        /// </summary>
        private void Calibrate(int l, int t, int w, int h)
        {
            int[] hole = Average(l + w / 2, t + h / 2, w, h);
            int fx = _holeX < _theStrip.GetStripWidth() / 2 ? _filmAdv / 2 : -_filmAdv / 2;
            int[] film = Average(l + w / 2 + fx, t + h / 2, w, h);
            int holeVal = (hole[0] + hole[1] + hole[2]) / 3;
            if ((film[0] + film[1] + film[2]) / 3 >= holeVal * 95 / 100)
            {
                _calText = MSG.M[428];
                return;
            }
            ProjectParameters.SetCalValues(hole[0], hole[1], hole[2]);
            ProjectParameters.SetHoleValue(hole[0], hole[1], hole[2]);
            ProjectParameters.SetBrdrValue(film[0], film[1], film[2]);
            ProjectParameters.SetColorSetFromInt(Math.Max(210, Math.Min(255, holeVal)));
            _calText = MSG.M[372] + ProjectParameters.GetColorSet();
        }

        private int[] Average(int x0, int y0, int w, int h)
        {
            int[] sum = new int[3];
            for (int x = x0; x < x0 + w; x++)
                for (int y = y0; y < y0 + h; y++)
                {
                    Color c = _theStrip.StripBitmap.GetPixel(x, y);
                    sum[0] += c.R; sum[1] += c.G; sum[2] += c.B;
                }
            return new int[] { sum[0] / (w * h), sum[1] / (w * h), sum[2] / (w * h) };
        }

        // Runs the hole search of the extraction with the selected position. FindHoleBorders
        // works only once per strip instance (it drops HoleCenterL2R), so a used strip is read again.
        private void TestHoles()
        {
            int rc;
            if (_theStrip.HoleCenterL2R == null) LoadStrip();
            _validHole = false;
            MovieStrip.SetHolePosition(_holeX, _holeY, _filmAdv);
            ProjectParameters.SetMaxNumberOfHoles(0);
            _theStrip.LockStrip();
            try
            {
                rc = _theStrip.FindHoleBorders(false);
            }
            catch (Exception)
            {
                rc = -1; // it divides by zero when no hole is found
            }
            _theStrip.UnlockStrip();
            int maxHoles = ProjectParameters.GetMaxNumberOfHoles();
            int minHeight = _theStrip.TestStripHeight(ProjectParameters.GetFilmTypeInt(), _holeY);
            if (rc < 0) txtMessages.Text = MSG.M[379];
            else if (rc == 12) txtMessages.Text = MSG.M[393];
            else if (minHeight != 0) txtMessages.Text = MSG.M[394] + ProjectParameters.GetFilmType() + MSG.M[395] + minHeight;
            else if (ProjectParameters.GetNrFirstFrameInt() + ProjectParameters.GetStripAdvanceInt() >= maxHoles) txtMessages.Text = MSG.M[396] + (maxHoles - 1);
            // A hole right of the rightmost hole found lies too near the strip end.
            else if (_holeX > _theStrip.HoleCenterR2L[0].X + MovieStrip.HoleExtensionX) txtMessages.Text = MSG.M[384] + _theStrip.HoleCenterR2L[0].X + MSG.M[385] + _holeX;
            else
            {
                _validHole = true;
                txtMessages.Text = MSG.M[371] + _holeX + " / " + _holeY + ProjectParameters.CrLf + _calText;
            }
            pBxStrip.Image = rc < 0 ? _stripImage : DrawRectangles();
        }

        // Red: the holes found; yellow: the frames to extract, placed as getStartPoint does.
        private Image DrawRectangles()
        {
            Bitmap shown = new Bitmap(_stripImage);
            int first = ProjectParameters.GetNrFirstFrameInt() - 1;
            int fW = ProjectParameters.GetFrameWidthInt(), fH = ProjectParameters.GetFrameHeightInt();
            using (Graphics g = Graphics.FromImage(shown))
            {
                foreach (Point p in _theStrip.HoleCenterR2L)
                    g.DrawRectangle(Pens.Red, Scaled(p.X - MovieStrip.HoleExtensionX / 2, p.Y - MovieStrip.HoleExtensionY / 2, MovieStrip.HoleExtensionX, MovieStrip.HoleExtensionY));
                for (int i = first; i <= first + ProjectParameters.GetStripAdvanceInt(); i++)
                {
                    Point s = _theStrip.getStartPoint(ProjectParameters.GetFilmTypeInt(), i, fH, fW);
                    g.DrawRectangle(Pens.Yellow, Scaled(s.X, s.Y, fH, fW));
                }
            }
            return shown;
        }

        private Rectangle Scaled(int x, int y, int w, int h)
        {
            return new Rectangle((int)(x / _scale), (int)(y / _scale), (int)(w / _scale), (int)(h / _scale));
        }

        private void btnTestAgain_Click(object sender, EventArgs e)
        {
            LoadStrip();
            if (_stripImage != null && _holeY >= 0) TestHoles();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!_validHole)
            {
                System.Windows.Forms.MessageBox.Show(MSG.M[397]);
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            _theParent.SetHolePosition(_holeX, _holeY, _filmAdv);
            MovieStrip.SetHolePosition(_holeX, _holeY, _filmAdv);
            this.DialogResult = DialogResult.OK;
        }

        // Without OK the hole position is put back. HandleStrip does not load a strip whose id
        // equals ActualMovieStripId.
        private void SetInitialSprocketHolePosition_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
                MovieStrip.SetHolePosition(_prevHolePos[0], _prevHolePos[1], _prevHolePos[2]);
            _theStrip.ReleaseImage();
            if (CineToVidPro.ActualMovieStripId == CineToVidPro.StartMovieStripId)
                CineToVidPro.ActualMovieStripId = "";
        }

        #region designer support
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetInitialSprocketHolePosition));
            this.pBxStrip = new System.Windows.Forms.PictureBox();
            this.txtMessages = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnTestAgain = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pBxStrip)).BeginInit();
            this.SuspendLayout();
            // 
            // pBxStrip
            // 
            this.pBxStrip.BackColor = System.Drawing.Color.Gray;
            this.pBxStrip.Location = new System.Drawing.Point(5, 5);
            this.pBxStrip.Name = "pBxStrip";
            this.pBxStrip.Size = new System.Drawing.Size(1000, 225);
            this.pBxStrip.TabIndex = 0;
            this.pBxStrip.TabStop = false;
            this.pBxStrip.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBxStrip_MouseClick);
            // 
            // txtMessages
            // 
            this.txtMessages.BackColor = System.Drawing.Color.White;
            this.txtMessages.ForeColor = System.Drawing.Color.Red;
            this.txtMessages.Location = new System.Drawing.Point(5, 235);
            this.txtMessages.Multiline = true;
            this.txtMessages.Name = "txtMessages";
            this.txtMessages.ReadOnly = true;
            this.txtMessages.Size = new System.Drawing.Size(1000, 60);
            this.txtMessages.TabIndex = 1;
            this.txtMessages.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(5, 302);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "C a n c e l";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnTestAgain
            // 
            this.btnTestAgain.Location = new System.Drawing.Point(445, 302);
            this.btnTestAgain.Name = "btnTestAgain";
            this.btnTestAgain.Size = new System.Drawing.Size(120, 25);
            this.btnTestAgain.TabIndex = 3;
            this.btnTestAgain.Text = "Test again";
            this.btnTestAgain.UseVisualStyleBackColor = true;
            this.btnTestAgain.Click += new System.EventHandler(this.btnTestAgain_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(885, 302);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(120, 25);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "O K";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // SetInitialSprocketHolePosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1010, 333);
            this.Controls.Add(this.pBxStrip);
            this.Controls.Add(this.txtMessages);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnTestAgain);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetInitialSprocketHolePosition";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Test of the strip orientation";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SetInitialSprocketHolePosition_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pBxStrip)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.Windows.Forms.PictureBox pBxStrip;
        private System.Windows.Forms.TextBox txtMessages;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnTestAgain;
        private System.Windows.Forms.Button btnOK;
        #endregion designer support
    }
}
