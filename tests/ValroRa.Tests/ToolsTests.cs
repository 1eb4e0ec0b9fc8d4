/*
 * Works the Settings, Backup, Restore and interface-language menus of frmMain through Ui.Run. It
 * checks their effect in the database, in a newly built form, or in the saved settings file. Each
 * instance gets its own temp file path, used as the backup file and, in the language test, as the
 * settings file; Dispose deletes it. RunTool fills and clicks the backup and restore dialogs and
 * answers the message boxes they raise with a chosen result, which decides whether a restore is
 * confirmed.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ValroRa.Classes;
using ValroRa.Forms;
using ValroRa.Forms.Tools;
using ValroRa.Properties;
using Xunit;

namespace ValroRa.Tests
{
    public class ToolsTests : IDisposable
    {
        /// <summary>
        /// A GUID in the name keeps the paths of separate test instances apart; xUnit builds one
        /// instance per test.
        /// </summary>
        readonly string backupFile = Path.Combine(Path.GetTempPath(), "valrora_tools_" + Guid.NewGuid().ToString("N") + ".sql");

        public ToolsTests() { Db.Reset(); }

        /// <summary>
        /// File.Delete does not throw when the file was never written.
        /// </summary>
        public void Dispose() { File.Delete(backupFile); }

        static int AddBook(string name)
        {
            // Each call adds its own publisher, so the book's PublisherID points at a row that
            // exists.
            int publisherID = DAL.DataAccess.Insert("INSERT INTO Publishers (PublisherName, EmpID) VALUES ('P', 1)");
            // The value DataAccess.Insert returns is used by the callers as the new book's ID.
            return DAL.DataAccess.Insert("INSERT INTO Books (BookName, LangID, PublisherID, EmpID) VALUES (@p0, 1, @p1, 1)", name, publisherID);
        }

        /// <summary>
        /// COUNT(*) comes back boxed; Convert.ToInt64 accepts it whatever integral type the driver
        /// returns.
        /// </summary>
        static long BookCount() { return Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM Books")); }

        /// <summary>
        /// Opens a tool dialog from the main menu, puts the file name in it, clicks its button and
        /// answers every message box with answer; returns the message texts.
        /// </summary>
        static System.Collections.Generic.List<string> RunTool(frmMain main, string menuHandler, string fileName, string button, DialogResult answer)
        {
            return Ui.Run(() => Ui.Click(main, menuHandler), form =>
            {
                if (form is frmBackupInfo || form is frmRestoreInfo)
                {
                    Ui.Get<TextBox>(form, "tbFilePath").Text = fileName;
                    Ui.Click(form, button);
                    // As with the login dialog: when the button has set DialogResult to OK the
                    // dialog closes itself; otherwise Cancel closes it so the menu handler
                    // returns.
                    return form.DialogResult == DialogResult.OK ? (DialogResult?)null : DialogResult.Cancel;
                }
                // Every other modal here is a message box and gets answer, so Yes confirms a
                // restore and No declines it.
                return answer;
            });
        }

        [Fact]
        public void TheCurrencySymbolSavedInSettingsShowsInTheBookDialog()
        {
            using (var main = new frmMain())
            {
                var messages = Ui.Run(() => Ui.Click(main, "tsmiShowSetting_Click"), form =>
                {
                    if (!(form is frmSetting)) return DialogResult.OK;
                    var grid = Ui.Get<DataGridView>(form, "dgvSettings");
                    var row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["dgvcSettingName"].Value == "CurrencySymbol");
                    Assert.Equal("$", row.Cells["dgvcSettingValue"].Value);
                    // The cell is edited directly, so btnSave_Click must take the new value from
                    // the grid.
                    row.Cells["dgvcSettingValue"].Value = "€";
                    Ui.Click(form, "btnSave_Click");
                    // null leaves the settings dialog to close itself after the save.
                    return null;
                });
                Assert.Equal(new[] { UIResource.SavedSuccessfully }, messages);
            }
            Assert.Equal("€", Db.Scalar("SELECT SettingValue FROM Settings WHERE SettingName = 'CurrencySymbol'"));
            using (var book = new frmAddEditBook())
            {
                // A newly built frmAddEditBook shows the saved "€" in lblCurrencySymbol.
                Assert.Equal("€", Ui.Get<Label>(book, "lblCurrencySymbol").Text);
            }
        }

        [Fact]
        public void ABackupBringsADeletedBookBackOnRestore()
        {
            // A non-ASCII name checks that the text comes back unchanged after backup and restore.
            int bookID = AddBook("كتاب محفوظ");
            using (var main = new frmMain())
            {
                Assert.Equal(new[] { UIResource.BackupDone }, RunTool(main, "tsmiBackup_Click", backupFile, "btnBackup_Click", DialogResult.OK));
                InstantObject.book.DelBook(bookID);
                // Db.Reset leaves Books empty, so the count drops to 0 after the delete, and a row
                // found afterwards can only have come from the restore.
                Assert.Equal(0, BookCount());

                var messages = RunTool(main, "tsmiRestore_Click", backupFile, "btnRestore_Click", DialogResult.Yes);
                Assert.Equal(new[] { UIResource.RestoreConfirmation, UIResource.RestoreDone }, messages);
            }
            Assert.Equal("كتاب محفوظ", Db.Scalar("SELECT BookName FROM Books WHERE BookID = " + bookID));
        }

        [Fact]
        public void RestoreChangesNothingForAFileThatIsNotABackupOrWhenNotConfirmed()
        {
            AddBook("Kept");
            using (var main = new frmMain())
            {
                RunTool(main, "tsmiBackup_Click", backupFile, "btnBackup_Click", DialogResult.OK);
                AddBook("Added after the backup");

                File.WriteAllText(backupFile + ".txt", "Shelf list: Emma; Persuasion;");
                try
                {
                    // Not a backup: the import fails with its error, and nothing is restored.
                    var messages = RunTool(main, "tsmiRestore_Click", backupFile + ".txt", "btnRestore_Click", DialogResult.Yes);
                    // The confirmation is answered Yes, so the second message comes from the
                    // failed import.
                    Assert.Equal(2, messages.Count);
                    Assert.Equal(UIResource.RestoreConfirmation, messages[0]);
                    Assert.NotEqual(UIResource.RestoreDone, messages[1]);
                }
                finally { File.Delete(backupFile + ".txt"); }
                // Had the backup been applied, only "Kept" would remain and the count would be 1.
                Assert.Equal(2, BookCount());

                // A real backup, but the confirmation is answered No.
                Assert.Equal(new[] { UIResource.RestoreConfirmation }, RunTool(main, "tsmiRestore_Click", backupFile, "btnRestore_Click", DialogResult.No));
                // Answering No must leave both books in place as well.
                Assert.Equal(2, BookCount());
            }
        }

        [Fact]
        public void TheChosenLanguageIsSavedAndGivesArabicTextsAfterARestart()
        {
            // Saved so that finally can put back the settings file path, the settings object and
            // its language for later tests.
            string savedFileName = AppConfig.AppSettingFileName;
            var savedSettings = InstantObject.AppSettings;
            var savedLanguage = savedSettings.InterfaceLanguage;
            // Settings are written to the temp file instead, so the usual settings file is left
            // untouched.
            AppConfig.AppSettingFileName = backupFile;
            try
            {
                using (var main = new frmMain())
                {
                    // No to the restart question: the choice is saved all the same.
                    var messages = Ui.Run(() => Ui.Click(main, "tsmnuInterLangArabic_Click"), f => DialogResult.No);
                    // The only message is the restart question; it is answered No, yet the file
                    // below still records the choice.
                    Assert.Single(messages);
                }
                Assert.Contains("<InterfaceLanguage>Arabic</InterfaceLanguage>", File.ReadAllText(backupFile));

                // What Program.Main does on the next start.
                InstantObject.AppSettings = new AppSettings();
                CommonFunctions.LoadAppSettings(AppConfig.AppSettingFileName);
                CommonFunctions.InitilizeCulture();
                Assert.Equal("ar", Thread.CurrentThread.CurrentUICulture.Name);
                Assert.Equal("سؤال", UIResource.Question);
                using (var main = new frmMain())
                {
                    Assert.Equal("ملف", Ui.Get<ToolStripMenuItem>(main, "tsmiMain").Text);
                    Assert.Equal(RightToLeft.Yes, main.RightToLeft);
                    Assert.True(main.RightToLeftLayout);

                    // Switching back to English writes the file again before the second simulated
                    // restart.
                    Ui.Run(() => Ui.Click(main, "tsmnuInterLangEnglish_Click"), f => DialogResult.No);
                }
                InstantObject.AppSettings = new AppSettings();
                CommonFunctions.LoadAppSettings(AppConfig.AppSettingFileName);
                CommonFunctions.InitilizeCulture();
                Assert.Equal("Question", UIResource.Question);
                using (var main = new frmMain())
                {
                    Assert.Equal("File", Ui.Get<ToolStripMenuItem>(main, "tsmiMain").Text);
                    Assert.Equal(RightToLeft.No, main.RightToLeft);
                }
            }
            finally
            {
                AppConfig.AppSettingFileName = savedFileName;
                InstantObject.AppSettings = savedSettings;
                // The first click changed this same object, which was still
                // InstantObject.AppSettings at the time, so its language is set back as well.
                savedSettings.InterfaceLanguage = savedLanguage;
                // Rebuilds the culture from the restored settings so later tests don't run with
                // Arabic resources.
                CommonFunctions.InitilizeCulture();
            }
        }
    }
}
