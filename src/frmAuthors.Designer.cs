namespace ValroRa.Forms
{
    partial class frmAuthors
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAuthors));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvAuthors = new System.Windows.Forms.DataGridView();
            this.dgvcAuthorID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcFirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcMiddleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcLastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcPenName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcBookCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTotalBookCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcDamagedBookCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcEmail = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dgvcPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcMobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcWebsite = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dgvcEmpID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcEmpFullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcLastUpdated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsBtnAddAuthor = new System.Windows.Forms.ToolStripButton();
            this.tsBtnShowDetails = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDelAuthor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnClose = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tsslAdd = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLblModify = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLblDel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLblRefresh = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAuthors)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvAuthors
            // 
            resources.ApplyResources(this.dgvAuthors, "dgvAuthors");
            this.dgvAuthors.AllowUserToAddRows = false;
            this.dgvAuthors.AllowUserToDeleteRows = false;
            this.dgvAuthors.AllowUserToResizeRows = false;
            this.dgvAuthors.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvAuthors.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.RaisedHorizontal;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAuthors.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAuthors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAuthors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcAuthorID,
            this.dgvcFirstName,
            this.dgvcMiddleName,
            this.dgvcLastName,
            this.dgvcPenName,
            this.dgvcBookCount,
            this.dgvcTotalBookCount,
            this.dgvcDamagedBookCount,
            this.dgvcEmail,
            this.dgvcPhone,
            this.dgvcMobile,
            this.dgvcWebsite,
            this.dgvcEmpID,
            this.dgvcEmpFullName,
            this.dgvcLastUpdated});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAuthors.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvAuthors.Name = "dgvAuthors";
            this.dgvAuthors.ReadOnly = true;
            this.dgvAuthors.RowHeadersVisible = false;
            this.dgvAuthors.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAuthors.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAuthors_CellContentClick);
            this.dgvAuthors.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAuthors_CellDoubleClick);
            this.dgvAuthors.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvAuthors_KeyUp);
            // 
            // dgvcAuthorID
            // 
            this.dgvcAuthorID.DataPropertyName = "AuthorID";
            resources.ApplyResources(this.dgvcAuthorID, "dgvcAuthorID");
            this.dgvcAuthorID.Name = "dgvcAuthorID";
            this.dgvcAuthorID.ReadOnly = true;
            // 
            // dgvcFirstName
            // 
            this.dgvcFirstName.DataPropertyName = "FirstName";
            resources.ApplyResources(this.dgvcFirstName, "dgvcFirstName");
            this.dgvcFirstName.Name = "dgvcFirstName";
            this.dgvcFirstName.ReadOnly = true;
            // 
            // dgvcMiddleName
            // 
            this.dgvcMiddleName.DataPropertyName = "MiddleName";
            resources.ApplyResources(this.dgvcMiddleName, "dgvcMiddleName");
            this.dgvcMiddleName.Name = "dgvcMiddleName";
            this.dgvcMiddleName.ReadOnly = true;
            // 
            // dgvcLastName
            // 
            this.dgvcLastName.DataPropertyName = "LastName";
            resources.ApplyResources(this.dgvcLastName, "dgvcLastName");
            this.dgvcLastName.Name = "dgvcLastName";
            this.dgvcLastName.ReadOnly = true;
            // 
            // dgvcPenName
            // 
            this.dgvcPenName.DataPropertyName = "PenName";
            resources.ApplyResources(this.dgvcPenName, "dgvcPenName");
            this.dgvcPenName.Name = "dgvcPenName";
            this.dgvcPenName.ReadOnly = true;
            // 
            // dgvcBookCount
            // 
            this.dgvcBookCount.DataPropertyName = "BookCount";
            resources.ApplyResources(this.dgvcBookCount, "dgvcBookCount");
            this.dgvcBookCount.Name = "dgvcBookCount";
            this.dgvcBookCount.ReadOnly = true;
            // 
            // dgvcTotalBookCount
            // 
            resources.ApplyResources(this.dgvcTotalBookCount, "dgvcTotalBookCount");
            this.dgvcTotalBookCount.Name = "dgvcTotalBookCount";
            this.dgvcTotalBookCount.ReadOnly = true;
            // 
            // dgvcDamagedBookCount
            // 
            this.dgvcDamagedBookCount.DataPropertyName = "DamagedBookCount";
            resources.ApplyResources(this.dgvcDamagedBookCount, "dgvcDamagedBookCount");
            this.dgvcDamagedBookCount.Name = "dgvcDamagedBookCount";
            this.dgvcDamagedBookCount.ReadOnly = true;
            // 
            // dgvcEmail
            // 
            this.dgvcEmail.DataPropertyName = "Email";
            resources.ApplyResources(this.dgvcEmail, "dgvcEmail");
            this.dgvcEmail.Name = "dgvcEmail";
            this.dgvcEmail.ReadOnly = true;
            this.dgvcEmail.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvcEmail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvcEmail.TrackVisitedState = false;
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
            // dgvcWebsite
            // 
            this.dgvcWebsite.DataPropertyName = "Website";
            resources.ApplyResources(this.dgvcWebsite, "dgvcWebsite");
            this.dgvcWebsite.Name = "dgvcWebsite";
            this.dgvcWebsite.ReadOnly = true;
            this.dgvcWebsite.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvcWebsite.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvcWebsite.TrackVisitedState = false;
            // 
            // dgvcEmpID
            // 
            resources.ApplyResources(this.dgvcEmpID, "dgvcEmpID");
            this.dgvcEmpID.Name = "dgvcEmpID";
            this.dgvcEmpID.ReadOnly = true;
            // 
            // dgvcEmpFullName
            // 
            this.dgvcEmpFullName.DataPropertyName = "EmployeeName";
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Blue;
            this.dgvcEmpFullName.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.dgvcEmpFullName, "dgvcEmpFullName");
            this.dgvcEmpFullName.Name = "dgvcEmpFullName";
            this.dgvcEmpFullName.ReadOnly = true;
            // 
            // dgvcLastUpdated
            // 
            this.dgvcLastUpdated.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvcLastUpdated.DataPropertyName = "LastUpdated";
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle6.Format = "g";
            dataGridViewCellStyle6.NullValue = null;
            this.dgvcLastUpdated.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.dgvcLastUpdated, "dgvcLastUpdated");
            this.dgvcLastUpdated.Name = "dgvcLastUpdated";
            this.dgvcLastUpdated.ReadOnly = true;
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnAddAuthor,
            this.tsBtnShowDetails,
            this.tsBtnDelAuthor,
            this.toolStripSeparator1,
            this.tsBtnRefresh,
            this.toolStripSeparator2,
            this.tsBtnClose});
            this.toolStrip.Name = "toolStrip";
            // 
            // tsBtnAddAuthor
            // 
            resources.ApplyResources(this.tsBtnAddAuthor, "tsBtnAddAuthor");
            this.tsBtnAddAuthor.Image = global::ValroRa.Properties.Resources.addup;
            this.tsBtnAddAuthor.Name = "tsBtnAddAuthor";
            this.tsBtnAddAuthor.Click += new System.EventHandler(this.tsBtnAddAuthor_Click);
            // 
            // tsBtnShowDetails
            // 
            resources.ApplyResources(this.tsBtnShowDetails, "tsBtnShowDetails");
            this.tsBtnShowDetails.Image = global::ValroRa.Properties.Resources.details;
            this.tsBtnShowDetails.Name = "tsBtnShowDetails";
            this.tsBtnShowDetails.Click += new System.EventHandler(this.tsBtnShowDetails_Click);
            // 
            // tsBtnDelAuthor
            // 
            resources.ApplyResources(this.tsBtnDelAuthor, "tsBtnDelAuthor");
            this.tsBtnDelAuthor.Image = global::ValroRa.Properties.Resources.del;
            this.tsBtnDelAuthor.Name = "tsBtnDelAuthor";
            this.tsBtnDelAuthor.Click += new System.EventHandler(this.tsBtnDelAuthor_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsBtnRefresh
            // 
            resources.ApplyResources(this.tsBtnRefresh, "tsBtnRefresh");
            this.tsBtnRefresh.Name = "tsBtnRefresh";
            this.tsBtnRefresh.Click += new System.EventHandler(this.tsBtnRefresh_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsBtnClose
            // 
            resources.ApplyResources(this.tsBtnClose, "tsBtnClose");
            this.tsBtnClose.Image = global::ValroRa.Properties.Resources.logout;
            this.tsBtnClose.Name = "tsBtnClose";
            this.tsBtnClose.Click += new System.EventHandler(this.tsBtnClose_Click);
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
            // tsslAdd
            // 
            resources.ApplyResources(this.tsslAdd, "tsslAdd");
            this.tsslAdd.Image = global::ValroRa.Properties.Resources.addup;
            this.tsslAdd.Name = "tsslAdd";
            this.tsslAdd.Spring = true;
            // 
            // tssLblModify
            // 
            resources.ApplyResources(this.tssLblModify, "tssLblModify");
            this.tssLblModify.Image = global::ValroRa.Properties.Resources.details;
            this.tssLblModify.Name = "tssLblModify";
            this.tssLblModify.Spring = true;
            // 
            // tssLblDel
            // 
            resources.ApplyResources(this.tssLblDel, "tssLblDel");
            this.tssLblDel.Image = global::ValroRa.Properties.Resources.del;
            this.tssLblDel.Name = "tssLblDel";
            this.tssLblDel.Spring = true;
            // 
            // tssLblRefresh
            // 
            resources.ApplyResources(this.tssLblRefresh, "tssLblRefresh");
            this.tssLblRefresh.Name = "tssLblRefresh";
            this.tssLblRefresh.Spring = true;
            // 
            // frmAuthors
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.dgvAuthors);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Name = "frmAuthors";
            this.ShowIcon = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmAuthors_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAuthors)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvAuthors;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsBtnAddAuthor;
        private System.Windows.Forms.ToolStripButton tsBtnDelAuthor;
        private System.Windows.Forms.ToolStripButton tsBtnClose;
        private System.Windows.Forms.ToolStripButton tsBtnShowDetails;
        private System.Windows.Forms.ToolStripButton tsBtnRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tsslAdd;
        private System.Windows.Forms.ToolStripStatusLabel tssLblModify;
        private System.Windows.Forms.ToolStripStatusLabel tssLblDel;
        private System.Windows.Forms.ToolStripStatusLabel tssLblRefresh;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAuthorID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcFirstName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcMiddleName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcLastName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcPenName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBookCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTotalBookCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcDamagedBookCount;
        private System.Windows.Forms.DataGridViewLinkColumn dgvcEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcMobile;
        private System.Windows.Forms.DataGridViewLinkColumn dgvcWebsite;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcEmpID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcEmpFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcLastUpdated;
    }
}
