/*
 * Checks that the two new-password boxes match, then asks the employee service to change the
 * password for the current employee id. On success it copies the new password into the shared
 * current-employee record and closes with OK.
 */
using System;
using System.Windows.Forms;
using ValroRa.Classes;
using ValroRa.Properties;

namespace ValroRa.Forms
{
    /// <summary>
    /// Changes the logged-in employee's own password. The old password must be right and the new
    /// one typed twice the same; otherwise nothing changes.
    /// </summary>
    public class frmChangePassword : frmBaseForm
    {
        public frmChangePassword()
        {
            InitializeComponent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The match check runs first, so a mismatch never reaches the service.
            if (tbNewPassword.Text != tbRepeatPassword.Text)
            {
                ShowErrorMessage(UIResource.PasswordsDoNotMatch);
                tbRepeatPassword.SelectAll();
                tbRepeatPassword.Select();
                return;
            }
            try
            {
                // A false result means the old password was refused; the form stays open for
                // another try.
                if (!InstantObject.employee.ChangePassword(InstantObject.currEmployeeInfo.EmpID, tbOldPassword.Text, tbNewPassword.Text))
                {
                    ShowErrorMessage(UIResource.WrongOldPassword);
                    tbOldPassword.SelectAll();
                    tbOldPassword.Select();
                    return;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
                return;
            }
            // Reached only after the service accepted the change; it updates the in-memory copy of
            // the logged-in employee to match.
            InstantObject.currEmployeeInfo.Password = tbNewPassword.Text;
            ShowInfoMessage(UIResource.SavedSuccessfully);
            DialogResult = DialogResult.OK;
        }

        #region Designer
        private Label lblOldPassword;
        private Label lblNewPassword;
        private Label lblRepeatPassword;
        private TextBox tbOldPassword;
        private TextBox tbNewPassword;
        private TextBox tbRepeatPassword;
        private Button btnSave;
        private Button btnClose;

        private void InitializeComponent()
        {
            lblOldPassword = new Label();
            lblNewPassword = new Label();
            lblRepeatPassword = new Label();
            tbOldPassword = new TextBox();
            tbNewPassword = new TextBox();
            tbRepeatPassword = new TextBox();
            btnSave = new Button();
            btnClose = new Button();
            SuspendLayout();
            // 
            // labels
            // 
            lblOldPassword.AutoSize = true;
            lblOldPassword.Location = new System.Drawing.Point(15, 18);
            lblOldPassword.Text = "Old password";
            lblNewPassword.AutoSize = true;
            lblNewPassword.Location = new System.Drawing.Point(15, 48);
            lblNewPassword.Text = "New password";
            lblRepeatPassword.AutoSize = true;
            lblRepeatPassword.Location = new System.Drawing.Point(15, 78);
            lblRepeatPassword.Text = "Repeat new password";
            // 
            // text boxes
            // 
            tbOldPassword.Location = new System.Drawing.Point(150, 15);
            tbOldPassword.Name = "tbOldPassword";
            tbOldPassword.Size = new System.Drawing.Size(180, 20);
            tbOldPassword.UseSystemPasswordChar = true;
            tbNewPassword.Location = new System.Drawing.Point(150, 45);
            tbNewPassword.Name = "tbNewPassword";
            tbNewPassword.Size = new System.Drawing.Size(180, 20);
            tbNewPassword.UseSystemPasswordChar = true;
            tbRepeatPassword.Location = new System.Drawing.Point(150, 75);
            tbRepeatPassword.Name = "tbRepeatPassword";
            tbRepeatPassword.Size = new System.Drawing.Size(180, 20);
            tbRepeatPassword.UseSystemPasswordChar = true;
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(150, 112);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(85, 30);
            btnSave.Text = "Save";
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new System.Drawing.Point(245, 112);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(85, 30);
            btnClose.Text = "Close";
            // 
            // frmChangePassword
            // 
            AcceptButton = btnSave;
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(350, 160);
            Controls.AddRange(new Control[] { lblOldPassword, tbOldPassword, lblNewPassword, tbNewPassword, lblRepeatPassword, tbRepeatPassword, btnSave, btnClose });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmChangePassword";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Change password";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
