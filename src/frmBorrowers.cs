/*
 * Shows borrowers in a read-only grid that is filled row by row from the shared borrower service,
 * and lets the employee add, edit, delete and refresh them. Which of these actions are enabled is
 * decided once, in the constructor, from the current employee's admin flag and permission list.
 * Editing opens frmAddEditBorrower for the selected row and, on OK, copies the shared
 * Classes.InstantObject.borrowerInfo back into that row. AddNewRow appends one borrower by id.
 * Deletion calls the service per selected row and removes each row itself, whether started from
 * the toolbar or the grid's Delete key.
 */
using ValroRa.Properties;
using System;
using System.Linq;
using System.Windows.Forms;

namespace ValroRa.Forms
{
    public partial class frmBorrowers : Classes.frmBaseForm
    {
        #region 'Code for interface to open as Auto Complete Control Modal'
        /// <summary>
        /// Id of the first entry in SelectedRows, or null when nothing is selected; the int cast
        /// works because every fill path stores an int id in this cell.
        /// </summary>
        int? BorrowerID
        {
            get
            {
                if (dgvBorrowers.SelectedRows.Count > 0)
                    return (int)dgvBorrowers.SelectedRows[0].Cells[nameof(dgvcBorrowerID)].Value;
                else
                    return null;
            }
        }
        #endregion
        public frmBorrowers()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates the buttons, labels and columns
            // this method changes.
            InitialPermissions();
        }
        /// <summary>
        /// Each check only turns things on (admin or the matching permission), never off, so
        /// without permission the state set in InitializeComponent stays, including
        /// AllowUserToDeleteRows = false, which keeps the Delete key inert.
        /// </summary>
        void InitialPermissions()
        {
            tsBtnAddBorrower.Enabled = Classes.InstantObject.currEmployeeInfo.IsAdmin || Classes.InstantObject.currEmpPermissions.Contains(Classes.EmployeePermissions.AddBorrower);
            tsslAdd.Enabled = tsBtnAddBorrower.Enabled;

            if (Classes.InstantObject.currEmployeeInfo.IsAdmin || Classes.InstantObject.currEmpPermissions.Contains(Classes.EmployeePermissions.DelBorrower))
            {
                tssLblDel.Enabled = true;
                tsBtnDelBorrower.Enabled = true;

                dgvBorrowers.AllowUserToDeleteRows = true;
                // Subscribed only here, so the grid's own row deletion goes through the
                // confirmation and service call only for permitted employees.
                dgvBorrowers.UserDeletingRow += dgvBorrowers_UserDeletingRow;
            }

            if (Classes.InstantObject.currEmployeeInfo.IsAdmin || Classes.InstantObject.currEmpPermissions.Contains(Classes.EmployeePermissions.AllowControlledEmployee))
            {
                dgvcEmpFullName.Visible = true;
                dgvcLastUpdated.Visible = true;
            }
        }
        /// <summary>
        /// Appends rows without clearing the grid first, so a caller reloading the list must clear
        /// the rows beforehand, as tsBtnRefresh_Click does. On an exception the message is shown
        /// and any rows already added stay.
        /// </summary>
        void Fill_dgvBorrower()
        {
            try
            {
                var Borrowers = Classes.InstantObject.borrower.GetAllBorrowers();

                // Only the borrowers returned by CheckAgainstLevel are displayed.
                var filteredBorrowers
                   = CheckAgainstLevel<Model.BorrowerInfo>(Borrowers);

                foreach (var Borrower in filteredBorrowers)
                {
                    // Rows.Add() returns the new row's index; cells are then addressed by column
                    // name, which works because each column's Name equals its field name, so
                    // nameof keeps them in step.
                    int index = dgvBorrowers.Rows.Add();

                    // Row header shows a 1-based number: row index 0 shows "1", index 9 shows
                    // "10".
                    dgvBorrowers.Rows[index].HeaderCell.Value = string.Format("{0}", index + 1);

                    dgvBorrowers[nameof(dgvcBorrowerID), index].Value = Borrower.BorrowerID;

                    dgvBorrowers[nameof(dgvcFirstName), index].Value = Borrower.FirstName;

                    dgvBorrowers[nameof(dgvcLastName), index].Value = Borrower.LastName;

                    dgvBorrowers[nameof(dgvcUniversityNo), index].Value = Borrower.UniversityNo;

                    dgvBorrowers[nameof(dgvcIdentificationNo), index].Value = Borrower.IdentificationNo;

                    dgvBorrowers[nameof(dgvcPassportNo), index].Value = Borrower.PassportNo;

                    dgvBorrowers[nameof(dgvcCurrentBorrowedBooksCount), index].Value = Borrower.CurrentBorrowedBooksCount;

                    // The CurrentOverdueNonReturnedBooks value goes into this column.
                    dgvBorrowers[nameof(dgvcCurrentOverdueReturnDateBooksCount), index].Value = Borrower.CurrentOverdueNonReturnedBooks;

                    dgvBorrowers[nameof(dgvcPhone), index].Value = Borrower.Phone;

                    dgvBorrowers[nameof(dgvcMobile), index].Value = Borrower.Mobile;

                    dgvBorrowers[nameof(dgvcEmpID), index].Value = Borrower.EmpID;

                    dgvBorrowers[nameof(dgvcEmpFullName), index].Value = Borrower.UpdatedBy;

                    dgvBorrowers[nameof(dgvcLastUpdated), index].Value = Borrower.LastUpdated;

                    dgvBorrowers[nameof(dgvcEmail), index].Value = Borrower.Email;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// For each selected row the service delete runs before the row is removed, so if
        /// DelBorrower throws, that row stays and the loop stops; rows handled earlier are already
        /// gone. Exceptions propagate to the caller, which shows them.
        /// </summary>
        void DeleteBorrowers()
        {
            foreach (DataGridViewRow ActiveRow in dgvBorrowers.SelectedRows)
            {
                Classes.InstantObject.borrower.DelBorrower((int)ActiveRow.Cells[nameof(dgvcBorrowerID)].Value);

                dgvBorrowers.Rows.Remove(ActiveRow);
            }
        }

        /// <summary>
        /// Needs a selected row: BorrowerID.Value throws when it is null, so callers check the
        /// selection or a valid row index first.
        /// </summary>
        void EditBorrower()
        {
            var frm = new frmAddEditBorrower();

            // Collapses the selection to one row so that SelectedRows[0] after the dialog is the
            // row that was edited.
            KeepLastSelectedRow();

            frm.ShowEditingDialog(BorrowerID.Value);

            // frm.DialogResult is read after ShowEditingDialog returns; on OK the row is refreshed
            // from the shared borrowerInfo instead of reloading the whole grid.
            if (frm.DialogResult == DialogResult.OK)
            {
                int SelectedRowIndex = dgvBorrowers.SelectedRows[0].Index;

                dgvBorrowers[nameof(dgvcBorrowerID), SelectedRowIndex].Value = Classes.InstantObject.borrowerInfo.BorrowerID;

                dgvBorrowers[nameof(dgvcFirstName), SelectedRowIndex].Value = Classes.InstantObject.borrowerInfo.FirstName;

                dgvBorrowers[nameof(dgvcLastName), SelectedRowIndex].Value = Classes.InstantObject.borrowerInfo.LastName;

                dgvBorrowers[nameof(dgvcUniversityNo), SelectedRowIndex].Value = Classes.InstantObject.borrowerInfo.UniversityNo;

                dgvBorrowers[nameof(dgvcIdentificationNo), SelectedRowIndex].Value = Classes.InstantObject.borrowerInfo.IdentificationNo;

                dgvBorrowers[nameof(dgvcPhone), SelectedRowIndex].Value = Classes.InstantObject.borrowerInfo.Phone;

                dgvBorrowers[nameof(dgvcMobile), SelectedRowIndex].Value = Classes.InstantObject.borrowerInfo.Mobile;

                dgvBorrowers[nameof(dgvcEmpID), SelectedRowIndex].Value = Classes.InstantObject.borrowerInfo.EmpID;

                dgvBorrowers[nameof(dgvcEmpFullName), SelectedRowIndex].Value = Classes.InstantObject.borrowerInfo.UpdatedBy;

                dgvBorrowers[nameof(dgvcLastUpdated), SelectedRowIndex].Value = Classes.InstantObject.borrowerInfo.LastUpdated;

                dgvBorrowers[nameof(dgvcPassportNo), SelectedRowIndex].Value = Classes.InstantObject.borrowerInfo.PassportNo;

                dgvBorrowers[nameof(dgvcCurrentBorrowedBooksCount), SelectedRowIndex].Value = Classes.InstantObject.borrowerInfo.CurrentBorrowedBooksCount;

                dgvBorrowers[nameof(dgvcCurrentOverdueReturnDateBooksCount), SelectedRowIndex].Value = Classes.InstantObject.borrowerInfo.CurrentOverdueNonReturnedBooks;

                dgvBorrowers[nameof(dgvcEmail), SelectedRowIndex].Value = Classes.InstantObject.borrowerInfo.Email;
            }
        }
        /// <summary>
        /// Keeps only the row at SelectedRows[0] selected; for example, with rows 2 and 5 selected
        /// and row 5 first in the collection, only row 5 stays selected.
        /// </summary>
        void KeepLastSelectedRow()
        {
            int RowIndex = dgvBorrowers.SelectedRows[0].Index;

            dgvBorrowers.ClearSelection();

            dgvBorrowers.Rows[RowIndex].Selected = true;
        }
        /// <summary>
        /// Fetches the borrower by id and overwrites the shared borrowerInfo before appending a
        /// row. With 10 rows present the new row gets index 10 and header "11". Errors are shown,
        /// not rethrown.
        /// </summary>
        public void AddNewRow(int BorrowerID)
        {
            try
            {
                Classes.InstantObject.borrowerInfo = Classes.InstantObject.borrower.GetBorrower(BorrowerID);

                int index = dgvBorrowers.Rows.Add();

                dgvBorrowers.Rows[index].HeaderCell.Value = string.Format("{0}", index + 1);

                dgvBorrowers[nameof(dgvcBorrowerID), index].Value = Classes.InstantObject.borrowerInfo.BorrowerID;

                dgvBorrowers[nameof(dgvcFirstName), index].Value = Classes.InstantObject.borrowerInfo.FirstName;

                dgvBorrowers[nameof(dgvcLastName), index].Value = Classes.InstantObject.borrowerInfo.LastName;

                dgvBorrowers[nameof(dgvcUniversityNo), index].Value = Classes.InstantObject.borrowerInfo.UniversityNo;

                dgvBorrowers[nameof(dgvcIdentificationNo), index].Value = Classes.InstantObject.borrowerInfo.IdentificationNo;

                dgvBorrowers[nameof(dgvcPhone), index].Value = Classes.InstantObject.borrowerInfo.Phone;

                dgvBorrowers[nameof(dgvcMobile), index].Value = Classes.InstantObject.borrowerInfo.Mobile;

                dgvBorrowers[nameof(dgvcEmpID), index].Value = Classes.InstantObject.borrowerInfo.EmpID;

                dgvBorrowers[nameof(dgvcEmpFullName), index].Value = Classes.InstantObject.borrowerInfo.UpdatedBy;

                dgvBorrowers[nameof(dgvcLastUpdated), index].Value = Classes.InstantObject.borrowerInfo.LastUpdated;

                dgvBorrowers[nameof(dgvcPassportNo), index].Value = Classes.InstantObject.borrowerInfo.PassportNo;

                dgvBorrowers[nameof(dgvcCurrentBorrowedBooksCount), index].Value = Classes.InstantObject.borrowerInfo.CurrentBorrowedBooksCount;

                dgvBorrowers[nameof(dgvcCurrentOverdueReturnDateBooksCount), index].Value = Classes.InstantObject.borrowerInfo.CurrentOverdueNonReturnedBooks;

                dgvBorrowers[nameof(dgvcEmail), index].Value = Classes.InstantObject.borrowerInfo.Email;
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        #region Events
        private void tsBtnAddBorrower_Click(object sender, EventArgs e)
        {
            var frm = new frmAddEditBorrower();

            frm.Owner = this;

            // No row is added here.
            frm.ShowAddingDialog();
        }

        private void tsDelBorrower_Click(object sender, EventArgs e)
        {
            // Checks whether the grid has rows, not whether any are selected; with rows but no
            // selection the confirmation still appears and DeleteBorrowers then finds nothing to
            // delete.
            if (dgvBorrowers.Rows.Count == 0)
            {
                ShowInfoMessage(UIResource.EmptyTable);

                return;
            }

            if (ShowQuestionMessage(UIResource.DeleteConfirmation) == DialogResult.No)

                return;

            try
            {
                DeleteBorrowers();
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        private void frmBorrowers_Load(object sender, EventArgs e)
        {
            // The columns are the fixed ones from InitializeComponent; this is set before the grid
            // is filled.
            dgvBorrowers.AutoGenerateColumns = false;

            Fill_dgvBorrower();
        }

        private void dgvBorrowers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative RowIndex means the column header was double-clicked, which has no
            // borrower to edit.
            if (e.RowIndex < 0)

                return;

            EditBorrower();
        }

        private void dgvBorrowers_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Every branch sets e.Cancel, so the grid itself never removes a row; rows leave the
            // grid only through DeleteBorrowers.
            if (ShowQuestionMessage(UIResource.DeleteConfirmation) == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }

            try
            {
                // DeleteBorrowers removes the selected rows itself, so the grid's own removal is
                // cancelled.
                DeleteBorrowers();
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                e.Cancel = true;

                ShowErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// F3 adds only when the add button is enabled, F2 opens details only when a row is
        /// selected, and Escape closes the form. The handlers are called with null EventArgs, which
        /// they do not read.
        /// </summary>
        private void dgvBorrowers_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                if (tsBtnAddBorrower.Enabled)
                {
                    tsBtnAddBorrower_Click(sender, null);
                }
                return;
            }
            else if (e.KeyCode == Keys.F2)
            {
                if (BorrowerID != null)
                {
                    tsBtnShowDetails_Click(sender, null);
                }
                return;
            }
            else if (e.KeyCode == Keys.Escape) { Close(); return; }
        }

        private void tsBtnShowDetails_Click(object sender, EventArgs e)
        {
            // With rows present but none selected, this still shows the empty-table message.
            if (dgvBorrowers.SelectedRows.Count == 0)
            {
                ShowInfoMessage(UIResource.EmptyTable);
                return;
            }
            EditBorrower();
        }

        private void tsBtnRefresh_Click(object sender, EventArgs e)
        {
            // Clearing first is required because Fill_dgvBorrower only appends.
            dgvBorrowers.Rows.Clear();
            Fill_dgvBorrower();
        }

        private void tsBtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dgvBorrowers_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //Send Email to Borrower
            var ColEmailIndex = dgvBorrowers.Columns[nameof(dgvcEmail)].Index;
            // Reacts only to the email link column on real rows; a negative RowIndex is the
            // header.
            if (e.ColumnIndex == ColEmailIndex && e.RowIndex >= 0)
            {
                // Convert.ToString turns a null cell into an empty string, so empty or blank
                // addresses are skipped instead of opening a bare "mailto:".
                var emailAddress = Convert.ToString(dgvBorrowers[e.ColumnIndex, e.RowIndex].Value);
                if (!string.IsNullOrWhiteSpace(emailAddress))
                    System.Diagnostics.Process.Start("mailto:" + emailAddress);
            }
        }

        #endregion

    }
}
