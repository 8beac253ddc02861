using System;
using System.Drawing;
using System.Windows.Forms;

namespace CineToVidPro {
    /// <summary>
    ///     Class Selectproject
    /// </summary>
    public partial class SelectProject : Form {
        // -------- Fields --------
        private readonly int _anAction;
        private readonly string _language;
        private readonly CineToVidPro _theParent;
        private readonly string _theAction = "";
        private readonly string _theActiveProject = "";
        private readonly ProjectFile _theProjectFile;

        private string _aNewBasePath = "";
        private Point _parentPos;
        private string _selectedPath = "";

        private string _selectedProj = "";
        /// <summary>
        /// Stays 0 until the user picks an entry, so a base path change made without a selection
        /// applies to the first project.
        /// </summary>
        private int _selectedIndex = 0;

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="aProjectFile">
        ///     Project with a list of project descriptions
        /// </param>
        /// <param name="action">Action level from the parent controle</param>
        /// <param name="aParent">Reference to its parent </param>
        /// <param name="activeProj">Name of the active projects</param>
        public SelectProject(ProjectFile aProjectFile, int action, CineToVidPro aParent,
            string activeProj) {
            InitializeComponent();
            _anAction = action;
            _theParent = aParent;
            _theActiveProject = activeProj;
            _language = CineToVidPro.LanguageCode;
            InitFields(_language);

            _theProjectFile = aProjectFile;

            FillList();
            // Action 0 switches projects, 1 removes one and 2 changes a base directory; any other
            // value leaves every control visible and the action text empty.
            if (_anAction == 0) {
                _theAction = MSG.M[365];
                // Change a project
                btnRemove.Enabled = false;
                btnFindBaseDir.Enabled = false;
                btnChangeBaseDir.Enabled = false;
                lblNewBaseDir.Hide();
                btnRemove.Hide();
                btnFindBaseDir.Hide();
                btnChangeBaseDir.Hide();
                txtNewBaseDir.Hide();
            }
            if (_anAction == 1) {
                _theAction = MSG.M[366]; // Remove a project
                btnRemove.Enabled = true;
                btnFindBaseDir.Enabled = false;
                btnChangeBaseDir.Enabled = false;
                lblNewBaseDir.Hide();
                btnFindBaseDir.Hide();
                btnChangeBaseDir.Hide();
                txtNewBaseDir.Hide();
            }
            if (_anAction == 2) {
                _theAction = MSG.M[367]; // Change the baseDirectory
                btnRemove.Enabled = false;
                btnRemove.Hide();
                btnFindBaseDir.Enabled = true;
                btnChangeBaseDir.Enabled = true;
            }

            // The prompt is built from two message parts around the mode text chosen above.
            txtMessages.Text = MSG.M[368] + _theAction + MSG.M[369];
        }

        /// <summary>
        ///     Initialize the forms labels and textboxes
        /// </summary>
        /// <param name="lang"></param>
        private void InitFields(string lang) {
            Text = MSG.C[62];
            lblAvProj.Text = MSG.L[285];
            lblProjID.Text = MSG.L[286];
            btnRemove.Text = MSG.L[287];
            btnQuit.Text = MSG.L[288];
            btnReturn.Text = MSG.L[289];
            btnFindBaseDir.Text = MSG.L[290];
            btnChangeBaseDir.Text = MSG.L[291];
            lblNewBaseDir.Text = MSG.L[292];
        }

        /// <summary>
        ///     Open the form
        /// </summary>
        /// <param name="sender">Who called</param>
        /// <param name="e">EventArgs</param>
        private void SelectProject_Load(object sender, EventArgs e) {
            _parentPos = _theParent.Location;
            // The dialog opens 100 pixels right of and below the parent's top-left corner, e.g. a
            // parent at (50, 30) puts it at (150, 130).
            Location = new Point(_parentPos.X + 100, _parentPos.Y + 100);
            cBxDescriptions.Select();
        }

        /// <summary>
        ///     Find a new base path
        /// </summary>
        /// <param name="sender">Who called</param>
        /// <param name="e">EventArgs</param>
        private void btnFindBaseDir_Click(object sender, EventArgs e) {
            _aNewBasePath = _theParent.FindDirectory("BD");
            txtNewBaseDir.Text = _aNewBasePath;
        }

        /// <summary>
        ///     Change the base path of the selected project
        /// </summary>
        /// <param name="sender">Who called</param>
        /// <param name="e">EventArgs</param>
        private void btnChangeBaseDir_Click(object sender, EventArgs e) {
            // The text box is read rather than the path from Find, so a typed or edited path is
            // used; an empty or blank entry is rejected.
            _aNewBasePath = txtNewBaseDir.Text.Trim();
            if (_aNewBasePath.Length < 1) {
                txtMessages.Text = MSG.M[410];
                return;
            }
            // The project file is saved right away, so the new base path is kept even if the
            // dialog is then closed with Quit.
            _theProjectFile.SetBasePath(_selectedIndex, _aNewBasePath);
            ProjectFile.TheProjectFile.SaveProjectFile(ProjectFile.TheProjectFilePath,
                ProjectFile.TheProjectLineCount);
            txtMessages.Text = MSG.M[411] + _selectedPath + MSG.M[412] +
                               _aNewBasePath + MSG.M[413];
        }

