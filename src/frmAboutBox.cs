/*
 * Fills an about dialog from the running assembly: its title attribute gives the product name and
 * window caption, and its version gives the version line.
 */
using System.Reflection;
using System.Windows.Forms;
using ValroRa.Classes;

namespace ValroRa.Forms
{
    /// <summary>
    /// Shows the program's name and version as the assembly states them.
    /// </summary>
    public class frmAboutBox : frmBaseForm
    {
        public frmAboutBox()
        {
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            lblProductName.Text = assembly.GetCustomAttribute<AssemblyTitleAttribute>().Title;
            lblVersion.Text = "Version " + assembly.GetName().Version;
            Text = "About " + lblProductName.Text;
        }

        #region Designer
        private PictureBox pbLogo;
        private Label lblProductName;
        private Label lblVersion;
        /// <summary>
        /// Set as both AcceptButton and CancelButton, so Enter and Escape both close the dialog
        /// with OK.
        /// </summary>
        private Button btnOK;

        private void InitializeComponent()
        {
            pbLogo = new PictureBox();
            lblProductName = new Label();
            lblVersion = new Label();
            btnOK = new Button();
            ((System.ComponentModel.ISupportInitialize)pbLogo).BeginInit();
            SuspendLayout();
            // 
            // pbLogo
            // 
            pbLogo.Image = Properties.Resources.books3;
            pbLogo.Location = new System.Drawing.Point(12, 12);
            pbLogo.Name = "pbLogo";
            pbLogo.Size = new System.Drawing.Size(64, 64);
            pbLogo.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // lblProductName
            // 
            lblProductName.AutoSize = true;
            lblProductName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            lblProductName.Location = new System.Drawing.Point(90, 18);
            lblProductName.Name = "lblProductName";
            // 
            // lblVersion
            // 
            lblVersion.AutoSize = true;
            lblVersion.Location = new System.Drawing.Point(92, 50);
            lblVersion.Name = "lblVersion";
            // 
            // btnOK
            // 
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new System.Drawing.Point(212, 88);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(80, 28);
            btnOK.Text = "OK";
            // 
            // frmAboutBox
            // 
            AcceptButton = btnOK;
            CancelButton = btnOK;
            ClientSize = new System.Drawing.Size(304, 128);
            Controls.Add(pbLogo);
            Controls.Add(lblProductName);
            Controls.Add(lblVersion);
            Controls.Add(btnOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAboutBox";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)pbLogo).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
