/*
 * Shows one dialog in two modes. ShowAddingDialog leaves both lists unselected, while
 * ShowEditingDialog records the borrower and book IDs and disables both lists; that has to happen
 * before the Load handler reads those IDs. On Load the lists are bound and, when editing, the
 * stored reservation is fetched into the shared InstantObject.bookedBookInfo and shown. Save
 * checks the choices and dates, writes the form's values into that same shared object, and then
 * updates or adds it; a new reservation is also passed by its IDs to an owning frmBookedBooks.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ValroRa.Classes;
using ValroRa.Properties;

namespace ValroRa.Forms
{
    /// <summary>
    /// Adds a reservation (borrower, book, start date, optional end date) or edits its dates.
    /// </summary>
    public class frmAddEditBookedBook : frmBaseForm
    {
        /// <summary>
        /// Set by the Show... method before ShowDialog, because the Load handler raised inside
        /// ShowDialog reads it; Load and Save both branch on it.
        /// </summary>
        bool _IsEditing;
        /// <summary>
        /// Set only by ShowEditingDialog, together with _BookID; in adding mode both stay 0 and are
        /// not read.
        /// </summary>
        int _BorrowerID;
        int _BookID;

        public frmAddEditBookedBook()
        {
            InitializeComponent();
        }

        bool IsEditing
        {
            get { return _IsEditing; }
            set { _IsEditing = value; }
        }

        int BorrowerID
        {
            get { return _BorrowerID; }
            set { _BorrowerID = value; }
        }

        int BookID
        {
            get { return _BookID; }
            set { _BookID = value; }
        }

        public DialogResult ShowAddingDialog()
        {
            // Must be set before ShowDialog, since Load runs during that call.
            IsEditing = false;
            Text = "Add a reservation";
            return ShowDialog();
        }

        /// <summary>
        /// The borrower and the book are the reservation's key: only its dates can be edited.
        /// </summary>
        public DialogResult ShowEditingDialog(int borrowerID, int bookID)
        {
            IsEditing = true;
            BorrowerID = borrowerID;
            BookID = bookID;
            Text = "Edit a reservation";
            // The disabled lists still show the values selected on Load, so Save reads the
            // unchanged key back from them.
            cmbBorrower.Enabled = false;
            cmbBook.Enabled = false;
            return ShowDialog();
        }

        #region Designer
        private Label lblBorrower;
        private ComboBox cmbBorrower;
        private Label lblBook;
        private ComboBox cmbBook;
        private Label lblStartBookedDate;
        private DateTimePicker dtpStartBookedDate;
        private Label lblEndBookedDate;
        private DateTimePicker dtpEndBookedDate;
        private Button btnSave;
        private Button btnCancel;

        private void InitializeComponent()
        {
            lblBorrower = new Label();
            cmbBorrower = new ComboBox();
            lblBook = new Label();
            cmbBook = new ComboBox();
            lblStartBookedDate = new Label();
            dtpStartBookedDate = new DateTimePicker();
            lblEndBookedDate = new Label();
            dtpEndBookedDate = new DateTimePicker();
            btnSave = new Button();
            btnCancel = new Button();
            SuspendLayout();
            // 
            // lblBorrower
            // 
            lblBorrower.AutoSize = true;
            lblBorrower.Location = new System.Drawing.Point(15, 23);
            lblBorrower.Name = "lblBorrower";
            lblBorrower.Text = "Borrower";
            // 
            // cmbBorrower
            // 
            cmbBorrower.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBorrower.Location = new System.Drawing.Point(110, 20);
            cmbBorrower.Name = "cmbBorrower";
            cmbBorrower.Size = new System.Drawing.Size(330, 21);
            // 
            // lblBook
            // 
            lblBook.AutoSize = true;
            lblBook.Location = new System.Drawing.Point(15, 58);
            lblBook.Name = "lblBook";
            lblBook.Text = "Book";
            // 
            // cmbBook
            // 
            cmbBook.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBook.Location = new System.Drawing.Point(110, 55);
            cmbBook.Name = "cmbBook";
            cmbBook.Size = new System.Drawing.Size(330, 21);
            // 
            // lblStartBookedDate
            // 
            lblStartBookedDate.AutoSize = true;
            lblStartBookedDate.Location = new System.Drawing.Point(15, 93);
            lblStartBookedDate.Name = "lblStartBookedDate";
            lblStartBookedDate.Text = "Start date";
            // 
            // dtpStartBookedDate
            // 
            dtpStartBookedDate.Format = DateTimePickerFormat.Short;
            dtpStartBookedDate.Location = new System.Drawing.Point(110, 90);
            dtpStartBookedDate.Name = "dtpStartBookedDate";
            dtpStartBookedDate.Size = new System.Drawing.Size(150, 20);
            // 
            // lblEndBookedDate
            // 
            lblEndBookedDate.AutoSize = true;
            lblEndBookedDate.Location = new System.Drawing.Point(15, 128);
            lblEndBookedDate.Name = "lblEndBookedDate";
            lblEndBookedDate.Text = "End date";
            // 
            // dtpEndBookedDate
            // 
            dtpEndBookedDate.Checked = false;
            dtpEndBookedDate.Format = DateTimePickerFormat.Short;
            dtpEndBookedDate.Location = new System.Drawing.Point(110, 125);
            dtpEndBookedDate.Name = "dtpEndBookedDate";
            dtpEndBookedDate.ShowCheckBox = true;
            dtpEndBookedDate.Size = new System.Drawing.Size(150, 20);
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(270, 170);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(80, 25);
            btnSave.Text = "Save";
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(360, 170);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(80, 25);
            btnCancel.Text = "Cancel";
            // 
            // frmAddEditBookedBook
            // 
            AcceptButton = btnSave;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(460, 210);
            Controls.AddRange(new Control[] { lblBorrower, cmbBorrower, lblBook, cmbBook, lblStartBookedDate, dtpStartBookedDate, lblEndBookedDate, dtpEndBookedDate, btnSave, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAddEditBookedBook";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += new EventHandler(frmAddEditBookedBook_Load);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #region Events
        private void frmAddEditBookedBook_Load(object sender, EventArgs e)
        {
            try
            {
                cmbBorrower.DisplayMember = "FullName";
                cmbBorrower.ValueMember = "BorrowerID";
                // ToList gives the list an IList, which ComboBox.DataSource accepts.
                cmbBorrower.DataSource = InstantObject.borrower.GetAllBorrowers().ToList();
                cmbBook.DisplayMember = "BookName";
                cmbBook.ValueMember = "BookID";
                cmbBook.DataSource = InstantObject.book.GetBooks();
                if (IsEditing)
                {
                    // The arguments go book first, then borrower. The fetched record becomes the
                    // shared object that Save later overwrites and stores.
                    InstantObject.bookedBookInfo = InstantObject.bookedBook.GetBookedBook(BookID, BorrowerID);
                    // SelectedValue is matched against the ValueMember, so each list shows the
                    // reservation's borrower and book.
                    cmbBorrower.SelectedValue = BorrowerID;
                    cmbBook.SelectedValue = BookID;
                    dtpStartBookedDate.Value = InstantObject.bookedBookInfo.StartBookedDate;
                    // With no end date the picker stays unchecked, as the designer left it, and
                    // Save reads that back as null.
                    if (InstantObject.bookedBookInfo.EndBookedDate.HasValue)
                    {
                        dtpEndBookedDate.Value = InstantObject.bookedBookInfo.EndBookedDate.Value;
                        dtpEndBookedDate.Checked = true;
                    }
                }
                else
                {
                    // Binding a list selects its first item, and -1 clears that so Save's checks
                    // force an explicit choice.
                    cmbBorrower.SelectedIndex = -1;
                    cmbBook.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The checks run in order and stop at the first failure, moving focus to the control
            // that needs fixing.
            if (cmbBorrower.SelectedIndex == -1)
            {
                ShowInfoMessage(UIResource.SelectBorrower);
                cmbBorrower.Select();
                return;
            }
            if (cmbBook.SelectedIndex == -1)
            {
                ShowInfoMessage(UIResource.SelectBook);
                cmbBook.Select();
                return;
            }
            // Only dates are compared, and only when the end picker is checked. An end on the same
            // day as the start passes; an end one day earlier fails.
            if (dtpEndBookedDate.Checked && dtpEndBookedDate.Value.Date < dtpStartBookedDate.Value.Date)
            {
                ShowInfoMessage(UIResource.ReturnDateBeforeStart);
                dtpEndBookedDate.Select();
                return;
            }

            // The shared object is filled before the store call, so if that call throws, the
            // object keeps these values even though nothing was saved.
            InstantObject.bookedBookInfo.BorrowerID = Convert.ToInt32(cmbBorrower.SelectedValue);
            InstantObject.bookedBookInfo.BookID = Convert.ToInt32(cmbBook.SelectedValue);
            InstantObject.bookedBookInfo.StartBookedDate = dtpStartBookedDate.Value.Date;
            InstantObject.bookedBookInfo.EndBookedDate = dtpEndBookedDate.Checked ? dtpEndBookedDate.Value.Date : null;
            InstantObject.bookedBookInfo.EmpID = InstantObject.currEmployeeInfo.EmpID;
            InstantObject.bookedBookInfo.LastUpdated = DateTime.Now;
            try
            {
                if (IsEditing)
                {
                    InstantObject.bookedBook.UpdateBookedBook(InstantObject.bookedBookInfo);
                }
                else
                {
                    InstantObject.bookedBook.AddBookedBook(InstantObject.bookedBookInfo);
                    // Only an owner of type frmBookedBooks is told of the new row.
                    if (Owner is frmBookedBooks bookedBooks)
                    {
                        bookedBooks.AddNewRow(InstantObject.bookedBookInfo.BorrowerID, InstantObject.bookedBookInfo.BookID);
                    }
                }
                // Setting DialogResult closes the modal dialog and returns OK to the caller; after
                // an exception the dialog stays open.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }
        #endregion
    }
}