        /// <summary>
        ///     Remove the current project
        /// </summary>
        /// <param name="sender">Who called</param>
        /// <param name="e">EventArgs</param>
        private void btnRemove_Click(object sender, EventArgs e) {
            string removedProject = "";
            if (txtProjId.Text.Trim().Length < 1) {
                txtMessages.Text = MSG.M[414]; // Nothing to remove
                return;
            }
            // The active project can never be removed from here.
            if (_selectedProj == _theActiveProject) {
                txtMessages.Text = MSG.M[415] + _selectedProj + MSG.M[416];
                return;
            }
            removedProject = _selectedProj;
            _theProjectFile.RemoveProject(removedProject);
            // The list is filled again, so its index stays the project index.
            cBxDescriptions.Items.Clear();
            FillList();
            // Is the lest project?
            if (_theProjectFile.GetProjectNumber() < 1) {
                cBxDescriptions.Text = "";
                txtProjId.Text = "";
            }
            else {
                // No, there are items
                _selectedProj = _theProjectFile.GetProjectId(0);
                txtProjId.Text = _selectedProj;
                cBxDescriptions.Text = _theProjectFile.GetProjectDescr(0);
            }
            txtMessages.Text = MSG.M[415] + removedProject + MSG.M[417];
        }

        /// <summary>
        ///     Close the form
        /// </summary>
        /// <param name="sender">Who called</param>
        /// <param name="e">EventArgs</param>
        private void btnQuit_Click(object sender, EventArgs e) {
            // DialogResult is set before Dispose so the caller sees Cancel.
            DialogResult = DialogResult.Cancel;
            Dispose();
        }

        /// <summary>
        ///     Return the selected projectname as a result
        /// </summary>
        /// <param name="sender">Who called</param>
        /// <param name="e">EventArgs</param>
        private void btnReturn_Click(object sender, EventArgs e) {
            if (_anAction == 0) {
                // Choosing the already active project returns OK without reloading any settings.
                if (_selectedProj == _theActiveProject) {
                    // The active project was selected no action
                    DialogResult = DialogResult.OK;
                }
                else {
                    ProjectParameters.SetProjectId(_selectedProj);
                    ProjectParameters.SetBasePath(_selectedPath);
                    // The settings file path is base path, separator, project ID, separator,
                    // "INI.txt", using ProjectParameters.BackSlash as the separator.
                    INIFile.LoadINIFile(
                        _selectedPath + ProjectParameters.BackSlash +
                        _selectedProj +
                        ProjectParameters.BackSlash + "INI.txt",
                        _selectedPath);
                    DialogResult = DialogResult.OK;
                }
            }
            if (_anAction == 1) {
                // Remove a project
                DialogResult = DialogResult.OK;
                // In remove mode the selected project ID is handed to the parent when the dialog
                // returns.
                _theParent.SetRemoveProject(_selectedProj);
            }
            if (_anAction == 2) {
                // Change a project's base directory
                DialogResult = DialogResult.OK;
            }
            Dispose();
        }

        /// <summary>
        ///     Fill the combobox with descriptions
        /// </summary>
        private void FillList() {
            int nr;
            nr = _theProjectFile.GetProjectNumber();
            // With no projects the list stays empty and only a message is shown.
            if (nr < 1) {
                txtMessages.Text = MSG.M[418];
                return;
            }
            for (int i = 0; i < nr; i++) {
                try {
                    if (_theProjectFile.GetProjectDescr(i).Trim().Length != 0) {
                        cBxDescriptions.Items.Add(_theProjectFile.GetProjectDescr(i));
                    }
                    else {
                        // Blank descriptions still get an entry so that combo box index i stays
                        // equal to project index i; the selection handler relies on this to look
                        // up the ID and base path.
                        cBxDescriptions.Items.Add("");
                    }
                }
                catch (Exception ex) {
                    Console.WriteLine(@"SelectProject 228 Exception  " + ex);
                }
            }
            // Project 0 is shown at the start.
            cBxDescriptions.Text = _theProjectFile.GetProjectDescr(0);
            txtProjId.Text = _theProjectFile.GetProjectId(0);
        }

        /// <summary>
        ///     Select a project in the combobox
        /// </summary>
        /// <param name="sender">Who called</param>
        /// <param name="e">EventArgs</param>
        private void cBxDescriptions_SelectedIndexChanged(object sender, EventArgs e) {
            _selectedIndex = cBxDescriptions.SelectedIndex;
            // The combo box index is used directly as the project index in the project file, so
            // the two lists must stay in the same order.
            _selectedProj = _theProjectFile.GetProjectId(_selectedIndex);
            cBxDescriptions.Text = _theProjectFile.GetProjectDescr(_selectedIndex);
            _selectedPath = _theProjectFile.GetBasePath(_selectedIndex);
            txtProjId.Text = _selectedProj;

            // The end of the message depends on the mode the dialog was opened in.
            if (_anAction == 0) {
                txtMessages.Text = MSG.M[419] + _selectedProj +
                                   MSG.M[420];
            }
            if (_anAction == 1) {
                txtMessages.Text = MSG.M[419] + _selectedProj +
                                   MSG.M[421];
            }
            if (_anAction == 2) {
                txtMessages.Text = MSG.M[419] + _selectedProj +
                                   MSG.M[422];
            }
        }
    }
}
