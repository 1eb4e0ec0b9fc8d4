/*
 * Shows employees in a read-only grid and lets the user add, edit, delete, refresh and email them
 * through toolbar buttons, keys and grid events. Data comes from the shared InstantObject. Its
 * employee object loads and deletes records, currEmployeeInfo and currEmpPermissions decide which
 * actions are enabled, and employeeInfo is read back after the edit dialog closes. Rows are
 * written cell by cell, keyed by each column's Name, rather than through a DataSource. The
 * constructor builds the controls before applying permissions. Load fills the grid once, and
 * Refresh clears it and fills it again.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using ValroRa.Model;
using ValroRa.Classes;
using ValroRa.Properties;

namespace ValroRa.Forms
{
    public class frmEmployees : frmBaseForm
    {
        public frmEmployees()
        {
            // Must run first, because InitialPermissions sets properties on controls that are only
            // created here.
            InitializeComponent();
            InitialPermissions();
        }

        /// <summary>
        /// Gives the ID in the first selected row, or null when nothing is selected. The cast
        /// expects the cell to hold a boxed int.
        /// </summary>
        public int? EmpID
        {
            get
            {
                if (dgvEmployees.SelectedRows.Count > 0)
                {
                    return (int)dgvEmployees.SelectedRows[0].Cells[dgvcEmpID.Name].Value;
                }

                return null;
            }
        }

        /// <summary>
        /// Each action is open to admins and to users whose permission list holds the matching
        /// entry. Otherwise the designer defaults stay in place, and those defaults forbid user row
        /// deletion.
        /// </summary>
        private void InitialPermissions()
        {
            tsBtnAddEmployee.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AddEmployee);
            tssLblAdd.Enabled = tsBtnAddEmployee.Enabled;
            if (InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.DelEmployee))
            {
                tssLblDel.Enabled = true;
                tsBtnDelEmployee.Enabled = true;
                dgvEmployees.AllowUserToDeleteRows = true;
                // The delete-key handler is attached only here, so users without the delete
                // permission never reach it.
                dgvEmployees.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.dgvEmployees_UserDeletingRow);
            }
            if (InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AllowControlledEmployee))
            {
                dgvcInsEmpFullName.Visible = true;
                dgvcLastUpdated.Visible = true;
            }
        }

        /// <summary>
        /// Narrows a multi-row selection to its first row, so that EditEmployee edits the same
        /// single row it then writes back to. It expects at least one selected row.
        /// </summary>
        private void KeepLastSelectedRow()
        {
            var index = dgvEmployees.SelectedRows[0].Index;
            dgvEmployees.ClearSelection();
            dgvEmployees.Rows[index].Selected = true;
        }

        /// <summary>
        /// The dialog is modal. On OK the row is refreshed from InstantObject.employeeInfo, so the
        /// code relies on that object holding the edited employee by then. The creator's name is
        /// looked up again by InsertionEmpID.
        /// </summary>
        private void EditEmployee()
        {
            var frm = new frmAddEditEmployee();
            frm.ShowEditingDialog(EmpID.Value);
            if (frm.DialogResult == DialogResult.OK)
            {
                int index = dgvEmployees.SelectedRows[0].Index;
                dgvEmployees[dgvcFullName.Name, index].Value = InstantObject.employeeInfo.FullName;
                dgvEmployees[dgvcUserName.Name, index].Value = InstantObject.employeeInfo.UserName;
                dgvEmployees[dgvcPhone.Name, index].Value = InstantObject.employeeInfo.Phone;
                dgvEmployees[dgvcMobile.Name, index].Value = InstantObject.employeeInfo.Mobile;
                dgvEmployees[dgvcEmail.Name, index].Value = InstantObject.employeeInfo.Email;
                dgvEmployees[dgvcLastLogIn.Name, index].Value = InstantObject.employeeInfo.LastLogIn;
                dgvEmployees[dgvcInsertionEmpID.Name, index].Value = InstantObject.employeeInfo.InsertionEmpID;
                dgvEmployees[dgvcInsEmpFullName.Name, index].Value = InstantObject.employee.GetEmployee(InstantObject.employeeInfo.InsertionEmpID).FullName;
                dgvEmployees[dgvcLastUpdated.Name, index].Value = InstantObject.employeeInfo.LastUpdated;
            }
        }

        /// <summary>
        /// Appends rows without clearing the grid first, so callers that reload must clear it
        /// themselves, as tsBtnRefresh_Click does. Otherwise 3 existing rows would become 6.
        /// </summary>
        private void Fill_dgvEmployees()
        {
            dgvEmployees.AutoGenerateColumns = false;
            try
            {
                // The table from GetEmployees is passed through CheckAgainstLevel, and only the
                // rows it returns are shown.
                foreach (System.Data.DataRow empRow in CheckAgainstLevel(InstantObject.employee.GetEmployees()).Rows)
                {
                    int rowIndex = dgvEmployees.Rows.Add();
                    dgvEmployees[dgvcEmpID.Name, rowIndex].Value = empRow[dgvcEmpID.DataPropertyName];
                    dgvEmployees[dgvcFullName.Name, rowIndex].Value = empRow[dgvcFullName.DataPropertyName];
                    dgvEmployees[dgvcUserName.Name, rowIndex].Value = empRow[dgvcUserName.DataPropertyName];
                    dgvEmployees[dgvcPhone.Name, rowIndex].Value = empRow[dgvcPhone.DataPropertyName];
                    dgvEmployees[dgvcMobile.Name, rowIndex].Value = empRow[dgvcMobile.DataPropertyName];
                    dgvEmployees[dgvcEmail.Name, rowIndex].Value = empRow[dgvcEmail.DataPropertyName].ToString(); // because it could be NULL
                    // The last four columns have no DataPropertyName in the designer, so their
                    // source fields are named directly.
                    dgvEmployees[dgvcLastLogIn.Name, rowIndex].Value = empRow["LastLogIn"];
                    dgvEmployees[dgvcInsertionEmpID.Name, rowIndex].Value = empRow["InsertionEmpID"];
                    dgvEmployees[dgvcInsEmpFullName.Name, rowIndex].Value = empRow["InsEmpFullName"];
                    dgvEmployees[dgvcLastUpdated.Name, rowIndex].Value = empRow["LastUpdated"];
                }
            }
            catch (Exception ex)
            {
                // A failure partway through leaves the rows already added in the grid.
                this.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Walks the selection in SelectedRows order and stops at the current user's own row. For a
        /// selection of IDs 5, 9 and 12 where the user is 9, ID 5 is deleted, the message is shown,
        /// and 12 is left untouched.
        /// </summary>
        private void DeleteEmployees()
        {
            foreach (DataGridViewRow row in dgvEmployees.SelectedRows)
            {
                if (Convert.ToInt32(row.Cells[dgvcEmpID.Name].Value).Equals(InstantObject.currEmployeeInfo.EmpID))
                {
                    ShowErrorMessage("áÞÏ ÅÎÊÑÊ ÚãáíÉ ÍÐÝ áÓÌáß ÇáÍÇáí¡ æåÐÇ ÛíÑ ããßä¡ íÊæÌÈ Úáíß ÅÈáÇÛ ãÏíÑ ÇáäÙÇã");
                    return;
                }
                // The record is deleted before its grid row is removed, so a thrown delete leaves
                // that row visible.
                InstantObject.employee.DelEmployee((int)row.Cells[dgvcEmpID.Name].Value);
                dgvEmployees.Rows.Remove(row);
            }
        }

        /// <summary>
        /// Public so that code outside the form can append one row for a given ID. The add dialog
        /// is given this form as its Owner. A lookup failure is shown as a message instead of being
        /// thrown.
        /// </summary>
        public void AddNewRow(int EmpID)
        {
            try
            {
                EmployeeInfo empInfo = InstantObject.employee.GetEmployee(EmpID);
                int rowIndex = dgvEmployees.Rows.Add();
                dgvEmployees[dgvcEmpID.Name, rowIndex].Value = empInfo.EmpID;
                dgvEmployees[dgvcFullName.Name, rowIndex].Value = empInfo.FullName;
                dgvEmployees[dgvcUserName.Name, rowIndex].Value = empInfo.UserName;
                dgvEmployees[dgvcPhone.Name, rowIndex].Value = empInfo.Phone;
                dgvEmployees[dgvcMobile.Name, rowIndex].Value = empInfo.Mobile;
                dgvEmployees[dgvcEmail.Name, rowIndex].Value = empInfo.Email;
                dgvEmployees[dgvcLastLogIn.Name, rowIndex].Value = empInfo.LastLogIn;
                dgvEmployees[dgvcInsertionEmpID.Name, rowIndex].Value = empInfo.InsertionEmpID;
                // A second lookup supplies the creator's full name, because EmployeeInfo carries
                // only the creator's ID.
                dgvEmployees[dgvcInsEmpFullName.Name, rowIndex].Value = InstantObject.employee.GetEmployee(empInfo.InsertionEmpID).FullName;
                dgvEmployees[dgvcLastUpdated.Name, rowIndex].Value = empInfo.LastUpdated;
            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex.Message);
            }
        }

        #region Designer
        private ToolStripStatusLabel tssLblRefresh;
        private ToolStripStatusLabel tssLblModify;
        private ToolStripStatusLabel tssLblAdd;
        private ToolStripButton tsBtnClose;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsBtnRefresh;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsBtnDelEmployee;
        private ToolStripButton tsBtnShowDetails;
        private ToolStripButton tsBtnAddEmployee;
        private ToolStripStatusLabel tssLblDel;
        private DataGridView dgvEmployees;
        /// <summary>
        /// Holds components that are released in Dispose. It stays null unless the designer adds
        /// any.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private StatusStrip statusStrip;
        private ToolStrip toolStrip;
        /// <summary>
        /// Each column's Name is the key used by the grid indexer, and its DataPropertyName is the
        /// key used to read the DataRow in Fill_dgvEmployees.
        /// </summary>
        private DataGridViewTextBoxColumn dgvcEmpID;
        private DataGridViewTextBoxColumn dgvcFullName;
        private DataGridViewTextBoxColumn dgvcUserName;
        private DataGridViewTextBoxColumn dgvcPhone;
        private DataGridViewTextBoxColumn dgvcMobile;
        private DataGridViewTextBoxColumn dgvcEmail;
        private DataGridViewTextBoxColumn dgvcLastLogIn;
        private DataGridViewTextBoxColumn dgvcInsertionEmpID;
        private DataGridViewTextBoxColumn dgvcInsEmpFullName;
        private DataGridViewTextBoxColumn dgvcLastUpdated;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their events. The order in Columns.AddRange
        /// sets the column display order, and the order in Items.AddRange sets the button order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmployees));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            tssLblRefresh = new ToolStripStatusLabel();
            tssLblModify = new ToolStripStatusLabel();
            tssLblAdd = new ToolStripStatusLabel();
            tsBtnClose = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            tsBtnRefresh = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            tsBtnDelEmployee = new ToolStripButton();
            tsBtnShowDetails = new ToolStripButton();
            tsBtnAddEmployee = new ToolStripButton();
            tssLblDel = new ToolStripStatusLabel();
            dgvEmployees = new DataGridView();
            statusStrip = new StatusStrip();
            toolStrip = new ToolStrip();
            dgvcEmpID = new DataGridViewTextBoxColumn();
            dgvcFullName = new DataGridViewTextBoxColumn();
            dgvcUserName = new DataGridViewTextBoxColumn();
            dgvcPhone = new DataGridViewTextBoxColumn();
            dgvcMobile = new DataGridViewTextBoxColumn();
            dgvcEmail = new DataGridViewTextBoxColumn();
            dgvcLastLogIn = new DataGridViewTextBoxColumn();
            dgvcInsertionEmpID = new DataGridViewTextBoxColumn();
            dgvcInsEmpFullName = new DataGridViewTextBoxColumn();
            dgvcLastUpdated = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)dgvEmployees).BeginInit();
            statusStrip.SuspendLayout();
            toolStrip.SuspendLayout();
            SuspendLayout();
            // 
            // tssLblRefresh
            // 
            resources.ApplyResources(tssLblRefresh, "tssLblRefresh");
            tssLblRefresh.Name = "tssLblRefresh";
            tssLblRefresh.Spring = true;
            // 
            // tssLblModify
            // 
            resources.ApplyResources(tssLblModify, "tssLblModify");
            tssLblModify.Image = Properties.Resources.details;
            tssLblModify.Name = "tssLblModify";
            tssLblModify.Spring = true;
            // 
            // tssLblAdd
            // 
            resources.ApplyResources(tssLblAdd, "tssLblAdd");
            tssLblAdd.Image = Properties.Resources.addup;
            tssLblAdd.Name = "tssLblAdd";
            tssLblAdd.Spring = true;
            // 
            // tsBtnClose
            // 
            resources.ApplyResources(tsBtnClose, "tsBtnClose");
            tsBtnClose.Image = Properties.Resources.logout;
            tsBtnClose.Name = "tsBtnClose";
            tsBtnClose.Click += new EventHandler(tsBtnClose_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsBtnRefresh
            // 
            resources.ApplyResources(tsBtnRefresh, "tsBtnRefresh");
            tsBtnRefresh.Name = "tsBtnRefresh";
            tsBtnRefresh.Click += new EventHandler(this.tsBtnRefresh_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tsBtnDelEmployee
            // 
            resources.ApplyResources(tsBtnDelEmployee, "tsBtnDelEmployee");
            tsBtnDelEmployee.Image = ValroRa.Properties.Resources.del;
            tsBtnDelEmployee.Name = "tsBtnDelEmployee";
            tsBtnDelEmployee.Click += new EventHandler(this.tsDelEmployee_Click);
            // 
            // tsBtnShowDetails
            // 
            resources.ApplyResources(tsBtnShowDetails, "tsBtnShowDetails");
            tsBtnShowDetails.Image = Properties.Resources.details;
            tsBtnShowDetails.Name = "tsBtnShowDetails";
            tsBtnShowDetails.Click += new EventHandler(this.tsBtnShowDetails_Click);
            // 
            // tsBtnAddEmployee
            // 
            resources.ApplyResources(tsBtnAddEmployee, "tsBtnAddEmployee");
            tsBtnAddEmployee.Image = Properties.Resources.addup;
            tsBtnAddEmployee.Name = "tsBtnAddEmployee";
            tsBtnAddEmployee.Click += new EventHandler(this.tsBtnAddEmployee_Click);
            // 
            // tssLblDel
            // 
            resources.ApplyResources(tssLblDel, "tssLblDel");
            tssLblDel.Image = ValroRa.Properties.Resources.del;
            tssLblDel.Name = "tssLblDel";
            tssLblDel.Spring = true;
            // 
            // dgvEmployees
            // 
            resources.ApplyResources(dgvEmployees, "dgvEmployees");
            dgvEmployees.AllowUserToAddRows = false;
            dgvEmployees.AllowUserToDeleteRows = false;
            dgvEmployees.AllowUserToResizeRows = false;
            dgvEmployees.BorderStyle = BorderStyle.Fixed3D;
            dgvEmployees.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgvEmployees.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgvEmployees.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvEmployees.Columns.AddRange(new DataGridViewColumn[] { dgvcEmpID, dgvcFullName, dgvcUserName, dgvcPhone, dgvcMobile, dgvcEmail, dgvcLastLogIn, dgvcInsertionEmpID, dgvcInsEmpFullName, dgvcLastUpdated });
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dgvEmployees.DefaultCellStyle = dataGridViewCellStyle3;
            dgvEmployees.Name = "dgvEmployees";
            dgvEmployees.ReadOnly = true;
            dgvEmployees.RowHeadersVisible = false;
            dgvEmployees.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvEmployees.CellContentClick += dgvEmployees_CellContentClick;
            dgvEmployees.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvEmployees_CellDoubleClick);
            dgvEmployees.KeyUp += new KeyEventHandler(this.dgvEmployees_KeyUp);
            // 
            // statusStrip
            // 
            resources.ApplyResources(statusStrip, "statusStrip");
            statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            statusStrip.Items.AddRange(new ToolStripItem[] { tssLblAdd, tssLblModify, tssLblDel, tssLblRefresh });
            statusStrip.Name = "statusStrip";
            // 
            // toolStrip
            // 
            resources.ApplyResources(toolStrip, "toolStrip");
            toolStrip.ImageScalingSize = new System.Drawing.Size(50, 50);
            toolStrip.Items.AddRange(new ToolStripItem[] { tsBtnAddEmployee, tsBtnShowDetails, tsBtnDelEmployee, toolStripSeparator2, tsBtnRefresh, toolStripSeparator1, tsBtnClose });
            toolStrip.Name = "toolStrip";
            toolStrip.Stretch = true;
            // 
            // dgvcEmpID
            // 
            dgvcEmpID.DataPropertyName = "EmpID";
            resources.ApplyResources(dgvcEmpID, "dgvcEmpID");
            dgvcEmpID.Name = "dgvcEmpID";
            dgvcEmpID.ReadOnly = true;
            // 
            // dgvcFullName
            // 
            dgvcFullName.DataPropertyName = "FullName";
            resources.ApplyResources(dgvcFullName, "dgvcFullName");
            dgvcFullName.Name = "dgvcFullName";
            dgvcFullName.ReadOnly = true;
            // 
            // dgvcUserName
            // 
            dgvcUserName.DataPropertyName = "UserName";
            resources.ApplyResources(dgvcUserName, "dgvcUserName");
            dgvcUserName.Name = "dgvcUserName";
            dgvcUserName.ReadOnly = true;
            // 
            // dgvcPhone
            // 
            dgvcPhone.DataPropertyName = "Phone";
            resources.ApplyResources(dgvcPhone, "dgvcPhone");
            dgvcPhone.Name = "dgvcPhone";
            dgvcPhone.ReadOnly = true;
            // 
            // dgvcMobile
            // 
            dgvcMobile.DataPropertyName = "Mobile";
            resources.ApplyResources(dgvcMobile, "dgvcMobile");
            dgvcMobile.Name = "dgvcMobile";
            dgvcMobile.ReadOnly = true;
            // 
            // dgvcEmail
            //
            dgvcEmail.DataPropertyName = "Email";
            resources.ApplyResources(dgvcEmail, "dgvcEmail");
            dgvcEmail.Name = "dgvcEmail";
            dgvcEmail.ReadOnly = true;
            // 
            // dgvcLastLogIn
            // 
            dgvcLastLogIn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle4.Format = "g";
            dataGridViewCellStyle4.NullValue = null;
            dgvcLastLogIn.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(dgvcLastLogIn, "dgvcLastLogIn");
            dgvcLastLogIn.Name = "dgvcLastLogIn";
            dgvcLastLogIn.ReadOnly = true;
            // 
            // dgvcInsertionEmpID
            // 
            resources.ApplyResources(dgvcInsertionEmpID, "dgvcInsertionEmpID");
            dgvcInsertionEmpID.Name = "dgvcInsertionEmpID";
            dgvcInsertionEmpID.ReadOnly = true;
            // 
            // dgvcInsEmpFullName
            // 
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Blue;
            dgvcInsEmpFullName.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(dgvcInsEmpFullName, "dgvcInsEmpFullName");
            dgvcInsEmpFullName.Name = "dgvcInsEmpFullName";
            dgvcInsEmpFullName.ReadOnly = true;
            // 
            // dgvcLastUpdated
            // 
            dgvcLastUpdated.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle6.Format = "g";
            dataGridViewCellStyle6.NullValue = null;
            dgvcLastUpdated.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(dgvcLastUpdated, "dgvcLastUpdated");
            dgvcLastUpdated.Name = "dgvcLastUpdated";
            dgvcLastUpdated.ReadOnly = true;
            // 
            // frmEmployees
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(dgvEmployees);
            Controls.Add(statusStrip);
            Controls.Add(toolStrip);
            Name = "frmEmployees";
            ShowIcon = false;
            ShowInTaskbar = false;
            WindowState = FormWindowState.Maximized;
            Load += new EventHandler(this.frmEmployees_Load);
            ((System.ComponentModel.ISupportInitialize)dgvEmployees).EndInit();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #region Methods
        private void frmEmployees_Load(object sender, EventArgs e)
        {
            // Set before the fill so that only the designed columns exist.
            dgvEmployees.AutoGenerateColumns = false;
            Fill_dgvEmployees();
        }

        private void tsBtnAddEmployee_Click(object sender, EventArgs e)
        {
            var frm = new frmAddEditEmployee();
            frm.Owner = this;
            // The dialog receives this form as its Owner. The grid is not changed here.
            frm.ShowAddingDialog();
        }

        private void tsDelEmployee_Click(object sender, EventArgs e)
        {
            // This checks whether the grid has any rows, not whether any are selected, so an empty
            // selection passes through to the confirmation prompt.
            if (dgvEmployees.Rows.Count == 0)
            {
                ShowInfoMessage(UIResource.EmptyTable);
                return;
            }

            if (ShowQuestionMessage(UIResource.DeleteConfirmation) == DialogResult.No)
            {
                return;
            }
            try
            {
                DeleteEmployees();
            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex.Message);
            }
        }

        private void dgvEmployees_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // If the user declines or the delete throws, e.Cancel is set and the grid keeps the
            // row. DeleteEmployees removes the rows it deletes itself, so e.Cancel is set after it
            // too, and the current user's own row, which it refuses, stays.
            if (ShowQuestionMessage("åá ÊÑíÏ ÈÇáÊÃßíÏ ÍÐÝ ÇáãæÙÝ¿") == DialogResult.Yes)
            {
                try
                {
                    DeleteEmployees();
                    e.Cancel = true;
                }
                catch (Exception ex)
                {
                    this.ShowErrorMessage(ex.Message);
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void dgvEmployees_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index is the column header, which must not open the editor.
            if (e.RowIndex < 0) { return; }
            EditEmployee();
        }

        private void dgvEmployees_KeyUp(object sender, KeyEventArgs e)
        {
            // F3 respects the add permission through the button's Enabled state. The other keys do
            // not check permissions. The handlers called here ignore their EventArgs, so passing
            // null is harmless.
            if (e.KeyCode == Keys.F3 && tsBtnAddEmployee.Enabled) /* Add */
            {
                tsBtnAddEmployee_Click(sender, null);
            }
            else if(e.KeyCode == Keys.F2) /* Modify */
            {
                // Returns when no row is selected, because KeepLastSelectedRow and EditEmployee
                // both need a selected row.
                if (EmpID == null) { return; }
                KeepLastSelectedRow();
                EditEmployee();
            }
            else if (e.KeyCode == Keys.F5) /* Refresh */
            {
                tsBtnRefresh_Click(sender, null);
            }
            else if(e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void tsBtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tsBtnRefresh_Click(object sender, EventArgs e)
        {
            // Clearing first keeps the refill from duplicating rows.
            dgvEmployees.Rows.Clear();
            Fill_dgvEmployees();
        }

        private void tsBtnShowDetails_Click(object sender, EventArgs e)
        {
            // Unlike the delete button, this checks the selection, because the edit needs a
            // selected row.
            if (dgvEmployees.SelectedRows.Count == 0)
            {
                ShowInfoMessage(UIResource.EmptyTable);
                return;
            }
            KeepLastSelectedRow();
            EditEmployee();
        }

        private void dgvEmployees_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The column index is looked up by Name, so the check still holds if the columns are
            // reordered in the designer.
            int emailIndex = dgvEmployees.Columns[dgvcEmail.Name].Index;
            if (e.ColumnIndex == emailIndex)
            {
                // Convert.ToString turns a null cell into an empty string, so the whitespace check
                // also skips empty cells.
                string str = Convert.ToString(dgvEmployees[e.ColumnIndex, e.RowIndex].Value);
                // Starting a mailto URI hands the address to the system's default mail handler.
                if (!string.IsNullOrWhiteSpace(str)) Process.Start("mailto:" + str);
            }
        }
        #endregion
    }
}
