/*
 * Shows books in a read-only, single-select grid. The grid is reloaded through
 * InstantObject.book.SearchBooks with the search box text each time that text changes, and the
 * result passes through CheckAgainstLevel before it fills rows. A toolbar click or a row
 * double-click opens the selected book with frmAddEditBook.ShowDialogOnly. The hidden dgvcBookID
 * column carries the key that ShowBook reads back, so the fill and the open must agree on that
 * column name and type.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValroRa.Classes;
using ValroRa.Properties;

namespace ValroRa.Forms
{
    /// <summary>
    /// Quick search: every book at first; typing narrows the list by name, ISBN, index or barcode.
    /// </summary>
    public class frmSearchBook : frmBaseForm
    {
        public frmSearchBook()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the grid before Show so the form appears with rows. On a new form the search box
        /// is empty, so the first query gets an empty string. Show opens the form modelessly.
        /// </summary>
        public void ShowAllBook()
        {
            Fill_dgvBooks();
            Show();
        }

        private void Fill_dgvBooks()
        {
            // Clearing first makes each search replace the list rather than add to it; if the
            // query throws, the grid stays empty.
            dgvBooks.Rows.Clear();
            try
            {
                // Every change to the text, one keystroke at a time, runs a new query.
                foreach (DataRow dr in CheckAgainstLevel(InstantObject.book.SearchBooks(tbSearch.Text)).Rows)
                {
                    int RowID = dgvBooks.Rows.Add();
                    // ShowBook unboxes this value with an (int) cast, so the value stored here
                    // must be a boxed Int32.
                    dgvBooks["dgvcBookID", RowID].Value = dr["BookID"];
                    dgvBooks["dgvcBookName", RowID].Value = dr["BookName"];
                    // These three go in as strings, so a DBNull becomes an empty string.
                    dgvBooks["dgvcISBN", RowID].Value = dr["ISBN"].ToString();
                    dgvBooks["dgvcBookIndex", RowID].Value = dr["BookIndex"].ToString();
                    dgvBooks["dgvcBarCode", RowID].Value = dr["BarCode"].ToString();
                    dgvBooks["dgvcPublishYear", RowID].Value = dr["PublishYear"];
                    dgvBooks["dgvcLangName", RowID].Value = dr["LangName"];
                    dgvBooks["dgvcPublisherName", RowID].Value = dr["PublisherName"];
                }
            }
            catch (Exception Ex) { ShowErrorMessage(Ex.Message); }
        }

        #region Designer
        private ToolStrip toolStrip;
        private ToolStripButton tsBtnShowDetails;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsBtnClose;
        private Panel pnlSearch;
        private Label lblSearch;
        private TextBox tbSearch;
        private DataGridView dgvBooks;
        /// <summary>
        /// Hidden column that holds the book key for ShowBook.
        /// </summary>
        private DataGridViewTextBoxColumn dgvcBookID;
        private DataGridViewTextBoxColumn dgvcBookName;
        private DataGridViewTextBoxColumn dgvcISBN;
        private DataGridViewTextBoxColumn dgvcBookIndex;
        private DataGridViewTextBoxColumn dgvcBarCode;
        private DataGridViewTextBoxColumn dgvcPublishYear;
        private DataGridViewTextBoxColumn dgvcLangName;
        private DataGridViewTextBoxColumn dgvcPublisherName;

        private void InitializeComponent()
        {
            toolStrip = new ToolStrip();
            tsBtnShowDetails = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            tsBtnClose = new ToolStripButton();
            pnlSearch = new Panel();
            lblSearch = new Label();
            tbSearch = new TextBox();
            dgvBooks = new DataGridView();
            dgvcBookID = new DataGridViewTextBoxColumn();
            dgvcBookName = new DataGridViewTextBoxColumn();
            dgvcISBN = new DataGridViewTextBoxColumn();
            dgvcBookIndex = new DataGridViewTextBoxColumn();
            dgvcBarCode = new DataGridViewTextBoxColumn();
            dgvcPublishYear = new DataGridViewTextBoxColumn();
            dgvcLangName = new DataGridViewTextBoxColumn();
            dgvcPublisherName = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)dgvBooks).BeginInit();
            toolStrip.SuspendLayout();
            pnlSearch.SuspendLayout();
            SuspendLayout();
            // 
            // tsBtnShowDetails
            // 
            tsBtnShowDetails.Image = Properties.Resources.details;
            tsBtnShowDetails.Name = "tsBtnShowDetails";
            tsBtnShowDetails.Text = "Show details";
            tsBtnShowDetails.TextImageRelation = TextImageRelation.ImageAboveText;
            tsBtnShowDetails.Click += new EventHandler(tsBtnShowDetails_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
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
            toolStrip.Items.AddRange(new ToolStripItem[] { tsBtnShowDetails, toolStripSeparator1, tsBtnClose });
            toolStrip.Name = "toolStrip";
            // 
            // lblSearch
            // 
            lblSearch.AutoSize = true;
            lblSearch.Location = new System.Drawing.Point(10, 13);
            lblSearch.Name = "lblSearch";
            lblSearch.Text = "Name, ISBN, index or barcode:";
            // 
            // tbSearch
            // 
            tbSearch.Location = new System.Drawing.Point(200, 10);
            tbSearch.Name = "tbSearch";
            tbSearch.Size = new System.Drawing.Size(300, 20);
            tbSearch.TextChanged += new EventHandler(tbSearch_TextChanged);
            // 
            // pnlSearch
            // 
            pnlSearch.Controls.Add(lblSearch);
            pnlSearch.Controls.Add(tbSearch);
            pnlSearch.Dock = DockStyle.Top;
            pnlSearch.Name = "pnlSearch";
            pnlSearch.Size = new System.Drawing.Size(784, 40);
            // 
            // dgvBooks
            // 
            dgvBooks.AllowUserToAddRows = false;
            dgvBooks.AllowUserToDeleteRows = false;
            dgvBooks.AllowUserToResizeRows = false;
            dgvBooks.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvBooks.Columns.AddRange(new DataGridViewColumn[] { dgvcBookID, dgvcBookName, dgvcISBN, dgvcBookIndex, dgvcBarCode, dgvcPublishYear, dgvcLangName, dgvcPublisherName });
            dgvBooks.Dock = DockStyle.Fill;
            dgvBooks.MultiSelect = false;
            dgvBooks.Name = "dgvBooks";
            dgvBooks.ReadOnly = true;
            dgvBooks.RowHeadersVisible = false;
            dgvBooks.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvBooks.CellDoubleClick += new DataGridViewCellEventHandler(dgvBooks_CellDoubleClick);
            // 
            // columns
            // 
            dgvcBookID.Name = "dgvcBookID";
            dgvcBookID.Visible = false;
            dgvcBookName.HeaderText = "Name";
            dgvcBookName.Name = "dgvcBookName";
            dgvcBookName.FillWeight = 250;
            dgvcISBN.HeaderText = "ISBN";
            dgvcISBN.Name = "dgvcISBN";
            dgvcBookIndex.HeaderText = "Index";
            dgvcBookIndex.Name = "dgvcBookIndex";
            dgvcBarCode.HeaderText = "Barcode";
            dgvcBarCode.Name = "dgvcBarCode";
            dgvcPublishYear.HeaderText = "Publish year";
            dgvcPublishYear.Name = "dgvcPublishYear";
            dgvcLangName.HeaderText = "Language";
            dgvcLangName.Name = "dgvcLangName";
            dgvcPublisherName.HeaderText = "Publisher";
            dgvcPublisherName.Name = "dgvcPublisherName";
            dgvcPublisherName.FillWeight = 150;
            // 
            // frmSearchBook
            // 
            ClientSize = new System.Drawing.Size(784, 461);
            Controls.Add(dgvBooks);
            Controls.Add(pnlSearch);
            Controls.Add(toolStrip);
            Name = "frmSearchBook";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Quick search";
            ((System.ComponentModel.ISupportInitialize)dgvBooks).EndInit();
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            pnlSearch.ResumeLayout(false);
            pnlSearch.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #region Methods
        private void tbSearch_TextChanged(object sender, EventArgs e)
        {
            Fill_dgvBooks();
        }

        private void ShowBook()
        {
            // SelectedRows is empty when the search found no books.
            if (dgvBooks.SelectedRows.Count == 0)
            {
                ShowInfoMessage(UIResource.EmptyTable);
                return;
            }
            new frmAddEditBook().ShowDialogOnly((int)dgvBooks.SelectedRows[0].Cells["dgvcBookID"].Value);
        }

        private void tsBtnShowDetails_Click(object sender, EventArgs e)
        {
            ShowBook();
        }

        private void dgvBooks_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row gives RowIndex -1, which is not a book.
            if (e.RowIndex < 0) return;
            ShowBook();
        }

        private void tsBtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
