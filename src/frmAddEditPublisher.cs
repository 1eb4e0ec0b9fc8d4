/*
 * Edits or adds a publisher, sharing the record through InstantObject.publisherInfo.
 * ShowEditingDialog loads the row into that object and the text boxes. btnSave_Click requires a
 * name, starts a new PublisherInfo only when adding, fills it from the boxes and the current
 * employee, and calls UpdatePublisher or AddPublisher depending on IsEditing. An edit closes with
 * OK, while an add reports success, passes the new ID to an owning frmPublishers and empties the
 * boxes for the next entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValroRa.Classes;
using ValroRa.Model;
using ValroRa.Properties;

namespace ValroRa.Forms
{
    /// <summary>
    /// Adds or edits one publisher. frmPublishers shows it with plain ShowDialog to add, so a
    /// dialog shown without ShowEditingDialog adds.
    /// </summary>
    public class frmAddEditPublisher : frmBaseForm
    {
        private bool IsEditing;
        /// <summary>
        /// Zero unless an edit set it; an add writes zero into the new record before AddPublisher's
        /// returned key replaces it.
        /// </summary>
        private int PublisherID;

        public frmAddEditPublisher()
        {
            InitializeComponent();
        }

        public DialogResult ShowAddingDialog()
        {
            IsEditing = false;
            return ShowDialog();
        }

        /// <summary>
        /// Loads the publisher (with its book counts) into InstantObject.publisherInfo and the
        /// boxes; save writes it back.
        /// </summary>
        public DialogResult ShowEditingDialog(int id)
        {
            IsEditing = true;
            PublisherID = id;
            InstantObject.publisherInfo = InstantObject.publisher.GetPublisher(id);
            tbPublisherName.Text = InstantObject.publisherInfo.PublisherName;
            tbPhone1.Text = InstantObject.publisherInfo.Phone1;
            tbPhone2.Text = InstantObject.publisherInfo.Phone2;
            tbEmail.Text = InstantObject.publisherInfo.Email;
            tbWebSite.Text = InstantObject.publisherInfo.WebSite;
            tbAddress.Text = InstantObject.publisherInfo.Address;
            return ShowDialog();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A name made only of spaces counts as empty, since the text is trimmed before the
            // check.
            if (tbPublisherName.Text.Trim() == "")
            {
                ShowInfoMessage(UIResource.RequiredField);
                tbPublisherName.Select();
                return;
            }

            // Adding starts from an empty record; editing keeps the loaded one (its book counts).
            if (!IsEditing)
            {
                InstantObject.publisherInfo = new PublisherInfo();
            }
            InstantObject.publisherInfo.PublisherID = PublisherID;
            InstantObject.publisherInfo.PublisherName = tbPublisherName.Text.Trim();
            InstantObject.publisherInfo.Phone1 = tbPhone1.Text.Trim();
            InstantObject.publisherInfo.Phone2 = tbPhone2.Text.Trim();
            InstantObject.publisherInfo.Email = tbEmail.Text.Trim();
            InstantObject.publisherInfo.WebSite = tbWebSite.Text.Trim();
            InstantObject.publisherInfo.Address = tbAddress.Text.Trim();
            InstantObject.publisherInfo.EmpID = InstantObject.currEmployeeInfo.EmpID;
            InstantObject.publisherInfo.UpdateBy = InstantObject.currEmployeeInfo.FullName;
            InstantObject.publisherInfo.LastUpdated = DateTime.Now;

            try
            {
                if (IsEditing)
                {
                    InstantObject.publisher.UpdatePublisher(InstantObject.publisherInfo);
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // The returned key is stored back so the owner's new row and the record both
                    // carry the real ID.
                    InstantObject.publisherInfo.PublisherID = InstantObject.publisher.AddPublisher(InstantObject.publisherInfo);
                    if (Owner is frmPublishers)
                    {
                        ((frmPublishers)Owner).AddNewRow(InstantObject.publisherInfo.PublisherID);
                    }
                    // The dialog stays open, emptied, for the next publisher.
                    foreach (Control control in Controls)
                    {
                        // Only direct children are scanned, and every text box here is added
                        // straight to Controls, so all six are emptied.
                        if (control is TextBox) control.Text = "";
                    }
                    // Focus returns to the required name box before the success message shows.
                    tbPublisherName.Select();
                    ShowInfoMessage(UIResource.SavedSuccessfully);
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        #region Designer
        private Label lblPublisherName;
        private Label lblPhone1;
        private Label lblPhone2;
        private Label lblEmail;
        private Label lblWebSite;
        private Label lblAddress;
        private TextBox tbPublisherName;
        private TextBox tbPhone1;
        private TextBox tbPhone2;
        private TextBox tbEmail;
        private TextBox tbWebSite;
        private TextBox tbAddress;
        private Button btnSave;
        private Button btnClose;

        private void InitializeComponent()
        {
            lblPublisherName = new Label();
            lblPhone1 = new Label();
            lblPhone2 = new Label();
            lblEmail = new Label();
            lblWebSite = new Label();
            lblAddress = new Label();
            tbPublisherName = new TextBox();
            tbPhone1 = new TextBox();
            tbPhone2 = new TextBox();
            tbEmail = new TextBox();
            tbWebSite = new TextBox();
            tbAddress = new TextBox();
            btnSave = new Button();
            btnClose = new Button();
            SuspendLayout();
            // 
            // labels
            // 
            lblPublisherName.AutoSize = true;
            lblPublisherName.Location = new Point(12, 15);
            lblPublisherName.Text = "Name *";
            lblPhone1.AutoSize = true;
            lblPhone1.Location = new Point(12, 45);
            lblPhone1.Text = "Phone 1";
            lblPhone2.AutoSize = true;
            lblPhone2.Location = new Point(12, 75);
            lblPhone2.Text = "Phone 2";
            lblEmail.AutoSize = true;
            lblEmail.Location = new Point(12, 105);
            lblEmail.Text = "Email";
            lblWebSite.AutoSize = true;
            lblWebSite.Location = new Point(12, 135);
            lblWebSite.Text = "Website";
            lblAddress.AutoSize = true;
            lblAddress.Location = new Point(12, 165);
            lblAddress.Text = "Address";
            // 
            // text boxes
            // 
            tbPublisherName.Location = new Point(110, 12);
            tbPublisherName.Size = new Size(250, 20);
            tbPhone1.Location = new Point(110, 42);
            tbPhone1.Size = new Size(250, 20);
            tbPhone2.Location = new Point(110, 72);
            tbPhone2.Size = new Size(250, 20);
            tbEmail.Location = new Point(110, 102);
            tbEmail.Size = new Size(250, 20);
            tbWebSite.Location = new Point(110, 132);
            tbWebSite.Size = new Size(250, 20);
            tbAddress.Location = new Point(110, 162);
            tbAddress.Multiline = true;
            tbAddress.Size = new Size(250, 50);
            // 
            // btnSave
            // 
            btnSave.Location = new Point(190, 230);
            btnSave.Size = new Size(80, 28);
            btnSave.Text = "Save";
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(280, 230);
            btnClose.Size = new Size(80, 28);
            btnClose.Text = "Close";
            // 
            // frmAddEditPublisher
            // 
            AcceptButton = btnSave;
            CancelButton = btnClose;
            ClientSize = new Size(375, 270);
            Controls.AddRange(new Control[] { lblPublisherName, tbPublisherName, lblPhone1, tbPhone1, lblPhone2, tbPhone2,
                lblEmail, tbEmail, lblWebSite, tbWebSite, lblAddress, tbAddress, btnSave, btnClose });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAddEditPublisher";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Publisher";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
