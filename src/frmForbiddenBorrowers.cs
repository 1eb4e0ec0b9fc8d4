/*
 * Shows forbidden-borrower records in a read-only grid and lets an employee add, edit, delete,
 * refresh or e-mail them, with each action gated by the current employee's permissions. The
 * constructor builds the controls and then applies permissions, which decide the enabled buttons,
 * whether the Delete key is wired, and whether the audit columns show. On Load the grid is filled
 * from GetForbiddenBorrowers after CheckAgainstLevel. Edits and deletes work on the grid's
 * selected rows, and edits copy the saved values back from the shared InstantObject records.
 * AddNewRow is the public way to append one record by ID.
 */
using ValroRa.Properties;
using ValroRa.Classes;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ValroRa.Forms
{
    public class frmForbiddenBorrowers : frmBaseForm
    {
        ToolStripStatusLabel tssLblRefresh;
        ToolStripStatusLabel tssLblModify;
        ToolStripStatusLabel tssLblAdd;
        StatusStrip statusStrip;
        ToolStripStatusLabel tssLblDel;
        ToolStripButton tsBtnClose;
        ToolStripSeparator toolStripSeparator2;
        ToolStripButton tsBtnRefresh;
        ToolStripSeparator toolStripSeparator1;
        ToolStripButton tsBtnDelForbiddenBorrower;
        ToolStripButton tsBtnShowDetails;
        ToolStripButton tsBtnAddForbiddenBorrower;
        ToolStrip toolStrip1;
        /// <summary>
        /// Code reads and writes columns by their Name strings ("dgvcForbiddenID" and so on), so
        /// renaming a column here also means changing every indexer that uses it.
        /// </summary>
        DataGridView dgvForbiddenBorrowers;
        DataGridViewTextBoxColumn dgvcForbiddenID;
        DataGridViewTextBoxColumn dgvcBorrowerID;
        DataGridViewTextBoxColumn dgvcFirstName;
        DataGridViewTextBoxColumn dgvcLastName;
        DataGridViewTextBoxColumn dgvcUniversityNo;
        DataGridViewTextBoxColumn dgvcPassportNo;
        DataGridViewTextBoxColumn dgvcIdentificationNo;
        DataGridViewTextBoxColumn dgvcStartDate;
        DataGridViewTextBoxColumn dgvcEndDate;
        DataGridViewLinkColumn dgvcEmail;
        DataGridViewTextBoxColumn dgvcEmpID;
        DataGridViewTextBoxColumn dgvcEmpFullName;
        DataGridViewTextBoxColumn dgvcLastUpdated;
        IContainer components = null;

        public frmForbiddenBorrowers()
        {
            // Must run before InitializePermissions, which sets properties on controls that
            // InitializeComponent creates; in the other order those fields are still null.
            InitializeComponent();
            InitializePermissions();
        }

        /// <summary>
        /// Reads the ID from the first entry of SelectedRows, or null when nothing is selected; the
        /// cast needs the cell to hold a boxed int, as Fill_dgvForbiddenBorrowers and AddNewRow
        /// store it.
        /// </summary>
        int? ForbiddenID
        {
            get
            {
                if (dgvForbiddenBorrowers.SelectedRows.Count > 0)
                    return (int)dgvForbiddenBorrowers.SelectedRows[0].Cells["dgvcForbiddenID"].Value;
                else
                    return null;
            }
        }

        /// <summary>
        /// Same lookup as ForbiddenID, but for the borrower ID cell.
        /// </summary>
        int? BorrowerID
        {
            get
            {
                if (dgvForbiddenBorrowers.SelectedRows.Count > 0)
                    return (int)dgvForbiddenBorrowers.SelectedRows[0].Cells["dgvcBorrowerID"].Value;
                else
                    return null;
            }
        }

        /// <summary>
        /// Admins get every capability; anyone else needs the matching entry in currEmpPermissions
        /// for each of the three checks.
        /// </summary>
        void InitializePermissions()
        {
            tsBtnAddForbiddenBorrower.Enabled = InstantObject.currEmployeeInfo.IsAdmin ||
                                              InstantObject.currEmpPermissions.Contains(EmployeePermissions.AddForbiddenBorrower);
            // The status-bar label mirrors the button, so it greys out with it.
            tssLblAdd.Enabled = tsBtnAddForbiddenBorrower.Enabled;

            if (InstantObject.currEmployeeInfo.IsAdmin ||
                InstantObject.currEmpPermissions.Contains(EmployeePermissions.DelForbiddenBorrower))
            {
                tssLblDel.Enabled = true;
                tsBtnDelForbiddenBorrower.Enabled = true;
                // The designer leaves Delete-key deletion off and unsubscribed, so without this
                // permission the key does nothing in the grid.
                dgvForbiddenBorrowers.AllowUserToDeleteRows = true;
                dgvForbiddenBorrowers.UserDeletingRow += dgvForbiddenBorrowers_UserDeletingRow;
            }

            if (InstantObject.currEmployeeInfo.IsAdmin ||
                InstantObject.currEmpPermissions.Contains(EmployeePermissions.AllowControlledEmployee))
            {
                // The audit columns (employee name and last-updated time) appear only for admins
                // or holders of AllowControlledEmployee.
                dgvcEmpFullName.Visible = true;
                dgvcLastUpdated.Visible = true;
            }
        }

        /// <summary>
        /// Fill dgvForbiddenBorrowers with all Values
        /// </summary>
        void Fill_dgvForbiddenBorrowers()
        {
            try
            {
                // Rows are appended to whatever the grid already holds, so callers clear it first,
                // as the Refresh button does.
                DataTable dt = CheckAgainstLevel(InstantObject.forbiddenBorrower.GetForbiddenBorrowers());

                foreach (DataRow dr in dt.Rows)
                {
                    int rInd = dgvForbiddenBorrowers.Rows.Add();

                    dgvForbiddenBorrowers["dgvcForbiddenID", rInd].Value = dr["ForbiddenID"];
                    dgvForbiddenBorrowers["dgvcBorrowerID", rInd].Value = dr["BorrowerID"];
                    dgvForbiddenBorrowers["dgvcFirstName", rInd].Value = dr["FirstName"];
                    dgvForbiddenBorrowers["dgvcLastName", rInd].Value = dr["LastName"];
                    // StartDate and EndDate are stored as long-date text rather than DateTime, so
                    // these cells hold strings; a null date fails the cast and jumps to the catch.
                    dgvForbiddenBorrowers["dgvcStartDate", rInd].Value = ((DateTime)dr["StartDate"]).ToLongDateString();
                    dgvForbiddenBorrowers["dgvcEndDate", rInd].Value = ((DateTime)dr["EndDate"]).ToLongDateString();
                    dgvForbiddenBorrowers["dgvcEmpID", rInd].Value = dr["EmpID"];
                    dgvForbiddenBorrowers["dgvcEmpFullName", rInd].Value = dr["EmpFullName"];
                    // LastUpdated stays a raw value so the column's "g" format can render it.
                    dgvForbiddenBorrowers["dgvcLastUpdated", rInd].Value = dr["LastUpdated"];
                    dgvForbiddenBorrowers["dgvcIdentificationNo", rInd].Value = dr["IdentificationNo"];
                    dgvForbiddenBorrowers["dgvcUniversityNo", rInd].Value = dr["UniversityNo"];
                    dgvForbiddenBorrowers["dgvcPassportNo", rInd].Value = dr["PassportNo"];
                    dgvForbiddenBorrowers["dgvcEmail", rInd].Value = dr["Email"];
                }
            }
            catch (Exception ex)
            {
                // Any rows added before the failing one stay in the grid; the user sees only the
                // exception message.
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Narrows a multi-row selection to the single row at SelectedRows[0], so the edit that
        /// follows targets one clear row; it throws if nothing is selected, which its caller rules
        /// out.
        /// </summary>
        void KeepLastSelectedRow()
        {
            int lastInd = dgvForbiddenBorrowers.SelectedRows[0].Index;
            dgvForbiddenBorrowers.ClearSelection();
            dgvForbiddenBorrowers.Rows[lastInd].Selected = true;
        }

        void EditForbiddenBorrower()
        {
            frmAddEditForbiddenBorrower frm = new frmAddEditForbiddenBorrower();
            // ForbiddenID.Value throws when no row is selected; both callers wrap this method in a
            // try.
            frm.ShowEditingDialog(ForbiddenID.Value);

            // Only a dialog that ends with OK updates the row; any other result leaves it as it
            // was.
            if (frm.DialogResult == DialogResult.OK)
            {
                // Writes back into the same selected row whose ID was passed to the dialog.
                int rowInd = dgvForbiddenBorrowers.SelectedRows[0].Index;

                dgvForbiddenBorrowers["dgvcForbiddenID", rowInd].Value = InstantObject.forbiddenBorrowerInfo.ForbiddenID;
                dgvForbiddenBorrowers["dgvcBorrowerID", rowInd].Value = InstantObject.forbiddenBorrowerInfo.BorrowerID;
                // Names, EmpID and LastUpdated come from InstantObject.borrowerInfo here, while
                // the IDs, dates and numbers come from forbiddenBorrowerInfo.
                dgvForbiddenBorrowers["dgvcFirstName", rowInd].Value = InstantObject.borrowerInfo.FirstName;
                dgvForbiddenBorrowers["dgvcLastName", rowInd].Value = InstantObject.borrowerInfo.LastName;
                dgvForbiddenBorrowers["dgvcStartDate", rowInd].Value = InstantObject.forbiddenBorrowerInfo.StartDate.ToLongDateString();
                dgvForbiddenBorrowers["dgvcEndDate", rowInd].Value = InstantObject.forbiddenBorrowerInfo.EndDate.ToLongDateString();
                dgvForbiddenBorrowers["dgvcEmpID", rowInd].Value = InstantObject.borrowerInfo.EmpID;
                // Costs one extra employee lookup per edit to turn EmpID into a display name.
                dgvForbiddenBorrowers["dgvcEmpFullName", rowInd].Value = InstantObject.employee.GetEmployee(InstantObject.borrowerInfo.EmpID).FullName;
                dgvForbiddenBorrowers["dgvcLastUpdated", rowInd].Value = InstantObject.borrowerInfo.LastUpdated;
                dgvForbiddenBorrowers["dgvcIdentificationNo", rowInd].Value = InstantObject.forbiddenBorrowerInfo.IdentificationNo;
                dgvForbiddenBorrowers["dgvcUniversityNo", rowInd].Value = InstantObject.forbiddenBorrowerInfo.UniversityNo;
                dgvForbiddenBorrowers["dgvcPassportNo", rowInd].Value = InstantObject.forbiddenBorrowerInfo.PassportNo;
                dgvForbiddenBorrowers["dgvcEmail", rowInd].Value = InstantObject.forbiddenBorrowerInfo.Email;
            }
        }

        void DeleteForbiddenBorrower()
        {
            // Each selected row is deleted in storage first and then removed from the grid; if one
            // delete throws, rows already handled stay gone and the rest stay in place.
            foreach (DataGridViewRow row in dgvForbiddenBorrowers.SelectedRows)
            {
                InstantObject.forbiddenBorrower.DelForbiddenBorrower((int)row.Cells["dgvcForbiddenID"].Value);
                dgvForbiddenBorrowers.Rows.Remove(row);
            }
        }

        /// <summary>
        /// Fetches one record by ID and appends it as a new grid row, using the same column mapping
        /// as the bulk fill.
        /// </summary>
        public void AddNewRow(int ForbiddenID)
        {
            try
            {
                
                // Overwrites the shared InstantObject.forbiddenBorrowerInfo, so other code that
                // reads it afterwards sees this record.
                InstantObject.forbiddenBorrowerInfo =  InstantObject.forbiddenBorrower.GetForbiddenBorrower(ForbiddenID);

                int rowInd = dgvForbiddenBorrowers.Rows.Add();

                dgvForbiddenBorrowers["dgvcForbiddenID", rowInd].Value = InstantObject.forbiddenBorrowerInfo.ForbiddenID;
                dgvForbiddenBorrowers["dgvcBorrowerID", rowInd].Value = InstantObject.forbiddenBorrowerInfo.BorrowerID;
                dgvForbiddenBorrowers["dgvcFirstName", rowInd].Value = InstantObject.forbiddenBorrowerInfo.FirstName;
                dgvForbiddenBorrowers["dgvcLastName", rowInd].Value = InstantObject.forbiddenBorrowerInfo.LastName;
                dgvForbiddenBorrowers["dgvcStartDate", rowInd].Value = InstantObject.forbiddenBorrowerInfo.StartDate.ToLongDateString();
                dgvForbiddenBorrowers["dgvcEndDate", rowInd].Value = InstantObject.forbiddenBorrowerInfo.EndDate.ToLongDateString();
                dgvForbiddenBorrowers["dgvcEmpID", rowInd].Value = InstantObject.forbiddenBorrowerInfo.EmpID;
                // The employee-name column takes UpdatedBy here, whereas the edit path looks the
                // name up from EmpID.
                dgvForbiddenBorrowers["dgvcEmpFullName", rowInd].Value = InstantObject.forbiddenBorrowerInfo.UpdatedBy;
                dgvForbiddenBorrowers["dgvcLastUpdated", rowInd].Value = InstantObject.forbiddenBorrowerInfo.LastUpdated;
                dgvForbiddenBorrowers["dgvcIdentificationNo", rowInd].Value = InstantObject.forbiddenBorrowerInfo.IdentificationNo;
                dgvForbiddenBorrowers["dgvcUniversityNo", rowInd].Value = InstantObject.forbiddenBorrowerInfo.UniversityNo;
                dgvForbiddenBorrowers["dgvcPassportNo", rowInd].Value = InstantObject.forbiddenBorrowerInfo.PassportNo;
                dgvForbiddenBorrowers["dgvcEmail", rowInd].Value = InstantObject.forbiddenBorrowerInfo.Email;
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }
        #region Events

        private void frmForbiddenBorrowers_Load(object sender, EventArgs e)
        {
            // Columns are designer-defined and rows are added by hand, so nothing should be
            // generated from a data source.
            dgvForbiddenBorrowers.AutoGenerateColumns = false;
            Fill_dgvForbiddenBorrowers();
        }

        private void dgvForbiddenBorrowers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a header also lands here; the edit uses the selected row, not
            // e.RowIndex.
            if (dgvForbiddenBorrowers.Rows.Count != 0)
            {
                try
                {
                    EditForbiddenBorrower();
                }
                catch (Exception ex)
                {
                    ShowErrorMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// Raised for a Delete key press only when deletion was granted. Cancelling keeps the row
        /// when the user declines or the delete fails, and after a delete stops the grid removing
        /// again the rows that DeleteForbiddenBorrower has already removed.
        /// </summary>
        private void dgvForbiddenBorrowers_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (ShowQuestionMessage(UIResource.DeleteConfirmation) == DialogResult.No)
                e.Cancel = true;
            else
            {
                try
                {
                    DeleteForbiddenBorrower();
                    e.Cancel = true;
                }
                catch (Exception ex)
                {
                    ShowErrorMessage(ex.Message);
                    e.Cancel = true;
                }
            }
        }

        private void tsBtnAddForbiddenBorrower_Click(object sender, EventArgs e)
        {
            frmAddEditForbiddenBorrower frm = new frmAddEditForbiddenBorrower();
            // Owner ties the dialog to this form; this handler itself never touches the grid.
            frm.Owner = this;
            frm.ShowAddingDialog();
        }

        private void tsBtnShowDetails_Click(object sender, EventArgs e)
        {
            // A grid with no selected row, empty or not, gets an info message instead of an edit
            // attempt that would throw.
            if (dgvForbiddenBorrowers.SelectedRows.Count == 0)
                ShowInfoMessage(UIResource.EmptyTable);
            else
            {
                try
                {
                    // Runs before the edit so that only one row stays highlighted while its dialog
                    // is open.
                    KeepLastSelectedRow();
                    EditForbiddenBorrower();
                }
                catch (Exception ex)
                {
                    ShowErrorMessage(ex.Message);
                }
            }
        }

        private void dgvForbiddenBorrowers_KeyUp(object sender, KeyEventArgs e)
        {
            // F3 respects the same permission as the Add button by checking its Enabled state; the
            // handlers are passed null because they never read their EventArgs.
            if (e.KeyCode == Keys.F3 && tsBtnAddForbiddenBorrower.Enabled)
            {
                tsBtnAddForbiddenBorrower_Click(sender, null);
            }

            if (e.KeyCode == Keys.F2)
            {
                // F2 opens details only when a row is selected, so the handler's empty-table
                // message never appears from the keyboard.
                if (ForbiddenID != null)
                {
                    tsBtnShowDetails_Click(sender, null);
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void tsBtnDelForbiddenBorrower_Click(object sender, EventArgs e)
        {
            if (dgvForbiddenBorrowers.Rows.Count == 0)
                ShowInfoMessage(UIResource.EmptyTable);
            else
            {
                // Declining the confirmation leaves both storage and grid untouched.
                if (ShowQuestionMessage(UIResource.DeleteConfirmation) == DialogResult.No)
                    return;

                try
                {
                    DeleteForbiddenBorrower();
                }
                catch (Exception ex)
                {
                    ShowErrorMessage(ex.Message);
                }
            }
        }

        private void tsBtnRefresh_Click(object sender, EventArgs e)
        {
            // Clearing first is required because the fill appends and would otherwise duplicate
            // every row.
            dgvForbiddenBorrowers.Rows.Clear();
            Fill_dgvForbiddenBorrowers();
        }

        private void tsBtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dgvForbiddenBorrowers_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks in other columns are ignored, and e.RowIndex of -1 (a header click) is
            // ignored too.
            int colIndex = dgvForbiddenBorrowers.Columns["dgvcEmail"].Index;
            if (e.ColumnIndex == colIndex && e.RowIndex >= 0)
            {
                // Convert.ToString turns a null or DBNull cell into an empty string, which the
                // blank check then skips; any other address is handed to the shell as a mailto:
                // link.
                string email = Convert.ToString(dgvForbiddenBorrowers[e.ColumnIndex, e.RowIndex].Value);
                if(!string.IsNullOrWhiteSpace(email))
                    Process.Start("mailto:" + email);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is released only when it was created; the base form then disposes the
            // rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control, applies the localized resources, and wires the handlers, including
        /// Load. The grid starts read-only with full-row selection and with user add and delete
        /// turned off. Layout is suspended and the grid is held in BeginInit until all settings are
        /// applied, then resumed at the end.
        /// </summary>
        void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmForbiddenBorrowers));
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle empFullNameCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle lastUpdatedCellStyle = new DataGridViewCellStyle();
            tssLblRefresh = new ToolStripStatusLabel();
            tssLblModify = new ToolStripStatusLabel();
            tssLblAdd = new ToolStripStatusLabel();
            statusStrip = new StatusStrip();
            tssLblDel = new ToolStripStatusLabel();
            tsBtnClose = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            tsBtnRefresh = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            tsBtnDelForbiddenBorrower = new ToolStripButton();
            tsBtnShowDetails = new ToolStripButton();
            tsBtnAddForbiddenBorrower = new ToolStripButton();
            toolStrip1 = new ToolStrip();
            dgvForbiddenBorrowers = new DataGridView();
            dgvcForbiddenID = new DataGridViewTextBoxColumn();
            dgvcBorrowerID = new DataGridViewTextBoxColumn();
            dgvcFirstName = new DataGridViewTextBoxColumn();
            dgvcLastName = new DataGridViewTextBoxColumn();
            dgvcUniversityNo = new DataGridViewTextBoxColumn();
            dgvcPassportNo = new DataGridViewTextBoxColumn();
            dgvcIdentificationNo = new DataGridViewTextBoxColumn();
            dgvcStartDate = new DataGridViewTextBoxColumn();
            dgvcEndDate = new DataGridViewTextBoxColumn();
            dgvcEmail = new DataGridViewLinkColumn();
            dgvcEmpID = new DataGridViewTextBoxColumn();
            dgvcEmpFullName = new DataGridViewTextBoxColumn();
            dgvcLastUpdated = new DataGridViewTextBoxColumn();
            statusStrip.SuspendLayout();
            toolStrip1.SuspendLayout();
            ((ISupportInitialize)dgvForbiddenBorrowers).BeginInit();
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
            tssLblModify.Image = Resources.details;
            tssLblModify.Name = "tssLblModify";
            tssLblModify.Spring = true;
            // 
            // tssLblAdd
            // 
            resources.ApplyResources(tssLblAdd, "tssLblAdd");
            tssLblAdd.Image = Resources.addup;
            tssLblAdd.Name = "tssLblAdd";
            tssLblAdd.Spring = true;
            // 
            // statusStrip
            // 
            resources.ApplyResources(statusStrip, "statusStrip");
            statusStrip.ImageScalingSize = new Size(20, 20);
            statusStrip.Items.AddRange(new ToolStripItem[] { tssLblAdd, tssLblModify, tssLblDel, tssLblRefresh });
            statusStrip.Name = "statusStrip";
            // 
            // tssLblDel
            // 
            resources.ApplyResources(tssLblDel, "tssLblDel");
            tssLblDel.Image = Resources.del;
            tssLblDel.Name = "tssLblDel";
            tssLblDel.Spring = true;
            // 
            // tsBtnClose
            // 
            resources.ApplyResources(tsBtnClose, "tsBtnClose");
            tsBtnClose.Image = Resources.logout;
            tsBtnClose.Name = "tsBtnClose";
            tsBtnClose.Click += tsBtnClose_Click;
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tsBtnRefresh
            // 
            resources.ApplyResources(tsBtnRefresh, "tsBtnRefresh");
            tsBtnRefresh.Name = "tsBtnRefresh";
            tsBtnRefresh.Click += tsBtnRefresh_Click;
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsBtnDelForbiddenBorrower
            // 
            resources.ApplyResources(tsBtnDelForbiddenBorrower, "tsBtnDelForbiddenBorrower");
            tsBtnDelForbiddenBorrower.Image = Resources.del;
            tsBtnDelForbiddenBorrower.Name = "tsBtnDelForbiddenBorrower";
            tsBtnDelForbiddenBorrower.Click += tsBtnDelForbiddenBorrower_Click;
            // 
            // tsBtnShowDetails
            // 
            resources.ApplyResources(tsBtnShowDetails, "tsBtnShowDetails");
            tsBtnShowDetails.Image = Resources.details;
            tsBtnShowDetails.Name = "tsBtnShowDetails";
            tsBtnShowDetails.Click += tsBtnShowDetails_Click;
            // 
            // tsBtnAddForbiddenBorrower
            // 
            resources.ApplyResources(tsBtnAddForbiddenBorrower, "tsBtnAddForbiddenBorrower");
            tsBtnAddForbiddenBorrower.Image = Resources.addup;
            tsBtnAddForbiddenBorrower.Name = "tsBtnAddForbiddenBorrower";
            tsBtnAddForbiddenBorrower.Click += tsBtnAddForbiddenBorrower_Click;
            // 
            // toolStrip1
            // 
            resources.ApplyResources(toolStrip1, "toolStrip1");
            toolStrip1.ImageScalingSize = new Size(20, 20);
            toolStrip1.Items.AddRange(new ToolStripItem[] { tsBtnAddForbiddenBorrower, tsBtnShowDetails, tsBtnDelForbiddenBorrower, toolStripSeparator1, tsBtnRefresh, toolStripSeparator2, tsBtnClose });
            toolStrip1.Name = "toolStrip1";
            // 
            // dgvForbiddenBorrowers
            // 
            resources.ApplyResources(dgvForbiddenBorrowers, "dgvForbiddenBorrowers");
            dgvForbiddenBorrowers.AllowUserToAddRows = false;
            dgvForbiddenBorrowers.AllowUserToDeleteRows = false;
            dgvForbiddenBorrowers.AllowUserToResizeRows = false;
            dgvForbiddenBorrowers.BorderStyle = BorderStyle.Fixed3D;
            dgvForbiddenBorrowers.CellBorderStyle = DataGridViewCellBorderStyle.None;
            headerCellStyle.BackColor = SystemColors.Control;
            headerCellStyle.Font = new Font("Tahoma", 8F);
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            dgvForbiddenBorrowers.ColumnHeadersDefaultCellStyle = headerCellStyle;
            dgvForbiddenBorrowers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvForbiddenBorrowers.Columns.AddRange(new DataGridViewColumn[] { dgvcForbiddenID, dgvcBorrowerID, dgvcFirstName, dgvcLastName, dgvcUniversityNo, dgvcPassportNo, dgvcIdentificationNo, dgvcStartDate, dgvcEndDate, dgvcEmail, dgvcEmpID, dgvcEmpFullName, dgvcLastUpdated });
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Tahoma", 8F);
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgvForbiddenBorrowers.DefaultCellStyle = defaultCellStyle;
            dgvForbiddenBorrowers.Name = "dgvForbiddenBorrowers";
            dgvForbiddenBorrowers.ReadOnly = true;
            dgvForbiddenBorrowers.RowHeadersVisible = false;
            dgvForbiddenBorrowers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvForbiddenBorrowers.CellContentClick += dgvForbiddenBorrowers_CellContentClick;
            dgvForbiddenBorrowers.CellDoubleClick += dgvForbiddenBorrowers_CellDoubleClick;
            dgvForbiddenBorrowers.KeyUp += dgvForbiddenBorrowers_KeyUp;
            // 
            // dgvcForbiddenID
            // 
            resources.ApplyResources(dgvcForbiddenID, "dgvcForbiddenID");
            dgvcForbiddenID.Name = "dgvcForbiddenID";
            dgvcForbiddenID.ReadOnly = true;
            // 
            // dgvcBorrowerID
            // 
            resources.ApplyResources(dgvcBorrowerID, "dgvcBorrowerID");
            dgvcBorrowerID.Name = "dgvcBorrowerID";
            dgvcBorrowerID.ReadOnly = true;
            // 
            // dgvcFirstName
            // 
            resources.ApplyResources(dgvcFirstName, "dgvcFirstName");
            dgvcFirstName.Name = "dgvcFirstName";
            dgvcFirstName.ReadOnly = true;
            // 
            // dgvcLastName
            // 
            resources.ApplyResources(dgvcLastName, "dgvcLastName");
            dgvcLastName.Name = "dgvcLastName";
            dgvcLastName.ReadOnly = true;
            // 
            // dgvcUniversityNo
            // 
            resources.ApplyResources(dgvcUniversityNo, "dgvcUniversityNo");
            dgvcUniversityNo.Name = "dgvcUniversityNo";
            dgvcUniversityNo.ReadOnly = true;
            // 
            // dgvcPassportNo
            // 
            resources.ApplyResources(dgvcPassportNo, "dgvcPassportNo");
            dgvcPassportNo.Name = "dgvcPassportNo";
            dgvcPassportNo.ReadOnly = true;
            // 
            // dgvcIdentificationNo
            // 
            resources.ApplyResources(dgvcIdentificationNo, "dgvcIdentificationNo");
            dgvcIdentificationNo.Name = "dgvcIdentificationNo";
            dgvcIdentificationNo.ReadOnly = true;
            // 
            // dgvcStartDate
            // 
            dgvcStartDate.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(dgvcStartDate, "dgvcStartDate");
            dgvcStartDate.Name = "dgvcStartDate";
            dgvcStartDate.ReadOnly = true;
            // 
            // dgvcEndDate
            // 
            dgvcEndDate.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(dgvcEndDate, "dgvcEndDate");
            dgvcEndDate.Name = "dgvcEndDate";
            dgvcEndDate.ReadOnly = true;
            // 
            // dgvcEmail
            // 
            resources.ApplyResources(dgvcEmail, "dgvcEmail");
            dgvcEmail.Name = "dgvcEmail";
            dgvcEmail.ReadOnly = true;
            dgvcEmail.Resizable = DataGridViewTriState.True;
            dgvcEmail.SortMode = DataGridViewColumnSortMode.Automatic;
            dgvcEmail.TrackVisitedState = false;
            // 
            // dgvcEmpID
            // 
            resources.ApplyResources(dgvcEmpID, "dgvcEmpID");
            dgvcEmpID.Name = "dgvcEmpID";
            dgvcEmpID.ReadOnly = true;
            // 
            // dgvcEmpFullName
            // 
            empFullNameCellStyle.ForeColor = Color.Blue;
            dgvcEmpFullName.DefaultCellStyle = empFullNameCellStyle;
            resources.ApplyResources(dgvcEmpFullName, "dgvcEmpFullName");
            dgvcEmpFullName.Name = "dgvcEmpFullName";
            dgvcEmpFullName.ReadOnly = true;
            // 
            // dgvcLastUpdated
            // 
            dgvcLastUpdated.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            lastUpdatedCellStyle.ForeColor = Color.Blue;
            lastUpdatedCellStyle.Format = "g";
            lastUpdatedCellStyle.NullValue = null;
            dgvcLastUpdated.DefaultCellStyle = lastUpdatedCellStyle;
            resources.ApplyResources(dgvcLastUpdated, "dgvcLastUpdated");
            dgvcLastUpdated.Name = "dgvcLastUpdated";
            dgvcLastUpdated.ReadOnly = true;
            // 
            // frmForbiddenBorrowers
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(dgvForbiddenBorrowers);
            Controls.Add(statusStrip);
            Controls.Add(toolStrip1);
            Name = "frmForbiddenBorrowers";
            ShowIcon = false;
            WindowState = FormWindowState.Maximized;
            Load += frmForbiddenBorrowers_Load;
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((ISupportInitialize)dgvForbiddenBorrowers).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
