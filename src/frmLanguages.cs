/*
 * Maintains the list of languages through a read-only grid fed by the language service and a
 * one-box panel below it for adding or renaming. The LangID field holds 0 for a new entry or the
 * id of the row loaded by EditLanguage, and btnSave_Click uses it to choose between insert and
 * update. After each save or delete the grid is changed in place and the panel is reset to new
 * mode.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValroRa.Classes;
using ValroRa.Model;
using ValroRa.Properties;

namespace ValroRa.Forms
{
    public class frmLanguages : frmBaseForm
    {
        // 0 while the box holds a new language; the edited language's id otherwise.
        private int LangID;

        public frmLanguages()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rows are added in column order id, name, and the id column is hidden.
        /// </summary>
        private void Fill_dgvLanguages()
        {
            try
            {
                foreach (DataRow dr in CheckAgainstLevel(InstantObject.language.GetLanguages()).Rows)
                {
                    dgvLanguages.Rows.Add(dr["LangID"], dr["LangName"]);
                }
            }
            catch (Exception ex) { ShowErrorMessage(ex.Message); }
        }

        private void NewLanguage()
        {
            LangID = 0;
            tbLangName.Clear();
            tbLangName.Select();
        }

        /// <summary>
        /// With MultiSelect off, SelectedRows holds at most one row; with none selected, nothing
        /// changes.
        /// </summary>
        private void EditLanguage()
        {
            if (dgvLanguages.SelectedRows.Count == 0) return;
            LangID = (int)dgvLanguages.SelectedRows[0].Cells["dgvcLangID"].Value;
            tbLangName.Text = dgvLanguages.SelectedRows[0].Cells["dgvcLangName"].Value.ToString();
            tbLangName.Select();
        }

        private void frmLanguages_Load(object sender, EventArgs e)
        {
            Fill_dgvLanguages();
            NewLanguage();
        }

        private void tsBtnAdd_Click(object sender, EventArgs e)
        {
            NewLanguage();
        }

        private void tsBtnEdit_Click(object sender, EventArgs e)
        {
            EditLanguage();
        }

        private void dgvLanguages_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, which has no language to edit.
            if (e.RowIndex < 0) return;
            EditLanguage();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (tbLangName.Text.Trim() == "")
            {
                ShowInfoMessage(UIResource.RequiredField);
                tbLangName.Select();
                return;
            }
            // The name is trimmed, so a name made only of spaces is rejected above rather than
            // saved.
            LanguageInfo langInfo = new LanguageInfo { LangID = LangID, LangName = tbLangName.Text.Trim() };
            try
            {
                if (LangID == 0)
                {
                    // The returned id is put on the new grid row so later edits and deletes can
                    // find it.
                    langInfo.LangID = InstantObject.language.AddLanguage(langInfo);
                    dgvLanguages.Rows.Add(langInfo.LangID, langInfo.LangName);
                }
                else
                {
                    InstantObject.language.UpdateLanguage(langInfo);
                    // Every row with the edited id gets the new name, so the grid matches the
                    // store without a reload.
                    foreach (DataGridViewRow row in dgvLanguages.Rows)
                    {
                        if ((int)row.Cells["dgvcLangID"].Value == LangID) row.Cells["dgvcLangName"].Value = langInfo.LangName;
                    }
                }
                NewLanguage();
            }
            catch (Exception ex) { ShowErrorMessage(ex.Message); }
        }

        private void tsBtnDel_Click(object sender, EventArgs e)
        {
            if (dgvLanguages.SelectedRows.Count == 0)
            {
                ShowInfoMessage(UIResource.EmptyTable);
                return;
            }
            if (ShowQuestionMessage(UIResource.DeleteConfirmation) == DialogResult.No) return;
            try
            {
                // Each row is deleted from the store before it leaves the grid, so a failing
                // delete keeps its row; a fresh panel follows.
                foreach (DataGridViewRow row in dgvLanguages.SelectedRows)
                {
                    InstantObject.language.DelLanguage((int)row.Cells["dgvcLangID"].Value);
                    dgvLanguages.Rows.Remove(row);
                }
                NewLanguage();
            }
            catch (Exception ex) { ShowErrorMessage(ex.Message); }
        }

        private void tsBtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Designer
        private ToolStrip toolStrip;
        private ToolStripButton tsBtnAdd;
        private ToolStripButton tsBtnEdit;
        private ToolStripButton tsBtnDel;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsBtnClose;
        private DataGridView dgvLanguages;
        private DataGridViewTextBoxColumn dgvcLangID;
        private DataGridViewTextBoxColumn dgvcLangName;
        private Panel pnlEdit;
        private Label lblLangName;
        private TextBox tbLangName;
        private Button btnSave;

        /// <summary>
        /// The grid itself is read-only and single-select; Enter triggers Save through
        /// AcceptButton.
        /// </summary>
        private void InitializeComponent()
        {
            toolStrip = new ToolStrip();
            tsBtnAdd = new ToolStripButton();
            tsBtnEdit = new ToolStripButton();
            tsBtnDel = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            tsBtnClose = new ToolStripButton();
            dgvLanguages = new DataGridView();
            dgvcLangID = new DataGridViewTextBoxColumn();
            dgvcLangName = new DataGridViewTextBoxColumn();
            pnlEdit = new Panel();
            lblLangName = new Label();
            tbLangName = new TextBox();
            btnSave = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvLanguages).BeginInit();
            toolStrip.SuspendLayout();
            pnlEdit.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip
            // 
            toolStrip.Items.AddRange(new ToolStripItem[] { tsBtnAdd, tsBtnEdit, tsBtnDel, toolStripSeparator1, tsBtnClose });
            toolStrip.Name = "toolStrip";
            // 
            // tsBtnAdd
            // 
            tsBtnAdd.Image = Properties.Resources.addup;
            tsBtnAdd.Name = "tsBtnAdd";
            tsBtnAdd.Text = "New";
            tsBtnAdd.Click += new EventHandler(this.tsBtnAdd_Click);
            // 
            // tsBtnEdit
            // 
            tsBtnEdit.Image = Properties.Resources.details;
            tsBtnEdit.Name = "tsBtnEdit";
            tsBtnEdit.Text = "Edit";
            tsBtnEdit.Click += new EventHandler(this.tsBtnEdit_Click);
            // 
            // tsBtnDel
            // 
            tsBtnDel.Image = Properties.Resources.del;
            tsBtnDel.Name = "tsBtnDel";
            tsBtnDel.Text = "Delete";
            tsBtnDel.Click += new EventHandler(this.tsBtnDel_Click);
            // 
            // tsBtnClose
            // 
            tsBtnClose.Image = Properties.Resources.logout;
            tsBtnClose.Name = "tsBtnClose";
            tsBtnClose.Text = "Close";
            tsBtnClose.Click += new EventHandler(this.tsBtnClose_Click);
            // 
            // dgvLanguages
            // 
            dgvLanguages.AllowUserToAddRows = false;
            dgvLanguages.AllowUserToDeleteRows = false;
            dgvLanguages.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvLanguages.Columns.AddRange(new DataGridViewColumn[] { dgvcLangID, dgvcLangName });
            dgvLanguages.Dock = DockStyle.Fill;
            dgvLanguages.MultiSelect = false;
            dgvLanguages.Name = "dgvLanguages";
            dgvLanguages.ReadOnly = true;
            dgvLanguages.RowHeadersVisible = false;
            dgvLanguages.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvLanguages.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvLanguages_CellDoubleClick);
            // 
            // dgvcLangID
            // 
            dgvcLangID.Name = "dgvcLangID";
            dgvcLangID.Visible = false;
            // 
            // dgvcLangName
            // 
            dgvcLangName.HeaderText = "Language";
            dgvcLangName.Name = "dgvcLangName";
            // 
            // pnlEdit
            // 
            pnlEdit.Controls.Add(lblLangName);
            pnlEdit.Controls.Add(tbLangName);
            pnlEdit.Controls.Add(btnSave);
            pnlEdit.Dock = DockStyle.Bottom;
            pnlEdit.Name = "pnlEdit";
            pnlEdit.Size = new System.Drawing.Size(360, 40);
            // 
            // lblLangName
            // 
            lblLangName.AutoSize = true;
            lblLangName.Location = new System.Drawing.Point(8, 12);
            lblLangName.Name = "lblLangName";
            lblLangName.Text = "Language name:";
            // 
            // tbLangName
            // 
            tbLangName.Location = new System.Drawing.Point(110, 9);
            tbLangName.MaxLength = 50;
            tbLangName.Name = "tbLangName";
            tbLangName.Size = new System.Drawing.Size(160, 21);
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(278, 7);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(75, 25);
            btnSave.Text = "Save";
            btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // frmLanguages
            // 
            AcceptButton = btnSave;
            ClientSize = new System.Drawing.Size(360, 320);
            Controls.Add(dgvLanguages);
            Controls.Add(pnlEdit);
            Controls.Add(toolStrip);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmLanguages";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Languages";
            Load += new EventHandler(this.frmLanguages_Load);
            ((System.ComponentModel.ISupportInitialize)dgvLanguages).EndInit();
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            pnlEdit.ResumeLayout(false);
            pnlEdit.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
