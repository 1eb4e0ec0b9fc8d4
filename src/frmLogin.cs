/*
 * Builds a fixed-size login dialog in code. When Log in is pressed, or Enter through AcceptButton,
 * it passes the trimmed user name and the password as typed to InstantObject.employee.LogIn. A
 * thrown error or a null result keeps the dialog open with a message. A returned employee is
 * stored in InstantObject.currEmployeeInfo, that employee's permissions are loaded by EmpID into
 * InstantObject.currEmpPermissions, and the dialog ends with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValroRa.Classes;
using ValroRa.Model;
using ValroRa.Properties;

namespace ValroRa.Forms.Security
{
    /// <summary>
    /// Checks a user name and password against the Employees table and, on success, makes that
    /// employee and his permissions the current ones.
    /// </summary>
    public class frmLogin : frmBaseForm
    {
        TextBox tbUserName = new TextBox { Location = new Point(110, 20), Width = 170 };
        TextBox tbPassword = new TextBox { Location = new Point(110, 55), Width = 170, UseSystemPasswordChar = true };
        Button btnLogIn = new Button { Text = "Log in", Location = new Point(110, 95), Width = 80 };
        /// <summary>
        /// Its DialogResult ends the dialog without a handler, and as CancelButton it also answers
        /// Escape.
        /// </summary>
        Button btnCancel = new Button { Text = "Cancel", Location = new Point(200, 95), Width = 80, DialogResult = DialogResult.Cancel };

        public frmLogin()
        {
            Name = "frmLogin";
            Text = UIResource.AppTitle;
            ClientSize = new Size(310, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            Controls.AddRange(new Control[] {
                new Label { Text = "User name", Location = new Point(15, 23), AutoSize = true }, tbUserName,
                new Label { Text = "Password", Location = new Point(15, 58), AutoSize = true }, tbPassword,
                btnLogIn, btnCancel });
            AcceptButton = btnLogIn;
            CancelButton = btnCancel;
            btnLogIn.Click += btnLogIn_Click;
        }

        private void btnLogIn_Click(object sender, EventArgs e)
        {
            EmployeeInfo employee;
            try
            {
                // Only the user name is trimmed, so leading or trailing spaces in the password are
                // part of it.
                employee = InstantObject.employee.LogIn(tbUserName.Text.Trim(), tbPassword.Text);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
                return;
            }
            // Null means no employee matched the pair, which is different from a failing call
            // caught above.
            if (employee == null)
            {
                ShowErrorMessage(UIResource.LoginFailed);
                // Selecting the whole password and focusing its box lets the next typing replace
                // the wrong password.
                tbPassword.SelectAll();
                tbPassword.Select();
                return;
            }
            InstantObject.currEmployeeInfo = employee;
            // The employee is stored first, then that employee's permissions are loaded by EmpID.
            InstantObject.currEmpPermissions = InstantObject.employee.GetPermissions(employee.EmpID);
            // Setting DialogResult on a modal form closes it and returns OK to the ShowDialog
            // caller.
            DialogResult = DialogResult.OK;
        }
    }
}
