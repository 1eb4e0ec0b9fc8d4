/*
 * Shows authors in a read-only grid whose rows are written cell by cell from the author records
 * that pass CheckAgainstLevel. The current employee's admin flag or permission list decides, once
 * in the constructor, whether adding and deleting work and whether the employee columns are shown.
 * Editing opens frmAddEditAuthor and, on OK, copies the shared InstantObject.authorInfo into the
 * selected row. Deletion from the toolbar or the Delete key goes through DeleteAuthors. Clicks on
 * link cells open a mail client or a web browser.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using ValroRa.Classes;
using ValroRa.Model;
using ValroRa.Properties;

namespace ValroRa.Forms
{
    public partial class frmAuthors : frmBaseForm
    {
        public frmAuthors()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because it sets properties on controls created
            // there and attaches a grid event.
            InitialPermissions();
        }

        /// <summary>
        /// Return SelectedRows of AuthorID or null
        /// </summary>
        private int? AuthorID => dgvAuthors.SelectedRows.Count > 0 ? (int)dgvAuthors.SelectedRows[0].Cells["dgvcAuthorID"].Value : null;

        /// <summary>
        /// Each right is granted when the employee is an admin or the permission list contains the
        /// matching entry; nothing here disables a control, so anything not granted keeps its
        /// designer setting.
        /// </summary>
        private void InitialPermissions()
        {
            tsBtnAddAuthor.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AddAuthor);
            tsslAdd.Enabled = tsBtnAddAuthor.Enabled;
          
            // The designer turns off AllowUserToDeleteRows, so without this branch the Delete key
            // removes nothing and the deleting handler is never attached.
            if (InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.DelAuthor))
            {
                tsBtnDelAuthor.Enabled = true;
                dgvAuthors.AllowUserToDeleteRows = true;
                tssLblDel.Enabled = true;
                dgvAuthors.UserDeletingRow += dgvAuthors_UserDeletingRow;//for hot key delete
            }

            // The columns for the last editing employee and the update time are made visible only
            // here, for admins or holders of the controlled-employee permission.
            if (InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AllowControlledEmployee))
            {
                dgvcEmpFullName.Visible = true;
                dgvcLastUpdated.Visible = true;
            }

        }

        /// <summary>
        /// To fill dgvAuthors
        /// </summary>
        private void Fill_dgvAuthors()
        {
            // Rows are appended after any rows already in the grid, so callers must clear it first
            // (Refresh does). Any exception stops the loop, leaving the rows added so far, and is
            // shown as a message.
            try
            {
                foreach (var item in CheckAgainstLevel(InstantObject.author.GetAuthorsAsEnumerable()))
                {
                    int dgvRowIndex = dgvAuthors.Rows.Add();
                    dgvAuthors["dgvcAuthorID", dgvRowIndex].Value = item.AuthorID;
                    dgvAuthors["dgvcFirstName", dgvRowIndex].Value = item.FirstName;
                    dgvAuthors["dgvcMiddleName", dgvRowIndex].Value = item.MiddleName;
                    dgvAuthors["dgvcLastName", dgvRowIndex].Value = item.LastName;
                    dgvAuthors["dgvcBookCount", dgvRowIndex].Value = item.BookCount;
                    dgvAuthors["dgvcEmpID", dgvRowIndex].Value = item.EmpID;
                    dgvAuthors["dgvcEmpFullName", dgvRowIndex].Value = item.EmployeeName;
                    dgvAuthors["dgvcLastUpdated", dgvRowIndex].Value = item.LastUpdated;
                    dgvAuthors["dgvcTotalBookCount", dgvRowIndex].Value = item.TotalBookCount;
                    dgvAuthors["dgvcPenName", dgvRowIndex].Value = item.PenName;
                    dgvAuthors["dgvcEmail", dgvRowIndex].Value = item.Email;
                    dgvAuthors["dgvcWebsite", dgvRowIndex].Value = item.Website;
                    dgvAuthors["dgvcPhone", dgvRowIndex].Value = item.Phone;
                    dgvAuthors["dgvcMobile", dgvRowIndex].Value = item.Mobile;
                    dgvAuthors["dgvcDamagedBookCount", dgvRowIndex].Value = item.DamagedBookCount;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// For each selected row, the record is deleted from the store before its grid row is
        /// removed. If DelAuthor throws, that row stays visible, and rows handled earlier are
        /// already gone from both the store and the grid.
        /// </summary>
        private void DeleteAuthors()
        {
            foreach (DataGridViewRow item in dgvAuthors.SelectedRows)
            {
                InstantObject.author.DelAuthor((int)item.Cells["dgvcAuthorID"].Value);
                dgvAuthors.Rows.Remove(item);
            }
        }

        private void KeepLastRowSelected()
        {
            // Solve Error because of refreshing dgv (new instance) ..after showing editdialog
            // for some reasons after editDialog the dgv will lost focused row
            var lastIndex = dgvAuthors.SelectedRows[0].Index;

            // Reselects only the row that was first in the selection, so a multi-row selection
            // collapses to one row. It needs at least one selected row, or SelectedRows[0] throws.
            dgvAuthors.ClearSelection();
            dgvAuthors.Rows[lastIndex].Selected = true;

        }

        /// <summary>
        /// AuthorID.Value throws when no row is selected. The new values are read from
        /// InstantObject.authorInfo rather than from the dialog, and the book-count columns are not
        /// updated.
        /// </summary>
        private void EditAuthor()
        {
            frmAddEditAuthor frmAddEdit = new frmAddEditAuthor();
            frmAddEdit.ShowEditingDialog(AuthorID.Value);

            if (frmAddEdit.DialogResult == DialogResult.OK)
            {
                // The row index is read after the dialog has closed, so the row written to is
                // whichever row is selected then.
                int dgvRowIndex = dgvAuthors.SelectedRows[0].Index;

                dgvAuthors["dgvcAuthorID", dgvRowIndex].Value = InstantObject.authorInfo.AuthorID;
                dgvAuthors["dgvcFirstName", dgvRowIndex].Value = InstantObject.authorInfo.FirstName;
                dgvAuthors["dgvcMiddleName", dgvRowIndex].Value = InstantObject.authorInfo.MiddleName;
                dgvAuthors["dgvcLastName", dgvRowIndex].Value = InstantObject.authorInfo.LastName;
                dgvAuthors["dgvcEmpID", dgvRowIndex].Value = InstantObject.authorInfo.EmpID;
                dgvAuthors["dgvcEmpFullName", dgvRowIndex].Value = InstantObject.authorInfo.EmployeeName;
                dgvAuthors["dgvcLastUpdated", dgvRowIndex].Value = InstantObject.authorInfo.LastUpdated;

                dgvAuthors["dgvcPenName", dgvRowIndex].Value = InstantObject.authorInfo.PenName;
                dgvAuthors["dgvcEmail", dgvRowIndex].Value = InstantObject.authorInfo.Email;
                dgvAuthors["dgvcWebsite", dgvRowIndex].Value = InstantObject.authorInfo.Website;
                dgvAuthors["dgvcPhone", dgvRowIndex].Value = InstantObject.authorInfo.Phone;
                dgvAuthors["dgvcMobile", dgvRowIndex].Value = InstantObject.authorInfo.Mobile;
            }

        }

        /// <summary>
        /// To add new row in this form from another one
        /// </summary>
        /// <param name="AuthorID"></param>
        public void AddNewAuthor(int AuthorID)
        {
            try
            {
                // If GetAuthor throws, no row is added. A failure after Rows.Add leaves a partly
                // filled row. The book-count columns are always left empty here.
                AuthorInfo author = InstantObject.author.GetAuthor(AuthorID);

                int dgvRowIndex = dgvAuthors.Rows.Add();
                dgvAuthors["dgvcAuthorID", dgvRowIndex].Value = AuthorID;
                dgvAuthors["dgvcFirstName", dgvRowIndex].Value = author.FirstName;
                dgvAuthors["dgvcMiddleName", dgvRowIndex].Value = author.MiddleName;
                dgvAuthors["dgvcLastName", dgvRowIndex].Value = author.LastName;
                dgvAuthors["dgvcEmpID", dgvRowIndex].Value = author.EmpID;
                dgvAuthors["dgvcEmpFullName", dgvRowIndex].Value = author.EmployeeName;
                dgvAuthors["dgvcLastUpdated", dgvRowIndex].Value = author.LastUpdated;

                dgvAuthors["dgvcPenName", dgvRowIndex].Value = author.PenName;
                dgvAuthors["dgvcEmail", dgvRowIndex].Value = author.Email;
                dgvAuthors["dgvcWebsite", dgvRowIndex].Value = author.Website;
                dgvAuthors["dgvcPhone", dgvRowIndex].Value = author.Phone;
                dgvAuthors["dgvcMobile", dgvRowIndex].Value = author.Mobile;

            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }

        }

        #region Events

        private void frmAuthors_Load(object sender, EventArgs e)
        {
            // Turned off before the first fill so that the grid keeps only the designer's columns.
            dgvAuthors.AutoGenerateColumns = false;
            Fill_dgvAuthors();
          
        }
        private void tsBtnAddAuthor_Click(object sender, EventArgs e)
        {
            frmAddEditAuthor frmAdd = new frmAddEditAuthor();
            // Setting this form as Owner lets the dialog reach this grid.
            frmAdd.Owner = this;
            frmAdd.ShowAddingDialog();
        }
        private void tsBtnDelAuthor_Click(object sender, EventArgs e)
        {
            #region check
            // Only the total row count is checked: with rows present but none selected, the
            // question is still asked and DeleteAuthors then deletes nothing.
            if (dgvAuthors.Rows.Count == 0)
            {
                ShowInfoMessage(UIResource.EmptyTable);
                return;
            }

            #endregion

            // Any answer other than No goes on to delete.
            if(ShowQuestionMessage(UIResource.DeleteConfirmation) == DialogResult.No)
            {
                return;
            }
            

            #region actions

            try
            {
                DeleteAuthors();
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }


            #endregion


        }
        private void tsBtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void dgvAuthors_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            #region check
            // Cancelling on No keeps the row in the grid and in the store.
            if(ShowQuestionMessage(UIResource.DeleteConfirmation)== DialogResult.No)
            {
                e.Cancel = true;
                return;
            }

            #endregion

            #region actions

            try
            {
                // DeleteAuthors removes the selected rows itself, so the grid's own removal is
                // cancelled.
                DeleteAuthors();
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
                // The grid's removal is also cancelled on failure, so a row whose deletion threw
                // stays listed.
                e.Cancel = true;
            }


            #endregion
        }
        private void dgvAuthors_KeyUp(object sender, KeyEventArgs e)
        {
            // F3 is tested in its own if, so it does not stop the F2, F5 and Escape checks below.
            if (e.KeyCode == Keys.F3 && tsBtnAddAuthor.Enabled)
            {
                tsBtnAddAuthor_Click(sender, null);
            }
            if (e.KeyCode == Keys.F2)
            {
                if (AuthorID != null)
                {
                    // Through the details button, so the selected row is reselected before
                    // editing.
                    tsBtnShowDetails_Click(sender, null);
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                tsBtnRefresh_Click(sender, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
        private void dgvAuthors_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double clicks on a column header arrive with row -1 and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }

            EditAuthor();
        }
        private void tsBtnShowDetails_Click(object sender, EventArgs e)
        {
            #region check
            // Unlike the delete button, this checks the selection, which EditAuthor and
            // KeepLastRowSelected both need.
            if (dgvAuthors.SelectedRows.Count == 0)
            {
                ShowInfoMessage(UIResource.EmptyTable);
                return;
            }

            #endregion

            KeepLastRowSelected();
            EditAuthor();

        }
        private void tsBtnRefresh_Click(object sender, EventArgs e)
        {
            // Clearing is required because Fill_dgvAuthors appends rows.
            dgvAuthors.Rows.Clear();
            Fill_dgvAuthors();
        }
        private void dgvAuthors_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking a header's text raises this event too, with row -1, which has no cell.
            if (e.RowIndex < 0) return;

            // The indexes are looked up by column name on each click, so they follow the columns
            // if they are reordered.
            int emailColIndex = dgvAuthors.Columns["dgvcEmail"].Index;
            int webColIndex = dgvAuthors.Columns["dgvcWebsite"].Index;

            #region Email       
            if (e.ColumnIndex == emailColIndex)
            {
                var link = Convert.ToString(dgvAuthors[e.ColumnIndex, e.RowIndex].Value);
                if (!string.IsNullOrWhiteSpace(link))
                    Process.Start("mailto:" + link);
            }
            #endregion

            #region Website       
            else if (e.ColumnIndex == webColIndex)
            {
                var link = Convert.ToString(dgvAuthors[e.ColumnIndex, e.RowIndex].Value);
                if (!string.IsNullOrWhiteSpace(link) && TryGetWebUri(link, out Uri webUri))
                    Process.Start(webUri.AbsoluteUri);
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Builds an http(s) address from a website value, adding "http://" when no scheme is given
        /// </summary>
        private static bool TryGetWebUri(string link, out Uri uri)
        {
            string address = link.Trim();
            if (address.IndexOf("://", StringComparison.Ordinal) < 0)
                address = "http://" + address;

            // Returns false when the address cannot be parsed as an absolute URI or its scheme is
            // neither http nor https. In that case uri holds no usable value.
            return Uri.TryCreate(address, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

    }
}
