namespace ValroRa.Forms
{
    partial class frmBooks
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBooks));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tssLblRefresh = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLblModify = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslAdd = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tssLblDel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsBtnClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnDelBook = new System.Windows.Forms.ToolStripButton();
            this.tsBtnShowDetails = new System.Windows.Forms.ToolStripButton();
            this.tsBtnAddBook = new System.Windows.Forms.ToolStripButton();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.dgvBooks = new System.Windows.Forms.DataGridView();
            this.dgvcBookID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcBookName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcBookCover = new System.Windows.Forms.DataGridViewImageColumn();
            this.dgvcISBN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcBookIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcQTY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcDestructiveBookQTY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcPublishYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAllowBorrow = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvcLangName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcPublisherName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcEmpID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcEmpFullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcLastUpdated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBooks)).BeginInit();
            this.SuspendLayout();
            // 
            // tssLblRefresh
            // 
            resources.ApplyResources(this.tssLblRefresh, "tssLblRefresh");
            this.tssLblRefresh.Name = "tssLblRefresh";
            this.tssLblRefresh.Spring = true;
            // 
            // tssLblModify
            // 
            resources.ApplyResources(this.tssLblModify, "tssLblModify");
            this.tssLblModify.Image = global::ValroRa.Properties.Resources.details;
            this.tssLblModify.Name = "tssLblModify";
            this.tssLblModify.Spring = true;
            // 
            // tsslAdd
            // 
            resources.ApplyResources(this.tsslAdd, "tsslAdd");
            this.tsslAdd.Image = global::ValroRa.Properties.Resources.addup;
            this.tsslAdd.Name = "tsslAdd";
            this.tsslAdd.Spring = true;
            // 
            // statusStrip
            // 
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslAdd,
            this.tssLblModify,
            this.tssLblDel,
            this.tssLblRefresh});
            this.statusStrip.Name = "statusStrip";
            // 
            // tssLblDel
            // 
            resources.ApplyResources(this.tssLblDel, "tssLblDel");
            this.tssLblDel.Image = global::ValroRa.Properties.Resources.del;
            this.tssLblDel.Name = "tssLblDel";
            this.tssLblDel.Spring = true;
            // 
            // tsBtnClose
            // 
            resources.ApplyResources(this.tsBtnClose, "tsBtnClose");
            this.tsBtnClose.Image = global::ValroRa.Properties.Resources.logout;
            this.tsBtnClose.Name = "tsBtnClose";
            this.tsBtnClose.Click += new System.EventHandler(this.tsBtnClose_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tsBtnRefresh
            // 
            resources.ApplyResources(this.tsBtnRefresh, "tsBtnRefresh");
            this.tsBtnRefresh.Name = "tsBtnRefresh";
            this.tsBtnRefresh.Click += new System.EventHandler(this.tsBtnRefresh_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsBtnDelBook
            // 
            resources.ApplyResources(this.tsBtnDelBook, "tsBtnDelBook");
            this.tsBtnDelBook.Image = global::ValroRa.Properties.Resources.del;
            this.tsBtnDelBook.Name = "tsBtnDelBook";
            this.tsBtnDelBook.Click += new System.EventHandler(this.tsBtnDelBook_Click);
            // 
            // tsBtnShowDetails
            // 
            resources.ApplyResources(this.tsBtnShowDetails, "tsBtnShowDetails");
            this.tsBtnShowDetails.Image = global::ValroRa.Properties.Resources.details;
            this.tsBtnShowDetails.Name = "tsBtnShowDetails";
            this.tsBtnShowDetails.Click += new System.EventHandler(this.tsBtnShowDetails_Click);
            // 
            // tsBtnAddBook
            // 
            resources.ApplyResources(this.tsBtnAddBook, "tsBtnAddBook");
            this.tsBtnAddBook.Image = global::ValroRa.Properties.Resources.addup;
            this.tsBtnAddBook.Name = "tsBtnAddBook";
            this.tsBtnAddBook.Click += new System.EventHandler(this.tsBtnAddBook_Click);
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(50, 50);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnAddBook,
            this.tsBtnShowDetails,
            this.tsBtnDelBook,
            this.toolStripSeparator1,
            this.tsBtnRefresh,
            this.toolStripSeparator2,
            this.tsBtnClose});
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Stretch = true;
            // 
            // dgvBooks
            // 
            resources.ApplyResources(this.dgvBooks, "dgvBooks");
            this.dgvBooks.AllowUserToAddRows = false;
            this.dgvBooks.AllowUserToDeleteRows = false;
            this.dgvBooks.AllowUserToResizeRows = false;
            this.dgvBooks.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvBooks.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvBooks.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.RaisedHorizontal;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.MenuBar;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.MenuText;
            this.dgvBooks.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBooks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBooks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcBookID,
            this.dgvcBookName,
            this.dgvcBookCover,
            this.dgvcISBN,
            this.dgvcBookIndex,
            this.dgvcQTY,
            this.dgvcDestructiveBookQTY,
            this.dgvcPublishYear,
            this.dgvcAllowBorrow,
            this.dgvcLangName,
            this.dgvcPublisherName,
            this.dgvcEmpID,
            this.dgvcEmpFullName,
            this.dgvcLastUpdated});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.5F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBooks.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvBooks.Name = "dgvBooks";
            this.dgvBooks.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvBooks.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvBooks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBooks.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBooks_CellDoubleClick);
            this.dgvBooks.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvBooks_KeyUp);
            // 
            // dgvcBookID
            // 
            this.dgvcBookID.DataPropertyName = "BookID";
            resources.ApplyResources(this.dgvcBookID, "dgvcBookID");
            this.dgvcBookID.Name = "dgvcBookID";
            this.dgvcBookID.ReadOnly = true;
            // 
            // dgvcBookName
            // 
            this.dgvcBookName.DataPropertyName = "BookName";
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvcBookName.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.dgvcBookName, "dgvcBookName");
            this.dgvcBookName.Name = "dgvcBookName";
            this.dgvcBookName.ReadOnly = true;
            // 
            // dgvcBookCover
            // 
            resources.ApplyResources(this.dgvcBookCover, "dgvcBookCover");
            this.dgvcBookCover.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.dgvcBookCover.Name = "dgvcBookCover";
            this.dgvcBookCover.ReadOnly = true;
            // 
            // dgvcISBN
            // 
            this.dgvcISBN.DataPropertyName = "ISBN";
            this.dgvcISBN.FillWeight = 68.11086F;
            resources.ApplyResources(this.dgvcISBN, "dgvcISBN");
            this.dgvcISBN.Name = "dgvcISBN";
            this.dgvcISBN.ReadOnly = true;
            // 
            // dgvcBookIndex
            // 
            this.dgvcBookIndex.DataPropertyName = "BookIndex";
            resources.ApplyResources(this.dgvcBookIndex, "dgvcBookIndex");
            this.dgvcBookIndex.Name = "dgvcBookIndex";
            this.dgvcBookIndex.ReadOnly = true;
            // 
            // dgvcQTY
            // 
            this.dgvcQTY.DataPropertyName = "QTY";
            this.dgvcQTY.FillWeight = 107.6854F;
            resources.ApplyResources(this.dgvcQTY, "dgvcQTY");
            this.dgvcQTY.Name = "dgvcQTY";
            this.dgvcQTY.ReadOnly = true;
            // 
            // dgvcDestructiveBookQTY
            // 
            resources.ApplyResources(this.dgvcDestructiveBookQTY, "dgvcDestructiveBookQTY");
            this.dgvcDestructiveBookQTY.Name = "dgvcDestructiveBookQTY";
            this.dgvcDestructiveBookQTY.ReadOnly = true;
            // 
            // dgvcPublishYear
            // 
            this.dgvcPublishYear.DataPropertyName = "PublishYear";
            this.dgvcPublishYear.FillWeight = 106.7931F;
            resources.ApplyResources(this.dgvcPublishYear, "dgvcPublishYear");
            this.dgvcPublishYear.Name = "dgvcPublishYear";
            this.dgvcPublishYear.ReadOnly = true;
            // 
            // dgvcAllowBorrow
            // 
            this.dgvcAllowBorrow.DataPropertyName = "AllowBorrow";
            this.dgvcAllowBorrow.FillWeight = 139.1881F;
            resources.ApplyResources(this.dgvcAllowBorrow, "dgvcAllowBorrow");
            this.dgvcAllowBorrow.Name = "dgvcAllowBorrow";
            this.dgvcAllowBorrow.ReadOnly = true;
            this.dgvcAllowBorrow.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvcAllowBorrow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dgvcLangName
            // 
            this.dgvcLangName.DataPropertyName = "LangName";
            this.dgvcLangName.FillWeight = 95.98232F;
            resources.ApplyResources(this.dgvcLangName, "dgvcLangName");
            this.dgvcLangName.Name = "dgvcLangName";
            this.dgvcLangName.ReadOnly = true;
            // 
            // dgvcPublisherName
            // 
            this.dgvcPublisherName.DataPropertyName = "PublisherName";
            this.dgvcPublisherName.FillWeight = 91.25238F;
            resources.ApplyResources(this.dgvcPublisherName, "dgvcPublisherName");
            this.dgvcPublisherName.Name = "dgvcPublisherName";
            this.dgvcPublisherName.ReadOnly = true;
            // 
            // dgvcEmpID
            // 
            resources.ApplyResources(this.dgvcEmpID, "dgvcEmpID");
            this.dgvcEmpID.Name = "dgvcEmpID";
            this.dgvcEmpID.ReadOnly = true;
            // 
            // dgvcEmpFullName
            // 
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Blue;
            this.dgvcEmpFullName.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.dgvcEmpFullName, "dgvcEmpFullName");
            this.dgvcEmpFullName.Name = "dgvcEmpFullName";
            this.dgvcEmpFullName.ReadOnly = true;
            // 
            // dgvcLastUpdated
            // 
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle6.Format = "g";
            dataGridViewCellStyle6.NullValue = null;
            this.dgvcLastUpdated.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.dgvcLastUpdated, "dgvcLastUpdated");
            this.dgvcLastUpdated.Name = "dgvcLastUpdated";
            this.dgvcLastUpdated.ReadOnly = true;
            // 
            // frmBooks
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.dgvBooks);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Name = "frmBooks";
            this.ShowIcon = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmBooks_Load);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBooks)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripStatusLabel tssLblRefresh;
        private System.Windows.Forms.ToolStripStatusLabel tssLblModify;
        private System.Windows.Forms.ToolStripStatusLabel tsslAdd;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tssLblDel;
        private System.Windows.Forms.ToolStripButton tsBtnClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsBtnRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsBtnDelBook;
        private System.Windows.Forms.ToolStripButton tsBtnShowDetails;
        private System.Windows.Forms.ToolStripButton tsBtnAddBook;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.DataGridView dgvBooks;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBookID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBookName;
        private System.Windows.Forms.DataGridViewImageColumn dgvcBookCover;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcISBN;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBookIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcQTY;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcDestructiveBookQTY;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcPublishYear;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvcAllowBorrow;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcLangName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcPublisherName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcEmpID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcEmpFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcLastUpdated;
    }
}
