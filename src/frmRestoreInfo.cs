/*
 * Restores a MySQL database from a file chosen by path. The browse button only fills the path box.
 * Restore asks for confirmation, opens a connection with the settings' connection string and
 * imports the file through MySqlBackup. Any exception, including the import's stored LastError, is
 * shown and leaves the dialog open. On success a message is shown and the dialog closes with
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using MySqlConnector;
using ValroRa.Classes;
using ValroRa.Properties;

namespace ValroRa.Forms.Tools
{
    /// <summary>
    /// Loads a file written by frmBackupInfo back into the database of the settings file, after
    /// a confirmation. The current tables are replaced by those of the file.
    /// </summary>
    public class frmRestoreInfo : frmBaseForm
    {
        public frmRestoreInfo()
        {
            InitializeComponent();
        }

        #region Designer
        private Label lblFilePath;
        private TextBox tbFilePath;
        private Button btnBrowse;
        private Button btnRestore;
        private Button btnClose;

        private void InitializeComponent()
        {
            lblFilePath = new Label();
            tbFilePath = new TextBox();
            btnBrowse = new Button();
            btnRestore = new Button();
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
            // btnRestore
            // 
            btnRestore.Image = Resources.database2;
            btnRestore.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnRestore.Location = new System.Drawing.Point(272, 52);
            btnRestore.Name = "btnRestore";
            btnRestore.Size = new System.Drawing.Size(80, 28);
            btnRestore.Text = "Restore";
            btnRestore.Click += new EventHandler(btnRestore_Click);
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new System.Drawing.Point(358, 52);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(80, 28);
            btnClose.Text = "Close";
            // 
            // frmRestoreInfo
            // 
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(450, 92);
            Controls.Add(lblFilePath);
            Controls.Add(tbFilePath);
            Controls.Add(btnBrowse);
            Controls.Add(btnRestore);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmRestoreInfo";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Restore";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #region Methods
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The .sql filter comes first, so it is the one selected when the dialog opens.
            using (var dialog = new OpenFileDialog { Filter = "SQL files (*.sql)|*.sql|All files (*.*)|*.*" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    tbFilePath.Text = dialog.FileName;
                }
            }
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            // Only a No answer stops here; any other result goes on to the restore.
            if (ShowQuestionMessage(UIResource.RestoreConfirmation) == DialogResult.No)
            {
                return;
            }
            try
            {
                using (var connection = new MySqlConnection(InstantObject.AppSettings.ConnectionString))
                using (var command = new MySqlCommand { Connection = connection })
                using (var backup = new MySqlBackup(command))
                {
                    // The command's connection must be open before the import, which runs the
                    // file's statements over it.
                    connection.Open();
                    backup.ImportFromFile(tbFilePath.Text.Trim());
                    // The import keeps a failed statement's error in LastError instead of throwing it.
                    if (backup.LastError != null)
                        throw backup.LastError;
                }
            }
            catch (Exception ex)
            {
                // Any exception ends here and leaves the dialog open, so the user can fix the path
                // and retry.
                ShowErrorMessage(ex.Message);
                return;
            }
            ShowInfoMessage(UIResource.RestoreDone);
            DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
