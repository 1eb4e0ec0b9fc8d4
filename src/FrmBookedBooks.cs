/*
 * Lists booked books in a read-only grid and lets the current employee add, edit, delete or
 * confirm the return of a booking, as their permissions allow. The constructor builds the controls
 * first and then applies permissions, which decide which buttons work and whether the grid's own
 * delete path is wired at all. Rows come from the booked-book store at load and on refresh, and
 * single rows are rebuilt from the store after an add or edit. The selected row supplies the book
 * and borrower keys for editing, deleting and confirming, and the shared
 * InstantObject.bookedBookInfo is overwritten by each add or update.
 */
using ValroRa.Classes;
using ValroRa.Classes.CCR;
using ValroRa.Properties;
using System;
using System.Data;
using System.Windows.Forms;

namespace ValroRa.Forms
{
    public partial class frmBookedBooks : frmBaseForm
    {
        #region Constructors

        public frmBookedBooks()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it sets properties on the buttons, labels,
            // grid and columns that InitializeComponent creates.
            InitilizePermissions();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Key of the first selected row, or null when nothing is selected; callers test for null
        /// before using .Value. The cast expects the cell to hold a boxed int, as the fill and add
        /// methods store it.
        /// </summary>
        int? BorrowerID
        {
            get
            {
                return dgvBookedBooks.SelectedRows.Count > 0
                    ? (int)dgvBookedBooks.SelectedRows[0].Cells["dgvcBorrowerID"].Value
                    : null;
            }
        }
        /// <summary>
        /// Same rule as BorrowerID, reading the book key from the first selected row.
        /// </summary>
        int? BookID
        {
            get
            {
                return dgvBookedBooks.SelectedRows.Count > 0
                    ? (int)dgvBookedBooks.SelectedRows[0].Cells["dgvcBookID"].Value
                    : null;
            }
        }
        void InitilizePermissions()
        {
            // Admins pass every check here; other employees need the matching permission in
            // currEmpPermissions.
            tsBtnAdd.Enabled =
                InstantObject.currEmployeeInfo.IsAdmin ||
                InstantObject.currEmpPermissions.Contains(EmployeePermissions.AddBook);

            // The status-bar label mirrors the Add button so both look enabled or disabled
            // together.
            tsslAdd.Enabled = tsBtnAdd.Enabled;

            if (InstantObject.currEmployeeInfo.IsAdmin ||
                InstantObject.currEmpPermissions.Contains(EmployeePermissions.DelBook))
            {
                tssLblDel.Enabled = true;
                tsBtnDel.Enabled = true;
                dgvBookedBooks.AllowUserToDeleteRows = true;
                // The grid's UserDeletingRow handler is attached only when deleting is allowed, so
                // without the permission the grid never routes a row deletion through
                // DeleteSelectedRows.
                dgvBookedBooks.UserDeletingRow += dgvBookedBooks_UserDeletingRow;
            }

            if (InstantObject.currEmployeeInfo.IsAdmin ||
                InstantObject.currEmpPermissions.Contains(EmployeePermissions.AllowControlledEmployee))
            {
                // These columns are only ever made visible here; this method never hides them.
                dgvcEmpFullName.Visible = true;
                dgvcLastUpdated.Visible = true;
            }
        }
        void dgvBookedBooks_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (dgvBookedBooks.Rows.Count == 0)
            {
                ShowInfoMessage(UIResource.EmptyTable);
                return;
            }

            // Answering No cancels the grid's own removal, so the row stays both in the grid and
            // in the store.
            if (ShowQuestionMessage(UIResource.DeleteConfirmation) == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }

