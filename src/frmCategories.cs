/*
 * Lists categories in a grid with a bottom panel for adding or editing one and, in select mode,
 * lets the caller pick categories by ticking them. The CategoryID field ties the panel to the
 * grid: NewCategory sets it to 0, EditCategory sets it to the selected row's id, and btnSave_Click
 * reads it to choose between insert and update. After each successful save or delete the grid is
 * patched in place rather than reloaded, and the panel goes back to new mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ValroRa.BLL;
using ValroRa.Classes;
using ValroRa.Model;
using ValroRa.Properties;

namespace ValroRa.Forms
{
    public class frmCategories : frmBaseForm
    {
        /// <summary>
        /// Business object behind every read and write of categories in this form.
        /// </summary>
        private Category category = new Category();
        // 0 while the boxes hold a new category; the edited category's id otherwise.
        private int CategoryID;

        /// <summary>
        /// Select mode: the ticked categories are written into CategoryInfo (the caller's list,
        /// filled in place) and the dialog closes with OK.
        /// </summary>
        public bool IsSelect { get; set; }
        /// <summary>
        /// Must be non-null whenever IsSelect is true, because the grid fill reads it to pre-tick
        /// rows and the OK button clears and refills it.
        /// </summary>
        public List<CategoryInfo> CategoryInfo { get; set; }

        public frmCategories()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each row is added in column order tick, id, name, note. The &amp;&amp; keeps
        /// CategoryInfo untouched outside select mode, and ToString turns a database null note into
        /// empty text for the edit box.
        /// </summary>
        private void Fill_dgvCategories()
        {
            try
            {
                foreach (DataRow dr in CheckAgainstLevel(category.GetCategories()).Rows)
                {
                    bool ticked = IsSelect && CategoryInfo.Exists(c => c.CategoryID == (int)dr["CategoryID"]);
                    dgvCategories.Rows.Add(ticked, dr["CategoryID"], dr["CategoryName"], dr["Note"].ToString());
                }
            }
            catch (Exception ex) { ShowErrorMessage(ex.Message); }
        }

        private void NewCategory()
        {
            CategoryID = 0;
            tbCategoryName.Clear();
            tbNote.Clear();
            tbCategoryName.Select();
        }

        /// <summary>
        /// With MultiSelect off, SelectedRows holds at most one row; with none selected, the panel
        /// is left as it is.
        /// </summary>
        private void EditCategory()
        {
            if (dgvCategories.SelectedRows.Count == 0) return;
            DataGridViewRow row = dgvCategories.SelectedRows[0];
            CategoryID = (int)row.Cells["dgvcCategoryID"].Value;
            tbCategoryName.Text = row.Cells["dgvcCategoryName"].Value.ToString();
            tbNote.Text = row.Cells["dgvcNote"].Value.ToString();
            tbCategoryName.Select();
        }

        /// <summary>
        /// The tick column and OK button show only in select mode; the panel starts in new mode
        /// once the grid is filled.
        /// </summary>
        private void frmCategories_Load(object sender, EventArgs e)
        {
            dgvcSelect.Visible = IsSelect;
            tsBtnSelect.Visible = IsSelect;
            Fill_dgvCategories();
            NewCategory();
        }

        private void tsBtnAdd_Click(object sender, EventArgs e)
        {
            NewCategory();
        }

        private void tsBtnEdit_Click(object sender, EventArgs e)
        {
            EditCategory();
        }

        private void dgvCategories_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, and clicks in the tick column only change the tick,
            // not the edit panel.
            if (e.RowIndex < 0 || e.ColumnIndex == dgvcSelect.Index) return;
            EditCategory();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (tbCategoryName.Text.Trim() == "")
            {
                ShowInfoMessage(UIResource.RequiredField);
                tbCategoryName.Select();
                return;
            }
            CategoryInfo cInfo = new CategoryInfo { CategoryID = CategoryID, CategoryName = tbCategoryName.Text.Trim(), Note = tbNote.Text.Trim() };
            try
            {
                if (CategoryID == 0)
                {
                    // The store returns the new id, which the appended row needs so later edits
                    // and deletes can find it.
                    cInfo.CategoryID = category.AddCategory(cInfo);
                    dgvCategories.Rows.Add(false, cInfo.CategoryID, cInfo.CategoryName, cInfo.Note);
                }
                else
                {
                    category.UpdateCategory(cInfo);
                    // Every row with the edited id is patched, so the grid matches the store
                    // without a reload.
                    foreach (DataGridViewRow row in dgvCategories.Rows)
                    {
                        if ((int)row.Cells["dgvcCategoryID"].Value != CategoryID) continue;
                        row.Cells["dgvcCategoryName"].Value = cInfo.CategoryName;
                        row.Cells["dgvcNote"].Value = cInfo.Note;
                    }
                }
                // Resetting to new mode stops a second save from updating the same category again.
                NewCategory();
            }
            catch (Exception ex) { ShowErrorMessage(ex.Message); }
        }

        private void tsBtnDel_Click(object sender, EventArgs e)
        {
            if (dgvCategories.SelectedRows.Count == 0)
            {
                ShowInfoMessage(UIResource.EmptyTable);
                return;
            }
            if (ShowQuestionMessage(UIResource.DeleteConfirmation) == DialogResult.No) return;
            try
            {
                // The store delete runs first; if it throws, the row stays in the grid.
                category.DelCategory((int)dgvCategories.SelectedRows[0].Cells["dgvcCategoryID"].Value);
                dgvCategories.Rows.Remove(dgvCategories.SelectedRows[0]);
                NewCategory();
            }
            catch (Exception ex) { ShowErrorMessage(ex.Message); }
        }

        private void tsBtnSelect_Click(object sender, EventArgs e)
        {
            // A tick still being edited is committed before the rows are read.
            dgvCategories.EndEdit();
            // The caller's list is emptied and refilled in place, so it ends holding exactly the
            // ticked rows: with rows A, B and C and only B ticked, it holds just B.
            CategoryInfo.Clear();
            foreach (DataGridViewRow row in dgvCategories.Rows)
            {
                if (!(bool)row.Cells["dgvcSelect"].Value) continue;
                CategoryInfo.Add(new CategoryInfo
                {
                    CategoryID = (int)row.Cells["dgvcCategoryID"].Value,
                    CategoryName = row.Cells["dgvcCategoryName"].Value.ToString(),
                    Note = row.Cells["dgvcNote"].Value.ToString()
                });
            }
            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void tsBtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Designer
        private ToolStrip toolStrip;
        private ToolStripButton tsBtnSelect;
        private ToolStripButton tsBtnAdd;
        private ToolStripButton tsBtnEdit;
        private ToolStripButton tsBtnDel;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsBtnClose;
        private DataGridView dgvCategories;
        private DataGridViewCheckBoxColumn dgvcSelect;
        private DataGridViewTextBoxColumn dgvcCategoryID;
        private DataGridViewTextBoxColumn dgvcCategoryName;
        private DataGridViewTextBoxColumn dgvcNote;
        private Panel pnlEdit;
        private Label lblCategoryName;
        private TextBox tbCategoryName;
        private Label lblNote;
        private TextBox tbNote;
        private Button btnSave;

        /// <summary>
        /// Only the tick column is editable, since the other three columns are read-only; Enter
        /// triggers Save through AcceptButton.
        /// </summary>
        private void InitializeComponent()
        {
            toolStrip = new ToolStrip();
            tsBtnSelect = new ToolStripButton();
            tsBtnAdd = new ToolStripButton();
            tsBtnEdit = new ToolStripButton();
            tsBtnDel = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            tsBtnClose = new ToolStripButton();
            dgvCategories = new DataGridView();
            dgvcSelect = new DataGridViewCheckBoxColumn();
            dgvcCategoryID = new DataGridViewTextBoxColumn();
            dgvcCategoryName = new DataGridViewTextBoxColumn();
            dgvcNote = new DataGridViewTextBoxColumn();
            pnlEdit = new Panel();
            lblCategoryName = new Label();
            tbCategoryName = new TextBox();
            lblNote = new Label();
            tbNote = new TextBox();
            btnSave = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvCategories).BeginInit();
            toolStrip.SuspendLayout();
            pnlEdit.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip
            // 
            toolStrip.Items.AddRange(new ToolStripItem[] { tsBtnSelect, tsBtnAdd, tsBtnEdit, tsBtnDel, toolStripSeparator1, tsBtnClose });
            toolStrip.Name = "toolStrip";
            // 
            // tsBtnSelect
            // 
            tsBtnSelect.Image = Properties.Resources.save2;
            tsBtnSelect.Name = "tsBtnSelect";
            tsBtnSelect.Text = "OK";
            tsBtnSelect.Click += new EventHandler(this.tsBtnSelect_Click);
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
            // dgvCategories
            // 
            dgvCategories.AllowUserToAddRows = false;
            dgvCategories.AllowUserToDeleteRows = false;
            dgvCategories.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvCategories.Columns.AddRange(new DataGridViewColumn[] { dgvcSelect, dgvcCategoryID, dgvcCategoryName, dgvcNote });
            dgvCategories.Dock = DockStyle.Fill;
            dgvCategories.MultiSelect = false;
            dgvCategories.Name = "dgvCategories";
            dgvCategories.RowHeadersVisible = false;
            dgvCategories.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCategories.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvCategories_CellDoubleClick);
            // 
            // dgvcSelect
            // 
            dgvcSelect.FillWeight = 20;
            dgvcSelect.HeaderText = "";
            dgvcSelect.Name = "dgvcSelect";
            // 
            // dgvcCategoryID
            // 
            dgvcCategoryID.Name = "dgvcCategoryID";
            dgvcCategoryID.ReadOnly = true;
            dgvcCategoryID.Visible = false;
            // 
            // dgvcCategoryName
            // 
            dgvcCategoryName.HeaderText = "Category";
            dgvcCategoryName.Name = "dgvcCategoryName";
            dgvcCategoryName.ReadOnly = true;
            // 
            // dgvcNote
            // 
            dgvcNote.HeaderText = "Note";
            dgvcNote.Name = "dgvcNote";
            dgvcNote.ReadOnly = true;
            // 
            // pnlEdit
            // 
            pnlEdit.Controls.Add(lblCategoryName);
            pnlEdit.Controls.Add(tbCategoryName);
            pnlEdit.Controls.Add(lblNote);
            pnlEdit.Controls.Add(tbNote);
            pnlEdit.Controls.Add(btnSave);
            pnlEdit.Dock = DockStyle.Bottom;
            pnlEdit.Name = "pnlEdit";
            pnlEdit.Size = new System.Drawing.Size(440, 70);
            // 
            // lblCategoryName
            // 
            lblCategoryName.AutoSize = true;
            lblCategoryName.Location = new System.Drawing.Point(8, 12);
            lblCategoryName.Name = "lblCategoryName";
            lblCategoryName.Text = "Category name:";
            // 
            // tbCategoryName
            // 
            tbCategoryName.Location = new System.Drawing.Point(110, 9);
            tbCategoryName.MaxLength = 100;
            tbCategoryName.Name = "tbCategoryName";
            tbCategoryName.Size = new System.Drawing.Size(230, 21);
            // 
            // lblNote
            // 
            lblNote.AutoSize = true;
            lblNote.Location = new System.Drawing.Point(8, 41);
            lblNote.Name = "lblNote";
            lblNote.Text = "Note:";
            // 
            // tbNote
            // 
            tbNote.Location = new System.Drawing.Point(110, 38);
            tbNote.MaxLength = 255;
            tbNote.Name = "tbNote";
            tbNote.Size = new System.Drawing.Size(230, 21);
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(352, 36);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(75, 25);
            btnSave.Text = "Save";
            btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // frmCategories
            // 
            AcceptButton = btnSave;
            ClientSize = new System.Drawing.Size(440, 360);
            Controls.Add(dgvCategories);
            Controls.Add(pnlEdit);
            Controls.Add(toolStrip);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmCategories";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Categories";
            Load += new EventHandler(this.frmCategories_Load);
            ((System.ComponentModel.ISupportInitialize)dgvCategories).EndInit();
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
