namespace ValroRa.Forms
{
    partial class frmDamagedBooks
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDamagedBooks));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tssLblRefresh = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLblModify = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLblAdd = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tssLblDel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsBtnClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnDelDestructiveBook = new System.Windows.Forms.ToolStripButton();
            this.tsBtnShowDetails = new System.Windows.Forms.ToolStripButton();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsBtnAddDestructiveBook = new System.Windows.Forms.ToolStripButton();
            this.dgvDestructiveBooks = new System.Windows.Forms.DataGridView();
            this.dgvcBookID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcBookName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcQTY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcEmpID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcEmpFullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcLastUpdated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDestructiveBooks)).BeginInit();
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
            // tssLblAdd
            // 
            resources.ApplyResources(this.tssLblAdd, "tssLblAdd");
            this.tssLblAdd.Image = global::ValroRa.Properties.Resources.addup;
            this.tssLblAdd.Name = "tssLblAdd";
            this.tssLblAdd.Spring = true;
            // 
            // statusStrip
            // 
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssLblAdd,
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
            // tsBtnDelDestructiveBook
            // 
            resources.ApplyResources(this.tsBtnDelDestructiveBook, "tsBtnDelDestructiveBook");
            this.tsBtnDelDestructiveBook.Image = global::ValroRa.Properties.Resources.del;
            this.tsBtnDelDestructiveBook.Name = "tsBtnDelDestructiveBook";
            this.tsBtnDelDestructiveBook.Click += new System.EventHandler(this.tsBtnDelDestructiveBook_Click);
            // 
            // tsBtnShowDetails
            // 
            resources.ApplyResources(this.tsBtnShowDetails, "tsBtnShowDetails");
            this.tsBtnShowDetails.Image = global::ValroRa.Properties.Resources.details;
            this.tsBtnShowDetails.Name = "tsBtnShowDetails";
            this.tsBtnShowDetails.Click += new System.EventHandler(this.tsBtnShowDetails_Click);
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnAddDestructiveBook,
            this.tsBtnShowDetails,
            this.tsBtnDelDestructiveBook,
            this.toolStripSeparator1,
            this.tsBtnRefresh,
            this.toolStripSeparator2,
            this.tsBtnClose});
            this.toolStrip.Name = "toolStrip";
            // 
            // tsBtnAddDestructiveBook
            // 
            resources.ApplyResources(this.tsBtnAddDestructiveBook, "tsBtnAddDestructiveBook");
            this.tsBtnAddDestructiveBook.Image = global::ValroRa.Properties.Resources.addup;
            this.tsBtnAddDestructiveBook.Name = "tsBtnAddDestructiveBook";
            this.tsBtnAddDestructiveBook.Click += new System.EventHandler(this.tsBtnAddDestructiveBook_Click);
            // 
            // dgvDestructiveBooks
            // 
            resources.ApplyResources(this.dgvDestructiveBooks, "dgvDestructiveBooks");
            this.dgvDestructiveBooks.AllowUserToAddRows = false;
            this.dgvDestructiveBooks.AllowUserToDeleteRows = false;
            this.dgvDestructiveBooks.AllowUserToResizeRows = false;
            this.dgvDestructiveBooks.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvDestructiveBooks.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvDestructiveBooks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDestructiveBooks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcBookID,
            this.dgvcBookName,
            this.dgvcQTY,
            this.dgvcDescription,
            this.dgvcEmpID,
            this.dgvcEmpFullName,
            this.dgvcLastUpdated});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDestructiveBooks.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDestructiveBooks.Name = "dgvDestructiveBooks";
            this.dgvDestructiveBooks.ReadOnly = true;
            this.dgvDestructiveBooks.RowHeadersVisible = false;
            this.dgvDestructiveBooks.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvDestructiveBooks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDestructiveBooks.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDestructiveBooks_CellDoubleClick);
            this.dgvDestructiveBooks.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvDestructiveBooks_KeyUp);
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
            resources.ApplyResources(this.dgvcBookName, "dgvcBookName");
            this.dgvcBookName.Name = "dgvcBookName";
            this.dgvcBookName.ReadOnly = true;
            // 
            // dgvcQTY
            // 
            this.dgvcQTY.DataPropertyName = "QTY";
            resources.ApplyResources(this.dgvcQTY, "dgvcQTY");
            this.dgvcQTY.Name = "dgvcQTY";
            this.dgvcQTY.ReadOnly = true;
            // 
            // dgvcDescription
            // 
            this.dgvcDescription.DataPropertyName = "Description";
            resources.ApplyResources(this.dgvcDescription, "dgvcDescription");
            this.dgvcDescription.Name = "dgvcDescription";
            this.dgvcDescription.ReadOnly = true;
            // 
            // dgvcEmpID
            // 
            resources.ApplyResources(this.dgvcEmpID, "dgvcEmpID");
            this.dgvcEmpID.Name = "dgvcEmpID";
            this.dgvcEmpID.ReadOnly = true;
            // 
            // dgvcEmpFullName
            // 
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle3.Format = "g";
            dataGridViewCellStyle3.NullValue = null;
            this.dgvcEmpFullName.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.dgvcEmpFullName, "dgvcEmpFullName");
            this.dgvcEmpFullName.Name = "dgvcEmpFullName";
            this.dgvcEmpFullName.ReadOnly = true;
            // 
            // dgvcLastUpdated
            // 
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle4.Format = "g";
            dataGridViewCellStyle4.NullValue = null;
            this.dgvcLastUpdated.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.dgvcLastUpdated, "dgvcLastUpdated");
            this.dgvcLastUpdated.Name = "dgvcLastUpdated";
            this.dgvcLastUpdated.ReadOnly = true;
            // 
            // frmDamagedBooks
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.dgvDestructiveBooks);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Name = "frmDamagedBooks";
            this.ShowIcon = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmDestructiveBooks_Load);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDestructiveBooks)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripStatusLabel tssLblRefresh;
        private System.Windows.Forms.ToolStripStatusLabel tssLblModify;
        private System.Windows.Forms.ToolStripStatusLabel tssLblAdd;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tssLblDel;
        private System.Windows.Forms.ToolStripButton tsBtnClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsBtnRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsBtnDelDestructiveBook;
        private System.Windows.Forms.ToolStripButton tsBtnShowDetails;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsBtnAddDestructiveBook;
        private System.Windows.Forms.DataGridView dgvDestructiveBooks;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBookID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBookName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcQTY;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcEmpID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcEmpFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcLastUpdated;
    }
}
