/*
 * One dialog holds two panels at the same place. Lending hides pnlReturn and returning hides
 * pnlAdding, and the Show... method picks the mode before ShowDialog raises Load. Load binds only
 * the lists of the visible panel: borrowers and books for lending, or the loans from
 * GetNotReturnedBorrowings for a return, each with nothing selected. Save routes to LendBook,
 * which validates the choices, asks CheckBorrowing for a refusal, adds the loan and passes its ID
 * to an owning frmBorrowings, or to ReturnBook, which records the return date on the chosen loan.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ValroRa.Classes;
using ValroRa.Properties;

namespace ValroRa.Forms
{
    /// <summary>
    /// Lends a book (adding: borrower, book, start and end date) or stamps the return date of an
    /// open loan (return).
    /// </summary>
    public class frmAddEditBorrowing : frmBaseForm
    {
        /// <summary>
        /// Set by ShowAddingDialog or ShowReturnDialog; Load and Save both branch on it.
        /// </summary>
        bool _IsReturning;

        public frmAddEditBorrowing()
        {
            InitializeComponent();
        }

        bool IsReturning
        {
            get { return _IsReturning; }
            set { _IsReturning = value; }
        }

        public DialogResult ShowAddingDialog()
        {
            IsReturning = false;
            Text = "Lend a book";
            // Both panels sit at (0, 0) with the same size, so hiding one leaves only the other's
            // controls in view.
            pnlReturn.Visible = false;
            return ShowDialog();
        }

        public DialogResult ShowReturnDialog()
        {
            IsReturning = true;
            Text = "Return a book";
            pnlAdding.Visible = false;
            return ShowDialog();
        }

        #region Designer
        private Panel pnlAdding;
        private Label lblBorrower;
        private ComboBox cmbBorrower;
        private Label lblBook;
        private ComboBox cmbBook;
        private Label lblStartDate;
        private DateTimePicker dtpStartDate;
        private Label lblEndDate;
        private DateTimePicker dtpEndDate;
        private Panel pnlReturn;
        private Label lblBorrowing;
        private ComboBox cmbBorrowing;
        private Label lblReturnDate;
        private DateTimePicker dtpReturnDate;
        private Button btnSave;
        private Button btnCancel;

        private void InitializeComponent()
        {
            pnlAdding = new Panel();
            lblBorrower = new Label();
            cmbBorrower = new ComboBox();
            lblBook = new Label();
            cmbBook = new ComboBox();
            lblStartDate = new Label();
            dtpStartDate = new DateTimePicker();
            lblEndDate = new Label();
            dtpEndDate = new DateTimePicker();
            pnlReturn = new Panel();
            lblBorrowing = new Label();
            cmbBorrowing = new ComboBox();
            lblReturnDate = new Label();
            dtpReturnDate = new DateTimePicker();
            btnSave = new Button();
            btnCancel = new Button();
            pnlAdding.SuspendLayout();
            pnlReturn.SuspendLayout();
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
            // pnlAdding
            // 
            pnlAdding.Controls.AddRange(new Control[] { lblBorrower, cmbBorrower, lblBook, cmbBook, lblStartDate, dtpStartDate, lblEndDate, dtpEndDate });
            pnlAdding.Location = new System.Drawing.Point(0, 0);
            pnlAdding.Name = "pnlAdding";
            pnlAdding.Size = new System.Drawing.Size(460, 160);
            // 
            // lblBorrowing
            // 
            lblBorrowing.AutoSize = true;
            lblBorrowing.Location = new System.Drawing.Point(15, 23);
            lblBorrowing.Name = "lblBorrowing";
            lblBorrowing.Text = "Loan";
            // 
            // cmbBorrowing
            // 
            cmbBorrowing.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBorrowing.Location = new System.Drawing.Point(110, 20);
            cmbBorrowing.Name = "cmbBorrowing";
            cmbBorrowing.Size = new System.Drawing.Size(330, 21);
            // 
            // lblReturnDate
            // 
            lblReturnDate.AutoSize = true;
            lblReturnDate.Location = new System.Drawing.Point(15, 58);
            lblReturnDate.Name = "lblReturnDate";
            lblReturnDate.Text = "Return date";
            // 
            // dtpReturnDate
            // 
            dtpReturnDate.Format = DateTimePickerFormat.Short;
            dtpReturnDate.Location = new System.Drawing.Point(110, 55);
            dtpReturnDate.Name = "dtpReturnDate";
            dtpReturnDate.Size = new System.Drawing.Size(150, 20);
            // 
            // pnlReturn
            // 
            pnlReturn.Controls.AddRange(new Control[] { lblBorrowing, cmbBorrowing, lblReturnDate, dtpReturnDate });
            pnlReturn.Location = new System.Drawing.Point(0, 0);
            pnlReturn.Name = "pnlReturn";
            pnlReturn.Size = new System.Drawing.Size(460, 160);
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
            // frmAddEditBorrowing
            // 
            AcceptButton = btnSave;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(460, 210);
            Controls.Add(pnlAdding);
            Controls.Add(pnlReturn);
            Controls.Add(btnSave);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAddEditBorrowing";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += new EventHandler(frmAddEditBorrowing_Load);
            pnlAdding.ResumeLayout(false);
            pnlAdding.PerformLayout();
            pnlReturn.ResumeLayout(false);
            pnlReturn.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        #region Events
        private void frmAddEditBorrowing_Load(object sender, EventArgs e)
        {
            try
            {
                // The lists are bound once the form has its binding context, and left with no
                // choice so that the employee picks one.
                if (IsReturning)
                {
                    // These names must match members of the items that GetNotReturnedBorrowings
                    // returns, or the list cannot show or return them.
                    cmbBorrowing.DisplayMember = "LoanName";
                    cmbBorrowing.ValueMember = "BorrowingID";
                    cmbBorrowing.DataSource = InstantObject.borrowing.GetNotReturnedBorrowings();
                    cmbBorrowing.SelectedIndex = -1;
                }
                else
                {
                    cmbBorrower.DisplayMember = "FullName";
                    cmbBorrower.ValueMember = "BorrowerID";
                    // ToList gives the list an IList, which ComboBox.DataSource accepts.
                    cmbBorrower.DataSource = InstantObject.borrower.GetAllBorrowers().ToList();
                    cmbBorrower.SelectedIndex = -1;
                    cmbBook.DisplayMember = "BookName";
                    cmbBook.ValueMember = "BookID";
                    cmbBook.DataSource = InstantObject.book.GetBooks();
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
            if (IsReturning)
            {
                ReturnBook();
            }
            else
            {
                LendBook();
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Adds the loan unless a lending rule refuses it; the open loans list (the owner) shows it.
        /// </summary>
        void LendBook()
        {
            // The checks stop at the first failure and move focus to the control that needs
            // fixing.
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
            // Only dates are compared, so ending on the start day passes. This picker has no
            // checkbox, unlike the reservation form's end date, so every loan gets an end date.
            if (dtpEndDate.Value.Date < dtpStartDate.Value.Date)
            {
                ShowInfoMessage(UIResource.ReturnDateBeforeStart);
                dtpEndDate.Select();
                return;
            }
            try
            {
                int borrowerID = Convert.ToInt32(cmbBorrower.SelectedValue);
                int bookID = Convert.ToInt32(cmbBook.SelectedValue);
                // CheckBorrowing returns null when lending is allowed and otherwise the message to
                // show; on a refusal nothing is added and the dialog stays open. The start date
                // goes in with its time of day, unlike the date-only check above.
                string refusal = InstantObject.borrowing.CheckBorrowing(borrowerID, bookID, dtpStartDate.Value);
                if (refusal != null)
                {
                    ShowInfoMessage(refusal);
                    return;
                }
                // AddBorrowing returns the new loan's ID, which is the only thing the owner list
                // receives to add the row.
                int borrowingID = InstantObject.borrowing.AddBorrowing(borrowerID, bookID, dtpStartDate.Value, dtpEndDate.Value, InstantObject.currEmployeeInfo.EmpID);
                // Only an owner of type frmBorrowings is updated.
                if (Owner is frmBorrowings borrowings)
                {
                    borrowings.AddNewRow(borrowingID);
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        void ReturnBook()
        {
            // Only the loan choice is validated here; the return date is not compared with the
            // loan's dates.
            if (cmbBorrowing.SelectedIndex == -1)
            {
                ShowInfoMessage(UIResource.SelectBorrowing);
                cmbBorrowing.Select();
                return;
            }
            try
            {
                // The picker value is passed with its time of day, together with the current
                // employee's ID.
                InstantObject.borrowing.ReturnBorrowing(Convert.ToInt32(cmbBorrowing.SelectedValue), dtpReturnDate.Value, InstantObject.currEmployeeInfo.EmpID);
                // Unlike lending, no owner list is told of the change; only OK is returned to the
                // caller.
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
