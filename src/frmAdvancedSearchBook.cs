/*
 * Runs a book search from seven text boxes and lists the matches in a read-only grid. The Search
 * button, which is also the form's AcceptButton so Enter triggers it, passes the raw text of every
 * box to InstantObject.book.AdvancedSearchBooks. The returned table goes through CheckAgainstLevel
 * before its rows are copied into the grid. Show details, or a double-click on a data row, opens
 * the selected book in frmAddEditBook by the ID held in a hidden column.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValroRa.Classes;
using ValroRa.Properties;

namespace ValroRa.Forms
{
    /// <summary>
    /// Advanced search (MDI child): the books that meet every filled criterion; empty criteria are
    /// ignored.
    /// </summary>
    public class frmAdvancedSearchBook : frmBaseForm
    {
        public frmAdvancedSearchBook()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The grid is cleared first, so each search replaces the previous results instead of
        /// appending to them. If the query throws, only its message is shown and the grid stays
        /// empty. ISBN, index and barcode are converted to text, so a DBNull in those fields shows
        /// as an empty cell; the other columns keep the raw values.
        /// </summary>
        private void Fill_dgvBooks()
        {
            dgvBooks.Rows.Clear();
            try
            {
                foreach (DataRow dr in CheckAgainstLevel(InstantObject.book.AdvancedSearchBooks(tbBookName.Text, tbAuthor.Text, tbPublisher.Text, tbLanguage.Text, tbCategory.Text, tbKeyword.Text, tbPublishYear.Text)).Rows)
                {
                    // Rows.Add returns the new row's index. Cells are then addressed by column
                    // name, so these names must match the ones set in the designer.
                    int RowID = dgvBooks.Rows.Add();
                    dgvBooks["dgvcBookID", RowID].Value = dr["BookID"];
                    dgvBooks["dgvcBookName", RowID].Value = dr["BookName"];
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
        private Label lblBookName;
        private Label lblAuthor;
        private Label lblPublisher;
        private Label lblLanguage;
        private Label lblCategory;
        private Label lblKeyword;
        private Label lblPublishYear;
        private TextBox tbBookName;
        private TextBox tbAuthor;
        private TextBox tbPublisher;
        private TextBox tbLanguage;
        private TextBox tbCategory;
        private TextBox tbKeyword;
        private TextBox tbPublishYear;
        private Button btnSearch;
        private DataGridView dgvBooks;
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
            lblBookName = new Label();
            lblAuthor = new Label();
            lblPublisher = new Label();
            lblLanguage = new Label();
            lblCategory = new Label();
            lblKeyword = new Label();
            lblPublishYear = new Label();
            tbBookName = new TextBox();
            tbAuthor = new TextBox();
            tbPublisher = new TextBox();
            tbLanguage = new TextBox();
            tbCategory = new TextBox();
            tbKeyword = new TextBox();
            tbPublishYear = new TextBox();
            btnSearch = new Button();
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
            // lblBookName
            // 
            lblBookName.AutoSize = true;
            lblBookName.Location = new System.Drawing.Point(10, 15);
            lblBookName.Name = "lblBookName";
            lblBookName.Text = "Name";
            // 
            // tbBookName
            // 
            tbBookName.Location = new System.Drawing.Point(90, 12);
            tbBookName.Name = "tbBookName";
            tbBookName.Size = new System.Drawing.Size(165, 20);
            // 
            // lblAuthor
            // 
            lblAuthor.AutoSize = true;
            lblAuthor.Location = new System.Drawing.Point(270, 15);
            lblAuthor.Name = "lblAuthor";
            lblAuthor.Text = "Author";
            // 
            // tbAuthor
            // 
            tbAuthor.Location = new System.Drawing.Point(350, 12);
            tbAuthor.Name = "tbAuthor";
            tbAuthor.Size = new System.Drawing.Size(165, 20);
            // 
            // lblPublisher
            // 
            lblPublisher.AutoSize = true;
            lblPublisher.Location = new System.Drawing.Point(530, 15);
            lblPublisher.Name = "lblPublisher";
            lblPublisher.Text = "Publisher";
            // 
            // tbPublisher
            // 
            tbPublisher.Location = new System.Drawing.Point(610, 12);
            tbPublisher.Name = "tbPublisher";
            tbPublisher.Size = new System.Drawing.Size(165, 20);
            // 
            // lblLanguage
            // 
            lblLanguage.AutoSize = true;
            lblLanguage.Location = new System.Drawing.Point(10, 45);
            lblLanguage.Name = "lblLanguage";
            lblLanguage.Text = "Language";
            // 
            // tbLanguage
            // 
            tbLanguage.Location = new System.Drawing.Point(90, 42);
            tbLanguage.Name = "tbLanguage";
            tbLanguage.Size = new System.Drawing.Size(165, 20);
            // 
            // lblCategory
            // 
            lblCategory.AutoSize = true;
            lblCategory.Location = new System.Drawing.Point(270, 45);
            lblCategory.Name = "lblCategory";
            lblCategory.Text = "Category";
            // 
            // tbCategory
            // 
            tbCategory.Location = new System.Drawing.Point(350, 42);
            tbCategory.Name = "tbCategory";
            tbCategory.Size = new System.Drawing.Size(165, 20);
            // 
            // lblKeyword
            // 
            lblKeyword.AutoSize = true;
            lblKeyword.Location = new System.Drawing.Point(530, 45);
            lblKeyword.Name = "lblKeyword";
            lblKeyword.Text = "Keyword";
            // 
            // tbKeyword
            // 
            tbKeyword.Location = new System.Drawing.Point(610, 42);
            tbKeyword.Name = "tbKeyword";
            tbKeyword.Size = new System.Drawing.Size(165, 20);
            // 
            // lblPublishYear
            // 
            lblPublishYear.AutoSize = true;
            lblPublishYear.Location = new System.Drawing.Point(10, 75);
            lblPublishYear.Name = "lblPublishYear";
            lblPublishYear.Text = "Publish year";
            // 
            // tbPublishYear
            // 
            tbPublishYear.Location = new System.Drawing.Point(90, 72);
            tbPublishYear.Name = "tbPublishYear";
            tbPublishYear.Size = new System.Drawing.Size(165, 20);
            // 
            // btnSearch
            // 
            btnSearch.Location = new System.Drawing.Point(350, 70);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new System.Drawing.Size(90, 25);
            btnSearch.Text = "Search";
            btnSearch.Click += new EventHandler(btnSearch_Click);
            // 
            // pnlSearch
            // 
            pnlSearch.Controls.Add(lblBookName);
            pnlSearch.Controls.Add(tbBookName);
            pnlSearch.Controls.Add(lblAuthor);
            pnlSearch.Controls.Add(tbAuthor);
            pnlSearch.Controls.Add(lblPublisher);
            pnlSearch.Controls.Add(tbPublisher);
            pnlSearch.Controls.Add(lblLanguage);
            pnlSearch.Controls.Add(tbLanguage);
            pnlSearch.Controls.Add(lblCategory);
            pnlSearch.Controls.Add(tbCategory);
            pnlSearch.Controls.Add(lblKeyword);
            pnlSearch.Controls.Add(tbKeyword);
            pnlSearch.Controls.Add(lblPublishYear);
            pnlSearch.Controls.Add(tbPublishYear);
            pnlSearch.Controls.Add(btnSearch);
            pnlSearch.Dock = DockStyle.Top;
            pnlSearch.Name = "pnlSearch";
            pnlSearch.Size = new System.Drawing.Size(784, 105);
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
            // frmAdvancedSearchBook
            // 
            ClientSize = new System.Drawing.Size(784, 461);
            Controls.Add(dgvBooks);
            Controls.Add(pnlSearch);
            Controls.Add(toolStrip);
            AcceptButton = btnSearch;
            Name = "frmAdvancedSearchBook";
            ShowIcon = false;
            Text = "Advanced search";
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
        private void btnSearch_Click(object sender, EventArgs e)
        {
            Fill_dgvBooks();
        }

        private void ShowBook()
        {
            // With MultiSelect off and full-row selection on, SelectedRows holds at most one row;
            // an empty grid shows an information message instead.
            if (dgvBooks.SelectedRows.Count == 0)
            {
                ShowInfoMessage(UIResource.EmptyTable);
                return;
            }
            // The key comes from the hidden dgvcBookID column. The unboxing cast to int needs the
            // cell to hold exactly an int.
            new frmAddEditBook().ShowDialogOnly((int)dgvBooks.SelectedRows[0].Cells["dgvcBookID"].Value);
        }

        private void tsBtnShowDetails_Click(object sender, EventArgs e)
        {
            ShowBook();
        }

        private void dgvBooks_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header arrives with RowIndex -1 and is ignored.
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
