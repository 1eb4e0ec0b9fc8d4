/*
 * Lists publishers in a read-only grid and lets the current employee add, view or edit, and delete
 * them, as far as their permissions allow. The constructor enables buttons and grid deletion from
 * the employee's admin flag and permission list, and the Load handler fills the grid row by row
 * from InstantObject.publisher. Editing opens frmAddEditPublisher and, on OK, copies the values
 * back from the shared InstantObject.publisherInfo into the selected row. Deleting calls the
 * publisher store for each selected row and then removes that row from the grid. Email and web
 * site cells open a mail or browser link when clicked.
 */
using ValroRa.Classes;
using ValroRa.Model;
using ValroRa.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValroRa.Forms
{
    public partial class frmPublishers : frmBaseForm
    {
        /// <summary>
        /// Id of the first selected row, or null when nothing is selected; the cast expects the id
        /// cell to hold a boxed int, as Fill_dgvPublishers and AddNewRow store it.
        /// </summary>
        private int? PublisherID
        {
            get
            {
                if (dgvPublishers.SelectedRows.Count > 0)
                    return (int)dgvPublishers.SelectedRows[0].Cells[dgvcPublisherID.Name].Value;
                else
                    return null;
            }
        }

        public frmPublishers()
        {
            // Must run first: InitialPermissions sets properties on controls that
            // InitializeComponent creates.
            InitializeComponent();

            InitialPermissions();
        }

        private void InitialPermissions()
        {
            // Admins skip the permission list; the Add status label follows the button's state.
            tsBtnAddPublisher.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AddPublisher);
            tssLblAdd.Enabled = tsBtnAddPublisher.Enabled;

            if (InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.DelPublisher))
            {
                tssLblDel.Enabled = true;
                tsBtnDelPublisher.Enabled = true;

                // The designer turns grid deletion off, so the Delete key removes rows only for
                // this permission, and only then is the confirmation handler attached.
                dgvPublishers.AllowUserToDeleteRows = true;
                dgvPublishers.UserDeletingRow += dgvPublishers_UserDeletingRow;
            }

            // The editor and last-updated columns are made visible only here; otherwise they keep
            // the visibility set by the designer resources.
            if (InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AllowControlledEmployee))
            {
                dgvcEmpFullName.Visible = true;
                dgvcLastUpdated.Visible = true;
            }
        }

        private void Fill_dgvPublishers()
        {
            try
            {
                // The full list goes through CheckAgainstLevel before any row is shown.
                var result = InstantObject.publisher.GetAllPublishers();
                var publishers = CheckAgainstLevel(result);

                foreach (PublisherInfo publisher in publishers)
                {
                    // Rows are appended, never replaced, so callers that reload must clear the
                    // grid first, as the Refresh button does. If an exception occurs partway, rows
                    // already added stay and the message is shown.
                    int RowIndex = dgvPublishers.Rows.Add();

                    dgvPublishers[dgvcPublisherID.Name, RowIndex].Value = publisher.PublisherID;
                    dgvPublishers[dgvcPublisherName.Name, RowIndex].Value = publisher.PublisherName;
                    dgvPublishers[dgvcPhone1.Name, RowIndex].Value = publisher.Phone1;
                    dgvPublishers[dgvcPhone2.Name, RowIndex].Value = publisher.Phone2;
                    dgvPublishers[dgvcEmail.Name, RowIndex].Value = publisher.Email;
                    dgvPublishers[dgvcWebSite.Name, RowIndex].Value = publisher.WebSite;
                    dgvPublishers[dgvcEmpID.Name, RowIndex].Value = publisher.EmpID;
                    dgvPublishers[dgvcEmpFullName.Name, RowIndex].Value = publisher.UpdateBy;
                    dgvPublishers[dgvcLastUpdated.Name, RowIndex].Value = publisher.LastUpdated;
                    dgvPublishers[dgvcAddress.Name, RowIndex].Value = publisher.Address;

                    dgvPublishers[dgvcBookCount.Name, RowIndex].Value = publisher.BooksCount;
                    dgvPublishers[dgvcDamagedBookCount.Name, RowIndex].Value = publisher.DamagedBooksCount;
                    dgvPublishers[dgvcTotalBookCount.Name, RowIndex].Value = publisher.TotalBooksCount;
                }
            }
            catch (Exception ex)
            {
                // error message
                ShowErrorMessage(ex.Message);
            }
        }

        private void DelPublishers()
        {
            // Each publisher is deleted in the store before its row leaves the grid, so if a store
            // call throws, that row and later ones remain in the grid.
            foreach (DataGridViewRow row in dgvPublishers.SelectedRows)
            {
                InstantObject.publisher.DelPublisher((int)row.Cells[dgvcPublisherID.Name].Value);

                // del row
                dgvPublishers.Rows.Remove(row);
            }
        }

        private void KeepLastSelectedRow()
        {
            // Keeps only the first entry of SelectedRows selected, so that PublisherID and
            // EditPublisher's row index refer to the same row. Needs at least one selected row.
            int rowIndex = dgvPublishers.SelectedRows[0].Index;
            dgvPublishers.ClearSelection();

            dgvPublishers.Rows[rowIndex].Selected = true;
        }

        private void EditPublisher()
        {
            frmAddEditPublisher _frmManagePublisher = new frmAddEditPublisher();
            // PublisherID.Value throws when nothing is selected, so callers must ensure a
            // selection.
            _frmManagePublisher.ShowEditingDialog(PublisherID.Value);

            if (_frmManagePublisher.DialogResult == DialogResult.OK)
            {
                // Only an OK result updates the grid, and the values come from
                // InstantObject.publisherInfo, which the dialog is expected to have filled with
                // the saved publisher.
                int rowIndex = dgvPublishers.SelectedRows[0].Index;

                dgvPublishers[dgvcPublisherID.Name, rowIndex].Value = InstantObject.publisherInfo.PublisherID;
                dgvPublishers[dgvcPublisherName.Name, rowIndex].Value = InstantObject.publisherInfo.PublisherName;
                dgvPublishers[dgvcPhone1.Name, rowIndex].Value = InstantObject.publisherInfo.Phone1;
                dgvPublishers[dgvcPhone2.Name, rowIndex].Value = InstantObject.publisherInfo.Phone2;
                dgvPublishers[dgvcEmail.Name, rowIndex].Value = InstantObject.publisherInfo.Email;
                dgvPublishers[dgvcWebSite.Name, rowIndex].Value = InstantObject.publisherInfo.WebSite;
                dgvPublishers[dgvcEmpID.Name, rowIndex].Value = InstantObject.publisherInfo.EmpID;
                dgvPublishers[dgvcEmpFullName.Name, rowIndex].Value = InstantObject.publisherInfo.UpdateBy;
                dgvPublishers[dgvcLastUpdated.Name, rowIndex].Value = InstantObject.publisherInfo.LastUpdated;
                dgvPublishers[dgvcAddress.Name, rowIndex].Value = InstantObject.publisherInfo.Address;

                dgvPublishers[dgvcBookCount.Name, rowIndex].Value = InstantObject.publisherInfo.BooksCount;
                dgvPublishers[dgvcDamagedBookCount.Name, rowIndex].Value = InstantObject.publisherInfo.DamagedBooksCount;
                dgvPublishers[dgvcTotalBookCount.Name, rowIndex].Value = InstantObject.publisherInfo.TotalBooksCount;
            }
        }

        public void AddNewRow(int PublisherID)
        {
            // Reads the publisher again from the store by id and appends it as a new row at the
            // bottom, filling the same columns as Fill_dgvPublishers.
            PublisherInfo publisherInfo = InstantObject.publisher.GetPublisher(PublisherID);

            int RowIndex = dgvPublishers.Rows.Add();
            dgvPublishers[dgvcPublisherID.Name, RowIndex].Value = publisherInfo.PublisherID;
            dgvPublishers[dgvcPublisherName.Name, RowIndex].Value = publisherInfo.PublisherName;
            dgvPublishers[dgvcPhone1.Name, RowIndex].Value = publisherInfo.Phone1;
            dgvPublishers[dgvcPhone2.Name, RowIndex].Value = publisherInfo.Phone2;
            dgvPublishers[dgvcEmail.Name, RowIndex].Value = publisherInfo.Email;
            dgvPublishers[dgvcWebSite.Name, RowIndex].Value = publisherInfo.WebSite;
            dgvPublishers[dgvcEmpID.Name, RowIndex].Value = publisherInfo.EmpID;
            dgvPublishers[dgvcEmpFullName.Name, RowIndex].Value = publisherInfo.UpdateBy;
            dgvPublishers[dgvcLastUpdated.Name, RowIndex].Value = publisherInfo.LastUpdated;
            dgvPublishers[dgvcAddress.Name, RowIndex].Value = publisherInfo.Address;

            dgvPublishers[dgvcBookCount.Name, RowIndex].Value = publisherInfo.BooksCount;
            dgvPublishers[dgvcDamagedBookCount.Name, RowIndex].Value = publisherInfo.DamagedBooksCount;
            dgvPublishers[dgvcTotalBookCount.Name, RowIndex].Value = publisherInfo.TotalBooksCount;
        }

        private void frmPublishers_Load(object sender, EventArgs e)
        {
            // Rows are added by hand below, so the grid must not build columns of its own.
            dgvPublishers.AutoGenerateColumns = false;

            Fill_dgvPublishers();
        }

        private void tsBtnAddPublisher_Click(object sender, EventArgs e)
        {
            frmAddEditPublisher _frmManagePublisher = new frmAddEditPublisher();
            // The dialog is modal; this handler adds no row itself.
            _frmManagePublisher.Owner = this;

            _frmManagePublisher.ShowDialog();
        }

        private void tsBtnEditPublisher_Click(object sender, EventArgs e)
        {
            if (dgvPublishers.SelectedRows.Count == 0)
            {
                ShowInfoMessage(UIResource.EmptyTable);
                return;
            }
        }

        private void tsDelPublisher_Click(object sender, EventArgs e)
        {
            // Checks only that the grid has rows: with rows but no selection, DelPublishers finds
            // nothing to delete.
            if (dgvPublishers.Rows.Count == 0)
            {
                ShowInfoMessage(UIResource.EmptyTable);
                return;
            }

            // Show question message
            if (ShowQuestionMessage(UIResource.DeleteConfirmation) == DialogResult.No)
                return;

            try
            {
                DelPublishers();
            }
            catch (Exception ex)
            {
                // error message
                ShowErrorMessage(ex.Message);
            }
        }

        private void dgvPublishers_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Answering No cancels the grid's own removal and leaves the publisher untouched.
            if (ShowQuestionMessage(UIResource.DeleteConfirmation) == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }

            try
            {
                // DelPublishers removes the selected rows itself, so the grid's own removal is
                // cancelled.
                DelPublishers();
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                // error message
                ShowErrorMessage(ex.Message);
                // Cancelling here keeps the row visible after a failed delete.
                e.Cancel = true;
            }
        }

        private void dgvPublishers_KeyUp(object sender, KeyEventArgs e)
        {
            // F3 is tested on KeyCode, so it fires with modifiers too, such as Shift+F3; F2 and
            // Escape are tested on KeyData, so they fire only when pressed alone. The handlers are
            // called with null EventArgs, which they never read.
            if (e.KeyCode == Keys.F3)
            {
                if (tsBtnAddPublisher.Enabled)
                    tsBtnAddPublisher_Click(sender, null);
            }
            else if (e.KeyData == Keys.F2)
            {
                // F2 opens details only when a row is selected, to avoid the empty-table message.
                if (PublisherID != null)
                    tsBtnShowDetails_Click(sender, null);
            }
            else if (e.KeyData == Keys.Escape)
                Close();
        }

        private void tsBtnRefresh_Click(object sender, EventArgs e)
        {
            // Clearing first is needed because Fill_dgvPublishers appends, so without it each
            // refresh would duplicate every row.
            dgvPublishers.Rows.Clear();

            Fill_dgvPublishers();
        }

        private void tsBtnShowDetails_Click(object sender, EventArgs e)
        {
            if (dgvPublishers.SelectedRows.Count == 0)
            {
                ShowInfoMessage(UIResource.EmptyTable);
                return;
            }

            // Narrows a multi-row selection to one row before editing.
            KeepLastSelectedRow();

            EditPublisher();
        }

        private void tsBtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dgvPublishers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks give row -1 and are ignored.
            if (e.RowIndex < 0)
                return;

            EditPublisher();
        }

        private void dgvPublishers_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking a header's text raises this event too, with row -1, which has no cell.
            if (e.RowIndex < 0)
                return;

            // Column positions are looked up by name, so reordering columns in the designer does
            // not change which cells act as links.
            int ColIdxEmail = dgvPublishers.Columns[dgvcEmail.Name].Index;
            int ColIdxWebSite = dgvPublishers.Columns[dgvcWebSite.Name].Index;

            if (e.ColumnIndex == ColIdxEmail)
            {
                string tmpStr = Convert.ToString(dgvPublishers[e.ColumnIndex, e.RowIndex].Value);

                // Blank addresses are ignored; otherwise the value is passed as a mailto: link.
                if (!string.IsNullOrWhiteSpace(tmpStr))
                    System.Diagnostics.Process.Start(@"mailto:" + tmpStr);
            }
            else if (e.ColumnIndex == ColIdxWebSite)
            {
                string tmpStr = Convert.ToString(dgvPublishers[e.ColumnIndex, e.RowIndex].Value);
                Uri webUri;
                // Only values that form an http or https address with a host are opened.
                if (!string.IsNullOrWhiteSpace(tmpStr) && TryGetWebUri(tmpStr, out webUri))
                    System.Diagnostics.Process.Start(webUri.AbsoluteUri);
            }
        }

        private static bool TryGetWebUri(string value, out Uri uri)
        {
            value = value.Trim();

            if (Uri.TryCreate(value, UriKind.Absolute, out uri) && IsWebScheme(uri))
                return true;

            return Uri.TryCreate("http://" + value, UriKind.Absolute, out uri) && IsWebScheme(uri);
        }

        private static bool IsWebScheme(Uri uri)
        {
            // Both conditions are needed: the scheme must be http or https, and an address with an
            // empty host is rejected.
            return (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                && !string.IsNullOrEmpty(uri.Host);
        }
    }
}
