/*
 * Adds or edits an employee account together with its set of permissions. ShowAddingDialog starts
 * from a fresh EmployeeInfo, while ShowEditingDialog loads the row and its permission list and
 * ticks the matching entries in clbPermissions, whose items are the names of the
 * EmployeePermissions enum. btnSave_Click checks the two required names, copies the controls into
 * the shared InstantObject.employeeInfo, then calls UpdateEmployee or AddEmployee depending on
 * IsEditing. Permissions are written after the employee row in both modes, because an add must
 * first return the new EmpID that they are stored under.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ValroRa.Classes;
using ValroRa.Model;
using ValroRa.Properties;

namespace ValroRa.Forms
{
    public class frmAddEditEmployee : frmBaseForm
    {
        /// <summary>
        /// Zero until an edit loads a row or an add returns the new key; it is used both for the
        /// record and for SetPermissions.
        /// </summary>
        int EmpID;
        bool IsEditing;

        public frmAddEditEmployee()
        {
            InitializeComponent();
            // The items are the enum member names as strings, so both ticking and saving go
            // through name lookups.
            clbPermissions.Items.AddRange(Enum.GetNames(typeof(EmployeePermissions)));
        }

        public DialogResult ShowAddingDialog()
        {
            // A new instance replaces any record left from an earlier dialog, so no stale values
            // reach AddEmployee.
            InstantObject.employeeInfo = new EmployeeInfo();
            IsEditing = false;
            return ShowDialog();
        }

        /// <summary>
        /// Loads the employee and his permissions. Saving an edit needs the same right as adding,
        /// so holders of ShowEmployee alone cannot raise anyone's permissions.
        /// </summary>
        public DialogResult ShowEditingDialog(int id)
        {
            EmpID = id;
            IsEditing = true;
            InstantObject.employeeInfo = InstantObject.employee.GetEmployee(id);
            tbFullName.Text = InstantObject.employeeInfo.FullName;
            tbUserName.Text = InstantObject.employeeInfo.UserName;
            tbPassword.Text = InstantObject.employeeInfo.Password;
            tbPhone.Text = InstantObject.employeeInfo.Phone;
            tbMobile.Text = InstantObject.employeeInfo.Mobile;
            tbEmail.Text = InstantObject.employeeInfo.Email;
            chkIsAdmin.Checked = InstantObject.employeeInfo.IsAdmin;
            chkCanChangePassword.Checked = InstantObject.employeeInfo.CanChangePassword;
            foreach (var permission in InstantObject.employee.GetPermissions(id))
            {
                // Each stored permission is found by its enum name; for example, a loaded
                // ModifyBook ticks the item whose text is ModifyBook.
                clbPermissions.SetItemChecked(clbPermissions.Items.IndexOf(permission.ToString()), true);
            }
            btnSave.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AddEmployee);
            return ShowDialog();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (tbFullName.Text.Trim() == "")
            {
                ShowInfoMessage(UIResource.RequiredField);
                tbFullName.Select();
                return;
            }
            if (tbUserName.Text.Trim() == "")
            {
                ShowInfoMessage(UIResource.RequiredField);
                tbUserName.Select();
                return;
            }

            // In editing mode employeeInfo holds the loaded row, so LastLogIn and InsertionEmpID
            // keep their values for the list row that EditEmployee rewrites.
            InstantObject.employeeInfo.EmpID = EmpID;
            InstantObject.employeeInfo.FullName = tbFullName.Text.Trim();
            InstantObject.employeeInfo.UserName = tbUserName.Text.Trim();
            // The password is taken untrimmed, so leading or trailing spaces stay part of it.
            InstantObject.employeeInfo.Password = tbPassword.Text;
            InstantObject.employeeInfo.Phone = tbPhone.Text.Trim();
            InstantObject.employeeInfo.Mobile = tbMobile.Text.Trim();
            InstantObject.employeeInfo.Email = tbEmail.Text.Trim();
            InstantObject.employeeInfo.IsAdmin = chkIsAdmin.Checked;
            InstantObject.employeeInfo.CanChangePassword = chkCanChangePassword.Checked;
            InstantObject.employeeInfo.LastUpdated = DateTime.Now;
            try
            {
                if (IsEditing)
                {
                    InstantObject.employee.UpdateEmployee(InstantObject.employeeInfo);
                }
                else
                {
                    // The creating employee is stamped only here, when adding.
                    InstantObject.employeeInfo.InsertionEmpID = InstantObject.currEmployeeInfo.EmpID;
                    EmpID = InstantObject.employee.AddEmployee(InstantObject.employeeInfo);
                    InstantObject.employeeInfo.EmpID = EmpID;
                    if (Owner is frmEmployees frm)
                    {
                        frm.AddNewRow(EmpID);
                    }
                }
                // This runs in both modes after the row is saved, so an add uses the key just
                // returned by AddEmployee; each checked name is parsed back to the enum, and the
                // whole checked set is passed.
                InstantObject.employee.SetPermissions(EmpID, clbPermissions.CheckedItems.Cast<string>()
                    .Select(name => (EmployeePermissions)Enum.Parse(typeof(EmployeePermissions), name)));
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
                // Returning keeps the dialog open; OK is set only when both the row and its
                // permissions were saved.
                return;
            }
            DialogResult = DialogResult.OK;
        }

        #region Designer
        private Label lblFullName;
        private Label lblUserName;
        private Label lblPassword;
        private Label lblPhone;
        private Label lblMobile;
        private Label lblEmail;
        private Label lblPermissions;
        private TextBox tbFullName;
        private TextBox tbUserName;
        private TextBox tbPassword;
        private TextBox tbPhone;
        private TextBox tbMobile;
        private TextBox tbEmail;
        private CheckBox chkIsAdmin;
        private CheckBox chkCanChangePassword;
        private CheckedListBox clbPermissions;
        private Button btnSave;
        private Button btnClose;

        private void InitializeComponent()
        {
            lblFullName = new Label();
            lblUserName = new Label();
            lblPassword = new Label();
            lblPhone = new Label();
            lblMobile = new Label();
            lblEmail = new Label();
            lblPermissions = new Label();
            tbFullName = new TextBox();
            tbUserName = new TextBox();
            tbPassword = new TextBox();
            tbPhone = new TextBox();
            tbMobile = new TextBox();
            tbEmail = new TextBox();
            chkIsAdmin = new CheckBox();
            chkCanChangePassword = new CheckBox();
            clbPermissions = new CheckedListBox();
            btnSave = new Button();
            btnClose = new Button();
            SuspendLayout();
            // 
            // labels
            // 
            lblFullName.AutoSize = true;
            lblFullName.Location = new System.Drawing.Point(15, 18);
            lblFullName.Text = "Full name *";
            lblUserName.AutoSize = true;
            lblUserName.Location = new System.Drawing.Point(15, 48);
            lblUserName.Text = "User name *";
            lblPassword.AutoSize = true;
            lblPassword.Location = new System.Drawing.Point(15, 78);
            lblPassword.Text = "Password";
            lblPhone.AutoSize = true;
            lblPhone.Location = new System.Drawing.Point(15, 108);
            lblPhone.Text = "Phone";
            lblMobile.AutoSize = true;
            lblMobile.Location = new System.Drawing.Point(15, 138);
            lblMobile.Text = "Mobile";
            lblEmail.AutoSize = true;
            lblEmail.Location = new System.Drawing.Point(15, 168);
            lblEmail.Text = "Email";
            lblPermissions.AutoSize = true;
            lblPermissions.Location = new System.Drawing.Point(370, 18);
            lblPermissions.Text = "Permissions";
            // 
            // text boxes
            // 
            tbFullName.Location = new System.Drawing.Point(110, 15);
            tbFullName.Name = "tbFullName";
            tbFullName.Size = new System.Drawing.Size(240, 20);
            tbUserName.Location = new System.Drawing.Point(110, 45);
            tbUserName.Name = "tbUserName";
            tbUserName.Size = new System.Drawing.Size(240, 20);
            tbPassword.Location = new System.Drawing.Point(110, 75);
            tbPassword.Name = "tbPassword";
            tbPassword.Size = new System.Drawing.Size(240, 20);
            tbPassword.UseSystemPasswordChar = true;
            tbPhone.Location = new System.Drawing.Point(110, 105);
            tbPhone.Name = "tbPhone";
            tbPhone.Size = new System.Drawing.Size(240, 20);
            tbMobile.Location = new System.Drawing.Point(110, 135);
            tbMobile.Name = "tbMobile";
            tbMobile.Size = new System.Drawing.Size(240, 20);
            tbEmail.Location = new System.Drawing.Point(110, 165);
            tbEmail.Name = "tbEmail";
            tbEmail.Size = new System.Drawing.Size(240, 20);
            // 
            // chkIsAdmin
            // 
            chkIsAdmin.AutoSize = true;
            chkIsAdmin.Location = new System.Drawing.Point(110, 200);
            chkIsAdmin.Name = "chkIsAdmin";
            chkIsAdmin.Text = "Administrator (every permission)";
            // 
            // chkCanChangePassword
            // 
            chkCanChangePassword.AutoSize = true;
            chkCanChangePassword.Checked = true;
            chkCanChangePassword.Location = new System.Drawing.Point(110, 228);
            chkCanChangePassword.Name = "chkCanChangePassword";
            chkCanChangePassword.Text = "Can change password";
            // 
            // clbPermissions
            // 
            clbPermissions.CheckOnClick = true;
            clbPermissions.Location = new System.Drawing.Point(370, 38);
            clbPermissions.Name = "clbPermissions";
            clbPermissions.Size = new System.Drawing.Size(250, 244);
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(420, 295);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(95, 30);
            btnSave.Text = "Save";
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new System.Drawing.Point(525, 295);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(95, 30);
            btnClose.Text = "Close";
            // 
            // frmAddEditEmployee
            // 
            AcceptButton = btnSave;
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(640, 340);
            Controls.AddRange(new Control[] { lblFullName, tbFullName, lblUserName, tbUserName, lblPassword, tbPassword, lblPhone, tbPhone,
                lblMobile, tbMobile, lblEmail, tbEmail, chkIsAdmin, chkCanChangePassword, lblPermissions, clbPermissions, btnSave, btnClose });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAddEditEmployee";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Employee";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
