namespace ValroRa.Forms
{
    partial class frmBookedBooks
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBookedBooks));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tssLblRefresh = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLblModify = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslAdd = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tssLblDel = new System.Windows.Forms.ToolStripStatusLabel();
            this.dgvBookedBooks = new System.Windows.Forms.DataGridView();
            this.dgvcBookID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcBorrowerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcBorrowerFullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcBookName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcStartBookedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcEndBookedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcEmpID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcEmpFullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcLastUpdated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsBtnClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnFixingBorrowing = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnDel = new System.Windows.Forms.ToolStripButton();
            this.tsBtnShowDetails = new System.Windows.Forms.ToolStripButton();
            this.tsBtnAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBookedBooks)).BeginInit();
            this.toolStrip.SuspendLayout();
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
            // dgvBookedBooks
            // 
            resources.ApplyResources(this.dgvBookedBooks, "dgvBookedBooks");
            this.dgvBookedBooks.AllowUserToAddRows = false;
            this.dgvBookedBooks.AllowUserToDeleteRows = false;
            this.dgvBookedBooks.AllowUserToResizeRows = false;
            this.dgvBookedBooks.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvBookedBooks.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.RaisedHorizontal;
            this.dgvBookedBooks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBookedBooks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcBookID,
            this.dgvcBorrowerID,
            this.dgvcBorrowerFullName,
            this.dgvcBookName,
            this.dgvcStartBookedDate,
            this.dgvcEndBookedDate,
            this.dgvcEmpID,
            this.dgvcEmpFullName,
            this.dgvcLastUpdated});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.5F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvBookedBooks.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBookedBooks.Name = "dgvBookedBooks";
            this.dgvBookedBooks.ReadOnly = true;
            this.dgvBookedBooks.RowHeadersVisible = false;
            this.dgvBookedBooks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBookedBooks.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBookedBooks_CellDoubleClick);
            this.dgvBookedBooks.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvBookedBooks_KeyUp);
            // 
            // dgvcBookID
            // 
            resources.ApplyResources(this.dgvcBookID, "dgvcBookID");
            this.dgvcBookID.Name = "dgvcBookID";
            this.dgvcBookID.ReadOnly = true;
            // 
            // dgvcBorrowerID
            // 
            resources.ApplyResources(this.dgvcBorrowerID, "dgvcBorrowerID");
            this.dgvcBorrowerID.Name = "dgvcBorrowerID";
            this.dgvcBorrowerID.ReadOnly = true;
            // 
            // dgvcBorrowerFullName
            // 
            resources.ApplyResources(this.dgvcBorrowerFullName, "dgvcBorrowerFullName");
            this.dgvcBorrowerFullName.Name = "dgvcBorrowerFullName";
            this.dgvcBorrowerFullName.ReadOnly = true;
            // 
            // dgvcBookName
            // 
            resources.ApplyResources(this.dgvcBookName, "dgvcBookName");
            this.dgvcBookName.Name = "dgvcBookName";
            this.dgvcBookName.ReadOnly = true;
            // 
            // dgvcStartBookedDate
            // 
            resources.ApplyResources(this.dgvcStartBookedDate, "dgvcStartBookedDate");
            this.dgvcStartBookedDate.Name = "dgvcStartBookedDate";
            this.dgvcStartBookedDate.ReadOnly = true;
            // 
            // dgvcEndBookedDate
            // 
            resources.ApplyResources(this.dgvcEndBookedDate, "dgvcEndBookedDate");
            this.dgvcEndBookedDate.Name = "dgvcEndBookedDate";
            this.dgvcEndBookedDate.ReadOnly = true;
            // 
            // dgvcEmpID
            // 
            resources.ApplyResources(this.dgvcEmpID, "dgvcEmpID");
            this.dgvcEmpID.Name = "dgvcEmpID";
            this.dgvcEmpID.ReadOnly = true;
            // 
            // dgvcEmpFullName
            // 
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Blue;
            this.dgvcEmpFullName.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgvcEmpFullName, "dgvcEmpFullName");
            this.dgvcEmpFullName.Name = "dgvcEmpFullName";
            this.dgvcEmpFullName.ReadOnly = true;
            // 
            // dgvcLastUpdated
            // 
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle3.Format = "g";
            dataGridViewCellStyle3.NullValue = null;
            this.dgvcLastUpdated.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.dgvcLastUpdated, "dgvcLastUpdated");
            this.dgvcLastUpdated.Name = "dgvcLastUpdated";
            this.dgvcLastUpdated.ReadOnly = true;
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
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // tsBtnFixingBorrowing
            // 
            resources.ApplyResources(this.tsBtnFixingBorrowing, "tsBtnFixingBorrowing");
            this.tsBtnFixingBorrowing.Name = "tsBtnFixingBorrowing";
            this.tsBtnFixingBorrowing.Click += new System.EventHandler(this.tsBtnFixingBorrowing_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsBtnDel
            // 
            resources.ApplyResources(this.tsBtnDel, "tsBtnDel");
            this.tsBtnDel.Image = global::ValroRa.Properties.Resources.del;
            this.tsBtnDel.Name = "tsBtnDel";
            this.tsBtnDel.Click += new System.EventHandler(this.tsBtnDel_Click);
            // 
            // tsBtnShowDetails
            // 
            resources.ApplyResources(this.tsBtnShowDetails, "tsBtnShowDetails");
            this.tsBtnShowDetails.Image = global::ValroRa.Properties.Resources.details;
            this.tsBtnShowDetails.Name = "tsBtnShowDetails";
            this.tsBtnShowDetails.Click += new System.EventHandler(this.tsBtnShowDetails_Click);
            // 
            // tsBtnAdd
            // 
            resources.ApplyResources(this.tsBtnAdd, "tsBtnAdd");
            this.tsBtnAdd.Image = global::ValroRa.Properties.Resources.addup;
            this.tsBtnAdd.Name = "tsBtnAdd";
            this.tsBtnAdd.Click += new System.EventHandler(this.tsBtnAdd_Click);
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnAdd,
            this.tsBtnShowDetails,
            this.tsBtnDel,
            this.toolStripSeparator1,
            this.tsBtnFixingBorrowing,
            this.toolStripSeparator3,
            this.tsBtnRefresh,
            this.toolStripSeparator2,
            this.tsBtnClose});
            this.toolStrip.Name = "toolStrip";
            // 
            // frmBookedBooks
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.dgvBookedBooks);
            this.Controls.Add(this.toolStrip);
            this.Name = "frmBookedBooks";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmBookedBooks_Load);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBookedBooks)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ToolStripStatusLabel tssLblRefresh;
        private System.Windows.Forms.ToolStripStatusLabel tssLblModify;
        private System.Windows.Forms.ToolStripStatusLabel tsslAdd;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tssLblDel;
        private System.Windows.Forms.DataGridView dgvBookedBooks;
        private System.Windows.Forms.ToolStripButton tsBtnClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsBtnRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsBtnFixingBorrowing;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsBtnDel;
        private System.Windows.Forms.ToolStripButton tsBtnShowDetails;
        private System.Windows.Forms.ToolStripButton tsBtnAdd;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBookID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBorrowerID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBorrowerFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBookName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcStartBookedDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcEndBookedDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcEmpID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcEmpFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcLastUpdated;
    }
}
