/*
 * Lists loans in one of two modes, fixed in the constructor. The mode sets the title, which query
 * fills the grid on Load, and whether AddNewRow accepts a loan. Permissions from InstantObject
 * enable Lend and reveal the employee and last-updated columns. Refresh clears and refills the
 * grid. AddNewRow appends a single loan fetched by ID without reloading the list. The Lend dialog
 * is opened with this form as its Owner.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValroRa.Classes;

namespace ValroRa.Forms
{
    /// <summary>
    /// The loans: all of them, or (ShowBorrowingThatEndDate) only those not returned whose end date
    /// has passed.
    /// </summary>
    public class frmBorrowings : frmBaseForm
    {
        public enum ShowMode { ShowAll, ShowBorrowingThatEndDate }

        ShowMode _Mode;

        public frmBorrowings() : this(ShowMode.ShowAll) { }

        public frmBorrowings(ShowMode mode)
        {
            InitializeComponent();
            // The mode is stored before Load fires, because Fill_dgvBorrowings reads it to pick
            // the query.
            Mode = mode;
            Text = mode == ShowMode.ShowBorrowingThatEndDate ? "Overdue loans" : "Loans";
            InitialPermissions();
        }

        ShowMode Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }

        /// <summary>
        /// An admin passes both checks. Anyone else needs the matching entry in currEmpPermissions.
        /// The two columns start hidden in the designer, so nothing here has to hide them.
        /// </summary>
        private void InitialPermissions()
        {
            tsBtnAdd.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AddBorrowing);
            if (InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AllowControlledEmployee))
            {
                dgvcEmpFullName.Visible = true;
                dgvcLastUpdated.Visible = true;
            }
        }

        /// <summary>
        /// Rows are appended without clearing the grid. This is why Refresh clears it before
        /// calling this method.
        /// </summary>
        private void Fill_dgvBorrowings()
        {
            try
            {
                DataTable loans = Mode == ShowMode.ShowBorrowingThatEndDate
                    ? InstantObject.borrowing.GetBorrowingThatEndDate()
                    : InstantObject.borrowing.GetBorrowings();
                foreach (DataRow row in CheckAgainstLevel(loans).Rows)
                {
                    ShowRow(row);
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        private void ShowRow(DataRow row)
        {
            int rowIndex = dgvBorrowings.Rows.Add();
            dgvBorrowings[dgvcBorrowingID.Name, rowIndex].Value = row["BorrowingID"];
            // The borrower's name is FirstName and LastName joined by a space.
            dgvBorrowings[dgvcBorrowerFullName.Name, rowIndex].Value = row["FirstName"] + " " + row["LastName"];
            dgvBorrowings[dgvcBookName.Name, rowIndex].Value = row["BookName"];
            dgvBorrowings[dgvcStartDate.Name, rowIndex].Value = row["StartDate"];
            dgvBorrowings[dgvcEndDate.Name, rowIndex].Value = row["EndDate"];
            dgvBorrowings[dgvcReturnDate.Name, rowIndex].Value = row["ReturnDate"];
            dgvBorrowings[dgvcEmpFullName.Name, rowIndex].Value = row["EmpFullName"];
            dgvBorrowings[dgvcLastUpdated.Name, rowIndex].Value = row["LastUpdated"];
        }

        /// <summary>
        /// Shows a loan just added; in the overdue mode only when its end date has passed.
        /// </summary>
        public void AddNewRow(int BorrowingID)
        {
            try
            {
                // If the ID matches no loan, Rows[0] throws and the catch below shows the message.
                DataRow row = InstantObject.borrowing.GetBorrowing(BorrowingID).Rows[0];
                // A loan is skipped in overdue mode unless its EndDate is before today. For
                // example, a loan ending today is not shown yet, while one that ended yesterday
                // is.
                if (Mode == ShowMode.ShowBorrowingThatEndDate && (DateTime)row["EndDate"] >= DateTime.Today)
                {
                    return;
                }
                ShowRow(row);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        #region Designer
        private ToolStrip toolStrip;
        private ToolStripButton tsBtnAdd;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsBtnRefresh;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsBtnClose;
        private DataGridView dgvBorrowings;
        private DataGridViewTextBoxColumn dgvcBorrowingID;
        private DataGridViewTextBoxColumn dgvcBorrowerFullName;
        private DataGridViewTextBoxColumn dgvcBookName;
        private DataGridViewTextBoxColumn dgvcStartDate;
        private DataGridViewTextBoxColumn dgvcEndDate;
        private DataGridViewTextBoxColumn dgvcReturnDate;
        private DataGridViewTextBoxColumn dgvcEmpFullName;
        private DataGridViewTextBoxColumn dgvcLastUpdated;

        private void InitializeComponent()
        {
            toolStrip = new ToolStrip();
            tsBtnAdd = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            tsBtnRefresh = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            tsBtnClose = new ToolStripButton();
            dgvBorrowings = new DataGridView();
            dgvcBorrowingID = new DataGridViewTextBoxColumn();
            dgvcBorrowerFullName = new DataGridViewTextBoxColumn();
            dgvcBookName = new DataGridViewTextBoxColumn();
            dgvcStartDate = new DataGridViewTextBoxColumn();
            dgvcEndDate = new DataGridViewTextBoxColumn();
            dgvcReturnDate = new DataGridViewTextBoxColumn();
            dgvcEmpFullName = new DataGridViewTextBoxColumn();
            dgvcLastUpdated = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)dgvBorrowings).BeginInit();
            toolStrip.SuspendLayout();
            SuspendLayout();
            // 
            // tsBtnAdd
            // 
            tsBtnAdd.Image = Properties.Resources.addup;
            tsBtnAdd.Name = "tsBtnAdd";
            tsBtnAdd.Text = "Lend";
            tsBtnAdd.TextImageRelation = TextImageRelation.ImageAboveText;
            tsBtnAdd.Click += new EventHandler(tsBtnAdd_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsBtnRefresh
            // 
            tsBtnRefresh.Image = Properties.Resources.refresh;
            tsBtnRefresh.Name = "tsBtnRefresh";
            tsBtnRefresh.Text = "Refresh";
            tsBtnRefresh.TextImageRelation = TextImageRelation.ImageAboveText;
            tsBtnRefresh.Click += new EventHandler(tsBtnRefresh_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tsBtnClose
            // 
            tsBtnClose.Image = Properties.Resources.logout;
            tsBtnClose.Name = "tsBtnClose";
            tsBtnClose.Text = "Close";
            tsBtnClose.TextImageRelation = TextImageRelation.ImageAboveText;
            tsBtnClose.Click += new EventHandler(tsBtnClose_Click);
            // 
            // toolStrip
            // 
            toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            toolStrip.Items.AddRange(new ToolStripItem[] { tsBtnAdd, toolStripSeparator1, tsBtnRefresh, toolStripSeparator2, tsBtnClose });
            toolStrip.Name = "toolStrip";
            // 
            // dgvcBorrowingID
            // 
            dgvcBorrowingID.HeaderText = "No.";
            dgvcBorrowingID.Name = "dgvcBorrowingID";
            dgvcBorrowingID.ReadOnly = true;
            // 
            // dgvcBorrowerFullName
            // 
            dgvcBorrowerFullName.HeaderText = "Borrower";
            dgvcBorrowerFullName.Name = "dgvcBorrowerFullName";
            dgvcBorrowerFullName.ReadOnly = true;
            dgvcBorrowerFullName.Width = 180;
            // 
            // dgvcBookName
            // 
            dgvcBookName.HeaderText = "Book";
            dgvcBookName.Name = "dgvcBookName";
            dgvcBookName.ReadOnly = true;
            dgvcBookName.Width = 220;
            // 
            // dgvcStartDate
            // 
            dgvcStartDate.DefaultCellStyle.Format = "d";
            dgvcStartDate.HeaderText = "Start date";
            dgvcStartDate.Name = "dgvcStartDate";
            dgvcStartDate.ReadOnly = true;
            // 
            // dgvcEndDate
            // 
            dgvcEndDate.DefaultCellStyle.Format = "d";
            dgvcEndDate.HeaderText = "End date";
            dgvcEndDate.Name = "dgvcEndDate";
            dgvcEndDate.ReadOnly = true;
            // 
            // dgvcReturnDate
            // 
            dgvcReturnDate.DefaultCellStyle.Format = "d";
            dgvcReturnDate.HeaderText = "Return date";
            dgvcReturnDate.Name = "dgvcReturnDate";
            dgvcReturnDate.ReadOnly = true;
            // 
            // dgvcEmpFullName
            // 
            dgvcEmpFullName.HeaderText = "Employee";
            dgvcEmpFullName.Name = "dgvcEmpFullName";
            dgvcEmpFullName.ReadOnly = true;
            dgvcEmpFullName.Visible = false;
            dgvcEmpFullName.Width = 150;
            // 
            // dgvcLastUpdated
            // 
            dgvcLastUpdated.DefaultCellStyle.Format = "g";
            dgvcLastUpdated.HeaderText = "Last updated";
            dgvcLastUpdated.Name = "dgvcLastUpdated";
            dgvcLastUpdated.ReadOnly = true;
            dgvcLastUpdated.Visible = false;
            dgvcLastUpdated.Width = 150;
            // 
            // dgvBorrowings
            // 
            dgvBorrowings.AllowUserToAddRows = false;
            dgvBorrowings.AllowUserToDeleteRows = false;
            dgvBorrowings.AllowUserToResizeRows = false;
            dgvBorrowings.AutoGenerateColumns = false;
            dgvBorrowings.Columns.AddRange(new DataGridViewColumn[] { dgvcBorrowingID, dgvcBorrowerFullName, dgvcBookName, dgvcStartDate, dgvcEndDate, dgvcReturnDate, dgvcEmpFullName, dgvcLastUpdated });
            dgvBorrowings.Dock = DockStyle.Fill;
            dgvBorrowings.Name = "dgvBorrowings";
            dgvBorrowings.ReadOnly = true;
            dgvBorrowings.RowHeadersVisible = false;
            dgvBorrowings.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // frmBorrowings
            // 
            ClientSize = new System.Drawing.Size(900, 500);
            Controls.Add(dgvBorrowings);
            Controls.Add(toolStrip);
            Name = "frmBorrowings";
            ShowIcon = false;
            ShowInTaskbar = false;
            WindowState = FormWindowState.Maximized;
            Load += new EventHandler(frmBorrowings_Load);
            ((System.ComponentModel.ISupportInitialize)dgvBorrowings).EndInit();
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #region Events
        private void frmBorrowings_Load(object sender, EventArgs e)
        {
            Fill_dgvBorrowings();
        }

        private void tsBtnAdd_Click(object sender, EventArgs e)
        {
            // The adding dialog is given this form as its Owner before it is shown.
            frmAddEditBorrowing frmAdd = new frmAddEditBorrowing();
            frmAdd.Owner = this;
            frmAdd.ShowAddingDialog();
        }

        private void tsBtnRefresh_Click(object sender, EventArgs e)
        {
            // The clear comes first because Fill_dgvBorrowings only appends rows.
            dgvBorrowings.Rows.Clear();
            Fill_dgvBorrowings();
        }

        private void tsBtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
