/*
 * Tests employee management: adding, editing and deleting through the employee list and dialog,
 * the required-field checks, and password changes. It also checks how saved permissions turn
 * menus, toolbar buttons and audit columns on or off after a login. AddEmployee seeds through
 * InstantObject.employee with password pw and then sets permissions, so both exist before a form
 * opens. Fill sets every dialog field and ticks exactly the permission names given, clearing all
 * others. Results are read back through the grid, direct SQL and GetPermissions, against an
 * employee with EmpID 1 shown as Administrator whose password is admin.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ValroRa.Classes;
using ValroRa.Forms;
using ValroRa.Model;
using ValroRa.Properties;
using Xunit;

namespace ValroRa.Tests
{
    public class EmployeeTests
    {
        public EmployeeTests() { Db.Reset(); }

        static int AddEmployee(string userName, bool canChangePassword, params EmployeePermissions[] permissions)
        {
            // The new id must come back first, since permissions are attached to it next.
            // InsertionEmpID 1 is why the list shows Administrator as the adding employee for
            // seeded rows.
            int id = InstantObject.employee.AddEmployee(new EmployeeInfo { FullName = userName + " Name", UserName = userName, Password = "pw", CanChangePassword = canChangePassword, InsertionEmpID = 1, LastUpdated = DateTime.Now });
            InstantObject.employee.SetPermissions(id, permissions);
            return id;
        }

        static frmEmployees OpenList()
        {
            var list = new frmEmployees();
            list.Show();
            return list;
        }

        static DataGridViewRow Select(frmEmployees list, int empID)
        {
            var grid = Ui.Get<DataGridView>(list, "dgvEmployees");
            grid.ClearSelection();
            // The row is found by its EmpID cell, not by position. Single fails if the id is
            // missing or appears twice, and the cast expects the cell to hold an int.
            var row = grid.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells["dgvcEmpID"].Value == empID);
            row.Selected = true;
            return row;
        }

        static void Fill(Form dialog, string fullName, string userName, params string[] permissions)
        {
            Ui.Get<TextBox>(dialog, "tbFullName").Text = fullName;
            Ui.Get<TextBox>(dialog, "tbUserName").Text = userName;
            Ui.Get<TextBox>(dialog, "tbPassword").Text = "secret";
            Ui.Get<TextBox>(dialog, "tbEmail").Text = "a@b.c";
            var clb = Ui.Get<CheckedListBox>(dialog, "clbPermissions");
            // Each item is ticked only if its text is among the names given, so Fill both adds and
            // removes permissions. For example, an edit with ShowBorrower alone unticks ShowBook
            // and AddBook.
            for (int i = 0; i < clb.Items.Count; i++) clb.SetItemChecked(i, permissions.Contains((string)clb.Items[i]));
        }

        static string[] PermissionsOf(int empID)
        {
            // Sorting the names makes comparisons independent of the order GetPermissions returns.
            return InstantObject.employee.GetPermissions(empID).Select(p => p.ToString()).OrderBy(p => p).ToArray();
        }

        [Fact]
        public void AddingFromTheListSavesEmployeeAndPermissionsAndShowsTheRow()
        {
            using (var list = OpenList())
            {
                var messages = Ui.Run(() => Ui.Click(list, "tsBtnAddEmployee_Click"), f =>
                {
                    if (!(f is frmAddEditEmployee)) return DialogResult.OK;
                    Fill(f, "Sara Ali", "sara", "ShowAuthor", "AddAuthor");
                    Ui.Click(f, "btnSave_Click");
                    return null;
                });
                Assert.Empty(messages);
                // The test finds the new employee's id by the user name it typed.
                int id = Convert.ToInt32(Db.Scalar("SELECT EmpID FROM Employees WHERE UserName = 'sara'"));
                var row = Select(list, id);
                Assert.Equal("Sara Ali", row.Cells["dgvcFullName"].Value);
                Assert.Equal("Administrator", row.Cells["dgvcInsEmpFullName"].Value);
                Assert.Equal(1, Convert.ToInt32(Db.Scalar($"SELECT InsertionEmpID FROM Employees WHERE EmpID = {id}")));
                Assert.Equal("secret", Db.Scalar($"SELECT Password FROM Employees WHERE EmpID = {id}"));
                // Only the two ticked permissions are stored, compared here in sorted order.
                Assert.Equal(new[] { "AddAuthor", "ShowAuthor" }, PermissionsOf(id));
            }
        }

        [Fact]
        public void EditingUpdatesTheRowTheRecordAndThePermissions()
        {
            int id = AddEmployee("omar", true, EmployeePermissions.ShowBook, EmployeePermissions.AddBook);
            using (var list = OpenList())
            {
                Select(list, id);
                string userName = null, ticked = null;
                Ui.Run(() => Ui.Click(list, "tsBtnShowDetails_Click"), f =>
                {
                    // These are read before Fill overwrites the fields. The dialog must open with
                    // the stored user name and the two seeded permissions ticked.
                    userName = Ui.Get<TextBox>(f, "tbUserName").Text;
                    ticked = string.Join(",", Ui.Get<CheckedListBox>(f, "clbPermissions").CheckedItems.Cast<string>().OrderBy(p => p));
                    Fill(f, "Omar Said", "omar2", "ShowBorrower");
                    Ui.Click(f, "btnSave_Click");
                    return null;
                });
                Assert.Equal("omar", userName);
                Assert.Equal("AddBook,ShowBook", ticked);
                var row = Select(list, id);
                Assert.Equal("Omar Said", row.Cells["dgvcFullName"].Value);
                Assert.Equal("omar2", row.Cells["dgvcUserName"].Value);
                Assert.Equal("Administrator", row.Cells["dgvcInsEmpFullName"].Value);
                Assert.Equal("Omar Said", Db.Scalar($"SELECT FullName FROM Employees WHERE EmpID = {id}"));
                // Only ShowBorrower remains, so the permissions left unticked were deleted.
                Assert.Equal(new[] { "ShowBorrower" }, PermissionsOf(id));
            }
        }

        [Fact]
        public void DeletingRemovesAnotherEmployeeButNeverTheLoggedInOne()
        {
            int id = AddEmployee("huda", true, EmployeePermissions.ShowBook);
            using (var list = OpenList())
            {
                var grid = Ui.Get<DataGridView>(list, "dgvEmployees");
                Select(list, id);
                Ui.Messages(() => Ui.Click(list, "tsDelEmployee_Click"), DialogResult.Yes);
                Assert.Equal(1, grid.Rows.Count);
                // Deleting huda leaves no permission rows behind for that id.
                Assert.Equal(0L, Convert.ToInt64(Db.Scalar($"SELECT COUNT(*) FROM EmployeePermissions WHERE EmpID = {id}")));

                Select(list, 1);
                // Employee 1 is refused. Two messages come up, and both grid and table keep
                // exactly one row.
                var messages = Ui.Messages(() => Ui.Click(list, "tsDelEmployee_Click"), DialogResult.Yes);
                Assert.Equal(2, messages.Count);
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(1L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM Employees")));

                // The Delete key on the own row: refused, and the grid must keep the row.
                Select(list, 1);
                Assert.True(Ui.DeleteKey(grid));
                Assert.Equal(1, grid.Rows.Count);

                grid.ClearSelection();
                // With no selection, show details answers EmptyTable.
                Assert.Equal(new[] { UIResource.EmptyTable }, Ui.Messages(() => Ui.Click(list, "tsBtnShowDetails_Click")));
            }
        }

        [Fact]
        public void AnEmptyFullNameOrUserNameGetsAMessageAndSavesNothing()
        {
            // One case has an empty full name and the other a single-space user name. Each must
            // get one RequiredField on its own fresh dialog.
            foreach (var (fullName, userName) in new[] { ("", "nobody"), ("No Body", " ") })
            {
                using (var dialog = new frmAddEditEmployee())
                {
                    var messages = Ui.Run(() => dialog.ShowAddingDialog(), f =>
                    {
                        if (!(f is frmAddEditEmployee)) return DialogResult.OK;
                        Fill(f, fullName, userName, "ShowBook");
                        Ui.Click(f, "btnSave_Click");
                        return DialogResult.Cancel;
                    });
                    Assert.Equal(new[] { UIResource.RequiredField }, messages);
                }
            }
            // Only employee 1 remains and no permission row exists, so a refused save writes no
            // permissions either.
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM Employees")));
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM EmployeePermissions")));
        }

        [Fact]
        public void SavedPermissionsDecideMenusButtonsAndAuditColumnsAtLogin()
        {
            // clerk holds ShowEmployee and ShowAuthor and cannot change its password. boss holds
            // ShowEmployee, AddEmployee and AllowControlledEmployee and can change its password.
            AddEmployee("clerk", false, EmployeePermissions.ShowEmployee, EmployeePermissions.ShowAuthor);
            AddEmployee("boss", true, EmployeePermissions.ShowEmployee, EmployeePermissions.AddEmployee, EmployeePermissions.AllowControlledEmployee);

            Db.LogIn("clerk", "pw");
            using (var main = new frmMain())
            {
                Ui.Call(main, "InitialForm");
                Assert.True(Ui.Get<ToolStripMenuItem>(main, "tsmiShowEmps").Enabled);
                Assert.True(Ui.Get<ToolStripMenuItem>(main, "tsmiShowAuthors").Enabled);
                // Each item listed either lacks a matching permission for clerk or, for
                // tsmiChangePassword, depends on clerk's CanChangePassword being false.
                foreach (var item in new[] { "tsmiAddEmp", "tsmiAddAuthor", "tsmiShowBooks", "tsmiBackup", "tsmiChangePassword" })
                {
                    Assert.False(Ui.Get<ToolStripMenuItem>(main, item).Enabled, item);
                }
            }
            using (var list = OpenList())
            {
                // clerk sees neither the adding-employee column nor enabled add and delete
                // buttons. boss sees both audit columns and the add button further down.
                Assert.False(Ui.Get<DataGridViewColumn>(list, "dgvcInsEmpFullName").Visible);
                Assert.False(Ui.Get<ToolStripButton>(list, "tsBtnAddEmployee").Enabled);
                Assert.False(Ui.Get<ToolStripButton>(list, "tsBtnDelEmployee").Enabled);
                // ShowEmployee alone opens an employee but cannot save him (no raising one's own rights).
                Select(list, InstantObject.currEmployeeInfo.EmpID);
                bool canSave = true;
                Ui.Run(() => Ui.Click(list, "tsBtnShowDetails_Click"), f =>
                {
                    // Only the Save button's state is read, before the dialog is left with Cancel.
                    canSave = Ui.Get<Button>(f, "btnSave").Enabled;
                    return DialogResult.Cancel;
                });
                Assert.False(canSave);
            }

            Db.LogIn("boss", "pw");
            using (var main = new frmMain())
            {
                Ui.Call(main, "InitialForm");
                Assert.True(Ui.Get<ToolStripMenuItem>(main, "tsmiAddEmp").Enabled);
                Assert.True(Ui.Get<ToolStripMenuItem>(main, "tsmiChangePassword").Enabled);
                // boss lacks ShowAuthor, so its menu item stays off even for this fuller set of
                // rights.
                Assert.False(Ui.Get<ToolStripMenuItem>(main, "tsmiShowAuthors").Enabled);
            }
            using (var list = OpenList())
            {
                Assert.True(Ui.Get<DataGridViewColumn>(list, "dgvcInsEmpFullName").Visible);
                Assert.True(Ui.Get<DataGridViewColumn>(list, "dgvcLastUpdated").Visible);
                Assert.True(Ui.Get<ToolStripButton>(list, "tsBtnAddEmployee").Enabled);
            }
        }

        static System.Collections.Generic.List<string> ChangePassword(string oldPassword, string newPassword, string repeat)
        {
            using (var dialog = new frmChangePassword())
            {
                // A fresh dialog gets the three password boxes filled and Save pressed. The result
                // is compared with the expected UIResource messages.
                return Ui.Run(() => dialog.ShowDialog(), f =>
                {
                    if (!(f is frmChangePassword)) return DialogResult.OK;
                    Ui.Get<TextBox>(f, "tbOldPassword").Text = oldPassword;
                    Ui.Get<TextBox>(f, "tbNewPassword").Text = newPassword;
                    Ui.Get<TextBox>(f, "tbRepeatPassword").Text = repeat;
                    Ui.Click(f, "btnSave_Click");
                    return f.DialogResult == DialogResult.OK ? (DialogResult?)null : DialogResult.Cancel;
                });
            }
        }

        [Fact]
        public void ChangingOnesPasswordLetsTheNewOneLogIn()
        {
            AddEmployee("nour", true);
            Db.LogIn("nour", "pw");
            Assert.Equal(new[] { UIResource.SavedSuccessfully }, ChangePassword("pw", "n3w", "n3w"));
            // After the change, LogIn with the old pw returns null and the new one succeeds.
            // Employee 1 keeps admin, so only the changed employee's row was written.
            Assert.Null(InstantObject.employee.LogIn("nour", "pw"));
            Db.LogIn("nour", "n3w");
            Assert.Equal("nour", InstantObject.currEmployeeInfo.UserName);
            Assert.Equal("admin", Db.Scalar("SELECT Password FROM Employees WHERE EmpID = 1"));
        }

        [Fact]
        public void AWrongOldPasswordOrDifferentNewOnesGetAMessageAndChangeNothing()
        {
            // Admin differs from the stored admin only in letter case and is refused, so the
            // old-password check is case sensitive.
            Assert.Equal(new[] { UIResource.WrongOldPassword }, ChangePassword("Admin", "x", "x"));
            // A correct old password with two different new ones gives PasswordsDoNotMatch, and
            // admin stays stored.
            Assert.Equal(new[] { UIResource.PasswordsDoNotMatch }, ChangePassword("admin", "x", "y"));
            Assert.Equal("admin", Db.Scalar("SELECT Password FROM Employees WHERE EmpID = 1"));
        }
    }
}
