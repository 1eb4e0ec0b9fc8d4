/*
 * Runs the main MDI window of the library program, covering start-up activation, permission-based
 * menus, tray balloons and the child windows each menu opens. The constructor reads an activation
 * code from the registry, registers it asynchronously and picks a feature level from the result;
 * without a code it falls back to trial mode. Load enables each menu item from the signed-in
 * employee's permissions, shows a welcome balloon and starts the clock. Overdue-loan warnings come
 * from a cycle: timerWarning subscribes Application_Idle, which checks overdue loans only when no
 * balloon is showing, then unsubscribes; the balloon handlers reset that state. DialogFormResult
 * tells FormClosing whether to ask before closing.
 */
using ValroRa.BLL;
using ValroRa.BLL.Report;
using ValroRa.Classes;
using ValroRa.Forms.ActivationFeature;
using ValroRa.Forms.Security;
using ValroRa.Forms.Tools;
using ValroRa.Model.Report;
using ValroRa.Properties;
using ValroRa.Reports;
using Lorvetor.Security.Client;
using Lorvetor.Security.Client.WinForms;
using Microsoft.Reporting.WinForms;
using System;
using System.ComponentModel;
using System.Resources;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ValroRa.Forms
{
    public partial class frmMain : frmBaseForm
    {
        #region Fields

        /// <summary>
        /// Set by the hide actions and cleared by the show actions; the context menu and the
        /// overdue-list action read it to decide what to show.
        /// </summary>
        bool _IsFormHide;
        /// <summary>
        /// Which balloon the tray icon is showing, if any; the idle check and the balloon click
        /// handler both depend on it.
        /// </summary>
        BallonMode _BallonState;
        /// <summary>
        /// Public through DialogFormResult so the code that opened this form can tell a log-off, an
        /// exit or a restart apart after it closes.
        /// </summary>
        FormResult _DialogFormResult;

        #endregion

        #region Enum
        /// <summary>
        /// Disapeare means no balloon is up and an overdue check may run; the other two mark the
        /// welcome balloon and the overdue-loan balloon.
        /// </summary>
        enum BallonMode : short
        {
            Disapeare = 0,
            HelloBallon = 1,
            ShowBorrowingThatEndDate = 2,
        }

        /// <summary>
        /// LogOff and Restart are set before the form closes so FormClosing skips its confirmation;
        /// Exit is set only once the user confirms.
        /// </summary>
        public enum FormResult
        {
            None,
            LogOff,
            Exit,
            Restart
        }


        #endregion

        #region Constructor
        /// <summary>
        /// The idle handler is subscribed before Load runs, but Load sets the balloon state to
        /// HelloBallon, so the first overdue check waits until the welcome balloon closes or is
        /// clicked.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            Application.Idle += new EventHandler(Application_Idle);
            DialogFormResult = FormResult.None;
            CheckSystemActivation();

        }

        /// <summary>
        /// Both activation outcomes finish on background continuations, so the constructor returns
        /// before the level is known; until then InstantObject.AppFeature keeps whatever value it
        /// already had.
        /// </summary>
        private void CheckSystemActivation()
        {
            // A stored code leads to online registration; a missing code goes straight to trial
            // mode.
            if (SimpleActivationV1.TryGetCodeFromRegistry(InstantObject.Activation.SubKey, out Guid? activationCode))
            {
                SimpleActivationV1 simpleActivation = new SimpleActivationV1();

                // The call returns a task whose result is a tuple of expiry date and level; this
                // method never awaits it, and the two continuations below handle success and
                // failure separately.
                var result = simpleActivation
                    .RegisterSysAsync(
                    InstantObject.Activation.SubKey,
                    activationCode.ToString(),
                    InstantObject.Activation.Prefix,
                    InstantObject.Activation.SerialNo
                    );
                // Stored before registration finishes, so the status window shows the code even
                // while registration is still running or after it fails.
                InstantObject.Activation.ActivationCode = activationCode.ToString();
                // Runs only when registration succeeds; t.Result is safe to read here because
                // OnlyOnRanToCompletion skips faulted and cancelled tasks.
                _ = result.ContinueWith(t =>
                {
                    (InstantObject.Activation.ExpiryDate, InstantObject.Activation.Level) = t.Result;
                    // Maps the level to a feature set: 0, 1 and 9 get their own class, and any
                    // other value, such as 5, falls back to the level-zero features.
                    switch (InstantObject.Activation.Level)
                    {
                        case 0:
                            InstantObject.AppFeature = new LevelZeroFeature();
                            break;
                        case 1:
                            InstantObject.AppFeature = new LevelOneFeature();
                            break;
                        case 9:
                            InstantObject.AppFeature = new LevelNineFeature();
                            break;
                        default:
                            InstantObject.AppFeature = new LevelZeroFeature();
                            break;
                    }
                    // Holds the continuation's pool thread for one second after the feature set is
                    // chosen.
                    Task.Delay(1000).Wait();
                }, TaskContinuationOptions.OnlyOnRanToCompletion);
                // Runs only when registration throws; the program then drops to level-zero
                // features and trial mode.
                _ = result.ContinueWith(t =>
                 {
                     Task.Delay(1000).Wait();
                     InstantObject.AppFeature = new LevelZeroFeature();
                     // The continuation runs on a pool thread, so the title change is sent to the
                     // UI thread through Invoke.
                     this.Invoke(new ThreadStart(() =>
                     {
                         this.Text = UIResource.AppTitle + " - " + UIResource.TrialVersion;
                     }));

                     // Each inner exception is checked on its own type; an expired code and an
                     // invalid code each get their own error, other exception types get no error
                     // box, and the trial notice follows once.
                     if (t.Exception.InnerExceptions != null && t.Exception.InnerExceptions.Count > 0)
                     {

                         foreach (var exp in t.Exception.InnerExceptions)
                         {
                             if (exp is ExpiredActivationCodeException)
                             {
                                 ShowErrorMessage(UIResource.ActivationCodeExpired);
                             }
                             else if (exp is InvalidActivationCodeException)
                             {
                                 ShowErrorMessage(UIResource.InvalidActivationCode);
                             }
                         }
                         ShowInfoMessage(UIResource.TrialVersionMessage);
                     }

                 }, TaskContinuationOptions.OnlyOnFaulted);

            }
            else
            {
                // Without a stored code the title change and trial notice run two seconds later on
                // a continuation, after the constructor has returned.
                Task.Delay(2000).ContinueWith(t =>
                {
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.Text = UIResource.AppTitle + " - " + UIResource.TrialVersion;
                    }));
                    ShowInfoMessage(UIResource.TrialVersionMessage);
                });
            }


        }

        #endregion

        #region Properties

        /// <summary>
        /// Written by Load, by the idle check and by both balloon handlers; the idle check only
        /// proceeds when it reads Disapeare.
        /// </summary>
        private BallonMode BallonState
        {
            get { return _BallonState; }
            set { _BallonState = value; }
        }

        public FormResult DialogFormResult
        {
            get { return _DialogFormResult; }
            set { _DialogFormResult = value; }
        }

        /// <summary>
        /// Set by hiding and cleared by showing, since the menus read this flag rather than
        /// Visible.
        /// </summary>
        bool IsFormHide
        {
            get { return _IsFormHide; }
            set { _IsFormHide = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// When a balloon is still up the handler stays subscribed and tries again on the next idle
        /// pass; once no balloon is up it runs one overdue query and then unsubscribes, whether or
        /// not any loan was overdue.
        /// </summary>
        void Application_Idle(object sender, EventArgs e)
        {
            if (BallonState == BallonMode.Disapeare)
            {
                // Queries the overdue loans on the UI thread during the idle pass, so the window
                // waits until the query returns.
                if (InstantObject.borrowing.GetBorrowingThatEndDate().Rows.Count > 0)
                {
                    notifyIcon.ShowBalloonTip(4000, UIResource.Warning, UIResource.notifyIcon_OverdueBooksWarningMessage, ToolTipIcon.Warning);
                    // Set after showing: under Mono, showing a balloon first closes the previous one,
                    // and that Closed event would reset the state to Disapeare.
                    BallonState = BallonMode.ShowBorrowingThatEndDate;
                }

                // Removes one subscription; timerWarning_Tick adds one back on each tick, so the
                // check repeats every tick interval.
                Application.Idle -= new EventHandler(Application_Idle);
            }
        }

        /// <summary>
        /// Needs InstantObject.currEmployeeInfo and currEmpPermissions set before Load. An admin
        /// gets every item here; everyone else gets an item only if its permission is in the list.
        /// Items not set here, such as search, log off, about and app status, keep the enabled
        /// state given in InitializeComponent, which disables none of them.
        /// </summary>
        private void InitialForm()
        {
            tsmiChangePassword.Enabled = InstantObject.currEmployeeInfo.CanChangePassword;
            tsmiAddEmp.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AddEmployee);
            tsmiShowEmps.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.ShowEmployee);
            tsmiAddAuthor.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AddAuthor);
            tsmiShowAuthors.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.ShowAuthor);
            tsmiAddPublisher.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AddPublisher);
            tsmiShowPublishers.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.ShowPublisher);
            tsmiAddBook.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AddBook);
            tsmiShowBooks.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.ShowBook);
            tsmiShowBorrowers.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.ShowBorrower);
            tsmiShowForbiddenBorrowers.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.ShowForbiddenBorrower);
            tsmiAddFobiddenBorrower.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AddForbiddenBorrower);
            tsmiAddBorrowing.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AddBorrowing);
            tsmiShowLanguages.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.ShowLanguage);
            tsmiShowCategories.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.ShowCategory);
            tsmiShowSetting.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.ShowSetting);
            tsmiEmployeesReport.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AllowPrintEmployeeReport);
            tsmiBooksReport.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AllowPrintBookReport);
            // Several book reports share AllowPrintBookReport, so one permission enables the book,
            // damaged-book, currently borrowed and overdue reports together.
            tsmiShowCurrentlyBorrowedBooks.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AllowPrintBookReport);
            tsmiShowOverdueNonReturnedBookReport.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AllowPrintBookReport);
            tsmiAuthorsReport.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AllowPrintAuthorReport);
            tsmiPublishersReport.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AllowPrintPublisherReport);
            tsmiBorrowingThatBookIsNotBackReport.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AllowPrintBorrowingReport);
            tsmiBorrowingThatEndDateReport.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AllowPrintBorrowingReport);
            tsmiDestructiveBooksReport.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AllowPrintBookReport);
            tsmiGetBorrowersReport.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AllowPrintBorrowerReport);
            tsmiForbiddenBorrowersUntilNowReport.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AllowPrintForbiddenBorrowerReport);

            tsmiAddBorrowing.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AddBorrowing);
            tsmiReturnBook.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.ReturnBook);
            tsmiAddBorrower.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AddBorrower);
            tsmiShowBorrowings.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.ShowBorrowing);
            // Booking a book is gated by AddBook, and showing booked books by ShowBorrowing, not
            // by permissions of their own.
            tsmiAddBookedBook.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AddBook);
            tsmiShowBookedBooks.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.ShowBorrowing);
            tsmiShowDestructiveBooks.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.ShowBook);
            tsmiBackup.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.TakeBackup);
            tsmiRestore.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.RestoreBackup);
        }

        /// <summary>
        /// Matches on Form.Name, so each child window's Name must equal the string passed here, for
        /// example "frmBooks". On a match it brings that window forward and reports true, and
        /// callers then skip creating a second copy.
        /// </summary>
        private bool IsOpen(string FormName)
        {


            // Only MDI children are searched, so dialogs opened with ShowDialog are never found
            // here.
            foreach (Form frm in this.MdiChildren)
            {
                if (FormName == frm.Name)
                {
                    frm.Select();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same search as IsOpen but without activating; returns the first child whose Name
        /// matches, or null when none is open.
        /// </summary>
        private Form GetOpenForm(string FormName)
        {
            foreach (Form frm in this.MdiChildren)
            {
                if (FormName == frm.Name)
                {
                    return frm;
                }
            }
            return null;
        }


        #endregion


        #region Events Handler

        /// <summary>
        /// Only the overdue-loan balloon opens the overdue list. Clicking the welcome or
        /// still-running balloon does nothing. A clicked balloon closes without raising
        /// BalloonTipClosed, so the state returns to Disapeare here.
        /// </summary>
        private void notifyIcon_BalloonTipClicked(object sender, EventArgs e)
        {
            // Opening the overdue list also stops timerWarning, so after one click the periodic
            // warnings end until the program restarts.
            if (BallonState == BallonMode.ShowBorrowingThatEndDate)
            {
                tsmiShowBorrowingThatBookIsNotBack_Click(sender, e);
            }
            BallonState = BallonMode.Disapeare;
        }

        private void notifyIcon_BalloonTipShown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resetting to Disapeare is what lets the next idle pass run the overdue check again.
        /// </summary>
        private void notifyIcon_BalloonTipClosed(object sender, EventArgs e)
        {
            BallonState = BallonMode.Disapeare;
        }

        /// <summary>
        /// Each tick of timerWarning restarts the overdue check cycle. InitializeComponent sets it
        /// to 50000 ms and enabled, so a check is queued about every 50 seconds.
        /// </summary>
        private void timerWarning_Tick(object sender, EventArgs e)
        {
            Application.Idle += new EventHandler(Application_Idle);
        }

        /// <summary>
        /// Opened modally, so the main window stays blocked until the languages dialog closes; the
        /// categories, settings, backup and restore items follow the same pattern.
        /// </summary>
        private void tsmiShowLanguages_Click(object sender, EventArgs e)
        {
            frmLanguages frm = new frmLanguages();
            frm.ShowDialog();
        }

        /// <summary>
        /// Single-instance list window: a second click brings the existing window forward instead
        /// of opening another. The authors, publishers, borrowers, books and other list items below
        /// follow the same pattern.
        /// </summary>
        private void tsmiShowEmployees_Click(object sender, EventArgs e)
        {

            if (!IsOpen("frmEmployees"))
            {
                frmEmployees frm = new frmEmployees
                {
                    MdiParent = this
                };
                frm.Show();
            }
        }

        private void tsmiShowAuthors_Click(object sender, EventArgs e)
        {

            if (!IsOpen("frmAuthors"))
            {
                frmAuthors frm = new frmAuthors
                {
                    MdiParent = this
                };
                frm.Show();
            }
        }

        private void tsmiShowPublishers_Click(object sender, EventArgs e)
        {

            if (!IsOpen("frmPublishers"))
            {
                frmPublishers frm = new frmPublishers
                {
                    MdiParent = this
                };
                frm.Show();
            }
        }

        /// <summary>
        /// DialogFormResult is set before Close so FormClosing sees LogOff and skips the exit
        /// confirmation.
        /// </summary>
        private void tsmiLogOff_Click(object sender, EventArgs e)
        {
            if (ShowQuestionMessage(UIResource.LoggingOffQuestion) == DialogResult.Yes)
            {
                DialogFormResult = FormResult.LogOff;
                Close();
            }
        }

        private void tsmiShowBorrowers_Click(object sender, EventArgs e)
        {

            if (!IsOpen("frmBorrowers"))
            {
                frmBorrowers frm = new frmBorrowers
                {
                    MdiParent = this
                };
                frm.Show();
            }
        }

        /// <summary>
        /// The menu checkmarks compare each item's Tag, "ar" or "en", with the description of the
        /// saved interface language; if neither matches, both stay unchecked.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            InitialForm();
            tsmnuInterLangArabic.Checked = tsmnuInterLangArabic.Tag.ToString() == InstantObject.AppSettings.InterfaceLanguage.GetDescription();
            tsmnuInterLangEnglish.Checked = tsmnuInterLangEnglish.Tag.ToString() == InstantObject.AppSettings.InterfaceLanguage.GetDescription();
            // Appends to the label text that InitializeComponent loaded, so the user and date
            // labels read as the resource caption followed by a value.
            tssLblCurrentUser.Text += " " + InstantObject.currEmployeeInfo.FullName;
            // The date is written only once here; the clock timer updates the time label and never
            // this one.
            tssLblDate.Text += " " + DateTime.Now.ToLongDateString();

            // timerClock has a 1000 ms interval and is not enabled in InitializeComponent, so it
            // starts ticking only from here.
            timerClock.Start();

            // Set before the balloon appears so the pending idle check waits; clicking or closing
            // this balloon resets the state without opening anything.
            BallonState = BallonMode.HelloBallon;
            notifyIcon.Text = UIResource.LibraryManager;
            notifyIcon.BalloonTipIcon = ToolTipIcon.None;
            notifyIcon.BalloonTipTitle = UIResource.WelcomeMessage;
            notifyIcon.BalloonTipText = UIResource.Welcome + ", " + InstantObject.currEmployeeInfo.FullName;
            notifyIcon.ShowBalloonTip(4000);
        }

        /// <summary>
        /// Called each second by timerClock to refresh the clock label.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            tssLblClock.Text = UIResource.Time + ": " + DateTime.Now.ToLongTimeString();
        }

        private void tsmiChangePassword_Click(object sender, EventArgs e)
        {

            frmChangePassword frm = new frmChangePassword();
            frm.ShowDialog();
        }

        private void tsmiShowCategories_Click(object sender, EventArgs e)
        {
            frmCategories frm = new frmCategories();
            frm.ShowDialog();
        }

        private void tsmiShowBooks_Click(object sender, EventArgs e)
        {

            if (!IsOpen("frmBooks"))
            {
                frmBooks frm = new frmBooks
                {
                    MdiParent = this
                };
                frm.Show();
            }
        }

        /// <summary>
        /// When the borrowings list is open it is brought forward and made the owner of the add
        /// dialog; otherwise the dialog opens with no owner. The other add handlers below do the
        /// same with their own list window.
        /// </summary>
        private void tsmiAddBorrowing_Click(object sender, EventArgs e)
        {
            Form frm = GetOpenForm("frmBorrowings");
            frmAddEditBorrowing frmAdd = new frmAddEditBorrowing();
            if (frm != null)
            {
                frm.Select();
                frmAdd.Owner = frm;
            }
            frmAdd.ShowAddingDialog();

        }

        private void tsmiAddEmp_Click(object sender, EventArgs e)
        {
            Form frm = GetOpenForm("frmEmployees");
            frmAddEditEmployee frmAdd = new frmAddEditEmployee();
            if (frm != null)
            {
                frm.Select();
                frmAdd.Owner = frm;
            }
            frmAdd.ShowAddingDialog();
        }

        private void tsmiAddAuthor_Click(object sender, EventArgs e)
        {
            Form frm = GetOpenForm("frmAuthors");
            frmAddEditAuthor frmAdd = new frmAddEditAuthor();
            if (frm != null)
            {
                frm.Select();
                frmAdd.Owner = frm;
            }
            frmAdd.ShowAddingDialog();
        }

        private void tsmiAddPublisher_Click(object sender, EventArgs e)
        {
            Form frm = GetOpenForm("frmPublishers");
            frmAddEditPublisher frmAdd = new frmAddEditPublisher();
            if (frm != null)
            {
                frm.Select();
                frmAdd.Owner = frm;
            }
            frmAdd.ShowAddingDialog();
        }

        private void tsmiAddBook_Click(object sender, EventArgs e)
        {
            Form frm = GetOpenForm("frmBooks");
            frmAddEditBook frmAdd = new frmAddEditBook();
            if (frm != null)
            {
                frm.Select();
                frmAdd.Owner = frm;
            }
            frmAdd.ShowAddingDialog();
        }

        private void tsmiShowDestructiveBooks_Click(object sender, EventArgs e)
        {

            if (!IsOpen("frmDamagedBooks"))
            {
                frmDamagedBooks frm = new frmDamagedBooks
                {
                    MdiParent = this
                };
                frm.Show();
            }
        }

        private void tsmiBackup_Click(object sender, EventArgs e)
        {
            frmBackupInfo frmBackup = new frmBackupInfo();
            frmBackup.ShowDialog();
        }

        private void tsmiShowForbiddenBorrowers_Click(object sender, EventArgs e)
        {

            if (!IsOpen("frmForbiddenBorrowers"))
            {
                frmForbiddenBorrowers frm = new frmForbiddenBorrowers
                {
                    MdiParent = this
                };
                frm.Show();
            }
        }

        private void tsmiAddFobiddenBorrower_Click(object sender, EventArgs e)
        {
            Form frm = GetOpenForm("frmForbiddenBorrowers");
            frmAddEditForbiddenBorrower frmAdd = new frmAddEditForbiddenBorrower();
            if (frm != null)
            {
                frm.Select();
                frmAdd.Owner = frm;
            }

            frmAdd.ShowAddingDialog();
        }

        private void tsmiShowBorrowings_Click(object sender, EventArgs e)
        {

            if (!IsOpen("frmBorrowings"))
            {
                frmBorrowings frm = new frmBorrowings
                {
                    MdiParent = this
                };
                frm.Show();
            }
        }

        private void tsmiShowSetting_Click(object sender, EventArgs e)
        {
            frmSetting frm = new frmSetting();
            frm.ShowDialog();
        }

        private void tsmiShowBookedBooks_Click(object sender, EventArgs e)
        {

            if (!IsOpen("frmBookedBooks"))
            {
                frmBookedBooks frm = new frmBookedBooks
                {
                    MdiParent = this
                };
                frm.Show();
            }
        }

        private void tsmiAddBookedBook_Click(object sender, EventArgs e)
        {
            Form frm = GetOpenForm("frmBookedBooks");
            frmAddEditBookedBook frmAdd = new frmAddEditBookedBook();
            if (frm != null)
            {
                frm.Select();
                frmAdd.Owner = frm;
            }
            frmAdd.ShowAddingDialog();
        }

        private void tsmiAdvancedSearchBook_Click(object sender, EventArgs e)
        {

            if (!IsOpen("frmAdvancedSearchBook"))
            {
                frmAdvancedSearchBook frm = new frmAdvancedSearchBook
                {
                    MdiParent = this
                };
                frm.Show();
            }
        }

        private void tsmiRestore_Click(object sender, EventArgs e)
        {
            frmRestoreInfo frmRestore = new frmRestoreInfo();
            frmRestore.ShowDialog();
        }

        private void tsmiBooksReport_Click(object sender, EventArgs e)
        {
            // "ReportDataSet" must match the dataset name defined inside the .rdlc file, or the
            // report finds no data. Each click opens a new viewer, since report windows do not go
            // through IsOpen.
            ReportViewerForm frmReportForm = new ReportViewerForm(UIResource.BooksReport, new ReportDataSource("ReportDataSet", CheckAgainstLevel(InstantObject.BookReport.GetBooks())), InstantObject.ReportLib, "ShowBooks.rdlc");
            frmReportForm.MdiParent = this;
            frmReportForm.WindowState = FormWindowState.Maximized;
            frmReportForm.Show();
        }

        private void tsmiDestructiveBooksReport_Click(object sender, EventArgs e)
        {
            // Uses the same ShowBooks.rdlc layout as the full book report; only the data set and
            // title differ.
            ReportViewerForm frmReportForm = new ReportViewerForm(UIResource.DamagedBooksReport, new ReportDataSource("ReportDataSet", CheckAgainstLevel(InstantObject.BookReport.GetDamagedBooks())), InstantObject.ReportLib, "ShowBooks.rdlc");
            frmReportForm.MdiParent = this;
            frmReportForm.WindowState = FormWindowState.Maximized;
            frmReportForm.Show();
        }

        private void tsmiEmployeesReport_Click(object sender, EventArgs e)
        {
            ReportViewerForm frmReportForm = new ReportViewerForm(UIResource.EmployeesReport, new ReportDataSource("ReportDataSet", CheckAgainstLevel(InstantObject.employee.GetEmployees())), InstantObject.ReportLib, "EmployeesReport.rdlc");
            frmReportForm.MdiParent = this;
            frmReportForm.WindowState = FormWindowState.Maximized;
            frmReportForm.Show();
        }

        private void tsmiAboutProgram_Click(object sender, EventArgs e)
        {
            frmAboutBox frm = new frmAboutBox();
            frm.ShowDialog();
        }

        /// <summary>
        /// Shared by the context-menu item and the overdue balloon click. If the main window is
        /// hidden it is shown again first.
        /// </summary>
        private void tsmiShowBorrowingThatBookIsNotBack_Click(object sender, EventArgs e)
        {
            Form frm = GetOpenForm("frmBorrowings");
            if (IsFormHide)
            {
                IsFormHide = false;
                Show();
            }
            // Any open borrowings window is closed and replaced, so the list always comes up in
            // overdue mode even if it was open in its normal mode.
            if (frm != null)
            {
                frm.Close();
            }

            frmBorrowings frmBorrings = new frmBorrowings(frmBorrowings.ShowMode.ShowBorrowingThatEndDate)
            {
                MdiParent = this
            };
            frmBorrings.Show();

            // Ends the periodic overdue checks; only a restart starts timerWarning again, since it
            // is enabled only in InitializeComponent.
            timerWarning.Stop();
        }

        /// <summary>
        /// Hides the main window while the tray icon stays, and shows an info balloon. BallonState
        /// is left unchanged, so when no balloon was up, clicking this one opens nothing.
        /// </summary>
        private void tsmiHideProgram_Click(object sender, EventArgs e)
        {
            this.Hide();
            IsFormHide = true;

            notifyIcon.Text = UIResource.LibraryManager;
            notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
            notifyIcon.BalloonTipTitle = UIResource.LibraryManager;
            notifyIcon.BalloonTipText = UIResource.AppStillRunning + "             ";
            notifyIcon.ShowBalloonTip(4000);
        }

        /// <summary>
        /// Runs each time the tray menu opens, so exactly one of show and hide is enabled,
        /// depending on IsFormHide.
        /// </summary>
        private void MainContextMenu_Opening(object sender, CancelEventArgs e)
        {
            ctsmiHideProgram.Enabled = !IsFormHide;
            ctsmiShowProgram.Enabled = IsFormHide;
        }

        private void ctsmiShowProgram_Click(object sender, EventArgs e)
        {
            Show();
            IsFormHide = false;
        }

        private void ctsmiHideProgram_Click(object sender, EventArgs e)
        {
            tsmiHideProgram_Click(sender, e);
        }

        /// <summary>
        /// Application.Exit raises FormClosing on this form, so the exit confirmation still appears
        /// and can cancel the exit; the tray menu's close item works the same way.
        /// </summary>
        private void tsmiCloseProgram_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }

        private void ctsmiCloseProgram_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Log-off and restart close without asking. Any other close, such as the window's close
        /// button or Application.Exit, asks the user; No cancels and resets the result to None, Yes
        /// records Exit.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogFormResult != FormResult.LogOff && DialogFormResult != FormResult.Restart)
            {
                if (ShowQuestionMessage(UIResource.StopAppConfirmation) == DialogResult.No)
                {
                    e.Cancel = true;
                    DialogFormResult = FormResult.None;
                }
                else
                {
                    DialogFormResult = FormResult.Exit;
                }
            }
        }

        /// <summary>
        /// Unlike the add handlers, this does not look for an open borrowings window to own the
        /// dialog.
        /// </summary>
        private void tsmiReturnBook_Click(object sender, EventArgs e)
        {
            frmAddEditBorrowing frmAdd = new frmAddEditBorrowing();

            frmAdd.ShowReturnDialog();

        }

        private void tsmiAddBorrower_Click(object sender, EventArgs e)
        {
            Form frm = GetOpenForm("frmBorrowers");
            frmAddEditBorrower frmAdd = new frmAddEditBorrower();
            if (frm != null)
            {
                frm.Select();
                frmAdd.Owner = frm;
            }
            frmAdd.ShowAddingDialog();
        }

        private void tsmiAuthorsReport_Click(object sender, EventArgs e)
        {
            ReportViewerForm frmReportForm = new ReportViewerForm(UIResource.AuthorsReport, new ReportDataSource("ReportDataSet", CheckAgainstLevel(InstantObject.author.GetAuthorsAsEnumerable())), InstantObject.ReportLib, "ShowAuthors.rdlc");
            frmReportForm.MdiParent = this;
            frmReportForm.WindowState = FormWindowState.Maximized;
            frmReportForm.Show();


        }

        private void tsmiPublishersReport_Click(object sender, EventArgs e)
        {
            ReportViewerForm frmReportForm = new ReportViewerForm(UIResource.PublishersReport, new ReportDataSource("ReportDataSet", CheckAgainstLevel(InstantObject.publisher.GetAllPublishers())), InstantObject.ReportLib, "PublishersReport.rdlc");
            frmReportForm.MdiParent = this;
            frmReportForm.WindowState = FormWindowState.Maximized;
            frmReportForm.Show();

        }

        private void tsmiGetBorrowersReport_Click(object sender, EventArgs e)
        {
            ReportViewerForm frmReportForm = new ReportViewerForm(UIResource.BorrowersReport, new ReportDataSource("ReportDataSet", CheckAgainstLevel(InstantObject.borrower.GetAllCurrentBorrowers())), InstantObject.ReportLib, "BorrowersReport.rdlc");
            frmReportForm.MdiParent = this;
            frmReportForm.WindowState = FormWindowState.Maximized;
            frmReportForm.Show();

        }

        private void tsmiBorrowingThatBookIsNotBackReport_Click(object sender, EventArgs e)
        {
            // Shows the same data and layout as the currently borrowed books item under the book
            // reports.
            ReportViewerForm frmReportForm = new ReportViewerForm(UIResource.CurrentBorrowedBooksReport, new ReportDataSource("ReportDataSet", CheckAgainstLevel(InstantObject.BookReport.GetCurrentBorrowedBooks())), InstantObject.ReportLib, "CurrentBorrowedBooks.rdlc");
            frmReportForm.MdiParent = this;
            frmReportForm.WindowState = FormWindowState.Maximized;
            frmReportForm.Show();


        }

        private void tsmiBorrowingThatEndDateReport_Click(object sender, EventArgs e)
        {
            ReportViewerForm frmReportForm = new ReportViewerForm(UIResource.BorrowingThatEndDateReport, new ReportDataSource("ReportDataSet", CheckAgainstLevel(InstantObject.borrowing.GetBorrowingThatEndDate())), InstantObject.ReportLib, "BorrowingThatEndDate.rdlc");
            frmReportForm.MdiParent = this;
            frmReportForm.WindowState = FormWindowState.Maximized;
            frmReportForm.Show();
        }

        private void tsmiForbiddenBorrowersUntilNowReport_Click(object sender, EventArgs e)
        {


            ReportViewerForm frmReportForm = new ReportViewerForm(UIResource.BannedBorrowersReport, new ReportDataSource("ReportDataSet", CheckAgainstLevel(InstantObject.BorrowerReport.GetBannedBorrowerReportData())), InstantObject.ReportLib, "BannedBorrowersReport.rdlc");
            frmReportForm.MdiParent = this;
            frmReportForm.WindowState = FormWindowState.Maximized;
            frmReportForm.Show();


        }

        /// <summary>
        /// The search window is not made an MDI child; how it is displayed is left to ShowAllBook.
        /// </summary>
        private void tsmiQuickSearch_Click(object sender, EventArgs e)
        {


            frmSearchBook frm = new frmSearchBook();
            frm.ShowAllBook();
        }

        private void tsmiShowCurrentlyBorrowedBooks_Click(object sender, EventArgs e)
        {
            ReportViewerForm frmReportForm = new ReportViewerForm(UIResource.CurrentBorrowedBooksReport, new ReportDataSource("ReportDataSet", CheckAgainstLevel(InstantObject.BookReport.GetCurrentBorrowedBooks())), InstantObject.ReportLib, "CurrentBorrowedBooks.rdlc");
            frmReportForm.MdiParent = this;
            frmReportForm.WindowState = FormWindowState.Maximized;
            frmReportForm.Show();

        }

        private void tsmiShowOverdueNonReturnedBookReport_Click(object sender, EventArgs e)
        {
            ReportViewerForm frmReportForm = new ReportViewerForm(UIResource.OverdueNonReturnedBooksReport, new ReportDataSource("ReportDataSet", CheckAgainstLevel(InstantObject.BookReport.GetOverdueBorrowedBooks())), InstantObject.ReportLib, "OverdueNonReturnedBooks.rdlc");
            frmReportForm.MdiParent = this;
            frmReportForm.WindowState = FormWindowState.Maximized;
            frmReportForm.Show();

        }

        /// <summary>
        /// ExpiryDate and Level are filled only when registration succeeds, so after a failure or
        /// before it finishes the dialog shows whatever values they held before.
        /// </summary>
        private void tsmiAppStatus_Click(object sender, EventArgs e)
        {
            AppStatusForm statusForm = new AppStatusForm
                (UIResource.AppTitle,
                InstantObject.Activation.ActivationCode,
                InstantObject.Activation.ExpiryDate,
                InstantObject.Activation.Level,
                InstantObject.Activation.Prefix,
                InstantObject.Activation.SubKey,
                InstantObject.Activation.SerialNo);

            statusForm.ShowDialog(this);
        }
        #endregion

        #region Helper Methods


        /// <summary>
        /// The new language is saved to the settings file before the question, so declining the
        /// restart still applies it on the next start.
        /// </summary>
        private void ChangeUILanguageAndRestart(InterfaceLanguage lang)
        {
            tsmnuInterLangArabic.Checked = lang == InterfaceLanguage.Arabic;
            tsmnuInterLangEnglish.Checked = lang == InterfaceLanguage.English;
            InstantObject.AppSettings.InterfaceLanguage = lang;
            CommonFunctions.SaveAppSettings(AppConfig.AppSettingFileName);
            CommonFunctions.InitilizeCulture();
            if (MessageBox.Show(UIResource.RestartDueToUILanguageChange, UIResource.Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Set before Application.Restart so FormClosing sees Restart and closes without
                // the exit confirmation.
                DialogFormResult = FormResult.Restart;
                Application.Restart();
            }
        }

        private void tsmnuInterLangArabic_Click(object sender, EventArgs e)
        {
            ChangeUILanguageAndRestart(InterfaceLanguage.Arabic);
        }

        private void tsmnuInterLangEnglish_Click(object sender, EventArgs e)
        {
            ChangeUILanguageAndRestart(InterfaceLanguage.English);
        }

        #endregion
    }
}
