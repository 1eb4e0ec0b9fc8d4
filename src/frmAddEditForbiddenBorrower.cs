/*
 * Creates or changes a borrower ban, a date range during which the chosen borrower is barred. Both
 * Show methods set IsEditing and rebind the borrower list through Initial_cmbBorrower before the
 * dialog opens. Editing also reads the ban into the shared InstantObject.forbiddenBorrowerInfo and
 * copies its borrower and dates into the controls. btnSave_Click checks the selection and the date
 * order, builds a fresh ForbiddenBorrowerInfo and a reduced BorrowerInfo from the selected item,
 * then either updates and closes or adds and stays open. After an add, an owning
 * frmForbiddenBorrowers receives the new ID so it can show the row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValroRa.Classes;
using ValroRa.Model;
using ValroRa.Properties;

namespace ValroRa.Forms
{
    /// <summary>
    /// Bans a borrower from a start date to an end date (the form is cleared for the next ban
    /// after each save), or edits a ban.
    /// </summary>
    public class frmAddEditForbiddenBorrower : frmBaseForm
    {
        Label lblBorrower;
        Label lblStartDate;
        Label lblEndDate;
        ComboBox cmbBorrower;
        DateTimePicker dtpStartDate;
        DateTimePicker dtpEndDate;
        Button btnSave;
        Button btnClose;

        /// <summary>
        /// Set only by ShowEditingDialog to the key of the ban being changed, and copied into the
        /// saved record.
        /// </summary>
        int ForbiddenID;
        bool IsEditing;

        public frmAddEditForbiddenBorrower()
        {
            InitializeComponent();
        }

        public DialogResult ShowAddingDialog()
        {
            IsEditing = false;
            // The list is rebound on each show, before ClearForm or the loaded values select an
            // item in it.
            Initial_cmbBorrower();
            ClearForm();
            return ShowDialog();
        }

        public DialogResult ShowEditingDialog(int ForbiddenID)
        {
            IsEditing = true;
            this.ForbiddenID = ForbiddenID;
            Initial_cmbBorrower();
            try
            {
                InstantObject.forbiddenBorrowerInfo = InstantObject.forbiddenBorrower.GetForbiddenBorrower(ForbiddenID);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }

            Text = UIResource.EditInformation;
            // Selects by BorrowerID, which matches the combo's ValueMember set in
            // Initial_cmbBorrower.
            cmbBorrower.SelectedValue = InstantObject.forbiddenBorrowerInfo.BorrowerID;
            dtpStartDate.Value = InstantObject.forbiddenBorrowerInfo.StartDate;
            dtpEndDate.Value = InstantObject.forbiddenBorrowerInfo.EndDate;
            return ShowDialog();
        }

        void Initial_cmbBorrower()
        {
            cmbBorrower.DisplayMember = "FullName";
            cmbBorrower.ValueMember = "BorrowerID";
            try
            {
                // DataSource is assigned after DisplayMember and ValueMember so the items bind
                // through those members; on failure the error is shown and the dialog still opens.
                cmbBorrower.DataSource = InstantObject.borrower.GetAllBorrowers();
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        void ClearForm()
        {
            cmbBorrower.SelectedIndex = -1;
            // Both dates default to today, which passes the date check because equal days are
            // allowed.
            dtpStartDate.Value = DateTime.Today;
            dtpEndDate.Value = DateTime.Today;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cmbBorrower.SelectedIndex == -1)
            {
                ShowInfoMessage(UIResource.SelectBorrower);
                cmbBorrower.Select();
                return;
            }
            // Only the date parts are compared: an end one day before the start is refused, while
            // the same day as the start is accepted.
            if (dtpEndDate.Value.Date < dtpStartDate.Value.Date)
            {
                ShowInfoMessage(UIResource.ReturnDateBeforeStart);
                dtpEndDate.Select();
                return;
            }

            // The items are BorrowerInfo objects from GetAllBorrowers, so the selection carries
            // the names and IDs copied below.
            var borrower = (BorrowerInfo)cmbBorrower.SelectedItem;
            InstantObject.forbiddenBorrowerInfo = new ForbiddenBorrowerInfo
            {
                ForbiddenID = ForbiddenID,
                BorrowerID = borrower.BorrowerID,
                FirstName = borrower.FirstName,
                LastName = borrower.LastName,
                IdentificationNo = borrower.IdentificationNo,
                UniversityNo = borrower.UniversityNo,
                PassportNo = borrower.PassportNo,
                Email = borrower.Email,
                StartDate = dtpStartDate.Value.Date,
                EndDate = dtpEndDate.Value.Date,
                EmpID = InstantObject.currEmployeeInfo.EmpID,
                UpdatedBy = InstantObject.currEmployeeInfo.FullName,
                LastUpdated = DateTime.Now
            };
            // The ban list, after an edit, takes the borrower's names and the ban's EmpID and
            // LastUpdated from borrowerInfo.
            InstantObject.borrowerInfo = new BorrowerInfo
            {
                BorrowerID = borrower.BorrowerID,
                FirstName = borrower.FirstName,
                LastName = borrower.LastName,
                EmpID = InstantObject.forbiddenBorrowerInfo.EmpID,
                LastUpdated = InstantObject.forbiddenBorrowerInfo.LastUpdated
            };
            try
            {
                if (IsEditing)
                {
                    InstantObject.forbiddenBorrower.UpdateForbiddenBorrower(InstantObject.forbiddenBorrowerInfo);
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // The new key is the return value of AddForbiddenBorrower; the ForbiddenID
                    // field is not used for it.
                    int newID = InstantObject.forbiddenBorrower.AddForbiddenBorrower(InstantObject.forbiddenBorrowerInfo);
                    if (Owner is frmForbiddenBorrowers)
                        ((frmForbiddenBorrowers)Owner).AddNewRow(newID);
                    ShowInfoMessage(UIResource.SavedSuccessfully);
                    // Adding never sets DialogResult, so a caller that closes after adds gets
                    // Cancel from btnClose.
                    ClearForm();
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        void InitializeComponent()
        {
            lblBorrower = new Label();
            lblStartDate = new Label();
            lblEndDate = new Label();
            cmbBorrower = new ComboBox();
            dtpStartDate = new DateTimePicker();
            dtpEndDate = new DateTimePicker();
            btnSave = new Button();
            btnClose = new Button();
            SuspendLayout();
            // 
            // lblBorrower
            // 
            lblBorrower.Location = new Point(12, 18);
            lblBorrower.Name = "lblBorrower";
            lblBorrower.Size = new Size(100, 20);
            lblBorrower.Text = "Borrower *";
            // 
            // cmbBorrower
            // 
            cmbBorrower.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBorrower.Location = new Point(120, 15);
            cmbBorrower.Name = "cmbBorrower";
            cmbBorrower.Size = new Size(250, 22);
            cmbBorrower.TabIndex = 0;
            // 
            // lblStartDate
            // 
            lblStartDate.Location = new Point(12, 48);
            lblStartDate.Name = "lblStartDate";
            lblStartDate.Size = new Size(100, 20);
            lblStartDate.Text = "Start date";
            // 
            // dtpStartDate
            // 
            dtpStartDate.Location = new Point(120, 45);
            dtpStartDate.Name = "dtpStartDate";
            dtpStartDate.Size = new Size(250, 22);
            dtpStartDate.TabIndex = 1;
            // 
            // lblEndDate
            // 
            lblEndDate.Location = new Point(12, 78);
            lblEndDate.Name = "lblEndDate";
            lblEndDate.Size = new Size(100, 20);
            lblEndDate.Text = "End date";
            // 
            // dtpEndDate
            // 
            dtpEndDate.Location = new Point(120, 75);
            dtpEndDate.Name = "dtpEndDate";
            dtpEndDate.Size = new Size(250, 22);
            dtpEndDate.TabIndex = 2;
            // 
            // btnSave
            // 
            btnSave.Location = new Point(214, 115);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(75, 28);
            btnSave.TabIndex = 3;
            btnSave.Text = "Save";
            btnSave.Click += btnSave_Click;
            // 
            // btnClose
            // 
            btnClose.Location = new Point(295, 115);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 28);
            btnClose.TabIndex = 4;
            btnClose.Text = "Close";
            btnClose.Click += btnClose_Click;
            // 
            // frmAddEditForbiddenBorrower
            // 
            AcceptButton = btnSave;
            CancelButton = btnClose;
            ClientSize = new Size(384, 155);
            Controls.Add(lblBorrower);
            Controls.Add(cmbBorrower);
            Controls.Add(lblStartDate);
            Controls.Add(dtpStartDate);
            Controls.Add(lblEndDate);
            Controls.Add(dtpEndDate);
            Controls.Add(btnSave);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAddEditForbiddenBorrower";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Banned borrower";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
