/*
 * Lists damaged-book records in a grid and lets the user add, edit, delete and reload them, with
 * each action gated by the current employee's permissions. The constructor applies those
 * permissions once the designer has built the controls, and Load fills the grid. Grid rows are
 * written cell by cell from a DataTable or from lookup objects rather than bound. Edits are
 * written back from the shared InstantObject.destructiveBookInfo after the editor returns OK. New
 * records arrive only through the public AddNewRow or a refresh, because the add button just opens
 * the dialog with this form as its Owner.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ValroRa.Classes;
using ValroRa.Model;
using ValroRa.Properties;

namespace ValroRa.Forms
{
    public partial class frmDamagedBooks : frmBaseForm
    {
        /// <summary>
        /// Null when no row is selected. The F2 handler checks for that before editing, and
        /// BookID.Value throws if it is null.
        /// </summary>
        private int? BookID { get { return dgvDestructiveBooks.SelectedRows.Count > 0 ? (int?)dgvDestructiveBooks.SelectedRows[0].Cells["dgvcBookID"].Value : null; } }

        public frmDamagedBooks()
        {
            InitializeComponent();

            // Must follow InitializeComponent: before it the controls are null, and afterwards the
            // designer's values, such as AllowUserToDeleteRows = false, would not overwrite these.
            InitilizePermissions();
        }

        private void InitilizePermissions()
        {
            // Admins pass every check in this method whatever their permission list holds.
            tsBtnAddDestructiveBook.Enabled = InstantObject.currEmployeeInfo.IsAdmin
                                              || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AddBook);
            // The status-bar label mirrors the toolbar button so the two never disagree.
            this.tssLblAdd.Enabled = tsBtnAddDestructiveBook.Enabled;

            if (InstantObject.currEmployeeInfo.IsAdmin
                || InstantObject.currEmpPermissions.Contains(EmployeePermissions.DelBook))
            {
                tssLblDel.Enabled = true;
                tsBtnDelDestructiveBook.Enabled = true;
                dgvDestructiveBooks.AllowUserToDeleteRows = true;
                // The handler is attached only here, so without delete rights the grid's Delete
                // key removes nothing.
                dgvDestructiveBooks.UserDeletingRow += new DataGridViewRowCancelEventHandler(dgvDestructiveBooks_UserDeletingRow);
            }

            if (InstantObject.currEmployeeInfo.IsAdmin
                    || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AllowControlledEmployee))
            {
                // Without admin or AllowControlledEmployee rights these columns keep whatever
                // visibility the designer resources gave them.
                dgvcEmpFullName.Visible = true;
                dgvcLastUpdated.Visible = true;
            }
        }

        /// <summary>
        /// Appends rows without clearing the grid, which is why refresh clears it first. On an
        /// exception the rows already added stay and the message is shown.
        /// </summary>
        private void Fill_dgvDestructiveBooks()
        {
            try
            {
                DataTable dtDestructiveBooks = InstantObject.destructiveBook.GetDestructiveBooks();

                // Only the rows in the table CheckAgainstLevel returns are shown.
                dtDestructiveBooks = CheckAgainstLevel(dtDestructiveBooks);

                foreach (DataRow dr in dtDestructiveBooks.Rows)
                {
                    int rowIndex = dgvDestructiveBooks.Rows.Add();
                    // The DataTable must contain each of these column names, or the indexer throws
                    // and the catch below reports it.
                    dgvDestructiveBooks["dgvcBookID", rowIndex].Value = dr["BookID"];
                    dgvDestructiveBooks["dgvcBookName", rowIndex].Value = dr["BookName"];
                    dgvDestructiveBooks["dgvcQTY", rowIndex].Value = dr["QTY"];
                    dgvDestructiveBooks["dgvcDescription", rowIndex].Value = dr["Description"];

                    dgvDestructiveBooks["dgvcEmpID", rowIndex].Value = dr["EmpID"];
                    dgvDestructiveBooks["dgvcEmpFullName", rowIndex].Value = dr["EmpFullName"];

                    dgvDestructiveBooks["dgvcLastUpdated", rowIndex].Value = dr["LastUpdated"];
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
                return;
            }
        }

        /// <summary>
        /// If several rows are selected, only the one at SelectedRows[0] stays selected, and that
        /// is the row BookID and EditDestructiveBook use. Callers must make sure a row is selected.
        /// </summary>
        private void KeepLastSelectedRow()
        {
            int index = dgvDestructiveBooks.SelectedRows[0].Index;
            dgvDestructiveBooks.ClearSelection();
            dgvDestructiveBooks.Rows[index].Selected = true;
        }

        /// <summary>
        /// Opens the editor for the selected BookID. On OK it refreshes that row from
        /// InstantObject.destructiveBookInfo, not from the dialog, and looks up the book and
        /// employee names again by id.
        /// </summary>
        private void EditDestructiveBook()
        {
            frmAddEditDamagedBook frm = new frmAddEditDamagedBook();
            frm.ShowEditingDialog(BookID.Value);
            if (frm.DialogResult == DialogResult.OK)
            {
                // Read after the dialog closes, so the row currently selected receives the values.
                int rowIndex = dgvDestructiveBooks.SelectedRows[0].Index;

                dgvDestructiveBooks["dgvcBookID", rowIndex].Value = InstantObject.destructiveBookInfo.BookID;
                dgvDestructiveBooks["dgvcBookName", rowIndex].Value = InstantObject.book.GetBook(InstantObject.destructiveBookInfo.BookID).BookName;
                dgvDestructiveBooks["dgvcQTY", rowIndex].Value = InstantObject.destructiveBookInfo.QTY;
                dgvDestructiveBooks["dgvcDescription", rowIndex].Value = InstantObject.destructiveBookInfo.Description;

                dgvDestructiveBooks["dgvcEmpID", rowIndex].Value = InstantObject.destructiveBookInfo.EmpID;
                dgvDestructiveBooks["dgvcEmpFullName", rowIndex].Value = InstantObject.employee.GetEmployee(InstantObject.destructiveBookInfo.EmpID).FullName;

                dgvDestructiveBooks["dgvcLastUpdated", rowIndex].Value = InstantObject.destructiveBookInfo.LastUpdated;
            }
        }

        /// <summary>
        /// Each record is deleted in the database before its row leaves the grid. If a call throws,
        /// the exception reaches the caller and rows not yet reached stay shown.
        /// </summary>
        private void DeleteDestructiveBook()
        {
            foreach (DataGridViewRow dgvRow in dgvDestructiveBooks.SelectedRows)
            {
                InstantObject.destructiveBook.DelDestructiveBook((int)dgvRow.Cells["dgvcBookID"].Value);
                dgvDestructiveBooks.Rows.Remove(dgvRow);
            }
        }

        /// <summary>
        /// Loads the record by BookID and appends it as a new row. It does not look for an existing
        /// row with that BookID.
        /// </summary>
        public void AddNewRow(int BookID)
        {
            DestructiveBookInfo destructiveBookInfo = InstantObject.destructiveBook.GetDestructiveBook(BookID);

            int rowIndex = dgvDestructiveBooks.Rows.Add();
            dgvDestructiveBooks["dgvcBookID", rowIndex].Value = destructiveBookInfo.BookID;
            dgvDestructiveBooks["dgvcBookName", rowIndex].Value = InstantObject.book.GetBook(destructiveBookInfo.BookID).BookName;
            dgvDestructiveBooks["dgvcQTY", rowIndex].Value = destructiveBookInfo.QTY;
            dgvDestructiveBooks["dgvcDescription", rowIndex].Value = destructiveBookInfo.Description;

            dgvDestructiveBooks["dgvcEmpID", rowIndex].Value = destructiveBookInfo.EmpID;
            dgvDestructiveBooks["dgvcEmpFullName", rowIndex].Value = InstantObject.employee.GetEmployee(destructiveBookInfo.EmpID).FullName;

            dgvDestructiveBooks["dgvcLastUpdated", rowIndex].Value = destructiveBookInfo.LastUpdated;
        }

        #region - Events -

        private void frmDestructiveBooks_Load(object sender, EventArgs e)
        {
            dgvDestructiveBooks.AutoGenerateColumns = false;

            Fill_dgvDestructiveBooks();
        }
              

        private void tsBtnAddDestructiveBook_Click(object sender, EventArgs e)
        {
            frmAddEditDamagedBook frm = new frmAddEditDamagedBook();
            // This form becomes the dialog's Owner. The button itself adds no row.
            frm.Owner = this;
            frm.ShowAddingDialog();
        }


        private void tsBtnDelDestructiveBook_Click(object sender, EventArgs e)
        {
            // Checks row count, not selection. With rows present but none selected, the delete
            // after confirmation affects nothing.
            if (dgvDestructiveBooks.Rows.Count == 0)
            {
                ShowInfoMessage(UIResource.EmptyTable);
                return;
            }

            if (ShowQuestionMessage(UIResource.DeleteConfirmation) == DialogResult.No)
                return;

            try
            {
                DeleteDestructiveBook();
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
                return;
            }
        }

        /// <summary>
        /// Cancelling keeps the row in the grid, both when the user declines and when the database
        /// delete throws. After a delete it stops the grid removing again the rows that
        /// DeleteDestructiveBook has already removed.
        /// </summary>
        private void dgvDestructiveBooks_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (ShowQuestionMessage(UIResource.DeleteConfirmation) == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }

            else
            {
                try
                {
                    DeleteDestructiveBook();
                    e.Cancel = true;
                }
                catch (Exception ex)
                {
                    ShowErrorMessage(ex.Message);
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void dgvDestructiveBooks_KeyUp(object sender, KeyEventArgs e)
        {
            // F3 obeys the same permission as the add button. F2 goes through the details handler
            // so the selection is trimmed first. The null EventArgs is harmless because neither
            // handler reads it.
            if (e.KeyCode == Keys.F3 && tsBtnAddDestructiveBook.Enabled)
                tsBtnAddDestructiveBook_Click(sender, null);

            else if (e.KeyCode == Keys.F2)
            {
                if (BookID != null)
                    tsBtnShowDetails_Click(sender, null);
            }

            else if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        private void dgvDestructiveBooks_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the column header, which has no record to edit.
            if (e.RowIndex < 0)
                return;

            EditDestructiveBook();
        }

        private void tsBtnShowDetails_Click(object sender, EventArgs e)
        {
            // KeepLastSelectedRow needs a selected row, which an empty grid never has.
            if (dgvDestructiveBooks.SelectedRows.Count == 0)
            {
                ShowInfoMessage(UIResource.EmptyTable);
                return;
            }

            // Trims the selection to one row so the edited row and the highlighted row match.
            KeepLastSelectedRow();
            EditDestructiveBook();
        }
        
        private void tsBtnRefresh_Click(object sender, EventArgs e)
        {
            // Needed because Fill_dgvDestructiveBooks appends; without it every refresh would
            // duplicate the rows.
            dgvDestructiveBooks.Rows.Clear();
            Fill_dgvDestructiveBooks();
        }

        private void tsBtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
