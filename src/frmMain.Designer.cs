namespace ValroRa.Forms
{
    partial class frmMain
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.tsmiShowCategories = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowLanguages = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.appLanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuInterLangArabic = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuInterLangEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiShowSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTools = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiForbiddenBorrowersUntilNowReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBorrowingThatEndDateReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBorrowingThatBookIsNotBackReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGetBorrowersReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiPublishersReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAuthorsReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiShowOverdueNonReturnedBookReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowCurrentlyBorrowedBooks = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDestructiveBooksReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBooksReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.ctsmiCloseProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.timerWarning = new System.Windows.Forms.Timer(this.components);
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.ctscmiAboutProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.ctsmiHideProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.ctsmiShowProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ctsmiShowBorrowingThatEndDate = new System.Windows.Forms.ToolStripMenuItem();
            this.MainContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEmployeesReport = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.tssLblClock = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLblDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLblCurrentUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.MainStatus = new System.Windows.Forms.StatusStrip();
            this.tsmiAboutProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAppStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.timerClock = new System.Windows.Forms.Timer(this.components);
            this.tsmiReports = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddBook = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowPublishers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddPublisher = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPublishers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowAuthors = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddAuthor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAuthors = new System.Windows.Forms.ToolStripMenuItem();
            this.مايتعلقبالكتبToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBooks = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowBooks = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDestructiveBooks = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowDestructiveBooks = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCloseProgra = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHideProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiLogOff = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChangePassword = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiShowEmps = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddEmp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEmployees = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMain = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.عملياتالإعارةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBorrowers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddBorrower = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowBorrowers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiForbiddenBorrowers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddFobiddenBorrower = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowForbiddenBorrowers = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAddBorrowing = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReturnBook = new System.Windows.Forms.ToolStripMenuItem();
            this.عملياتالإعارةToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowBorrowings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.الحجزToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddBookedBook = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowBookedBooks = new System.Windows.Forms.ToolStripMenuItem();
            this.عملياتالبحثToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiQuickSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAdvancedSearchBook = new System.Windows.Forms.ToolStripMenuItem();
            this.MainContextMenu.SuspendLayout();
            this.MainStatus.SuspendLayout();
            this.MainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsmiShowCategories
            // 
            resources.ApplyResources(this.tsmiShowCategories, "tsmiShowCategories");
            this.tsmiShowCategories.Name = "tsmiShowCategories";
            this.tsmiShowCategories.Click += new System.EventHandler(this.tsmiShowCategories_Click);
            // 
            // tsmiSetting
            // 
            this.tsmiSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiShowLanguages,
            this.tsmiShowCategories,
            this.toolStripSeparator1,
            this.appLanguageToolStripMenuItem,
            this.toolStripSeparator13,
            this.tsmiShowSetting});
            resources.ApplyResources(this.tsmiSetting, "tsmiSetting");
            this.tsmiSetting.Name = "tsmiSetting";
            // 
            // tsmiShowLanguages
            // 
            resources.ApplyResources(this.tsmiShowLanguages, "tsmiShowLanguages");
            this.tsmiShowLanguages.Name = "tsmiShowLanguages";
            this.tsmiShowLanguages.Click += new System.EventHandler(this.tsmiShowLanguages_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // appLanguageToolStripMenuItem
            // 
            this.appLanguageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmnuInterLangArabic,
            this.tsmnuInterLangEnglish});
            this.appLanguageToolStripMenuItem.Image = global::ValroRa.Properties.Resources.earth;
            this.appLanguageToolStripMenuItem.Name = "appLanguageToolStripMenuItem";
            resources.ApplyResources(this.appLanguageToolStripMenuItem, "appLanguageToolStripMenuItem");
            // 
            // tsmnuInterLangArabic
            // 
            this.tsmnuInterLangArabic.Name = "tsmnuInterLangArabic";
            resources.ApplyResources(this.tsmnuInterLangArabic, "tsmnuInterLangArabic");
            this.tsmnuInterLangArabic.Tag = "ar";
            this.tsmnuInterLangArabic.Click += new System.EventHandler(this.tsmnuInterLangArabic_Click);
            // 
            // tsmnuInterLangEnglish
            // 
            this.tsmnuInterLangEnglish.Checked = true;
            this.tsmnuInterLangEnglish.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmnuInterLangEnglish.Name = "tsmnuInterLangEnglish";
            resources.ApplyResources(this.tsmnuInterLangEnglish, "tsmnuInterLangEnglish");
            this.tsmnuInterLangEnglish.Tag = "en";
            this.tsmnuInterLangEnglish.Click += new System.EventHandler(this.tsmnuInterLangEnglish_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // tsmiShowSetting
            // 
            resources.ApplyResources(this.tsmiShowSetting, "tsmiShowSetting");
            this.tsmiShowSetting.Image = global::ValroRa.Properties.Resources.setting;
            this.tsmiShowSetting.Name = "tsmiShowSetting";
            this.tsmiShowSetting.Click += new System.EventHandler(this.tsmiShowSetting_Click);
            // 
            // tsmiRestore
            // 
            this.tsmiRestore.Image = global::ValroRa.Properties.Resources.database2;
            this.tsmiRestore.Name = "tsmiRestore";
            resources.ApplyResources(this.tsmiRestore, "tsmiRestore");
            this.tsmiRestore.Click += new System.EventHandler(this.tsmiRestore_Click);
            // 
            // tsmiBackup
            // 
            this.tsmiBackup.Image = global::ValroRa.Properties.Resources.database;
            this.tsmiBackup.Name = "tsmiBackup";
            resources.ApplyResources(this.tsmiBackup, "tsmiBackup");
            this.tsmiBackup.Click += new System.EventHandler(this.tsmiBackup_Click);
            // 
            // tsmiTools
            // 
            this.tsmiTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBackup,
            this.tsmiRestore});
            resources.ApplyResources(this.tsmiTools, "tsmiTools");
            this.tsmiTools.Name = "tsmiTools";
            // 
            // tsmiForbiddenBorrowersUntilNowReport
            // 
            resources.ApplyResources(this.tsmiForbiddenBorrowersUntilNowReport, "tsmiForbiddenBorrowersUntilNowReport");
            this.tsmiForbiddenBorrowersUntilNowReport.Name = "tsmiForbiddenBorrowersUntilNowReport";
            this.tsmiForbiddenBorrowersUntilNowReport.Click += new System.EventHandler(this.tsmiForbiddenBorrowersUntilNowReport_Click);
            // 
            // tsmiBorrowingThatEndDateReport
            // 
            resources.ApplyResources(this.tsmiBorrowingThatEndDateReport, "tsmiBorrowingThatEndDateReport");
            this.tsmiBorrowingThatEndDateReport.Name = "tsmiBorrowingThatEndDateReport";
            this.tsmiBorrowingThatEndDateReport.Click += new System.EventHandler(this.tsmiBorrowingThatEndDateReport_Click);
            // 
            // tsmiBorrowingThatBookIsNotBackReport
            // 
            resources.ApplyResources(this.tsmiBorrowingThatBookIsNotBackReport, "tsmiBorrowingThatBookIsNotBackReport");
            this.tsmiBorrowingThatBookIsNotBackReport.Name = "tsmiBorrowingThatBookIsNotBackReport";
            this.tsmiBorrowingThatBookIsNotBackReport.Click += new System.EventHandler(this.tsmiBorrowingThatBookIsNotBackReport_Click);
            // 
            // tsmiGetBorrowersReport
            // 
            resources.ApplyResources(this.tsmiGetBorrowersReport, "tsmiGetBorrowersReport");
            this.tsmiGetBorrowersReport.Name = "tsmiGetBorrowersReport";
            this.tsmiGetBorrowersReport.Click += new System.EventHandler(this.tsmiGetBorrowersReport_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // tsmiPublishersReport
            // 
            resources.ApplyResources(this.tsmiPublishersReport, "tsmiPublishersReport");
            this.tsmiPublishersReport.Name = "tsmiPublishersReport";
            this.tsmiPublishersReport.Click += new System.EventHandler(this.tsmiPublishersReport_Click);
            // 
            // tsmiAuthorsReport
            // 
            resources.ApplyResources(this.tsmiAuthorsReport, "tsmiAuthorsReport");
            this.tsmiAuthorsReport.Name = "tsmiAuthorsReport";
            this.tsmiAuthorsReport.Click += new System.EventHandler(this.tsmiAuthorsReport_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // tsmiShowOverdueNonReturnedBookReport
            // 
            resources.ApplyResources(this.tsmiShowOverdueNonReturnedBookReport, "tsmiShowOverdueNonReturnedBookReport");
            this.tsmiShowOverdueNonReturnedBookReport.Name = "tsmiShowOverdueNonReturnedBookReport";
            this.tsmiShowOverdueNonReturnedBookReport.Click += new System.EventHandler(this.tsmiShowOverdueNonReturnedBookReport_Click);
            // 
            // tsmiShowCurrentlyBorrowedBooks
            // 
            resources.ApplyResources(this.tsmiShowCurrentlyBorrowedBooks, "tsmiShowCurrentlyBorrowedBooks");
            this.tsmiShowCurrentlyBorrowedBooks.Name = "tsmiShowCurrentlyBorrowedBooks";
            this.tsmiShowCurrentlyBorrowedBooks.Click += new System.EventHandler(this.tsmiShowCurrentlyBorrowedBooks_Click);
            // 
            // tsmiDestructiveBooksReport
            // 
            resources.ApplyResources(this.tsmiDestructiveBooksReport, "tsmiDestructiveBooksReport");
            this.tsmiDestructiveBooksReport.Name = "tsmiDestructiveBooksReport";
            this.tsmiDestructiveBooksReport.Click += new System.EventHandler(this.tsmiDestructiveBooksReport_Click);
            // 
            // tsmiBooksReport
            // 
            resources.ApplyResources(this.tsmiBooksReport, "tsmiBooksReport");
            this.tsmiBooksReport.Name = "tsmiBooksReport";
            this.tsmiBooksReport.Click += new System.EventHandler(this.tsmiBooksReport_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // ctsmiCloseProgram
            // 
            this.ctsmiCloseProgram.Image = global::ValroRa.Properties.Resources.exit;
            this.ctsmiCloseProgram.Name = "ctsmiCloseProgram";
            resources.ApplyResources(this.ctsmiCloseProgram, "ctsmiCloseProgram");
            this.ctsmiCloseProgram.Click += new System.EventHandler(this.ctsmiCloseProgram_Click);
            // 
            // timerWarning
            // 
            this.timerWarning.Interval = 50000;
            this.timerWarning.Enabled = true;
            this.timerWarning.Tick += new System.EventHandler(this.timerWarning_Tick);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // ctscmiAboutProgram
            // 
            this.ctscmiAboutProgram.Name = "ctscmiAboutProgram";
            resources.ApplyResources(this.ctscmiAboutProgram, "ctscmiAboutProgram");
            this.ctscmiAboutProgram.Click += new System.EventHandler(this.tsmiAboutProgram_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // ctsmiHideProgram
            // 
            this.ctsmiHideProgram.Name = "ctsmiHideProgram";
            resources.ApplyResources(this.ctsmiHideProgram, "ctsmiHideProgram");
            this.ctsmiHideProgram.Click += new System.EventHandler(this.ctsmiHideProgram_Click);
            // 
            // ctsmiShowProgram
            // 
            this.ctsmiShowProgram.Name = "ctsmiShowProgram";
            resources.ApplyResources(this.ctsmiShowProgram, "ctsmiShowProgram");
            this.ctsmiShowProgram.Click += new System.EventHandler(this.ctsmiShowProgram_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // ctsmiShowBorrowingThatEndDate
            // 
            this.ctsmiShowBorrowingThatEndDate.Name = "ctsmiShowBorrowingThatEndDate";
            resources.ApplyResources(this.ctsmiShowBorrowingThatEndDate, "ctsmiShowBorrowingThatEndDate");
            this.ctsmiShowBorrowingThatEndDate.Click += new System.EventHandler(this.tsmiShowBorrowingThatBookIsNotBack_Click);
            // 
            // MainContextMenu
            // 
            resources.ApplyResources(this.MainContextMenu, "MainContextMenu");
            this.MainContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.MainContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctsmiShowBorrowingThatEndDate,
            this.toolStripSeparator5,
            this.ctsmiShowProgram,
            this.ctsmiHideProgram,
            this.toolStripSeparator7,
            this.ctscmiAboutProgram,
            this.toolStripSeparator8,
            this.ctsmiCloseProgram});
            this.MainContextMenu.Name = "MainContextMenu";
            this.MainContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.MainContextMenu_Opening);
            // 
            // tsmiEmployeesReport
            // 
            resources.ApplyResources(this.tsmiEmployeesReport, "tsmiEmployeesReport");
            this.tsmiEmployeesReport.Name = "tsmiEmployeesReport";
            this.tsmiEmployeesReport.Click += new System.EventHandler(this.tsmiEmployeesReport_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.MainContextMenu;
            resources.ApplyResources(this.notifyIcon, "notifyIcon");
            this.notifyIcon.BalloonTipClicked += new System.EventHandler(this.notifyIcon_BalloonTipClicked);
            this.notifyIcon.BalloonTipClosed += new System.EventHandler(this.notifyIcon_BalloonTipClosed);
            this.notifyIcon.BalloonTipShown += new System.EventHandler(this.notifyIcon_BalloonTipShown);
            // 
            // tssLblClock
            // 
            resources.ApplyResources(this.tssLblClock, "tssLblClock");
            this.tssLblClock.Image = global::ValroRa.Properties.Resources.new_clock;
            this.tssLblClock.Name = "tssLblClock";
            this.tssLblClock.Spring = true;
            // 
            // tssLblDate
            // 
            resources.ApplyResources(this.tssLblDate, "tssLblDate");
            this.tssLblDate.Name = "tssLblDate";
            this.tssLblDate.Spring = true;
            // 
            // tssLblCurrentUser
            // 
            resources.ApplyResources(this.tssLblCurrentUser, "tssLblCurrentUser");
            this.tssLblCurrentUser.Name = "tssLblCurrentUser";
            this.tssLblCurrentUser.Spring = true;
            // 
            // MainStatus
            // 
            this.MainStatus.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.MainStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssLblCurrentUser,
            this.tssLblDate,
            this.tssLblClock});
            resources.ApplyResources(this.MainStatus, "MainStatus");
            this.MainStatus.Name = "MainStatus";
            // 
            // tsmiAboutProgram
            // 
            this.tsmiAboutProgram.Image = global::ValroRa.Properties.Resources.info;
            this.tsmiAboutProgram.Name = "tsmiAboutProgram";
            resources.ApplyResources(this.tsmiAboutProgram, "tsmiAboutProgram");
            this.tsmiAboutProgram.Click += new System.EventHandler(this.tsmiAboutProgram_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // tsmiAppStatus
            // 
            this.tsmiAppStatus.Image = global::ValroRa.Properties.Resources.status;
            this.tsmiAppStatus.Name = "tsmiAppStatus";
            resources.ApplyResources(this.tsmiAppStatus, "tsmiAppStatus");
            this.tsmiAppStatus.Click += new System.EventHandler(this.tsmiAppStatus_Click);
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAppStatus,
            this.toolStripSeparator12,
            this.tsmiAboutProgram});
            resources.ApplyResources(this.tsmiHelp, "tsmiHelp");
            this.tsmiHelp.Name = "tsmiHelp";
            // 
            // timerClock
            // 
            this.timerClock.Interval = 1000;
            this.timerClock.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // tsmiReports
            // 
            this.tsmiReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEmployeesReport,
            this.toolStripSeparator9,
            this.tsmiBooksReport,
            this.tsmiDestructiveBooksReport,
            this.tsmiShowCurrentlyBorrowedBooks,
            this.tsmiShowOverdueNonReturnedBookReport,
            this.toolStripSeparator11,
            this.tsmiAuthorsReport,
            this.tsmiPublishersReport,
            this.toolStripSeparator10,
            this.tsmiGetBorrowersReport,
            this.tsmiBorrowingThatBookIsNotBackReport,
            this.tsmiBorrowingThatEndDateReport,
            this.tsmiForbiddenBorrowersUntilNowReport});
            resources.ApplyResources(this.tsmiReports, "tsmiReports");
            this.tsmiReports.Name = "tsmiReports";
            // 
            // tsmiAddBook
            // 
            resources.ApplyResources(this.tsmiAddBook, "tsmiAddBook");
            this.tsmiAddBook.Name = "tsmiAddBook";
            this.tsmiAddBook.Click += new System.EventHandler(this.tsmiAddBook_Click);
            // 
            // tsmiShowPublishers
            // 
            resources.ApplyResources(this.tsmiShowPublishers, "tsmiShowPublishers");
            this.tsmiShowPublishers.Name = "tsmiShowPublishers";
            this.tsmiShowPublishers.Click += new System.EventHandler(this.tsmiShowPublishers_Click);
            // 
            // tsmiAddPublisher
            // 
            resources.ApplyResources(this.tsmiAddPublisher, "tsmiAddPublisher");
            this.tsmiAddPublisher.Name = "tsmiAddPublisher";
            this.tsmiAddPublisher.Click += new System.EventHandler(this.tsmiAddPublisher_Click);
            // 
            // tsmiPublishers
            // 
            this.tsmiPublishers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddPublisher,
            this.tsmiShowPublishers});
            this.tsmiPublishers.Name = "tsmiPublishers";
            resources.ApplyResources(this.tsmiPublishers, "tsmiPublishers");
            // 
            // tsmiShowAuthors
            // 
            resources.ApplyResources(this.tsmiShowAuthors, "tsmiShowAuthors");
            this.tsmiShowAuthors.Name = "tsmiShowAuthors";
            this.tsmiShowAuthors.Click += new System.EventHandler(this.tsmiShowAuthors_Click);
            // 
            // tsmiAddAuthor
            // 
            resources.ApplyResources(this.tsmiAddAuthor, "tsmiAddAuthor");
            this.tsmiAddAuthor.Name = "tsmiAddAuthor";
            this.tsmiAddAuthor.Click += new System.EventHandler(this.tsmiAddAuthor_Click);
            // 
            // tsmiAuthors
            // 
            this.tsmiAuthors.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddAuthor,
            this.tsmiShowAuthors});
            this.tsmiAuthors.Name = "tsmiAuthors";
            resources.ApplyResources(this.tsmiAuthors, "tsmiAuthors");
            // 
            // مايتعلقبالكتبToolStripMenuItem
            // 
            this.مايتعلقبالكتبToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAuthors,
            this.tsmiPublishers,
            this.tsmiBooks,
            this.tsmiDestructiveBooks});
            resources.ApplyResources(this.مايتعلقبالكتبToolStripMenuItem, "مايتعلقبالكتبToolStripMenuItem");
            this.مايتعلقبالكتبToolStripMenuItem.Name = "مايتعلقبالكتبToolStripMenuItem";
            // 
            // tsmiBooks
            // 
            this.tsmiBooks.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddBook,
            this.tsmiShowBooks});
            this.tsmiBooks.Name = "tsmiBooks";
            resources.ApplyResources(this.tsmiBooks, "tsmiBooks");
            // 
            // tsmiShowBooks
            // 
            resources.ApplyResources(this.tsmiShowBooks, "tsmiShowBooks");
            this.tsmiShowBooks.Name = "tsmiShowBooks";
            this.tsmiShowBooks.Click += new System.EventHandler(this.tsmiShowBooks_Click);
            // 
            // tsmiDestructiveBooks
            // 
            this.tsmiDestructiveBooks.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiShowDestructiveBooks});
            this.tsmiDestructiveBooks.Name = "tsmiDestructiveBooks";
            resources.ApplyResources(this.tsmiDestructiveBooks, "tsmiDestructiveBooks");
            // 
            // tsmiShowDestructiveBooks
            // 
            resources.ApplyResources(this.tsmiShowDestructiveBooks, "tsmiShowDestructiveBooks");
            this.tsmiShowDestructiveBooks.Name = "tsmiShowDestructiveBooks";
            this.tsmiShowDestructiveBooks.Click += new System.EventHandler(this.tsmiShowDestructiveBooks_Click);
            // 
            // tsmiCloseProgra
            // 
            this.tsmiCloseProgra.Image = global::ValroRa.Properties.Resources.exit;
            this.tsmiCloseProgra.Name = "tsmiCloseProgra";
            resources.ApplyResources(this.tsmiCloseProgra, "tsmiCloseProgra");
            this.tsmiCloseProgra.Click += new System.EventHandler(this.tsmiCloseProgram_Click);
            // 
            // tsmiHideProgram
            // 
            this.tsmiHideProgram.Name = "tsmiHideProgram";
            resources.ApplyResources(this.tsmiHideProgram, "tsmiHideProgram");
            this.tsmiHideProgram.Click += new System.EventHandler(this.tsmiHideProgram_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsmiLogOff
            // 
            this.tsmiLogOff.Image = global::ValroRa.Properties.Resources.logout;
            this.tsmiLogOff.Name = "tsmiLogOff";
            resources.ApplyResources(this.tsmiLogOff, "tsmiLogOff");
            this.tsmiLogOff.Click += new System.EventHandler(this.tsmiLogOff_Click);
            // 
            // tsmiChangePassword
            // 
            resources.ApplyResources(this.tsmiChangePassword, "tsmiChangePassword");
            this.tsmiChangePassword.Image = global::ValroRa.Properties.Resources.password;
            this.tsmiChangePassword.Name = "tsmiChangePassword";
            this.tsmiChangePassword.Click += new System.EventHandler(this.tsmiChangePassword_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsmiShowEmps
            // 
            resources.ApplyResources(this.tsmiShowEmps, "tsmiShowEmps");
            this.tsmiShowEmps.Name = "tsmiShowEmps";
            this.tsmiShowEmps.Click += new System.EventHandler(this.tsmiShowEmployees_Click);
            // 
            // tsmiAddEmp
            // 
            resources.ApplyResources(this.tsmiAddEmp, "tsmiAddEmp");
            this.tsmiAddEmp.Name = "tsmiAddEmp";
            this.tsmiAddEmp.Click += new System.EventHandler(this.tsmiAddEmp_Click);
            // 
            // tsmiEmployees
            // 
            this.tsmiEmployees.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddEmp,
            this.tsmiShowEmps});
            this.tsmiEmployees.Name = "tsmiEmployees";
            resources.ApplyResources(this.tsmiEmployees, "tsmiEmployees");
            // 
            // tsmiMain
            // 
            this.tsmiMain.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEmployees,
            this.toolStripSeparator2,
            this.tsmiChangePassword,
            this.tsmiLogOff,
            this.toolStripSeparator3,
            this.tsmiHideProgram,
            this.tsmiCloseProgra});
            resources.ApplyResources(this.tsmiMain, "tsmiMain");
            this.tsmiMain.Name = "tsmiMain";
            // 
            // MainMenu
            // 
            this.MainMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMain,
            this.مايتعلقبالكتبToolStripMenuItem,
            this.عملياتالإعارةToolStripMenuItem,
            this.عملياتالبحثToolStripMenuItem,
            this.tsmiReports,
            this.tsmiTools,
            this.tsmiSetting,
            this.tsmiHelp});
            resources.ApplyResources(this.MainMenu, "MainMenu");
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // عملياتالإعارةToolStripMenuItem
            // 
            this.عملياتالإعارةToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBorrowers,
            this.tsmiForbiddenBorrowers,
            this.toolStripSeparator4,
            this.tsmiAddBorrowing,
            this.tsmiReturnBook,
            this.عملياتالإعارةToolStripMenuItem1,
            this.toolStripSeparator6,
            this.الحجزToolStripMenuItem});
            resources.ApplyResources(this.عملياتالإعارةToolStripMenuItem, "عملياتالإعارةToolStripMenuItem");
            this.عملياتالإعارةToolStripMenuItem.Name = "عملياتالإعارةToolStripMenuItem";
            // 
            // tsmiBorrowers
            // 
            this.tsmiBorrowers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddBorrower,
            this.tsmiShowBorrowers});
            resources.ApplyResources(this.tsmiBorrowers, "tsmiBorrowers");
            this.tsmiBorrowers.Name = "tsmiBorrowers";
            // 
            // tsmiAddBorrower
            // 
            resources.ApplyResources(this.tsmiAddBorrower, "tsmiAddBorrower");
            this.tsmiAddBorrower.Name = "tsmiAddBorrower";
            this.tsmiAddBorrower.Click += new System.EventHandler(this.tsmiAddBorrower_Click);
            // 
            // tsmiShowBorrowers
            // 
            resources.ApplyResources(this.tsmiShowBorrowers, "tsmiShowBorrowers");
            this.tsmiShowBorrowers.Name = "tsmiShowBorrowers";
            this.tsmiShowBorrowers.Click += new System.EventHandler(this.tsmiShowBorrowers_Click);
            // 
            // tsmiForbiddenBorrowers
            // 
            this.tsmiForbiddenBorrowers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddFobiddenBorrower,
            this.tsmiShowForbiddenBorrowers});
            resources.ApplyResources(this.tsmiForbiddenBorrowers, "tsmiForbiddenBorrowers");
            this.tsmiForbiddenBorrowers.Name = "tsmiForbiddenBorrowers";
            // 
            // tsmiAddFobiddenBorrower
            // 
            resources.ApplyResources(this.tsmiAddFobiddenBorrower, "tsmiAddFobiddenBorrower");
            this.tsmiAddFobiddenBorrower.Name = "tsmiAddFobiddenBorrower";
            this.tsmiAddFobiddenBorrower.Click += new System.EventHandler(this.tsmiAddFobiddenBorrower_Click);
            // 
            // tsmiShowForbiddenBorrowers
            // 
            resources.ApplyResources(this.tsmiShowForbiddenBorrowers, "tsmiShowForbiddenBorrowers");
            this.tsmiShowForbiddenBorrowers.Name = "tsmiShowForbiddenBorrowers";
            this.tsmiShowForbiddenBorrowers.Click += new System.EventHandler(this.tsmiShowForbiddenBorrowers_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsmiAddBorrowing
            // 
            resources.ApplyResources(this.tsmiAddBorrowing, "tsmiAddBorrowing");
            this.tsmiAddBorrowing.Name = "tsmiAddBorrowing";
            this.tsmiAddBorrowing.Click += new System.EventHandler(this.tsmiAddBorrowing_Click);
            // 
            // tsmiReturnBook
            // 
            resources.ApplyResources(this.tsmiReturnBook, "tsmiReturnBook");
            this.tsmiReturnBook.Name = "tsmiReturnBook";
            this.tsmiReturnBook.Click += new System.EventHandler(this.tsmiReturnBook_Click);
            // 
            // عملياتالإعارةToolStripMenuItem1
            // 
            this.عملياتالإعارةToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiShowBorrowings});
            resources.ApplyResources(this.عملياتالإعارةToolStripMenuItem1, "عملياتالإعارةToolStripMenuItem1");
            this.عملياتالإعارةToolStripMenuItem1.Name = "عملياتالإعارةToolStripMenuItem1";
            // 
            // tsmiShowBorrowings
            // 
            resources.ApplyResources(this.tsmiShowBorrowings, "tsmiShowBorrowings");
            this.tsmiShowBorrowings.Name = "tsmiShowBorrowings";
            this.tsmiShowBorrowings.Click += new System.EventHandler(this.tsmiShowBorrowings_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // الحجزToolStripMenuItem
            // 
            this.الحجزToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddBookedBook,
            this.tsmiShowBookedBooks});
            resources.ApplyResources(this.الحجزToolStripMenuItem, "الحجزToolStripMenuItem");
            this.الحجزToolStripMenuItem.Name = "الحجزToolStripMenuItem";
            // 
            // tsmiAddBookedBook
            // 
            resources.ApplyResources(this.tsmiAddBookedBook, "tsmiAddBookedBook");
            this.tsmiAddBookedBook.Name = "tsmiAddBookedBook";
            this.tsmiAddBookedBook.Click += new System.EventHandler(this.tsmiAddBookedBook_Click);
            // 
            // tsmiShowBookedBooks
            // 
            resources.ApplyResources(this.tsmiShowBookedBooks, "tsmiShowBookedBooks");
            this.tsmiShowBookedBooks.Name = "tsmiShowBookedBooks";
            this.tsmiShowBookedBooks.Click += new System.EventHandler(this.tsmiShowBookedBooks_Click);
            // 
            // عملياتالبحثToolStripMenuItem
            // 
            this.عملياتالبحثToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiQuickSearch,
            this.tsmiAdvancedSearchBook});
            resources.ApplyResources(this.عملياتالبحثToolStripMenuItem, "عملياتالبحثToolStripMenuItem");
            this.عملياتالبحثToolStripMenuItem.Name = "عملياتالبحثToolStripMenuItem";
            // 
            // tsmiQuickSearch
            // 
            this.tsmiQuickSearch.Image = global::ValroRa.Properties.Resources.search1;
            this.tsmiQuickSearch.Name = "tsmiQuickSearch";
            resources.ApplyResources(this.tsmiQuickSearch, "tsmiQuickSearch");
            this.tsmiQuickSearch.Click += new System.EventHandler(this.tsmiQuickSearch_Click);
            // 
            // tsmiAdvancedSearchBook
            // 
            this.tsmiAdvancedSearchBook.Image = global::ValroRa.Properties.Resources.advanced_search;
            this.tsmiAdvancedSearchBook.Name = "tsmiAdvancedSearchBook";
            resources.ApplyResources(this.tsmiAdvancedSearchBook, "tsmiAdvancedSearchBook");
            this.tsmiAdvancedSearchBook.Click += new System.EventHandler(this.tsmiAdvancedSearchBook_Click);
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.MainStatus);
            this.Controls.Add(this.MainMenu);
            this.IsMdiContainer = true;
            this.Name = "frmMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.MainContextMenu.ResumeLayout(false);
            this.MainStatus.ResumeLayout(false);
            this.MainStatus.PerformLayout();
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem tsmiShowCategories;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetting;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowLanguages;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowSetting;
        private System.Windows.Forms.ToolStripMenuItem tsmiRestore;
        private System.Windows.Forms.ToolStripMenuItem tsmiBackup;
        private System.Windows.Forms.ToolStripMenuItem tsmiTools;
        private System.Windows.Forms.ToolStripMenuItem tsmiForbiddenBorrowersUntilNowReport;
        private System.Windows.Forms.ToolStripMenuItem tsmiBorrowingThatEndDateReport;
        private System.Windows.Forms.ToolStripMenuItem tsmiBorrowingThatBookIsNotBackReport;
        private System.Windows.Forms.ToolStripMenuItem tsmiGetBorrowersReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem tsmiPublishersReport;
        private System.Windows.Forms.ToolStripMenuItem tsmiAuthorsReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowOverdueNonReturnedBookReport;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowCurrentlyBorrowedBooks;
        private System.Windows.Forms.ToolStripMenuItem tsmiDestructiveBooksReport;
        private System.Windows.Forms.ToolStripMenuItem tsmiBooksReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem ctsmiCloseProgram;
        private System.Windows.Forms.Timer timerWarning;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem ctscmiAboutProgram;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem ctsmiHideProgram;
        private System.Windows.Forms.ToolStripMenuItem ctsmiShowProgram;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem ctsmiShowBorrowingThatEndDate;
        private System.Windows.Forms.ContextMenuStrip MainContextMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiEmployeesReport;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ToolStripStatusLabel tssLblClock;
        private System.Windows.Forms.ToolStripStatusLabel tssLblDate;
        private System.Windows.Forms.ToolStripStatusLabel tssLblCurrentUser;
        private System.Windows.Forms.StatusStrip MainStatus;
        private System.Windows.Forms.ToolStripMenuItem tsmiAboutProgram;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem tsmiAppStatus;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelp;
        private System.Windows.Forms.Timer timerClock;
        private System.Windows.Forms.ToolStripMenuItem tsmiReports;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddBook;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowPublishers;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddPublisher;
        private System.Windows.Forms.ToolStripMenuItem tsmiPublishers;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowAuthors;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddAuthor;
        private System.Windows.Forms.ToolStripMenuItem tsmiAuthors;
        private System.Windows.Forms.ToolStripMenuItem مايتعلقبالكتبToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiBooks;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowBooks;
        private System.Windows.Forms.ToolStripMenuItem tsmiDestructiveBooks;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowDestructiveBooks;
        private System.Windows.Forms.ToolStripMenuItem tsmiCloseProgra;
        private System.Windows.Forms.ToolStripMenuItem tsmiHideProgram;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiLogOff;
        private System.Windows.Forms.ToolStripMenuItem tsmiChangePassword;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowEmps;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddEmp;
        private System.Windows.Forms.ToolStripMenuItem tsmiEmployees;
        private System.Windows.Forms.ToolStripMenuItem tsmiMain;
        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem عملياتالإعارةToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiBorrowers;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddBorrower;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowBorrowers;
        private System.Windows.Forms.ToolStripMenuItem tsmiForbiddenBorrowers;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddFobiddenBorrower;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowForbiddenBorrowers;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddBorrowing;
        private System.Windows.Forms.ToolStripMenuItem tsmiReturnBook;
        private System.Windows.Forms.ToolStripMenuItem عملياتالإعارةToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowBorrowings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem الحجزToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddBookedBook;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowBookedBooks;
        private System.Windows.Forms.ToolStripMenuItem عملياتالبحثToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiQuickSearch;
        private System.Windows.Forms.ToolStripMenuItem tsmiAdvancedSearchBook;
        private System.Windows.Forms.ToolStripMenuItem appLanguageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmnuInterLangArabic;
        private System.Windows.Forms.ToolStripMenuItem tsmnuInterLangEnglish;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
    }
}
