namespace ValroRa.Forms
{
    partial class frmAddEditBook
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddEditBook));
            this.MainToolStrip = new System.Windows.Forms.ToolStrip();
            this.mtsBtnSaveBook = new System.Windows.Forms.ToolStripButton();
            this.mtsBtnInitialForm = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mtsBtnClose = new System.Windows.Forms.ToolStripButton();
            this.tcBookInfo = new System.Windows.Forms.TabControl();
            this.tpInfo = new System.Windows.Forms.TabPage();
            this.gbBookInfo = new System.Windows.Forms.GroupBox();
            this.chkNotAllowBorrow = new System.Windows.Forms.CheckBox();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.mtbISBN = new System.Windows.Forms.MaskedTextBox();
            this.tbBookName = new System.Windows.Forms.TextBox();
            this.picBookCover = new System.Windows.Forms.PictureBox();
            this.nudPublishYear = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.nudQTY = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbPublisher = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbBookPrice = new System.Windows.Forms.TextBox();
            this.tbBarCode = new System.Windows.Forms.TextBox();
            this.lblCurrencySymbol = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tbBookIndex = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.tpAuthor = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tbLastName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbMiddleName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbFirstName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbAuthor = new System.Windows.Forms.ListBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.lbSelectedAuthor = new System.Windows.Forms.ListBox();
            this.btnRemoveAuthor = new System.Windows.Forms.Button();
            this.btnAddAuthor = new System.Windows.Forms.Button();
            this.tpCategory = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvCategories = new System.Windows.Forms.DataGridView();
            this.dgvcCategoryID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCategoryName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CategoryToolStrip = new System.Windows.Forms.ToolStrip();
            this.ctsBtnSelectCategory = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnDelCategory = new System.Windows.Forms.ToolStripButton();
            this.tpSummary = new System.Windows.Forms.TabPage();
            this.rtbSummary = new System.Windows.Forms.RichTextBox();
            this.tpKeyword = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnDelAllKeywords = new System.Windows.Forms.Button();
            this.btnDelKeyword = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.tbKeyword = new System.Windows.Forms.TextBox();
            this.btnAddKeyword = new System.Windows.Forms.Button();
            this.lbKeyword = new System.Windows.Forms.ListBox();
            this.ofdBookCover = new System.Windows.Forms.OpenFileDialog();
            this.MainToolStrip.SuspendLayout();
            this.tcBookInfo.SuspendLayout();
            this.tpInfo.SuspendLayout();
            this.gbBookInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBookCover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPublishYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQTY)).BeginInit();
            this.tpAuthor.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tpCategory.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCategories)).BeginInit();
            this.CategoryToolStrip.SuspendLayout();
            this.tpSummary.SuspendLayout();
            this.tpKeyword.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainToolStrip
            // 
            resources.ApplyResources(this.MainToolStrip, "MainToolStrip");
            this.MainToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.MainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mtsBtnSaveBook,
            this.mtsBtnInitialForm,
            this.toolStripSeparator1,
            this.mtsBtnClose});
            this.MainToolStrip.Name = "MainToolStrip";
            // 
            // mtsBtnSaveBook
            // 
            resources.ApplyResources(this.mtsBtnSaveBook, "mtsBtnSaveBook");
            this.mtsBtnSaveBook.Image = global::ValroRa.Properties.Resources.save2;
            this.mtsBtnSaveBook.Name = "mtsBtnSaveBook";
            this.mtsBtnSaveBook.Click += new System.EventHandler(this.tsBtnSaveBook_Click);
            // 
            // mtsBtnInitialForm
            // 
            resources.ApplyResources(this.mtsBtnInitialForm, "mtsBtnInitialForm");
            this.mtsBtnInitialForm.Image = global::ValroRa.Properties.Resources.eraser;
            this.mtsBtnInitialForm.Name = "mtsBtnInitialForm";
            this.mtsBtnInitialForm.Click += new System.EventHandler(this.mtsBtnInitialForm_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // mtsBtnClose
            // 
            resources.ApplyResources(this.mtsBtnClose, "mtsBtnClose");
            this.mtsBtnClose.Image = global::ValroRa.Properties.Resources.logout;
            this.mtsBtnClose.Name = "mtsBtnClose";
            this.mtsBtnClose.Click += new System.EventHandler(this.tsBtnClose_Click);
            // 
            // tcBookInfo
            // 
            resources.ApplyResources(this.tcBookInfo, "tcBookInfo");
            this.tcBookInfo.Controls.Add(this.tpInfo);
            this.tcBookInfo.Controls.Add(this.tpAuthor);
            this.tcBookInfo.Controls.Add(this.tpCategory);
            this.tcBookInfo.Controls.Add(this.tpSummary);
            this.tcBookInfo.Controls.Add(this.tpKeyword);
            this.tcBookInfo.Name = "tcBookInfo";
            this.tcBookInfo.SelectedIndex = 0;
            this.tcBookInfo.Selected += new System.Windows.Forms.TabControlEventHandler(this.tcAuthor_Selected);
            this.tcBookInfo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tcBookInfo_KeyUp);
            // 
            // tpInfo
            // 
            resources.ApplyResources(this.tpInfo, "tpInfo");
            this.tpInfo.Controls.Add(this.gbBookInfo);
            this.tpInfo.Name = "tpInfo";
            this.tpInfo.UseVisualStyleBackColor = true;
            // 
            // gbBookInfo
            // 
            resources.ApplyResources(this.gbBookInfo, "gbBookInfo");
            this.gbBookInfo.Controls.Add(this.chkNotAllowBorrow);
            this.gbBookInfo.Controls.Add(this.tbDescription);
            this.gbBookInfo.Controls.Add(this.mtbISBN);
            this.gbBookInfo.Controls.Add(this.tbBookName);
            this.gbBookInfo.Controls.Add(this.picBookCover);
            this.gbBookInfo.Controls.Add(this.nudPublishYear);
            this.gbBookInfo.Controls.Add(this.label15);
            this.gbBookInfo.Controls.Add(this.nudQTY);
            this.gbBookInfo.Controls.Add(this.label14);
            this.gbBookInfo.Controls.Add(this.label13);
            this.gbBookInfo.Controls.Add(this.cmbPublisher);
            this.gbBookInfo.Controls.Add(this.label12);
            this.gbBookInfo.Controls.Add(this.cmbLanguage);
            this.gbBookInfo.Controls.Add(this.label1);
            this.gbBookInfo.Controls.Add(this.tbBookPrice);
            this.gbBookInfo.Controls.Add(this.tbBarCode);
            this.gbBookInfo.Controls.Add(this.lblCurrencySymbol);
            this.gbBookInfo.Controls.Add(this.label11);
            this.gbBookInfo.Controls.Add(this.tbBookIndex);
            this.gbBookInfo.Controls.Add(this.label10);
            this.gbBookInfo.Controls.Add(this.label20);
            this.gbBookInfo.Controls.Add(this.label8);
            this.gbBookInfo.Controls.Add(this.label19);
            this.gbBookInfo.Name = "gbBookInfo";
            this.gbBookInfo.TabStop = false;
            // 
            // chkNotAllowBorrow
            // 
            resources.ApplyResources(this.chkNotAllowBorrow, "chkNotAllowBorrow");
            this.chkNotAllowBorrow.ForeColor = System.Drawing.Color.Red;
            this.chkNotAllowBorrow.Name = "chkNotAllowBorrow";
            this.chkNotAllowBorrow.UseVisualStyleBackColor = true;
            // 
            // tbDescription
            // 
            resources.ApplyResources(this.tbDescription, "tbDescription");
            this.tbDescription.Name = "tbDescription";
            // 
            // mtbISBN
            // 
            resources.ApplyResources(this.mtbISBN, "mtbISBN");
            this.mtbISBN.Name = "mtbISBN";
            // 
            // tbBookName
            // 
            resources.ApplyResources(this.tbBookName, "tbBookName");
            this.tbBookName.Name = "tbBookName";
            // 
            // picBookCover
            // 
            resources.ApplyResources(this.picBookCover, "picBookCover");
            this.picBookCover.Image = global::ValroRa.Properties.Resources.books3;
            this.picBookCover.Name = "picBookCover";
            this.picBookCover.TabStop = false;
            this.picBookCover.DoubleClick += new System.EventHandler(this.picBookCover_DoubleClick);
            // 
            // nudPublishYear
            // 
            resources.ApplyResources(this.nudPublishYear, "nudPublishYear");
            this.nudPublishYear.Name = "nudPublishYear";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // nudQTY
            // 
            resources.ApplyResources(this.nudQTY, "nudQTY");
            this.nudQTY.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudQTY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudQTY.Name = "nudQTY";
            this.nudQTY.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // cmbPublisher
            // 
            resources.ApplyResources(this.cmbPublisher, "cmbPublisher");
            this.cmbPublisher.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmbPublisher.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPublisher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPublisher.FormattingEnabled = true;
            this.cmbPublisher.Name = "cmbPublisher";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // cmbLanguage
            // 
            resources.ApplyResources(this.cmbLanguage, "cmbLanguage");
            this.cmbLanguage.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmbLanguage.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Name = "cmbLanguage";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbBookPrice
            // 
            resources.ApplyResources(this.tbBookPrice, "tbBookPrice");
            this.tbBookPrice.Name = "tbBookPrice";
            // 
            // tbBarCode
            // 
            resources.ApplyResources(this.tbBarCode, "tbBarCode");
            this.tbBarCode.Name = "tbBarCode";
            // 
            // lblCurrencySymbol
            // 
            resources.ApplyResources(this.lblCurrencySymbol, "lblCurrencySymbol");
            this.lblCurrencySymbol.Name = "lblCurrencySymbol";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // tbBookIndex
            // 
            resources.ApplyResources(this.tbBookIndex, "tbBookIndex");
            this.tbBookIndex.Name = "tbBookIndex";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // tpAuthor
            // 
            resources.ApplyResources(this.tpAuthor, "tpAuthor");
            this.tpAuthor.Controls.Add(this.groupBox2);
            this.tpAuthor.Name = "tpAuthor";
            this.tpAuthor.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Controls.Add(this.groupBox6);
            this.groupBox3.Controls.Add(this.btnRemoveAuthor);
            this.groupBox3.Controls.Add(this.btnAddAuthor);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.tbLastName);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.tbMiddleName);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.tbFirstName);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.lbAuthor);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // tbLastName
            // 
            resources.ApplyResources(this.tbLastName, "tbLastName");
            this.tbLastName.Name = "tbLastName";
            this.tbLastName.TextChanged += new System.EventHandler(this.tbLastName_TextChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tbMiddleName
            // 
            resources.ApplyResources(this.tbMiddleName, "tbMiddleName");
            this.tbMiddleName.Name = "tbMiddleName";
            this.tbMiddleName.TextChanged += new System.EventHandler(this.tbMiddleName_TextChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tbFirstName
            // 
            resources.ApplyResources(this.tbFirstName, "tbFirstName");
            this.tbFirstName.Name = "tbFirstName";
            this.tbFirstName.TextChanged += new System.EventHandler(this.tbFirstName_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lbAuthor
            // 
            resources.ApplyResources(this.lbAuthor, "lbAuthor");
            this.lbAuthor.FormattingEnabled = true;
            this.lbAuthor.Name = "lbAuthor";
            // 
            // groupBox6
            // 
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Controls.Add(this.lbSelectedAuthor);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // lbSelectedAuthor
            // 
            resources.ApplyResources(this.lbSelectedAuthor, "lbSelectedAuthor");
            this.lbSelectedAuthor.FormattingEnabled = true;
            this.lbSelectedAuthor.Name = "lbSelectedAuthor";
            // 
            // btnRemoveAuthor
            // 
            resources.ApplyResources(this.btnRemoveAuthor, "btnRemoveAuthor");
            this.btnRemoveAuthor.BackgroundImage = global::ValroRa.Properties.Resources.left_arrow;
            this.btnRemoveAuthor.Name = "btnRemoveAuthor";
            this.btnRemoveAuthor.UseVisualStyleBackColor = true;
            this.btnRemoveAuthor.Click += new System.EventHandler(this.btnRemoveAuthor_Click);
            // 
            // btnAddAuthor
            // 
            resources.ApplyResources(this.btnAddAuthor, "btnAddAuthor");
            this.btnAddAuthor.BackgroundImage = global::ValroRa.Properties.Resources.right_arrow;
            this.btnAddAuthor.Name = "btnAddAuthor";
            this.btnAddAuthor.UseVisualStyleBackColor = true;
            this.btnAddAuthor.Click += new System.EventHandler(this.btnAddAuthor_Click);
            // 
            // tpCategory
            // 
            resources.ApplyResources(this.tpCategory, "tpCategory");
            this.tpCategory.Controls.Add(this.groupBox1);
            this.tpCategory.Controls.Add(this.CategoryToolStrip);
            this.tpCategory.Name = "tpCategory";
            this.tpCategory.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.dgvCategories);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // dgvCategories
            // 
            resources.ApplyResources(this.dgvCategories, "dgvCategories");
            this.dgvCategories.AllowUserToAddRows = false;
            this.dgvCategories.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvCategories.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvCategories.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCategories.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcCategoryID,
            this.dgvcCategoryName,
            this.dgvcNote});
            this.dgvCategories.Name = "dgvCategories";
            this.dgvCategories.ReadOnly = true;
            this.dgvCategories.RowHeadersVisible = false;
            this.dgvCategories.RowTemplate.ReadOnly = true;
            this.dgvCategories.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // dgvcCategoryID
            // 
            this.dgvcCategoryID.DataPropertyName = "CategoryID";
            resources.ApplyResources(this.dgvcCategoryID, "dgvcCategoryID");
            this.dgvcCategoryID.Name = "dgvcCategoryID";
            this.dgvcCategoryID.ReadOnly = true;
            // 
            // dgvcCategoryName
            // 
            this.dgvcCategoryName.DataPropertyName = "CategoryName";
            resources.ApplyResources(this.dgvcCategoryName, "dgvcCategoryName");
            this.dgvcCategoryName.Name = "dgvcCategoryName";
            this.dgvcCategoryName.ReadOnly = true;
            // 
            // dgvcNote
            // 
            this.dgvcNote.DataPropertyName = "Note";
            resources.ApplyResources(this.dgvcNote, "dgvcNote");
            this.dgvcNote.Name = "dgvcNote";
            this.dgvcNote.ReadOnly = true;
            // 
            // CategoryToolStrip
            // 
            resources.ApplyResources(this.CategoryToolStrip, "CategoryToolStrip");
            this.CategoryToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.CategoryToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.CategoryToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctsBtnSelectCategory,
            this.toolStripSeparator2,
            this.tsBtnDelCategory});
            this.CategoryToolStrip.Name = "CategoryToolStrip";
            // 
            // ctsBtnSelectCategory
            // 
            resources.ApplyResources(this.ctsBtnSelectCategory, "ctsBtnSelectCategory");
            this.ctsBtnSelectCategory.Name = "ctsBtnSelectCategory";
            this.ctsBtnSelectCategory.Click += new System.EventHandler(this.ctsBtnSelectCategory_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tsBtnDelCategory
            // 
            resources.ApplyResources(this.tsBtnDelCategory, "tsBtnDelCategory");
            this.tsBtnDelCategory.Image = global::ValroRa.Properties.Resources.Error;
            this.tsBtnDelCategory.Name = "tsBtnDelCategory";
            this.tsBtnDelCategory.Click += new System.EventHandler(this.tsBtnDelCategory_Click);
            // 
            // tpSummary
            // 
            resources.ApplyResources(this.tpSummary, "tpSummary");
            this.tpSummary.Controls.Add(this.rtbSummary);
            this.tpSummary.Name = "tpSummary";
            this.tpSummary.UseVisualStyleBackColor = true;
            // 
            // rtbSummary
            // 
            resources.ApplyResources(this.rtbSummary, "rtbSummary");
            this.rtbSummary.Name = "rtbSummary";
            // 
            // tpKeyword
            // 
            resources.ApplyResources(this.tpKeyword, "tpKeyword");
            this.tpKeyword.Controls.Add(this.groupBox5);
            this.tpKeyword.Name = "tpKeyword";
            this.tpKeyword.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.btnDelAllKeywords);
            this.groupBox5.Controls.Add(this.btnDelKeyword);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.tbKeyword);
            this.groupBox5.Controls.Add(this.btnAddKeyword);
            this.groupBox5.Controls.Add(this.lbKeyword);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // btnDelAllKeywords
            // 
            resources.ApplyResources(this.btnDelAllKeywords, "btnDelAllKeywords");
            this.btnDelAllKeywords.Name = "btnDelAllKeywords";
            this.btnDelAllKeywords.UseVisualStyleBackColor = true;
            this.btnDelAllKeywords.Click += new System.EventHandler(this.btnDelAllKeywords_Click);
            // 
            // btnDelKeyword
            // 
            resources.ApplyResources(this.btnDelKeyword, "btnDelKeyword");
            this.btnDelKeyword.Name = "btnDelKeyword";
            this.btnDelKeyword.UseVisualStyleBackColor = true;
            this.btnDelKeyword.Click += new System.EventHandler(this.btnDelKeyword_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tbKeyword
            // 
            resources.ApplyResources(this.tbKeyword, "tbKeyword");
            this.tbKeyword.Name = "tbKeyword";
            this.tbKeyword.TextChanged += new System.EventHandler(this.tbKeyword_TextChanged);
            this.tbKeyword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbKeyword_KeyUp);
            // 
            // btnAddKeyword
            // 
            resources.ApplyResources(this.btnAddKeyword, "btnAddKeyword");
            this.btnAddKeyword.Name = "btnAddKeyword";
            this.btnAddKeyword.UseVisualStyleBackColor = true;
            this.btnAddKeyword.Click += new System.EventHandler(this.btnAddKeyword_Click);
            // 
            // lbKeyword
            // 
            resources.ApplyResources(this.lbKeyword, "lbKeyword");
            this.lbKeyword.FormattingEnabled = true;
            this.lbKeyword.Name = "lbKeyword";
            this.lbKeyword.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            // 
            // ofdBookCover
            // 
            resources.ApplyResources(this.ofdBookCover, "ofdBookCover");
            // 
            // frmAddEditBook
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcBookInfo);
            this.Controls.Add(this.MainToolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddEditBook";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmAddEditBook_Load);
            this.MainToolStrip.ResumeLayout(false);
            this.MainToolStrip.PerformLayout();
            this.tcBookInfo.ResumeLayout(false);
            this.tpInfo.ResumeLayout(false);
            this.gbBookInfo.ResumeLayout(false);
            this.gbBookInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBookCover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPublishYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQTY)).EndInit();
            this.tpAuthor.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.tpCategory.ResumeLayout(false);
            this.tpCategory.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCategories)).EndInit();
            this.CategoryToolStrip.ResumeLayout(false);
            this.CategoryToolStrip.PerformLayout();
            this.tpSummary.ResumeLayout(false);
            this.tpKeyword.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip MainToolStrip;
        private System.Windows.Forms.ToolStripButton mtsBtnSaveBook;
        private System.Windows.Forms.ToolStripButton mtsBtnClose;
        private System.Windows.Forms.TabControl tcBookInfo;
        private System.Windows.Forms.TabPage tpInfo;
        private System.Windows.Forms.TabPage tpCategory;
        private System.Windows.Forms.TabPage tpAuthor;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TabPage tpKeyword;
        private System.Windows.Forms.ToolStripButton mtsBtnInitialForm;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.TabPage tpSummary;
        private System.Windows.Forms.RichTextBox rtbSummary;
        private System.Windows.Forms.OpenFileDialog ofdBookCover;

        #region -== Author Tab ==-

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox tbLastName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbMiddleName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbFirstName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox lbAuthor;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ListBox lbSelectedAuthor;
        private System.Windows.Forms.Button btnRemoveAuthor;
        private System.Windows.Forms.Button btnAddAuthor;
        #endregion
        #region -== Category Tab ==-
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgvCategories;
        private System.Windows.Forms.ToolStrip CategoryToolStrip;
        private System.Windows.Forms.ToolStripButton ctsBtnSelectCategory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsBtnDelCategory;
        #endregion
        #region -== Keyword Tab ==-
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnDelAllKeywords;
        private System.Windows.Forms.Button btnDelKeyword;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbKeyword;
        private System.Windows.Forms.Button btnAddKeyword;
        private System.Windows.Forms.ListBox lbKeyword;
        #endregion
        #region -== Book Info GroupBox ==-
        private System.Windows.Forms.GroupBox gbBookInfo;
        private System.Windows.Forms.CheckBox chkNotAllowBorrow;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.MaskedTextBox mtbISBN;
        private System.Windows.Forms.TextBox tbBookName;
        private System.Windows.Forms.PictureBox picBookCover;
        private System.Windows.Forms.NumericUpDown nudPublishYear;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown nudQTY;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmbPublisher;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbLanguage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbBookPrice;
        private System.Windows.Forms.TextBox tbBarCode;
        private System.Windows.Forms.Label lblCurrencySymbol;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbBookIndex;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label19;
        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCategoryID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCategoryName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcNote;
    }
}
