/*
 * Dialog that adds authors or edits one. The caller picks the mode. ShowEditingDialog loads the
 * author into InstantObject.authorInfo and the text boxes; ShowAddingDialog opens empty. Save
 * requires a first name and copies the trimmed boxes, the current employee and the time into
 * authorInfo. It then updates the author, or adds one and passes the new id to an owning
 * frmAuthors. Editing closes with OK; adding stays open for the next entry. A failure shows the
 * exception message and leaves the boxes as typed.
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
    /// Adds or edits one author. A dialog shown without ShowEditingDialog adds.
    /// </summary>
    public class frmAddEditAuthor : frmBaseForm
    {
        /// <summary>
        /// Defaults to false, so a plain ShowDialog saves in adding mode.
        /// </summary>
        private bool IsEditing;
        /// <summary>
        /// Stays 0 when adding; AddAuthor's returned id then replaces it in the record.
        /// </summary>
        private int AuthorID;

        public frmAddEditAuthor()
        {
            InitializeComponent();
        }

        public DialogResult ShowAddingDialog()
        {
            IsEditing = false;
            return ShowDialog();
        }

        /// <summary>
        /// Loads the author into InstantObject.authorInfo and the boxes; save writes it back.
        /// </summary>
        public DialogResult ShowEditingDialog(int id)
        {
            // Mode and id must be set before ShowDialog, because btnSave_Click reads them while
            // the dialog is open.
            IsEditing = true;
            AuthorID = id;
            InstantObject.authorInfo = InstantObject.author.GetAuthor(id);
            tbFirstName.Text = InstantObject.authorInfo.FirstName;
            tbMiddleName.Text = InstantObject.authorInfo.MiddleName;
            tbLastName.Text = InstantObject.authorInfo.LastName;
            tbPenName.Text = InstantObject.authorInfo.PenName;
            tbEmail.Text = InstantObject.authorInfo.Email;
            tbWebsite.Text = InstantObject.authorInfo.Website;
            tbPhone.Text = InstantObject.authorInfo.Phone;
            tbMobile.Text = InstantObject.authorInfo.Mobile;
            return ShowDialog();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Text that is only whitespace counts as empty; first name is the only required field.
            if (tbFirstName.Text.Trim() == "")
            {
                ShowInfoMessage(UIResource.RequiredField);
                tbFirstName.Select();
                return;
            }

            // Adding starts from an empty record; editing keeps the loaded one (its book counts).
            if (!IsEditing)
            {
                InstantObject.authorInfo = new AuthorInfo();
            }
            InstantObject.authorInfo.AuthorID = AuthorID;
            InstantObject.authorInfo.FirstName = tbFirstName.Text.Trim();
            InstantObject.authorInfo.MiddleName = tbMiddleName.Text.Trim();
            InstantObject.authorInfo.LastName = tbLastName.Text.Trim();
            InstantObject.authorInfo.PenName = tbPenName.Text.Trim();
            InstantObject.authorInfo.Email = tbEmail.Text.Trim();
            InstantObject.authorInfo.Website = tbWebsite.Text.Trim();
            InstantObject.authorInfo.Phone = tbPhone.Text.Trim();
            InstantObject.authorInfo.Mobile = tbMobile.Text.Trim();
            // Stamps the logged-in employee and the time on the record; these are not edited on
            // screen.
            InstantObject.authorInfo.EmpID = InstantObject.currEmployeeInfo.EmpID;
            InstantObject.authorInfo.EmployeeName = InstantObject.currEmployeeInfo.FullName;
            InstantObject.authorInfo.LastUpdated = DateTime.Now;

            try
            {
                if (IsEditing)
                {
                    InstantObject.author.UpdateAuthor(InstantObject.authorInfo);
                    // Setting DialogResult closes the modal dialog and returns OK to the caller.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // The returned id goes into the record, so the owner receives the new author's
                    // id.
                    InstantObject.authorInfo.AuthorID = InstantObject.author.AddAuthor(InstantObject.authorInfo);
                    // Owner here is frmBaseForm's property, which returns the form the caller set
                    // even when Mono has replaced Form.Owner.
                    if (Owner is frmAuthors)
                    {
                        ((frmAuthors)Owner).AddNewAuthor(InstantObject.authorInfo.AuthorID);
                    }
                    // The dialog stays open, emptied, for the next author.
                    foreach (Control control in Controls)
                    {
                        // Only direct children are checked; all eight text boxes are added
                        // straight to Controls, so each is cleared, and labels keep their text.
                        if (control is TextBox) control.Text = "";
                    }
                    tbFirstName.Select();
                    ShowInfoMessage(UIResource.SavedSuccessfully);
                }
            }
            catch (Exception ex)
            {
                // In adding mode the boxes are not cleared here, so the user can correct the entry
                // and save again.
                ShowErrorMessage(ex.Message);
            }
        }

        #region Designer
        private Label lblFirstName;
        private Label lblMiddleName;
        private Label lblLastName;
        private Label lblPenName;
        private Label lblEmail;
        private Label lblWebsite;
        private Label lblPhone;
        private Label lblMobile;
        private TextBox tbFirstName;
        private TextBox tbMiddleName;
        private TextBox tbLastName;
        private TextBox tbPenName;
        private TextBox tbEmail;
        private TextBox tbWebsite;
        private TextBox tbPhone;
        private TextBox tbMobile;
        private Button btnSave;
        /// <summary>
        /// Adding mode never sets OK, so the dialog returns Cancel through this button even after
        /// authors were saved; the owner learns of them through AddNewAuthor.
        /// </summary>
        private Button btnClose;

        private void InitializeComponent()
        {
            lblFirstName = new Label();
            lblMiddleName = new Label();
            lblLastName = new Label();
            lblPenName = new Label();
            lblEmail = new Label();
            lblWebsite = new Label();
            lblPhone = new Label();
            lblMobile = new Label();
            tbFirstName = new TextBox();
            tbMiddleName = new TextBox();
            tbLastName = new TextBox();
            tbPenName = new TextBox();
            tbEmail = new TextBox();
            tbWebsite = new TextBox();
            tbPhone = new TextBox();
            tbMobile = new TextBox();
            btnSave = new Button();
            btnClose = new Button();
            SuspendLayout();
            // 
            // labels
            // 
            lblFirstName.AutoSize = true;
            lblFirstName.Location = new Point(12, 15);
            lblFirstName.Text = "First name *";
            lblMiddleName.AutoSize = true;
            lblMiddleName.Location = new Point(12, 45);
            lblMiddleName.Text = "Middle name";
            lblLastName.AutoSize = true;
            lblLastName.Location = new Point(12, 75);
            lblLastName.Text = "Last name";
            lblPenName.AutoSize = true;
            lblPenName.Location = new Point(12, 105);
            lblPenName.Text = "Pen name";
            lblEmail.AutoSize = true;
            lblEmail.Location = new Point(12, 135);
            lblEmail.Text = "Email";
            lblWebsite.AutoSize = true;
            lblWebsite.Location = new Point(12, 165);
            lblWebsite.Text = "Website";
            lblPhone.AutoSize = true;
            lblPhone.Location = new Point(12, 195);
            lblPhone.Text = "Phone";
            lblMobile.AutoSize = true;
            lblMobile.Location = new Point(12, 225);
            lblMobile.Text = "Mobile";
            // 
            // text boxes
            // 
            tbFirstName.Location = new Point(110, 12);
            tbFirstName.Size = new Size(250, 20);
            tbMiddleName.Location = new Point(110, 42);
            tbMiddleName.Size = new Size(250, 20);
            tbLastName.Location = new Point(110, 72);
            tbLastName.Size = new Size(250, 20);
            tbPenName.Location = new Point(110, 102);
            tbPenName.Size = new Size(250, 20);
            tbEmail.Location = new Point(110, 132);
            tbEmail.Size = new Size(250, 20);
            tbWebsite.Location = new Point(110, 162);
            tbWebsite.Size = new Size(250, 20);
            tbPhone.Location = new Point(110, 192);
            tbPhone.Size = new Size(250, 20);
            tbMobile.Location = new Point(110, 222);
            tbMobile.Size = new Size(250, 20);
            // 
            // btnSave
            // 
            btnSave.Location = new Point(190, 260);
            btnSave.Size = new Size(80, 28);
            btnSave.Text = "Save";
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(280, 260);
            btnClose.Size = new Size(80, 28);
            btnClose.Text = "Close";
            // 
            // frmAddEditAuthor
            // 
            AcceptButton = btnSave;
            CancelButton = btnClose;
            ClientSize = new Size(375, 300);
            Controls.AddRange(new Control[] { lblFirstName, tbFirstName, lblMiddleName, tbMiddleName, lblLastName, tbLastName,
                lblPenName, tbPenName, lblEmail, tbEmail, lblWebsite, tbWebsite, lblPhone, tbPhone, lblMobile, tbMobile, btnSave, btnClose });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAddEditAuthor";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Author";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
