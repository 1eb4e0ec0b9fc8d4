/*
 * Shows the book list in a read-only grid and routes add, edit, delete and refresh actions to the
 * book data layer. On construction, the current employee's info and permissions in InstantObject
 * decide which buttons are enabled, whether the grid's row-deleting event is handled, and whether
 * the employee and last-updated columns show. Load fills the grid row by row from GetBooks after
 * CheckAgainstLevel. Editing opens frmAddEditBook and then rebuilds only the edited row with
 * RefreshRow, from single-record lookups. The public AddNewRow appends one row for a given book
 * id, and deleting removes each selected book from the store and from the grid.
 */
using ValroRa.Classes;
using ValroRa.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ValroRa.Forms
{
    public partial class frmBooks : frmBaseForm
    {
        public frmBooks()
        {
            InitializeComponent();
            // InitialPermissions changes controls that InitializeComponent creates, so it has to
            // run after it.
            InitialPermissions();
        }
        /// <summary>
        /// Null when no row is selected; otherwise the id in the first selected row. The unboxing
        /// cast needs the cell to hold an int.
        /// </summary>
        public int? BookID
        {
            get {
                if (dgvBooks.SelectedRows.Count > 0)
                    return (int)dgvBooks.SelectedRows[0].Cells["dgvcBookID"].Value; 
                return null;
            }
        }

        /// <summary>
        /// Admins pass every check, and other employees need the matching EmployeePermissions
        /// entry. The status-strip labels copy their toolbar buttons' enabled state. The employee
        /// name and last-updated columns are only switched on here, never off.
        /// </summary>
        private void InitialPermissions()
        {
            tsBtnAddBook.Enabled = (InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AddBook));
            tsslAdd.Enabled = tsBtnAddBook.Enabled;
            if (InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.DelBook))
            {
                tsBtnDelBook.Enabled = true;
                dgvBooks.AllowUserToDeleteRows = true;
                tssLblDel.Enabled = true;
                // The delete handler is attached only when the permission check passes, so without
                // admin or DelBook rights the Delete key does nothing beyond the grid's disabled
                // default.
                dgvBooks.UserDeletingRow += dgvBooks_UserDeletingRow;
            }

            if (InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AllowControlledEmployee))
            {
                dgvcEmpFullName.Visible = true;
                dgvcLastUpdated.Visible = true;
            }
        }
        /// <summary>
        /// Rows are appended to whatever the grid already holds, so callers that reload must clear
        /// it first. Each row header shows a 1-based number: index 0 gets "1". ISBN, index and
        /// destructive quantity are stored as strings, and the other values as the raw column
        /// objects. Any exception, including one from an unreadable cover image, stops the loop,
        /// keeps the rows added so far and shows the message.
        /// </summary>
        private void Fill_dgvBooks()
        {
            try
            {
                DataTable dtBooks = CheckAgainstLevel(InstantObject.book.GetBooks());

                foreach (DataRow dr in dtBooks.Rows)
                {
                    int RowID = dgvBooks.Rows.Add();
                    dgvBooks.Rows[RowID].HeaderCell.Value = string.Format("{0}", RowID + 1);
                    dgvBooks["dgvcBookID", RowID].Value = dr["BookID"];
                    dgvBooks["dgvcBookName", RowID].Value = dr["BookName"];
                    dgvBooks["dgvcISBN", RowID].Value = dr["ISBN"].ToString();
                    dgvBooks["dgvcBookIndex", RowID].Value = dr["BookIndex"].ToString();
                    dgvBooks["dgvcQTY", RowID].Value = dr["QTY"];
                    dgvBooks["dgvcDestructiveBookQTY", RowID].Value = dr["DestructiveQTY"].ToString();
                    dgvBooks["dgvcPublishYear", RowID].Value = dr["PublishYear"];
                    dgvBooks["dgvcAllowBorrow", RowID].Value = dr["AllowBorrow"];
                    dgvBooks["dgvcLangName", RowID].Value = dr["LangName"];
                    dgvBooks["dgvcPublisherName", RowID].Value = dr["PublisherName"];
                    dgvBooks["dgvcEmpID", RowID].Value = dr["EmpID"];
                    dgvBooks["dgvcEmpFullName", RowID].Value = dr["EmpFullName"];
                    dgvBooks["dgvcLastUpdated", RowID].Value = dr["LastUpdated"];
                    // A cover that is not a byte array, such as DBNull for an empty column, falls
                    // back to the books3 resource image.
                    if (dr["BookCover"] is byte[])
                        dgvBooks["dgvcBookCover", RowID].Value = Image.FromStream(new MemoryStream((byte[])dr["BookCover"]));
                    else
                        dgvBooks["dgvcBookCover", RowID].Value = Properties.Resources.books3;
                }
            }
            catch (Exception Ex) { ShowErrorMessage(Ex.Message); }
        }

        /// <summary>
        /// BookID.Value throws when nothing is selected, and the details button checks for a
        /// selection before calling this. Only an OK result refreshes anything, and it refreshes
        /// the first selected row, the same row BookID read.
        /// </summary>
        private void EditBook()
        {
            frmAddEditBook frm = new frmAddEditBook();
            if (frm.ShowEditingDialog(BookID.Value) == DialogResult.OK)
            {
                RefreshRow(dgvBooks.SelectedRows[0].Index);
            }
        }
        
        /// <summary>
        /// Re-reads the book by the id already in the row, then looks up the destructive-book,
        /// language, publisher and employee records by id to rebuild the display text, so one
        /// refresh costs several lookups. The row header keeps its number.
        /// </summary>
        private void RefreshRow(int RowIndex)
        {
            int BookID = (int)dgvBooks.Rows[RowIndex].Cells["dgvcBookID"].Value;
            BookInfo b = InstantObject.book.GetBook(BookID);
            dgvBooks["dgvcBookID", RowIndex].Value = b.BookID;
            dgvBooks["dgvcBookName", RowIndex].Value = b.BookName;
            dgvBooks["dgvcISBN", RowIndex].Value = b.ISBN;
            dgvBooks["dgvcBookIndex", RowIndex].Value = b.BookIndex;
            dgvBooks["dgvcQTY", RowIndex].Value = b.QTY;
            dgvBooks["dgvcDestructiveBookQTY", RowIndex].Value = InstantObject.destructiveBook.GetDestructiveBook(b.BookID).QTY.ToString();
            dgvBooks["dgvcPublishYear", RowIndex].Value = b.PublishYear;
            dgvBooks["dgvcAllowBorrow", RowIndex].Value = b.AllowBorrow;
            dgvBooks["dgvcLangName", RowIndex].Value = InstantObject.language.GetLanguage(b.LangID).LangName;
            dgvBooks["dgvcPublisherName", RowIndex].Value = InstantObject.publisher.GetPublisher(b.PublisherID).PublisherName;
            dgvBooks["dgvcEmpID", RowIndex].Value = b.EmpID;
            dgvBooks["dgvcEmpFullName", RowIndex].Value = InstantObject.employee.GetEmployee(b.EmpID).FullName;
            dgvBooks["dgvcLastUpdated", RowIndex].Value = b.LastUpdated;
            if (b.BookCover != null)
                dgvBooks["dgvcBookCover", RowIndex].Value = Image.FromStream(new MemoryStream(b.BookCover));
            else
                dgvBooks["dgvcBookCover", RowIndex].Value = Properties.Resources.books3;
        }

        /// <summary>
        /// Each book is deleted from the store before its row leaves the grid. If DelBook throws,
        /// that row and the rows after it stay, and the exception goes to the caller, which shows
        /// it.
        /// </summary>
        private void DelBooks()
        {
            foreach (DataGridViewRow r in dgvBooks.SelectedRows)
            {
                InstantObject.book.DelBook((int)r.Cells["dgvcBookID"].Value);
                dgvBooks.Rows.Remove(r);
            }
        }

        /// <summary>
        /// With more than one row selected, only the first entry of SelectedRows stays selected, so
        /// EditBook works on a single book. With exactly one selected, it returns at once.
        /// </summary>
        private void LastRowSelected()
        {
            if (dgvBooks.SelectedRows.Count == 1)
                return;
            // SelectedRows[0] throws when nothing is selected, so the callers check for a selected
            // row first.
            int RowIndex = dgvBooks.SelectedRows[0].Index;
            dgvBooks.ClearSelection();
            dgvBooks.Rows[RowIndex].Selected = true;
        }
        /// <summary>
        /// Builds one row from GetBook and the same lookups RefreshRow uses. The header is numbered
        /// from the new index: in a grid of 4 rows, the new row gets index 4 and header "5".
        /// Failures are caught and shown instead of reaching the caller.
        /// </summary>
        public void AddNewRow(int BookID)
        {
            try
            {
                BookInfo b = InstantObject.book.GetBook(BookID);

                int RowID = dgvBooks.Rows.Add();
                dgvBooks.Rows[RowID].HeaderCell.Value = string.Format("{0}", RowID + 1);
                dgvBooks["dgvcBookID", RowID].Value = b.BookID;
                dgvBooks["dgvcBookName", RowID].Value = b.BookName;
                dgvBooks["dgvcISBN", RowID].Value = b.ISBN;
                dgvBooks["dgvcBookIndex", RowID].Value = b.BookIndex;
                dgvBooks["dgvcQTY", RowID].Value = b.QTY;
                dgvBooks["dgvcPublishYear", RowID].Value = b.PublishYear;
                dgvBooks["dgvcAllowBorrow", RowID].Value = b.AllowBorrow;
                dgvBooks["dgvcLangName", RowID].Value = InstantObject.language.GetLanguage(b.LangID).LangName;
                dgvBooks["dgvcPublisherName", RowID].Value = InstantObject.publisher.GetPublisher(b.PublisherID).PublisherName;
                dgvBooks["dgvcEmpID", RowID].Value = b.EmpID;
                dgvBooks["dgvcEmpFullName", RowID].Value = InstantObject.employee.GetEmployee(b.EmpID).FullName;
                dgvBooks["dgvcLastUpdated", RowID].Value = b.LastUpdated;
                if (b.BookCover != null)
                    dgvBooks["dgvcBookCover", RowID].Value = Image.FromStream(new MemoryStream(b.BookCover));
                else
                    dgvBooks["dgvcBookCover", RowID].Value = Properties.Resources.books3;
            }
            catch (Exception Ex) { ShowErrorMessage(Ex.Message); }
        }

        private void tsBtnAddBook_Click(object sender, EventArgs e)
        {
            frmAddEditBook frm = new frmAddEditBook();
            // Setting Owner gives the dialog a reference back to this form. No row is added here.
            frm.Owner = this;
            frm.ShowAddingDialog();
        }

        private void frmBooks_Load(object sender, EventArgs e)
        {
            dgvBooks.AutoGenerateColumns = false;
            Fill_dgvBooks();           
        }

        private void tsBtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dgvBooks_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicks on the column header arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0) return;
            EditBook();
        }

        private void dgvBooks_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // A No answer cancels the grid's own deletion, and nothing is deleted.
            if (ShowQuestionMessage(Properties.UIResource.DeleteConfirmation) == DialogResult.No)
                e.Cancel = true;
            else 
            {
                // DelBooks removes every selected row at once, so the grid's own removal is
                // cancelled. Cancelling on failure keeps the grid from removing a row whose
                // database delete failed.
                try { DelBooks(); e.Cancel = true; }
                catch (Exception x) 
                {
                    ShowErrorMessage(x.Message);
                    e.Cancel = true;
                }
            }
        }

        private void tsBtnDelBook_Click(object sender, EventArgs e)
        {
            // Rows.Count is checked rather than the selection. With AllowUserToAddRows off, it is
            // zero only for an empty grid.
            if (dgvBooks.Rows.Count == 0)
            {
                ShowInfoMessage(Properties.UIResource.EmptyTable);
                return;
            }
            if (ShowQuestionMessage(Properties.UIResource.DeleteConfirmation) == DialogResult.No)
                return;
            try 
            {
                DelBooks(); 
            }
            catch (Exception x) { ShowErrorMessage(x.Message); }
        }

        private void dgvBooks_KeyUp(object sender, KeyEventArgs e)
        {
            // F3 and F2 reuse the toolbar handlers and pass null event args, which those handlers
            // don't read. F3 works only when adding is enabled, F2 needs a selected row through
            // BookID, and Escape closes the form.
            if (e.KeyCode == Keys.F3 && tsBtnAddBook.Enabled)
            {
                tsBtnAddBook_Click(sender, null);
            }
            if (e.KeyCode == Keys.F2 && BookID != null)
            {
                tsBtnShowDetails_Click(sender, null);
            }
            else if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void tsBtnRefresh_Click(object sender, EventArgs e)
        {
            // Clearing is needed because Fill_dgvBooks appends. Without it, each refresh would
            // list every book a second time.
            dgvBooks.Rows.Clear();
            Fill_dgvBooks();
        }

        private void tsBtnShowDetails_Click(object sender, EventArgs e)
        {
            // This check protects LastRowSelected and EditBook, since both index SelectedRows[0].
            if (dgvBooks.SelectedRows.Count == 0)
            {
                ShowInfoMessage(Properties.UIResource.EmptyTable);
                return;
            }
            LastRowSelected();
            EditBook();
        }
    }
}
