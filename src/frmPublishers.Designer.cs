namespace ValroRa.Forms
{
    partial class frmPublishers
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.DataGridView dgvPublishers;
        private System.Windows.Forms.ToolStripButton tsBtnAddPublisher;
        private System.Windows.Forms.ToolStripButton tsBtnDelPublisher;
        private System.Windows.Forms.ToolStripButton tsBtnClose;
        private System.Windows.Forms.ToolStripButton tsBtnShowDetails;
        private System.Windows.Forms.ToolStripButton tsBtnRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tssLblAdd;
        private System.Windows.Forms.ToolStripStatusLabel tssLblModify;
        private System.Windows.Forms.ToolStripStatusLabel tssLblDel;
        private System.Windows.Forms.ToolStripStatusLabel tssLblRefresh;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcPublisherID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcPublisherName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBookCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTotalBookCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcDamagedBookCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcPhone1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcPhone2;
        private System.Windows.Forms.DataGridViewLinkColumn dgvcEmail;
        private System.Windows.Forms.DataGridViewLinkColumn dgvcWebSite;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcEmpID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcEmpFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcLastUpdated;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPublishers));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            dgvPublishers = new System.Windows.Forms.DataGridView();
            statusStrip = new System.Windows.Forms.StatusStrip();
            tssLblAdd = new System.Windows.Forms.ToolStripStatusLabel();
            tssLblModify = new System.Windows.Forms.ToolStripStatusLabel();
            tssLblDel = new System.Windows.Forms.ToolStripStatusLabel();
            tssLblRefresh = new System.Windows.Forms.ToolStripStatusLabel();
            toolStrip = new System.Windows.Forms.ToolStrip();
            tsBtnAddPublisher = new System.Windows.Forms.ToolStripButton();
            tsBtnShowDetails = new System.Windows.Forms.ToolStripButton();
            tsBtnDelPublisher = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            tsBtnClose = new System.Windows.Forms.ToolStripButton();
            dgvcPublisherID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvcPublisherName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvcBookCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvcTotalBookCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvcDamagedBookCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvcPhone1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvcPhone2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvcEmail = new System.Windows.Forms.DataGridViewLinkColumn();
            dgvcWebSite = new System.Windows.Forms.DataGridViewLinkColumn();
            dgvcAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvcEmpID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvcEmpFullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvcLastUpdated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)dgvPublishers).BeginInit();
            statusStrip.SuspendLayout();
            toolStrip.SuspendLayout();
            SuspendLayout();
            // 
            // dgvPublishers
            // 
            resources.ApplyResources(dgvPublishers, "dgvPublishers");
            dgvPublishers.AllowUserToAddRows = false;
            dgvPublishers.AllowUserToDeleteRows = false;
            dgvPublishers.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dgvPublishers.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgvPublishers.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dgvPublishers.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.RaisedHorizontal;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvPublishers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgvPublishers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvPublishers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dgvcPublisherID, dgvcPublisherName, dgvcBookCount, dgvcTotalBookCount, dgvcDamagedBookCount, dgvcPhone1, dgvcPhone2, dgvcEmail, dgvcWebSite, dgvcAddress, dgvcEmpID, dgvcEmpFullName, dgvcLastUpdated });
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgvPublishers.DefaultCellStyle = dataGridViewCellStyle3;
            dgvPublishers.Name = "dgvPublishers";
            dgvPublishers.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvPublishers.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dgvPublishers.RowHeadersVisible = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dgvPublishers.RowsDefaultCellStyle = dataGridViewCellStyle5;
            dgvPublishers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvPublishers.CellContentClick += dgvPublishers_CellContentClick;
            dgvPublishers.CellDoubleClick += dgvPublishers_CellDoubleClick;
            dgvPublishers.KeyUp += dgvPublishers_KeyUp;
            // 
            // statusStrip
            // 
            resources.ApplyResources(statusStrip, "statusStrip");
            statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tssLblAdd, tssLblModify, tssLblDel, tssLblRefresh });
            statusStrip.Name = "statusStrip";
            // 
            // tssLblAdd
            // 
            resources.ApplyResources(tssLblAdd, "tssLblAdd");
            tssLblAdd.Image = Properties.Resources.addup;
            tssLblAdd.Name = "tssLblAdd";
            tssLblAdd.Spring = true;
            // 
            // tssLblModify
            // 
            resources.ApplyResources(tssLblModify, "tssLblModify");
            tssLblModify.Image = Properties.Resources.details;
            tssLblModify.Name = "tssLblModify";
            tssLblModify.Spring = true;
            // 
            // tssLblDel
            // 
            resources.ApplyResources(tssLblDel, "tssLblDel");
            tssLblDel.Image = Properties.Resources.del;
            tssLblDel.Name = "tssLblDel";
            tssLblDel.Spring = true;
            // 
            // tssLblRefresh
            // 
            resources.ApplyResources(tssLblRefresh, "tssLblRefresh");
            tssLblRefresh.Name = "tssLblRefresh";
            tssLblRefresh.Spring = true;
            // 
            // toolStrip
            // 
            resources.ApplyResources(toolStrip, "toolStrip");
            toolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsBtnAddPublisher, tsBtnShowDetails, tsBtnDelPublisher, toolStripSeparator1, tsBtnRefresh, toolStripSeparator2, tsBtnClose });
            toolStrip.Name = "toolStrip";
            // 
            // tsBtnAddPublisher
            // 
            resources.ApplyResources(tsBtnAddPublisher, "tsBtnAddPublisher");
            tsBtnAddPublisher.Image = Properties.Resources.addup;
            tsBtnAddPublisher.Name = "tsBtnAddPublisher";
            tsBtnAddPublisher.Click += tsBtnAddPublisher_Click;
            // 
            // tsBtnShowDetails
            // 
            resources.ApplyResources(tsBtnShowDetails, "tsBtnShowDetails");
            tsBtnShowDetails.Image = Properties.Resources.details;
            tsBtnShowDetails.Name = "tsBtnShowDetails";
            tsBtnShowDetails.Click += tsBtnShowDetails_Click;
            // 
            // tsBtnDelPublisher
            // 
            resources.ApplyResources(tsBtnDelPublisher, "tsBtnDelPublisher");
            tsBtnDelPublisher.Image = Properties.Resources.del;
            tsBtnDelPublisher.Name = "tsBtnDelPublisher";
            tsBtnDelPublisher.Click += tsDelPublisher_Click;
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsBtnRefresh
            // 
            resources.ApplyResources(tsBtnRefresh, "tsBtnRefresh");
            tsBtnRefresh.Image = Properties.Resources.refresh;
            tsBtnRefresh.Name = "tsBtnRefresh";
            tsBtnRefresh.Click += tsBtnRefresh_Click;
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tsBtnClose
            // 
            resources.ApplyResources(tsBtnClose, "tsBtnClose");
            tsBtnClose.Image = Properties.Resources.logout;
            tsBtnClose.Name = "tsBtnClose";
            tsBtnClose.Click += tsBtnClose_Click;
            // 
            // dgvcPublisherID
            // 
            dgvcPublisherID.DataPropertyName = "PublisherID";
            resources.ApplyResources(dgvcPublisherID, "dgvcPublisherID");
            dgvcPublisherID.Name = "dgvcPublisherID";
            dgvcPublisherID.ReadOnly = true;
            // 
            // dgvcPublisherName
            // 
            dgvcPublisherName.DataPropertyName = "PublisherName";
            resources.ApplyResources(dgvcPublisherName, "dgvcPublisherName");
            dgvcPublisherName.Name = "dgvcPublisherName";
            dgvcPublisherName.ReadOnly = true;
            // 
            // dgvcBookCount
            // 
            dgvcBookCount.DataPropertyName = "BooksCount";
            resources.ApplyResources(dgvcBookCount, "dgvcBookCount");
            dgvcBookCount.Name = "dgvcBookCount";
            dgvcBookCount.ReadOnly = true;
            // 
            // dgvcTotalBookCount
            // 
            resources.ApplyResources(dgvcTotalBookCount, "dgvcTotalBookCount");
            dgvcTotalBookCount.Name = "dgvcTotalBookCount";
            dgvcTotalBookCount.ReadOnly = true;
            // 
            // dgvcDamagedBookCount
            // 
            dgvcDamagedBookCount.DataPropertyName = "DamagedBooksCount";
            resources.ApplyResources(dgvcDamagedBookCount, "dgvcDamagedBookCount");
            dgvcDamagedBookCount.Name = "dgvcDamagedBookCount";
            dgvcDamagedBookCount.ReadOnly = true;
            // 
            // dgvcPhone1
            // 
            dgvcPhone1.DataPropertyName = "Phone1";
            resources.ApplyResources(dgvcPhone1, "dgvcPhone1");
            dgvcPhone1.Name = "dgvcPhone1";
            dgvcPhone1.ReadOnly = true;
            // 
            // dgvcPhone2
            // 
            resources.ApplyResources(dgvcPhone2, "dgvcPhone2");
            dgvcPhone2.Name = "dgvcPhone2";
            dgvcPhone2.ReadOnly = true;
            // 
            // dgvcEmail
            // 
            dgvcEmail.DataPropertyName = "Email";
            resources.ApplyResources(dgvcEmail, "dgvcEmail");
            dgvcEmail.Name = "dgvcEmail";
            dgvcEmail.ReadOnly = true;
            dgvcEmail.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dgvcEmail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dgvcEmail.TrackVisitedState = false;
            // 
            // dgvcWebSite
            // 
            dgvcWebSite.DataPropertyName = "WebSite";
            resources.ApplyResources(dgvcWebSite, "dgvcWebSite");
            dgvcWebSite.Name = "dgvcWebSite";
            dgvcWebSite.ReadOnly = true;
            dgvcWebSite.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dgvcWebSite.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dgvcWebSite.TrackVisitedState = false;
            // 
            // dgvcAddress
            // 
            resources.ApplyResources(dgvcAddress, "dgvcAddress");
            dgvcAddress.Name = "dgvcAddress";
            dgvcAddress.ReadOnly = true;
            // 
            // dgvcEmpID
            // 
            resources.ApplyResources(dgvcEmpID, "dgvcEmpID");
            dgvcEmpID.Name = "dgvcEmpID";
            dgvcEmpID.ReadOnly = true;
            // 
            // dgvcEmpFullName
            // 
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Blue;
            dgvcEmpFullName.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(dgvcEmpFullName, "dgvcEmpFullName");
            dgvcEmpFullName.Name = "dgvcEmpFullName";
            dgvcEmpFullName.ReadOnly = true;
            // 
            // dgvcLastUpdated
            // 
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle7.Format = "g";
            dataGridViewCellStyle7.NullValue = null;
            dgvcLastUpdated.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(dgvcLastUpdated, "dgvcLastUpdated");
            dgvcLastUpdated.Name = "dgvcLastUpdated";
            dgvcLastUpdated.ReadOnly = true;
            // 
            // frmPublishers
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            Controls.Add(dgvPublishers);
            Controls.Add(statusStrip);
            Controls.Add(toolStrip);
            Name = "frmPublishers";
            ShowIcon = false;
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Load += frmPublishers_Load;
            ((System.ComponentModel.ISupportInitialize)dgvPublishers).EndInit();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
