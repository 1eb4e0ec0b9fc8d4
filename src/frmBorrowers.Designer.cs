using ValroRa.Properties;

namespace ValroRa.Forms
{
    partial class frmBorrowers
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBorrowers));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tssLblRefresh = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLblModify = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslAdd = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tssLblDel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsBtnClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnDelBorrower = new System.Windows.Forms.ToolStripButton();
            this.tsBtnShowDetails = new System.Windows.Forms.ToolStripButton();
            this.tsBtnAddBorrower = new System.Windows.Forms.ToolStripButton();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.dgvBorrowers = new System.Windows.Forms.DataGridView();
            this.dgvcBorrowerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcFirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcLastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCurrentBorrowedBooksCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCurrentOverdueReturnDateBooksCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcUniversityNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcIdentificationNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcPassportNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcMobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcEmail = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dgvcEmpID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcEmpFullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcLastUpdated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBorrowers)).BeginInit();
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
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsBtnRefresh
            // 
            resources.ApplyResources(this.tsBtnRefresh, "tsBtnRefresh");
            this.tsBtnRefresh.Name = "tsBtnRefresh";
            this.tsBtnRefresh.Click += new System.EventHandler(this.tsBtnRefresh_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tsBtnDelBorrower
            // 
            resources.ApplyResources(this.tsBtnDelBorrower, "tsBtnDelBorrower");
            this.tsBtnDelBorrower.Image = global::ValroRa.Properties.Resources.del;
            this.tsBtnDelBorrower.Name = "tsBtnDelBorrower";
            this.tsBtnDelBorrower.Click += new System.EventHandler(this.tsDelBorrower_Click);
            // 
            // tsBtnShowDetails
            // 
            resources.ApplyResources(this.tsBtnShowDetails, "tsBtnShowDetails");
            this.tsBtnShowDetails.Image = global::ValroRa.Properties.Resources.details;
            this.tsBtnShowDetails.Name = "tsBtnShowDetails";
            this.tsBtnShowDetails.Click += new System.EventHandler(this.tsBtnShowDetails_Click);
            // 
            // tsBtnAddBorrower
            // 
            resources.ApplyResources(this.tsBtnAddBorrower, "tsBtnAddBorrower");
            this.tsBtnAddBorrower.Image = global::ValroRa.Properties.Resources.addup;
            this.tsBtnAddBorrower.Name = "tsBtnAddBorrower";
            this.tsBtnAddBorrower.Click += new System.EventHandler(this.tsBtnAddBorrower_Click);
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(50, 50);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnAddBorrower,
            this.tsBtnShowDetails,
            this.tsBtnDelBorrower,
            this.toolStripSeparator2,
            this.tsBtnRefresh,
            this.toolStripSeparator1,
            this.tsBtnClose});
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Stretch = true;
            // 
            // dgvBorrowers
            // 
            resources.ApplyResources(this.dgvBorrowers, "dgvBorrowers");
            this.dgvBorrowers.AllowUserToAddRows = false;
            this.dgvBorrowers.AllowUserToDeleteRows = false;
            this.dgvBorrowers.AllowUserToResizeRows = false;
            this.dgvBorrowers.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.RaisedHorizontal;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBorrowers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBorrowers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBorrowers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcBorrowerID,
            this.dgvcFirstName,
            this.dgvcLastName,
            this.dgvcCurrentBorrowedBooksCount,
            this.dgvcCurrentOverdueReturnDateBooksCount,
            this.dgvcUniversityNo,
            this.dgvcIdentificationNo,
            this.dgvcPassportNo,
            this.dgvcPhone,
            this.dgvcMobile,
            this.dgvcEmail,
            this.dgvcEmpID,
            this.dgvcEmpFullName,
            this.dgvcLastUpdated});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.5F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvBorrowers.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvBorrowers.Name = "dgvBorrowers";
            this.dgvBorrowers.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBorrowers.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvBorrowers.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvBorrowers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBorrowers.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBorrowers_CellContentClick);
            this.dgvBorrowers.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBorrowers_CellDoubleClick);
            this.dgvBorrowers.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvBorrowers_KeyUp);
            // 
            // dgvcBorrowerID
            // 
            this.dgvcBorrowerID.DataPropertyName = "BorrowerID";
            resources.ApplyResources(this.dgvcBorrowerID, "dgvcBorrowerID");
            this.dgvcBorrowerID.Name = "dgvcBorrowerID";
            this.dgvcBorrowerID.ReadOnly = true;
            // 
            // dgvcFirstName
            // 
            this.dgvcFirstName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvcFirstName.DataPropertyName = "FirstName";
            resources.ApplyResources(this.dgvcFirstName, "dgvcFirstName");
            this.dgvcFirstName.Name = "dgvcFirstName";
            this.dgvcFirstName.ReadOnly = true;
            // 
            // dgvcLastName
            // 
            this.dgvcLastName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvcLastName.DataPropertyName = "LastName";
            resources.ApplyResources(this.dgvcLastName, "dgvcLastName");
            this.dgvcLastName.Name = "dgvcLastName";
            this.dgvcLastName.ReadOnly = true;
            // 
            // dgvcCurrentBorrowedBooksCount
            // 
            resources.ApplyResources(this.dgvcCurrentBorrowedBooksCount, "dgvcCurrentBorrowedBooksCount");
            this.dgvcCurrentBorrowedBooksCount.Name = "dgvcCurrentBorrowedBooksCount";
            this.dgvcCurrentBorrowedBooksCount.ReadOnly = true;
            // 
            // dgvcCurrentOverdueReturnDateBooksCount
            // 
            resources.ApplyResources(this.dgvcCurrentOverdueReturnDateBooksCount, "dgvcCurrentOverdueReturnDateBooksCount");
            this.dgvcCurrentOverdueReturnDateBooksCount.Name = "dgvcCurrentOverdueReturnDateBooksCount";
            this.dgvcCurrentOverdueReturnDateBooksCount.ReadOnly = true;
            // 
            // dgvcUniversityNo
            // 
            this.dgvcUniversityNo.DataPropertyName = "UniversityNo";
            resources.ApplyResources(this.dgvcUniversityNo, "dgvcUniversityNo");
            this.dgvcUniversityNo.Name = "dgvcUniversityNo";
            this.dgvcUniversityNo.ReadOnly = true;
            // 
            // dgvcIdentificationNo
            // 
            this.dgvcIdentificationNo.DataPropertyName = "IdentificationNo";
            resources.ApplyResources(this.dgvcIdentificationNo, "dgvcIdentificationNo");
            this.dgvcIdentificationNo.Name = "dgvcIdentificationNo";
            this.dgvcIdentificationNo.ReadOnly = true;
            // 
            // dgvcPassportNo
            // 
            resources.ApplyResources(this.dgvcPassportNo, "dgvcPassportNo");
            this.dgvcPassportNo.Name = "dgvcPassportNo";
            this.dgvcPassportNo.ReadOnly = true;
            // 
            // dgvcPhone
            // 
            this.dgvcPhone.DataPropertyName = "Phone";
            resources.ApplyResources(this.dgvcPhone, "dgvcPhone");
            this.dgvcPhone.Name = "dgvcPhone";
            this.dgvcPhone.ReadOnly = true;
            // 
            // dgvcMobile
            // 
            this.dgvcMobile.DataPropertyName = "Mobile";
            resources.ApplyResources(this.dgvcMobile, "dgvcMobile");
            this.dgvcMobile.Name = "dgvcMobile";
            this.dgvcMobile.ReadOnly = true;
            // 
            // dgvcEmail
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.dgvcEmail.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.dgvcEmail, "dgvcEmail");
            this.dgvcEmail.Name = "dgvcEmail";
            this.dgvcEmail.ReadOnly = true;
            this.dgvcEmail.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvcEmail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvcEmail.TrackVisitedState = false;
            // 
            // dgvcEmpID
            // 
            resources.ApplyResources(this.dgvcEmpID, "dgvcEmpID");
            this.dgvcEmpID.Name = "dgvcEmpID";
            this.dgvcEmpID.ReadOnly = true;
            // 
            // dgvcEmpFullName
            // 
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Blue;
            this.dgvcEmpFullName.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.dgvcEmpFullName, "dgvcEmpFullName");
            this.dgvcEmpFullName.Name = "dgvcEmpFullName";
            this.dgvcEmpFullName.ReadOnly = true;
            // 
            // dgvcLastUpdated
            // 
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle7.Format = "g";
            dataGridViewCellStyle7.NullValue = null;
            this.dgvcLastUpdated.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.dgvcLastUpdated, "dgvcLastUpdated");
            this.dgvcLastUpdated.Name = "dgvcLastUpdated";
            this.dgvcLastUpdated.ReadOnly = true;
            // 
            // frmBorrowers
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.dgvBorrowers);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Name = "frmBorrowers";
            this.ShowIcon = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmBorrowers_Load);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBorrowers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStripStatusLabel tssLblRefresh;
        private System.Windows.Forms.ToolStripStatusLabel tssLblModify;
        private System.Windows.Forms.ToolStripStatusLabel tsslAdd;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tssLblDel;
        private System.Windows.Forms.ToolStripButton tsBtnClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsBtnRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsBtnDelBorrower;
        private System.Windows.Forms.ToolStripButton tsBtnShowDetails;
        private System.Windows.Forms.ToolStripButton tsBtnAddBorrower;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.DataGridView dgvBorrowers;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBorrowerID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcFirstName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcLastName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCurrentBorrowedBooksCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCurrentOverdueReturnDateBooksCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcUniversityNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcIdentificationNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcPassportNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcMobile;
        private System.Windows.Forms.DataGridViewLinkColumn dgvcEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcEmpID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcEmpFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcLastUpdated;
    }
}