            try
            {
                // DeleteSelectedRows already removes the rows from the grid, so the grid's own
                // removal of the row being deleted is cancelled.
                DeleteSelectedRows();
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
                // Cancelling on failure keeps the row on screen, since its store record may still
                // exist.
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Appends rows without clearing the grid first, so callers that reload must clear it
        /// beforehand, as tsBtnRefresh_Click does.
        /// </summary>
        void Fill_dgvBookedBooks()
        {
            try
            {
                DataTable toDisplay = CheckAgainstLevel(InstantObject.bookedBook.GetBookedBooks());

                foreach (DataRow row in toDisplay.Rows)
                {
                    // Adds an empty row and fills its cells by column name, so the column order in
                    // the designer does not matter here.
                    int rowIndex = dgvBookedBooks.Rows.Add();

                    dgvBookedBooks["dgvcBorrowerID", rowIndex].Value = row["BorrowerID"];
                    dgvBookedBooks["dgvcBookID", rowIndex].Value = row["BookID"];
                    // First and last names are joined with one space, e.g. "Ann" and "Lee" give
                    // "Ann Lee".
                    dgvBookedBooks["dgvcBorrowerFullName", rowIndex].Value = row["BorrowerFirstName"].ToString() + " " + row["BorrowerLastName"].ToString();
                    dgvBookedBooks["dgvcBookName", rowIndex].Value = row["BookName"];
                    // Stored as a long-date string, not a DateTime, so the cell shows the date
                    // without time.
                    dgvBookedBooks["dgvcStartBookedDate", rowIndex].Value = ((DateTime)row["StartBookedDate"]).ToLongDateString();
                    dgvBookedBooks["dgvcEmpID", rowIndex].Value = row["EmpID"];
                    dgvBookedBooks["dgvcEmpFullName", rowIndex].Value = row["EmpFullName"];
                    // Kept as the raw value so the column's "g" format from the designer controls
                    // how it is shown.
                    dgvBookedBooks["dgvcLastUpdated", rowIndex].Value = row["LastUpdated"];
                    // A DBNull end date is not a DateTime, so unreturned loans leave the end-date cell
                    // empty. tsBtnFixingBorrowing_Click depends on that empty cell.
                    if (row["EndBookedDate"] is DateTime)
                    {
                        dgvBookedBooks["dgvcEndBookedDate", rowIndex].Value = ((DateTime)row["EndBookedDate"]).ToLongDateString();
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the rows added before the exception stay in the grid.
                ShowErrorMessage(ex.Message);
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Fetches the booking by (BookID, BorrowerID), note the argument order, into the shared
        /// bookedBookInfo and appends one row. Borrower, book and employee names are looked up
        /// separately by their keys. It has no try/catch, so lookup failures reach the caller, and
        /// it does not check whether the booking already has a row.
        /// </summary>
        public void AddNewRow(int BorrowerID, int BookID)
        {
            InstantObject.bookedBookInfo = InstantObject.bookedBook.GetBookedBook(BookID, BorrowerID);
            int rowIndex = dgvBookedBooks.Rows.Add();

            dgvBookedBooks["dgvcBorrowerID", rowIndex].Value = InstantObject.bookedBookInfo.BorrowerID;
            dgvBookedBooks["dgvcBookID", rowIndex].Value = InstantObject.bookedBookInfo.BookID;
            dgvBookedBooks["dgvcBorrowerFullName", rowIndex].Value = InstantObject.borrower.GetBorrower(InstantObject.bookedBookInfo.BorrowerID).FullName;
            dgvBookedBooks["dgvcBookName", rowIndex].Value = InstantObject.book.GetBook(InstantObject.bookedBookInfo.BookID).BookName;
            dgvBookedBooks["dgvcStartBookedDate", rowIndex].Value = InstantObject.bookedBookInfo.StartBookedDate.ToLongDateString();
            dgvBookedBooks["dgvcEmpID", rowIndex].Value = InstantObject.bookedBookInfo.EmpID;
            dgvBookedBooks["dgvcEmpFullName", rowIndex].Value = InstantObject.employee.GetEmployee(InstantObject.bookedBookInfo.EmpID).FullName;
            dgvBookedBooks["dgvcLastUpdated", rowIndex].Value = InstantObject.bookedBookInfo.LastUpdated;
            if (InstantObject.bookedBookInfo.EndBookedDate is DateTime)
            {
                dgvBookedBooks["dgvcEndBookedDate", rowIndex].Value = InstantObject.bookedBookInfo.EndBookedDate.Value.ToLongDateString();
            }
        }
        /// <summary>
        /// Writing the keys into the shared bookedBookInfo before the refetch means whatever it
        /// held before is replaced by this row's booking.
        /// </summary>
        private void UpdateRow(int RowIndex)
        {
            //first: get data from the grid
            InstantObject.bookedBookInfo.BorrowerID = (int)dgvBookedBooks["dgvcBorrowerID", RowIndex].Value;
            InstantObject.bookedBookInfo.BookID = (int)dgvBookedBooks["dgvcBookID", RowIndex].Value;

            //second: show data in the grid
            InstantObject.bookedBookInfo = InstantObject.bookedBook.GetBookedBook(InstantObject.bookedBookInfo.BookID, InstantObject.bookedBookInfo.BorrowerID);

            dgvBookedBooks["dgvcBorrowerID", RowIndex].Value = InstantObject.bookedBookInfo.BorrowerID;
            dgvBookedBooks["dgvcBookID", RowIndex].Value = InstantObject.bookedBookInfo.BookID;
            dgvBookedBooks["dgvcBorrowerFullName", RowIndex].Value = InstantObject.borrower.GetBorrower(InstantObject.bookedBookInfo.BorrowerID).FullName;
            dgvBookedBooks["dgvcBookName", RowIndex].Value = InstantObject.book.GetBook(InstantObject.bookedBookInfo.BookID).BookName;
            dgvBookedBooks["dgvcStartBookedDate", RowIndex].Value = InstantObject.bookedBookInfo.StartBookedDate.ToLongDateString();
            dgvBookedBooks["dgvcEmpID", RowIndex].Value = InstantObject.bookedBookInfo.EmpID;
            dgvBookedBooks["dgvcEmpFullName", RowIndex].Value = InstantObject.employee.GetEmployee(InstantObject.bookedBookInfo.EmpID).FullName;
            dgvBookedBooks["dgvcLastUpdated", RowIndex].Value = InstantObject.bookedBookInfo.LastUpdated;
            // An end date that was removed during editing empties the cell, as a refresh would, so
            // tsBtnFixingBorrowing_Click sees the loan as unreturned.
            if (InstantObject.bookedBookInfo.EndBookedDate is DateTime)
            {
                dgvBookedBooks["dgvcEndBookedDate", RowIndex].Value = InstantObject.bookedBookInfo.EndBookedDate.Value.ToLongDateString();
            }
            else
            {
                dgvBookedBooks["dgvcEndBookedDate", RowIndex].Value = null;
            }
        }
        /// <summary>
        /// Narrows the selection to the first row in SelectedRows, so later steps that act on all
        /// selected rows, such as DeleteSelectedRows, touch only that one row. It needs at least
        /// one selected row, otherwise SelectedRows[0] throws; callers check this first.
        /// </summary>
        private void KeepLastSelectedRow()
        {
            int lastSelectedRowIndex = dgvBookedBooks.SelectedRows[0].Index;

            dgvBookedBooks.ClearSelection();
            dgvBookedBooks.Rows[lastSelectedRowIndex].Selected = true;
        }
        /// <summary>
        /// Needs a selected row, because BorrowerID.Value and BookID.Value throw when nothing is
        /// selected.
        /// </summary>
        private void EditBorrowing()
        {
            frmAddEditBookedBook frm = new frmAddEditBookedBook();
            frm.ShowEditingDialog(BorrowerID.Value, BookID.Value);

            // The grid row is rebuilt from the store only when the dialog ends with OK; any other
            // result leaves it unchanged.
            if (frm.DialogResult == DialogResult.OK)
            {
                try
                {
                    UpdateRow(dgvBookedBooks.SelectedRows[0].Index);
                }
                catch (Exception ex)
                {
                    ShowErrorMessage(ex.Message);
                }
            }
        }
        /// <summary>
        /// Each row's booking is deleted in the store before the row leaves the grid. If a store
        /// delete throws, rows handled earlier are already gone from both, and the rest stay.
        /// </summary>
        void DeleteSelectedRows()
        {
            foreach (DataGridViewRow row in dgvBookedBooks.SelectedRows)
            {
                InstantObject.bookedBook.DelBookedBook((int)row.Cells["dgvcBookID"].Value,
                                                (int)row.Cells["dgvcBorrowerID"].Value);

                dgvBookedBooks.Rows.Remove(row);
            }
        }
        #endregion

        #region Events
        private void frmBookedBooks_Load(object sender, EventArgs e)
        {
            // Rows are filled cell by cell into the designer's columns, so no columns should be
            // generated automatically.
            dgvBookedBooks.AutoGenerateColumns = false;
            Fill_dgvBookedBooks();
        }
        private void tsBtnAdd_Click(object sender, EventArgs e)
        {
            frmAddEditBookedBook frm = new frmAddEditBookedBook();
            frm.Owner = this;
            frm.ShowAddingDialog();
        }
        private void tsBtnRefresh_Click(object sender, EventArgs e)
        {
            // Clearing first avoids duplicate rows, because Fill_dgvBookedBooks only appends.
            dgvBookedBooks.Rows.Clear();
            Fill_dgvBookedBooks();
        }
        private void tsBtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void tsBtnDel_Click(object sender, EventArgs e)
        {
            // The Del button is enabled only with the delete permission, so this path shares the
            // confirmation and error handling of the grid's delete handler.
            if (dgvBookedBooks.Rows.Count == 0)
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
                DeleteSelectedRows();
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }
        private void tsBtnShowDetails_Click(object sender, EventArgs e)
        {
            if (BorrowerID == null || BookID == null)
            {
                ShowInfoMessage(UIResource.EmptyTable);
                return;
            }
            // Narrowing to one row ensures UpdateRow, which uses the first selected row's index,
            // rewrites the same row that was opened for editing.
            KeepLastSelectedRow();
            EditBorrowing();
        }
        private void tsBtnFixingBorrowing_Click(object sender, EventArgs e)
        {
            if (dgvBookedBooks.SelectedRows.Count == 0)
            {
                ShowInfoMessage(UIResource.EmptyTable);
                return;
            }
            KeepLastSelectedRow();

            // An empty end-date cell marks an unreturned loan, which cannot be confirmed.
            if (dgvBookedBooks["dgvcEndBookedDate", dgvBookedBooks.SelectedRows[0].Index].Value == null)
            {
                ShowInfoMessage(UIResource.frmBookedBook_CannotConfirmUnreturnedBook);
                return;
            }

            frmFixingBorrowingBookedBook frm = new frmFixingBorrowingBookedBook();
            frm.ShowFixingBorrowingDialog(BorrowerID.Value, BookID.Value);

            if (frm.DialogResult == DialogResult.OK)
            {
                try
                {
                    // After KeepLastSelectedRow only the confirmed row is selected, so only its
                    // booking is removed from the store and the grid.
                    DeleteSelectedRows();
                }
                catch (Exception ex)
                {
                    ShowErrorMessage(ex.Message);
                }
            }
        }
        private void dgvBookedBooks_KeyUp(object sender, KeyEventArgs e)
        {
            // F3 follows the same permission as the Add button, so it cannot open the dialog when
            // Add is disabled.
            if (e.KeyCode == Keys.F3 && tsBtnAdd.Enabled)
            {
                // The handlers called from here never read their EventArgs, so passing null is
                // enough.
                tsBtnAdd_Click(sender, null);
            }
            else if (e.KeyCode == Keys.F2)
            {
                // F2 opens details only when a row is selected, which keeps EditBorrowing from
                // reading a null key.
                if (BookID != null)
                {
                    tsBtnShowDetails_Click(sender, null);
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
        private void dgvBookedBooks_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a double click on the column header, which must not open the
            // editor.
            if (e.RowIndex >= 0)
            {
                EditBorrowing();
            }
        }
        #endregion
    }
}
