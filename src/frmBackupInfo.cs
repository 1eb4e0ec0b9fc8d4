/*
 * Backs up the database named by the application's connection string to an SQL file. The path can
 * be typed in or picked with a save dialog. Backup opens a MySQL connection and has MySqlBackup
 * export to the trimmed path. On success it shows a message and sets DialogResult to OK, which
 * closes the form when it is shown modally. On failure it shows the error and leaves the form
 * open.
 */
using System;
using System.Windows.Forms;
using MySqlConnector;
using ValroRa.Classes;
using ValroRa.Properties;

namespace ValroRa.Forms.Tools
{
    /// <summary>
    /// Writes the whole database of the settings file to an SQL file that the user picks.
    /// </summary>
    public class frmBackupInfo : frmBaseForm
    {
        public frmBackupInfo()
        {
            InitializeComponent();
        }

        #region Designer
        private Label lblFilePath;
        private TextBox tbFilePath;
        private Button btnBrowse;
        private Button btnBackup;
        private Button btnClose;

        private void InitializeComponent()
        {
            lblFilePath = new Label();
            tbFilePath = new TextBox();
            btnBrowse = new Button();
            btnBackup = new Button();
            btnClose = new Button();
            SuspendLayout();
            // 
            // lblFilePath
            // 
            lblFilePath.AutoSize = true;
            lblFilePath.Location = new System.Drawing.Point(12, 18);
            lblFilePath.Name = "lblFilePath";
            lblFilePath.Text = "Backup file:";
            // 
            // tbFilePath
            // 
            tbFilePath.Location = new System.Drawing.Point(100, 15);
            tbFilePath.Name = "tbFilePath";
            tbFilePath.Size = new System.Drawing.Size(300, 20);
            // 
            // btnBrowse
            // 
            btnBrowse.Location = new System.Drawing.Point(406, 13);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new System.Drawing.Size(32, 24);
            btnBrowse.Text = "...";
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            // 
            // btnBackup
            // 
            btnBackup.Image = Resources.database;
            btnBackup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnBackup.Location = new System.Drawing.Point(272, 52);
            btnBackup.Name = "btnBackup";
            btnBackup.Size = new System.Drawing.Size(80, 28);
            btnBackup.Text = "Backup";
            btnBackup.Click += new EventHandler(btnBackup_Click);
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new System.Drawing.Point(358, 52);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(80, 28);
            btnClose.Text = "Close";
            // 
            // frmBackupInfo
            // 
            AcceptButton = btnBackup;
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(450, 92);
            Controls.Add(lblFilePath);
            Controls.Add(tbFilePath);
            Controls.Add(btnBrowse);
            Controls.Add(btnBackup);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmBackupInfo";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Backup";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #region Methods
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The suggested name is stamped with the current time in yyyyMMdd_HHmm form, so two
            // backups made in the same minute get the same suggestion.
            using (var dialog = new SaveFileDialog { Filter = "SQL files (*.sql)|*.sql|All files (*.*)|*.*", FileName = "ValroRa_" + DateTime.Now.ToString("yyyyMMdd_HHmm") + ".sql" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    tbFilePath.Text = dialog.FileName;
                }
            }
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            try
            {
                using (var connection = new MySqlConnection(InstantObject.AppSettings.ConnectionString))
                using (var command = new MySqlCommand { Connection = connection })
                using (var backup = new MySqlBackup(command))
                {
                    // The connection must be open before ExportToFile runs. The using blocks
                    // dispose the backup, command and connection in reverse order.
                    connection.Open();
                    backup.ExportToFile(tbFilePath.Text.Trim());
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
                // Returning here skips the success message and keeps the form open.
                return;
            }
            ShowInfoMessage(UIResource.BackupDone);
            DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
