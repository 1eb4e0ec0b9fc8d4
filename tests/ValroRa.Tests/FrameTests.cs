/*
 * Drives the login dialog through Ui.Run, answering it with a user name and password. It then
 * checks the logged-in employee, the stored last-login time and the main menus the administrator
 * gets.
 */
using System.Windows.Forms;
using ValroRa.Classes;
using ValroRa.Forms;
using ValroRa.Forms.Security;
using ValroRa.Properties;
using Xunit;

namespace ValroRa.Tests
{
    public class FrameTests
    {
        /// <summary>
        /// Db.Reset rebuilds the database from the schema and logs the administrator in, so each
        /// test starts from the same rows.
        /// </summary>
        public FrameTests() { Db.Reset(); }

        static DialogResult? LogInWith(Form form, string user, string password)
        {
            if (form is frmLogin)
            {
                Ui.Get<TextBox>(form, "tbUserName").Text = user;
                Ui.Get<TextBox>(form, "tbPassword").Text = password;
                Ui.Call(form, "btnLogIn_Click", null, null);
                // After a good login the handler has set DialogResult to OK, so null lets the
                // dialog close itself; otherwise Cancel closes it so ShowDialog returns instead of
                // waiting.
                return form.DialogResult == DialogResult.OK ? (DialogResult?)null : DialogResult.Cancel;
            }
            // Any other modal, such as a message box, is answered OK.
            return DialogResult.OK;
        }

        [Fact]
        public void AdministratorLogsInAndTheMainMenusAreEnabled()
        {
            // Cleared so that only the login dialog can set it again; the wrong-password test
            // checks it is still null afterwards.
            InstantObject.currEmployeeInfo = null;
            var result = DialogResult.None;
            using (var login = new frmLogin())
            {
                Ui.Run(() => result = login.ShowDialog(), f => LogInWith(f, "admin", "admin"));
            }
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("admin", InstantObject.currEmployeeInfo.UserName);
            Assert.NotNull(Db.Scalar("SELECT LastLogIn FROM Employees WHERE EmpID = 1") as System.DateTime?);

            using (var main = new frmMain())
            {
                Ui.Call(main, "InitialForm");
                foreach (var item in new[] { "tsmiAddEmp", "tsmiShowBooks", "tsmiBackup", "tsmiForbiddenBorrowersUntilNowReport" })
                {
                    Assert.True(Ui.Get<ToolStripMenuItem>(main, item).Enabled, item);
                }
            }
        }

        [Fact]
        public void AWrongPasswordGetsAMessageAndTheLoginStays()
        {
            InstantObject.currEmployeeInfo = null;
            using (var login = new frmLogin())
            {
                var messages = Ui.Run(() => login.ShowDialog(), f => f is frmLogin ? LogInWith(f, "admin", "wrong") : DialogResult.OK);
                Assert.Equal(new[] { UIResource.LoginFailed }, messages);
                Assert.Null(InstantObject.currEmployeeInfo);
            }
        }
    }
}
