/*
 * Collects a borrower's names, identity numbers and contact details and stores them through
 * InstantObject.borrower. ShowEditingDialog loads the borrower into the shared
 * InstantObject.borrowerInfo and fills the text boxes before showing the dialog; Save then writes
 * the trimmed text back into that object, updates it and closes with OK. In adding mode each Save
 * creates a fresh BorrowerInfo, adds it, hands the returned ID to an owning frmBorrowers and
 * clears the boxes, so the dialog stays open for another entry.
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
    /// Adds borrowers (the form is cleared for the next one after each save) or edits one.
    /// </summary>
    public class frmAddEditBorrower : frmBaseForm
    {
        Label lblFirstName;
        Label lblLastName;
        Label lblUniversityNo;
        Label lblIdentificationNo;
        Label lblPassportNo;
        Label lblPhone;
        Label lblMobile;
        Label lblEmail;
        TextBox tbFirstName;
        TextBox tbLastName;
        TextBox tbUniversityNo;
        TextBox tbIdentificationNo;
        TextBox tbPassportNo;
        TextBox tbPhone;
        TextBox tbMobile;
        TextBox tbEmail;
        Button btnSave;
        Button btnClose;

        /// <summary>
        /// Set by the Show... method before ShowDialog. It decides whether Save updates and closes,
        /// or adds and stays open.
        /// </summary>
        bool IsEditing;

        public frmAddEditBorrower()
        {
            InitializeComponent();
        }

        public DialogResult ShowAddingDialog()
        {
            IsEditing = false;
            return ShowDialog();
        }

        public DialogResult ShowEditingDialog(int BorrowerID)
        {
            IsEditing = true;
            try
            {
                // borrowerInfo keeps the loaded counts and UpdatedBy, which the list reads after OK.
                InstantObject.borrowerInfo = InstantObject.borrower.GetBorrower(BorrowerID);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }

            // The boxes are filled here, before ShowDialog, because this form has no Load handler
            // to do it.
            Text = UIResource.EditInformation;
            tbFirstName.Text = InstantObject.borrowerInfo.FirstName;
            tbLastName.Text = InstantObject.borrowerInfo.LastName;
            tbUniversityNo.Text = InstantObject.borrowerInfo.UniversityNo;
            tbIdentificationNo.Text = InstantObject.borrowerInfo.IdentificationNo;
            tbPassportNo.Text = InstantObject.borrowerInfo.PassportNo;
            tbPhone.Text = InstantObject.borrowerInfo.Phone;
            tbMobile.Text = InstantObject.borrowerInfo.Mobile;
            tbEmail.Text = InstantObject.borrowerInfo.Email;
            return ShowDialog();
        }

        void ClearForm()
        {
            // Empties all eight boxes and puts focus back on the first name, ready for the next
            // borrower.
            foreach (var tb in new[] { tbFirstName, tbLastName, tbUniversityNo, tbIdentificationNo, tbPassportNo, tbPhone, tbMobile, tbEmail })
                tb.Clear();
            tbFirstName.Select();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the first and last names are required. Because of Trim, a name of spaces alone
            // counts as empty.
            if (tbFirstName.Text.Trim() == "" || tbLastName.Text.Trim() == "")
            {
                ShowInfoMessage(UIResource.RequiredField);
                (tbFirstName.Text.Trim() == "" ? tbFirstName : tbLastName).Select();
                return;
            }

            // A new borrower starts from an empty record; an edited one keeps its loaded ID and counts.
            if (!IsEditing)
                InstantObject.borrowerInfo = new BorrowerInfo();
            InstantObject.borrowerInfo.FirstName = tbFirstName.Text.Trim();
            InstantObject.borrowerInfo.LastName = tbLastName.Text.Trim();
            InstantObject.borrowerInfo.UniversityNo = tbUniversityNo.Text.Trim();
            InstantObject.borrowerInfo.IdentificationNo = tbIdentificationNo.Text.Trim();
            InstantObject.borrowerInfo.PassportNo = tbPassportNo.Text.Trim();
            InstantObject.borrowerInfo.Phone = tbPhone.Text.Trim();
            InstantObject.borrowerInfo.Mobile = tbMobile.Text.Trim();
            InstantObject.borrowerInfo.Email = tbEmail.Text.Trim();
            InstantObject.borrowerInfo.EmpID = InstantObject.currEmployeeInfo.EmpID;
            // UpdatedBy stores the employee's full name, while EmpID stores the employee's ID.
            InstantObject.borrowerInfo.UpdatedBy = InstantObject.currEmployeeInfo.FullName;
            InstantObject.borrowerInfo.LastUpdated = DateTime.Now;
            try
            {
                if (IsEditing)
                {
                    InstantObject.borrower.UpdateBorrower(InstantObject.borrowerInfo);
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // AddBorrower returns the new borrower's ID, and that ID is all the owner list
                    // receives to show the row.
                    int BorrowerID = InstantObject.borrower.AddBorrower(InstantObject.borrowerInfo);
                    if (Owner is frmBorrowers)
                        ((frmBorrowers)Owner).AddNewRow(BorrowerID);
                    // No DialogResult is set when adding, so the dialog stays open after each
                    // save.
                    ShowInfoMessage(UIResource.SavedSuccessfully);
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
            // This returns Cancel even if borrowers were added during this session, since adding
            // mode never sets OK.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        void InitializeComponent()
        {
            lblFirstName = new Label();
            lblLastName = new Label();
            lblUniversityNo = new Label();
            lblIdentificationNo = new Label();
            lblPassportNo = new Label();
            lblPhone = new Label();
            lblMobile = new Label();
            lblEmail = new Label();
            tbFirstName = new TextBox();
            tbLastName = new TextBox();
            tbUniversityNo = new TextBox();
            tbIdentificationNo = new TextBox();
            tbPassportNo = new TextBox();
            tbPhone = new TextBox();
            tbMobile = new TextBox();
            tbEmail = new TextBox();
            btnSave = new Button();
            btnClose = new Button();
            SuspendLayout();
            // 
            // lblFirstName
            // 
            lblFirstName.Location = new Point(12, 18);
            lblFirstName.Name = "lblFirstName";
            lblFirstName.Size = new Size(120, 20);
            lblFirstName.Text = "First name *";
            // 
            // tbFirstName
            // 
            tbFirstName.Location = new Point(140, 15);
            tbFirstName.Name = "tbFirstName";
            tbFirstName.Size = new Size(230, 22);
            tbFirstName.TabIndex = 0;
            // 
            // lblLastName
            // 
            lblLastName.Location = new Point(12, 48);
            lblLastName.Name = "lblLastName";
            lblLastName.Size = new Size(120, 20);
            lblLastName.Text = "Last name *";
            // 
            // tbLastName
            // 
            tbLastName.Location = new Point(140, 45);
            tbLastName.Name = "tbLastName";
            tbLastName.Size = new Size(230, 22);
            tbLastName.TabIndex = 1;
            // 
            // lblUniversityNo
            // 
            lblUniversityNo.Location = new Point(12, 78);
            lblUniversityNo.Name = "lblUniversityNo";
            lblUniversityNo.Size = new Size(120, 20);
            lblUniversityNo.Text = "University no.";
            // 
            // tbUniversityNo
            // 
            tbUniversityNo.Location = new Point(140, 75);
            tbUniversityNo.Name = "tbUniversityNo";
            tbUniversityNo.Size = new Size(230, 22);
            tbUniversityNo.TabIndex = 2;
            // 
            // lblIdentificationNo
            // 
            lblIdentificationNo.Location = new Point(12, 108);
            lblIdentificationNo.Name = "lblIdentificationNo";
            lblIdentificationNo.Size = new Size(120, 20);
            lblIdentificationNo.Text = "Identification no.";
            // 
            // tbIdentificationNo
            // 
            tbIdentificationNo.Location = new Point(140, 105);
            tbIdentificationNo.Name = "tbIdentificationNo";
            tbIdentificationNo.Size = new Size(230, 22);
            tbIdentificationNo.TabIndex = 3;
            // 
            // lblPassportNo
            // 
            lblPassportNo.Location = new Point(12, 138);
            lblPassportNo.Name = "lblPassportNo";
            lblPassportNo.Size = new Size(120, 20);
            lblPassportNo.Text = "Passport no.";
            // 
            // tbPassportNo
            // 
            tbPassportNo.Location = new Point(140, 135);
            tbPassportNo.Name = "tbPassportNo";
            tbPassportNo.Size = new Size(230, 22);
            tbPassportNo.TabIndex = 4;
            // 
            // lblPhone
            // 
            lblPhone.Location = new Point(12, 168);
            lblPhone.Name = "lblPhone";
            lblPhone.Size = new Size(120, 20);
            lblPhone.Text = "Phone";
            // 
            // tbPhone
            // 
            tbPhone.Location = new Point(140, 165);
            tbPhone.Name = "tbPhone";
            tbPhone.Size = new Size(230, 22);
            tbPhone.TabIndex = 5;
            // 
            // lblMobile
            // 
            lblMobile.Location = new Point(12, 198);
            lblMobile.Name = "lblMobile";
            lblMobile.Size = new Size(120, 20);
            lblMobile.Text = "Mobile";
            // 
            // tbMobile
            // 
            tbMobile.Location = new Point(140, 195);
            tbMobile.Name = "tbMobile";
            tbMobile.Size = new Size(230, 22);
            tbMobile.TabIndex = 6;
            // 
            // lblEmail
            // 
            lblEmail.Location = new Point(12, 228);
            lblEmail.Name = "lblEmail";
            lblEmail.Size = new Size(120, 20);
            lblEmail.Text = "Email";
            // 
            // tbEmail
            // 
            tbEmail.Location = new Point(140, 225);
            tbEmail.Name = "tbEmail";
            tbEmail.Size = new Size(230, 22);
            tbEmail.TabIndex = 7;
            // 
            // btnSave
            // 
            btnSave.Location = new Point(214, 260);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(75, 28);
            btnSave.TabIndex = 8;
            btnSave.Text = "Save";
            btnSave.Click += btnSave_Click;
            // 
            // btnClose
            // 
            btnClose.Location = new Point(295, 260);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 28);
            btnClose.TabIndex = 9;
            btnClose.Text = "Close";
            btnClose.Click += btnClose_Click;
            // 
            // frmAddEditBorrower
            // 
            AcceptButton = btnSave;
            CancelButton = btnClose;
            ClientSize = new Size(384, 300);
            Controls.Add(lblFirstName);
            Controls.Add(tbFirstName);
            Controls.Add(lblLastName);
            Controls.Add(tbLastName);
            Controls.Add(lblUniversityNo);
            Controls.Add(tbUniversityNo);
            Controls.Add(lblIdentificationNo);
            Controls.Add(tbIdentificationNo);
            Controls.Add(lblPassportNo);
            Controls.Add(tbPassportNo);
            Controls.Add(lblPhone);
            Controls.Add(tbPhone);
            Controls.Add(lblMobile);
            Controls.Add(tbMobile);
            Controls.Add(lblEmail);
            Controls.Add(tbEmail);
            Controls.Add(btnSave);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAddEditBorrower";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Borrower";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
