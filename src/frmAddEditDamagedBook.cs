/*
 * Records how many copies of a book are damaged, with a note, either as a new record or by editing
 * an existing one. The caller opens the form through ShowAddingDialog or ShowEditingDialog, which
 * set IsEditing and return the ShowDialog result. btnSave_Click reads IsEditing to choose between
 * AddDestructiveBook and UpdateDestructiveBook. The record travels in the shared
 * InstantObject.destructiveBookInfo: editing loads it, and saving fills it from the controls
 * before passing it on. After an add, an owning frmDamagedBooks is given the book's ID so it can
 * show the new row.
 */
using System;
using System.Windows.Forms;
using ValroRa.Classes;
using ValroRa.Properties;

namespace ValroRa.Forms
{
    public class frmAddEditDamagedBook : frmBaseForm
    {
        /// <summary>
        /// Set by the two Show methods before the dialog opens, and read on save to choose update
        /// over add.
        /// </summary>
        private bool IsEditing;

        public frmAddEditDamagedBook()
        {
            InitializeComponent();
            cmbBook.DisplayMember = "BookName";
            cmbBook.ValueMember = "BookID";
            // The book list is bound once, in the constructor, and its items are shown by BookName
            // and keyed by BookID.
            cmbBook.DataSource = InstantObject.book.GetBooks();
        }

        public DialogResult ShowAddingDialog()
        {
            // No book is preselected, so save refuses to run until the user picks one.
            cmbBook.SelectedIndex = -1;
            IsEditing = false;
            return ShowDialog();
        }

        /// <summary>
        /// The book is the record's key, so it cannot be changed while editing.
        /// </summary>
        public DialogResult ShowEditingDialog(int bookID)
        {
            try
            {
                InstantObject.destructiveBookInfo = InstantObject.destructiveBook.GetDestructiveBook(bookID);
            }
            catch (Exception ex) { ShowErrorMessage(ex.Message); }
            this.Text = UIResource.EditInformation;
            cmbBook.SelectedValue = bookID;
            cmbBook.Enabled = false;
            nudQTY.Value = InstantObject.destructiveBookInfo.QTY;
            tbDescription.Text = InstantObject.destructiveBookInfo.Description;
            // Save is enabled only for admins or holders of ModifyBook, so other users can view
            // the record but not store changes.
            btnSave.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.ModifyBook);
            IsEditing = true;
            return ShowDialog();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cmbBook.SelectedIndex == -1)
            {
                ShowInfoMessage(UIResource.SelectBook);
                cmbBook.Select();
                return;
            }
            // SelectedValue holds the BookID of the chosen item because ValueMember is set to
            // BookID.
            InstantObject.destructiveBookInfo.BookID = Convert.ToInt32(cmbBook.SelectedValue);
            InstantObject.destructiveBookInfo.QTY = (int)nudQTY.Value;
            InstantObject.destructiveBookInfo.Description = tbDescription.Text.Trim();
            InstantObject.destructiveBookInfo.EmpID = InstantObject.currEmployeeInfo.EmpID;
            InstantObject.destructiveBookInfo.LastUpdated = DateTime.Now;
            try
            {
                if (IsEditing)
                {
                    InstantObject.destructiveBook.UpdateDestructiveBook(InstantObject.destructiveBookInfo);
                }
                else
                {
                    InstantObject.destructiveBook.AddDestructiveBook(InstantObject.destructiveBookInfo);
                    if (Owner is frmDamagedBooks)
                        ((frmDamagedBooks)Owner).AddNewRow(InstantObject.destructiveBookInfo.BookID);
                }
                // Setting DialogResult closes the modal dialog; after an exception it stays open
                // so the user can retry.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex) { ShowErrorMessage(ex.Message); }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region Designer
        private Label lblBook;
        private ComboBox cmbBook;
        private Label lblQTY;
        private NumericUpDown nudQTY;
        private Label lblDescription;
        private TextBox tbDescription;
        private Button btnSave;
        private Button btnClose;

        private void InitializeComponent()
        {
            lblBook = new Label();
            cmbBook = new ComboBox();
            lblQTY = new Label();
            nudQTY = new NumericUpDown();
            lblDescription = new Label();
            tbDescription = new TextBox();
            btnSave = new Button();
            btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)nudQTY).BeginInit();
            SuspendLayout();
            // 
            // lblBook
            // 
            lblBook.AutoSize = true;
            lblBook.Location = new System.Drawing.Point(12, 15);
            lblBook.Name = "lblBook";
            lblBook.Text = "Book:";
            // 
            // cmbBook
            // 
            cmbBook.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBook.Location = new System.Drawing.Point(120, 12);
            cmbBook.Name = "cmbBook";
            cmbBook.Size = new System.Drawing.Size(250, 21);
            // 
            // lblQTY
            // 
            lblQTY.AutoSize = true;
            lblQTY.Location = new System.Drawing.Point(12, 45);
            lblQTY.Name = "lblQTY";
            lblQTY.Text = "Damaged copies:";
            // 
            // nudQTY
            // 
            nudQTY.Location = new System.Drawing.Point(120, 42);
            nudQTY.Maximum = 1000;
            nudQTY.Minimum = 1;
            nudQTY.Name = "nudQTY";
            nudQTY.Size = new System.Drawing.Size(80, 21);
            nudQTY.Value = 1;
            // 
            // lblDescription
            // 
            lblDescription.AutoSize = true;
            lblDescription.Location = new System.Drawing.Point(12, 75);
            lblDescription.Name = "lblDescription";
            lblDescription.Text = "Description:";
            // 
            // tbDescription
            // 
            tbDescription.Location = new System.Drawing.Point(120, 72);
            tbDescription.MaxLength = 255;
            tbDescription.Multiline = true;
            tbDescription.Name = "tbDescription";
            tbDescription.Size = new System.Drawing.Size(250, 60);
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(214, 145);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(75, 25);
            btnSave.Text = "Save";
            btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(295, 145);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 25);
            btnClose.Text = "Cancel";
            btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // frmAddEditDamagedBook
            // 
            AcceptButton = btnSave;
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(384, 182);
            Controls.Add(lblBook);
            Controls.Add(cmbBook);
            Controls.Add(lblQTY);
            Controls.Add(nudQTY);
            Controls.Add(lblDescription);
            Controls.Add(tbDescription);
            Controls.Add(btnSave);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAddEditDamagedBook";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Damaged copies";
            ((System.ComponentModel.ISupportInitialize)nudQTY).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
