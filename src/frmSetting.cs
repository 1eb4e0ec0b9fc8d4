/*
 * Fills a two-column grid with every row from InstantObject.setting.GetSettings when the form
 * loads, with the name read-only and the value editable. On Save it sends one UpdateSetting call
 * per grid row with the name and the current cell text. Changed rows are not tracked, so each save
 * rewrites every setting. An exception stops the loop and shows its message, and rows already sent
 * stay updated. Success closes the dialog with DialogResult.OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValroRa.Classes;
using ValroRa.Model;
using ValroRa.Properties;

namespace ValroRa.Forms.Tools
{
    /// <summary>
    /// Lists the rows of the Settings table (such as the currency symbol that the book dialog
    /// shows beside the price) and saves their edited values.
    /// </summary>
    public class frmSetting : frmBaseForm
    {
        public frmSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Nothing clears the grid first, so this runs only once, from Load; a second call would
        /// add every setting again.
        /// </summary>
        private void Fill_dgvSettings()
        {
            try
            {
                foreach (DataRow settingRow in CheckAgainstLevel(InstantObject.setting.GetSettings()).Rows)
                {
                    int rowIndex = dgvSettings.Rows.Add();
                    dgvSettings[dgvcSettingName.Name, rowIndex].Value = settingRow["SettingName"];
                    // Convert.ToString turns a DBNull value into an empty string, so the cell
                    // always holds text.
                    dgvSettings[dgvcSettingValue.Name, rowIndex].Value = Convert.ToString(settingRow["SettingValue"]);
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        #region Designer
        private DataGridView dgvSettings;
        private DataGridViewTextBoxColumn dgvcSettingName;
        private DataGridViewTextBoxColumn dgvcSettingValue;
        private Button btnSave;
        private Button btnClose;

        private void InitializeComponent()
        {
            dgvSettings = new DataGridView();
            dgvcSettingName = new DataGridViewTextBoxColumn();
            dgvcSettingValue = new DataGridViewTextBoxColumn();
            btnSave = new Button();
            btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvSettings).BeginInit();
            SuspendLayout();
            // 
            // dgvSettings
            // 
            dgvSettings.AllowUserToAddRows = false;
            dgvSettings.AllowUserToDeleteRows = false;
            dgvSettings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvSettings.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvSettings.Columns.AddRange(new DataGridViewColumn[] { dgvcSettingName, dgvcSettingValue });
            dgvSettings.Location = new System.Drawing.Point(12, 12);
            dgvSettings.Name = "dgvSettings";
            dgvSettings.RowHeadersVisible = false;
            dgvSettings.Size = new System.Drawing.Size(360, 150);
            // 
            // dgvcSettingName
            // 
            dgvcSettingName.HeaderText = "Setting";
            dgvcSettingName.Name = "dgvcSettingName";
            dgvcSettingName.ReadOnly = true;
            // 
            // dgvcSettingValue
            // 
            dgvcSettingValue.HeaderText = "Value";
            dgvcSettingValue.Name = "dgvcSettingValue";
            // 
            // btnSave
            // 
            btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSave.Image = Resources.save2;
            btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSave.Location = new System.Drawing.Point(206, 172);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(80, 28);
            btnSave.Text = "Save";
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new System.Drawing.Point(292, 172);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(80, 28);
            btnClose.Text = "Close";
            // 
            // frmSetting
            // 
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(384, 212);
            Controls.Add(dgvSettings);
            Controls.Add(btnSave);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSetting";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Settings";
            Load += new EventHandler(frmSetting_Load);
            ((System.ComponentModel.ISupportInitialize)dgvSettings).EndInit();
            ResumeLayout(false);
        }
        #endregion

        #region Methods
        private void frmSetting_Load(object sender, EventArgs e)
        {
            Fill_dgvSettings();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited; without this, a value typed but not yet left
            // would not be saved.
            dgvSettings.EndEdit();
            try
            {
                foreach (DataGridViewRow row in dgvSettings.Rows)
                {
                    // SettingName identifies the row to change, and NewSettingValue is the cell
                    // text, which can be an empty string.
                    InstantObject.setting.UpdateSetting(new SettingInfo
                    {
                        SettingName = Convert.ToString(row.Cells[dgvcSettingName.Name].Value),
                        NewSettingValue = Convert.ToString(row.Cells[dgvcSettingValue.Name].Value)
                    });
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
                return;
            }
            ShowInfoMessage(UIResource.SavedSuccessfully);
            DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
