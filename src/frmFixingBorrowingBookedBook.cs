/*
 * Opened through ShowFixingBorrowingDialog, which loads the reservation into the shared
 * InstantObject.bookedBookInfo, shows the borrower and book names, and pre-fills both dates.
 * btnConfirm_Click then checks the dates and asks the borrowing service whether the loan is
 * allowed. If it is, the loan is recorded under the current employee and the form closes with OK.
 */
using System;
using System.Windows.Forms;
using ValroRa.Classes;
using ValroRa.Properties;

namespace ValroRa.Forms
{
    /// <summary>
    /// Confirms a reservation as a loan, from its start and end dates, under the lending rules. On
    /// OK the reservations list removes the reservation.
    /// </summary>
    public class frmFixingBorrowingBookedBook : frmBaseForm
    {
        int _BorrowerID;
        int _BookID;

        public frmFixingBorrowingBookedBook()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Private holders for the ids passed to ShowFixingBorrowingDialog, read when the loan is
        /// confirmed.
        /// </summary>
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

        /// <summary>
        /// Load errors are reported, but the dialog still opens with whatever fields were filled
        /// before the failure.
        /// </summary>
        public DialogResult ShowFixingBorrowingDialog(int borrowerID, int bookID)
        {
            BorrowerID = borrowerID;
            BookID = bookID;
            try
            {
                InstantObject.bookedBookInfo = InstantObject.bookedBook.GetBookedBook(bookID, borrowerID);
                lblBorrowerName.Text = InstantObject.borrower.GetBorrower(borrowerID).FullName;
                lblBookName.Text = InstantObject.book.GetBook(bookID).BookName;
                dtpStartDate.Value = InstantObject.bookedBookInfo.StartBookedDate;
                // A reservation without an end date opens with the end set to its start date.
                dtpEndDate.Value = InstantObject.bookedBookInfo.EndBookedDate ?? InstantObject.bookedBookInfo.StartBookedDate;
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
            return ShowDialog();
        }

        #region Designer
        private Label lblBorrower;
        private Label lblBorrowerName;
        private Label lblBook;
        private Label lblBookName;
        private Label lblStartDate;
        private DateTimePicker dtpStartDate;
        private Label lblEndDate;
        private DateTimePicker dtpEndDate;
        private Button btnConfirm;
        private Button btnCancel;

        private void InitializeComponent()
        {
            lblBorrower = new Label();
            lblBorrowerName = new Label();
            lblBook = new Label();
            lblBookName = new Label();
            lblStartDate = new Label();
            dtpStartDate = new DateTimePicker();
            lblEndDate = new Label();
            dtpEndDate = new DateTimePicker();
            btnConfirm = new Button();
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
            // lblBorrowerName
            // 
            lblBorrowerName.AutoSize = true;
            lblBorrowerName.Location = new System.Drawing.Point(110, 23);
            lblBorrowerName.Name = "lblBorrowerName";
            // 
            // lblBook
            // 
            lblBook.AutoSize = true;
            lblBook.Location = new System.Drawing.Point(15, 58);
            lblBook.Name = "lblBook";
            lblBook.Text = "Book";
            // 
            // lblBookName
            // 
            lblBookName.AutoSize = true;
            lblBookName.Location = new System.Drawing.Point(110, 58);
            lblBookName.Name = "lblBookName";
            // 
            // lblStartDate
            // 
            lblStartDate.AutoSize = true;
            lblStartDate.Location = new System.Drawing.Point(15, 93);
            lblStartDate.Name = "lblStartDate";
            lblStartDate.Text = "Start date";
            // 
            // dtpStartDate
            // 
            dtpStartDate.Format = DateTimePickerFormat.Short;
            dtpStartDate.Location = new System.Drawing.Point(110, 90);
            dtpStartDate.Name = "dtpStartDate";
            dtpStartDate.Size = new System.Drawing.Size(150, 20);
            // 
            // lblEndDate
            // 
            lblEndDate.AutoSize = true;
            lblEndDate.Location = new System.Drawing.Point(15, 128);
            lblEndDate.Name = "lblEndDate";
            lblEndDate.Text = "End date";
            // 
            // dtpEndDate
            // 
            dtpEndDate.Format = DateTimePickerFormat.Short;
            dtpEndDate.Location = new System.Drawing.Point(110, 125);
            dtpEndDate.Name = "dtpEndDate";
            dtpEndDate.Size = new System.Drawing.Size(150, 20);
            // 
            // btnConfirm
            // 
            btnConfirm.Location = new System.Drawing.Point(270, 170);
            btnConfirm.Name = "btnConfirm";
            btnConfirm.Size = new System.Drawing.Size(80, 25);
            btnConfirm.Text = "Lend";
            btnConfirm.Click += new EventHandler(btnConfirm_Click);
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(360, 170);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(80, 25);
            btnCancel.Text = "Cancel";
            // 
            // frmFixingBorrowingBookedBook
            // 
            AcceptButton = btnConfirm;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(460, 210);
            Controls.AddRange(new Control[] { lblBorrower, lblBorrowerName, lblBook, lblBookName, lblStartDate, dtpStartDate, lblEndDate, dtpEndDate, btnConfirm, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmFixingBorrowingBookedBook";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Confirm the reservation as a loan";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #region Events
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so times are ignored: a start at 15:00 and an end
            // at 09:00 on the same day pass as a same-day loan.
            if (dtpEndDate.Value.Date < dtpStartDate.Value.Date)
            {
                ShowInfoMessage(UIResource.ReturnDateBeforeStart);
                dtpEndDate.Select();
                return;
            }
            try
            {
                // A null result means the loan is allowed; any other value is the refusal text,
                // shown as is.
                string refusal = InstantObject.borrowing.CheckBorrowing(BorrowerID, BookID, dtpStartDate.Value);
                if (refusal != null)
                {
                    ShowInfoMessage(refusal);
                    return;
                }
                // Runs only after the check passed; the form closes with OK only if this call does
                // not throw.
                InstantObject.borrowing.AddBorrowing(BorrowerID, BookID, dtpStartDate.Value, dtpEndDate.Value, InstantObject.currEmployeeInfo.EmpID);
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
