/*
 * Tests lending, returning and reservations through the borrowing, reserved-book and main forms.
 * Where a rule is easier to check without a dialog, the tests call
 * InstantObject.borrowing.CheckBorrowing directly. Book, Borrower and Loan insert rows with EmpID
 * 1, and the ids they return feed both the dialog combos and the SQL checks. Every date is an
 * offset from Today, so open, overdue and returned loans are set up relative to the current day.
 * Lend and the inline callbacks fill a dialog, press Save or Confirm, and report through Closed
 * whether it ended with OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ValroRa.Classes;
using ValroRa.DAL;
using ValroRa.Forms;
using ValroRa.Properties;
using Xunit;

namespace ValroRa.Tests
{
    public class BorrowingTests
    {
        public BorrowingTests()
        {
            Db.Reset();
            // Every book Book inserts names PublisherID 1 and LangID 1, so this publisher row is
            // added for each test right after Db.Reset.
            DataAccess.Execute("INSERT INTO Publishers (PublisherID, PublisherName, EmpID) VALUES (1, 'Dar', 1)");
        }

        /// <summary>
        /// Every date in these tests is an offset from this one value. It is compared with dates
        /// the database stores and with SQL that uses CURDATE().
        /// </summary>
        static readonly DateTime Today = DateTime.Today;

        static int Book(string name, int qty = 1, bool allowBorrow = true)
        {
            // allowBorrow false seeds a book that lending refuses with BookNotAllowedToBorrow. qty
            // is the copy count that the free-copy rule counts against.
            return DataAccess.Insert("INSERT INTO Books (BookName, QTY, AllowBorrow, LangID, PublisherID, EmpID) VALUES (@p0, @p1, @p2, 1, 1, 1)", name, qty, allowBorrow);
        }

        static int Borrower(string first, string last)
        {
            return DataAccess.Insert("INSERT INTO Borrowers (FirstName, LastName, EmpID) VALUES (@p0, @p1, 1)", first, last);
        }

        static int Loan(int borrowerID, int bookID, DateTime start, DateTime end, DateTime? returned = null)
        {
            // A null returned date leaves the loan open; a date marks it returned.
            return DataAccess.Insert("INSERT INTO Borrowings (BorrowerID, BookID, StartDate, EndDate, ReturnDate, EmpID) VALUES (@p0, @p1, @p2, @p3, @p4, 1)",
                borrowerID, bookID, start, end, returned);
        }

        static T Shown<T>(T form) where T : Form
        {
            form.Show();
            return form;
        }

        /// <summary>
        /// Returns null when the dialog ended with OK, and Cancel otherwise.
        /// </summary>
        static DialogResult? Closed(Form f) => f.DialogResult == DialogResult.OK ? (DialogResult?)null : DialogResult.Cancel;

        /// <summary>
        /// Works the lending dialog: picks borrower and book, sets the dates, presses Save.
        /// </summary>
        static DialogResult? Lend(Form f, int borrowerID, int bookID, DateTime start, DateTime end)
        {
            // Only frmAddEditBorrowing is filled; any other form passed in gets OK at once.
            if (!(f is frmAddEditBorrowing)) return DialogResult.OK;
            // SelectedValue is matched against the ids returned by Borrower and Book.
            Ui.Get<ComboBox>(f, "cmbBorrower").SelectedValue = borrowerID;
            Ui.Get<ComboBox>(f, "cmbBook").SelectedValue = bookID;
            Ui.Get<DateTimePicker>(f, "dtpStartDate").Value = start;
            Ui.Get<DateTimePicker>(f, "dtpEndDate").Value = end;
            Ui.Click(f, "btnSave_Click");
            return Closed(f);
        }

        /// <summary>
        /// Both list modes use this same grid name, so one helper counts rows in either.
        /// </summary>
        static int Rows(Form list) => Ui.Get<DataGridView>(list, "dgvBorrowings").Rows.Count;

        [Fact]
        public void LendingFromTheMainMenuShowsTheLoanInTheOpenList()
        {
            int rana = Borrower("Rana", "Haddad"), book = Book("Dune");
            using (var main = new frmMain())
            {
                // The list is made an MDI child of main before the menu item is clicked. That way
                // the new loan has to reach a list that was opened outside the menu.
                var list = Shown(new frmBorrowings { MdiParent = main });
                var messages = Ui.Run(() => Ui.Click(main, "tsmiAddBorrowing_Click"), f => Lend(f, rana, book, Today, Today.AddDays(14)));
                // A successful loan shows no message at all, unlike the borrower dialog's
                // SavedSuccessfully.
                Assert.Empty(messages);
                var grid = Ui.Get<DataGridView>(list, "dgvBorrowings");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("Rana Haddad", grid["dgvcBorrowerFullName", 0].Value);
                Assert.Equal("Dune", grid["dgvcBookName", 0].Value);
                // EndDate is stored as the 14-day offset chosen in the picker, and the loan is
                // recorded under EmpID 1.
                Assert.Equal(Today.AddDays(14), (DateTime)Db.Scalar("SELECT EndDate FROM Borrowings WHERE ReturnDate IS NULL AND EmpID = 1"));
            }
        }

        [Fact]
        public void EachLendingRuleRefusesWithItsMessageAndAddsNothing()
        {
            int rana = Borrower("Rana", "Haddad"), omar = Borrower("Omar", "Saleh");
            int banned = Borrower("Sami", "Nour");
            // The ban runs from yesterday to tomorrow, so today falls inside it.
            DataAccess.Execute("INSERT INTO ForbiddenBorrowers (BorrowerID, StartDate, EndDate, EmpID) VALUES (@p0, @p1, @p2, 1)", banned, Today.AddDays(-1), Today.AddDays(1));
            // This book has five copies but AllowBorrow false, so copies on hand do not matter.
            int closed = Book("Archive", 5, false);
            int twoCopies = Book("Dune", 2);
            DataAccess.Execute("INSERT INTO DestructiveBooks (BookID, QTY, EmpID) VALUES (@p0, 1, 1)", twoCopies);
            // Free copies of Dune are 2 copies − 1 destroyed − 1 open loan = 0, so a new loan is
            // refused. The next loan was returned and takes no copy.
            Loan(omar, twoCopies, Today.AddDays(-3), Today.AddDays(3));
            Loan(omar, twoCopies, Today.AddDays(-30), Today.AddDays(-20), Today.AddDays(-21));

            // Each case breaks one rule. The banned borrower asks for Dune, which also has no free
            // copy, yet only BorrowerIsBanned is expected. One refusal is shown per attempt, with
            // the ban reported ahead of the copy count.
            foreach (var (borrower, book, refusal) in new[] { (banned, twoCopies, UIResource.BorrowerIsBanned),
                (rana, closed, UIResource.BookNotAllowedToBorrow), (rana, twoCopies, UIResource.NoFreeCopy) })
            {
                var messages = Ui.Run(() => new frmAddEditBorrowing().ShowAddingDialog(), f => Lend(f, borrower, book, Today, Today.AddDays(7)));
                Assert.Equal(new[] { refusal }, messages);
            }
            // Only the two seeded loans remain, so none of the three refusals stored a row.
            Assert.Equal(2L, Db.Scalar("SELECT COUNT(*) FROM Borrowings"));

            // Once the loan is returned its copy is free; the ban holds on its last day only.
            DataAccess.Execute("UPDATE Borrowings SET ReturnDate = CURDATE() WHERE ReturnDate IS NULL");
            // With the open loan returned, Dune has 2 − 1 = 1 free copy. CheckBorrowing then
            // returns null, meaning no objection.
            Assert.Null(InstantObject.borrowing.CheckBorrowing(rana, twoCopies, Today));
            // The ban's EndDate is Today+1. A start on Today+1 still gets BorrowerIsBanned, while
            // Today+2 gets null, now that a copy is free.
            Assert.Equal(UIResource.BorrowerIsBanned, InstantObject.borrowing.CheckBorrowing(banned, twoCopies, Today.AddDays(1)));
            Assert.Null(InstantObject.borrowing.CheckBorrowing(banned, twoCopies, Today.AddDays(2)));
        }

        [Fact]
        public void AnEndDateBeforeTheStartIsRefused()
        {
            int rana = Borrower("Rana", "Haddad"), book = Book("Dune");
            // The end is one day before the start. ReturnDateBeforeStart is the only message, and
            // the table stays empty.
            var messages = Ui.Run(() => new frmAddEditBorrowing().ShowAddingDialog(), f => Lend(f, rana, book, Today, Today.AddDays(-1)));
            Assert.Equal(new[] { UIResource.ReturnDateBeforeStart }, messages);
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Borrowings"));
        }

        [Fact]
        public void TheListShowsAllLoansAndTheOverdueModeOnlyLateOnesNotReturned()
        {
            int rana = Borrower("Rana", "Haddad"), omar = Borrower("Omar", "Saleh"), book = Book("Dune", 5);
            // Rana's loan ended yesterday and is open, so it is overdue. Omar's first loan ends
            // today, so it is not. Omar's second loan was returned, so it is excluded. That gives
            // 3 rows in the full list and 1 in the overdue list.
            int late = Loan(rana, book, Today.AddDays(-20), Today.AddDays(-1));
            Loan(omar, book, Today.AddDays(-10), Today);
            Loan(omar, book, Today.AddDays(-30), Today.AddDays(-25), Today.AddDays(-20));
            using (var all = Shown(new frmBorrowings()))
            using (var overdue = Shown(new frmBorrowings(frmBorrowings.ShowMode.ShowBorrowingThatEndDate)))
            {
                Assert.Equal(3, Rows(all));
                Assert.Equal(1, Rows(overdue));
                // The cell holds the id as an int, so it compares directly with the id Loan
                // returned.
                Assert.Equal(late, Ui.Get<DataGridView>(overdue, "dgvBorrowings")["dgvcBorrowingID", 0].Value);
                // A new loan that is not late does not join the overdue list.
                overdue.AddNewRow(Loan(rana, book, Today, Today.AddDays(7)));
                Assert.Equal(1, Rows(overdue));
            }
        }

        [Fact]
        public void ReturningALoanStampsItsDateTakesItOffTheOverdueListAndFreesTheCopy()
        {
            int rana = Borrower("Rana", "Haddad"), omar = Borrower("Omar", "Saleh"), book = Book("Dune");
            int loan = Loan(rana, book, Today.AddDays(-20), Today.AddDays(-1));
            // Dune's only copy is out on Rana's late loan, so Omar is refused before the return.
            Assert.Equal(UIResource.NoFreeCopy, InstantObject.borrowing.CheckBorrowing(omar, book, Today));
            using (var main = new frmMain())
            {
                var messages = Ui.Run(() => Ui.Click(main, "tsmiReturnBook_Click"), f =>
                {
                    if (!(f is frmAddEditBorrowing)) return DialogResult.OK;
                    // The return dialog picks the loan by its id in cmbBorrowing rather than by
                    // borrower and book.
                    Ui.Get<ComboBox>(f, "cmbBorrowing").SelectedValue = loan;
                    Ui.Click(f, "btnSave_Click");
                    return Closed(f);
                });
                Assert.Empty(messages);
            }
            // Only one loan exists, so the single ReturnDate read back must be today.
            Assert.Equal(Today, (DateTime)Db.Scalar("SELECT ReturnDate FROM Borrowings"));
            // The returned loan leaves the overdue query empty, and its copy is free for Omar
            // again.
            Assert.Equal(0, InstantObject.borrowing.GetBorrowingThatEndDate().Rows.Count);
            Assert.Null(InstantObject.borrowing.CheckBorrowing(omar, book, Today));
        }

        [Fact]
        public void TheIdleCheckWarnsOfOverdueLoansAndTheBalloonOpensTheOverdueList()
        {
            int rana = Borrower("Rana", "Haddad"), book = Book("Dune", 3);
            Loan(rana, book, Today.AddDays(-20), Today.AddDays(-1));
            // One loan ended yesterday and the other runs to Today+5, so exactly one loan is
            // overdue.
            Loan(rana, book, Today.AddDays(-2), Today.AddDays(5));
            using (var main = new frmMain())
            {
                Ui.Call(main, "Application_Idle", main, EventArgs.Empty);
                // After the idle handler, BallonState must name the overdue mode.
                Assert.Equal("ShowBorrowingThatEndDate", Ui.Get<object>(main, "BallonState").ToString());
                Ui.Call(main, "notifyIcon_BalloonTipClicked", main, EventArgs.Empty);
                // The balloon click must open a frmBorrowings child of main that lists only the
                // one overdue loan.
                var list = main.MdiChildren.Single(f => f.Name == "frmBorrowings");
                main.Show();
                Assert.Equal(1, Rows(list));
            }
        }

        [Fact]
        public void AReservationIsAddedEditedAndConfirmedAsALoan()
        {
            int rana = Borrower("Rana", "Haddad"), book = Book("Dune");
            using (var list = Shown(new frmBookedBooks()))
            {
                var grid = Ui.Get<DataGridView>(list, "dgvBookedBooks");
                var messages = Ui.Run(() => Ui.Click(list, "tsBtnAdd_Click"), f =>
                {
                    Ui.Get<ComboBox>(f, "cmbBorrower").SelectedValue = rana;
                    Ui.Get<ComboBox>(f, "cmbBook").SelectedValue = book;
                    // Only the start is set. The end picker is left as the dialog has it, and the
                    // new row's end cell must be null.
                    Ui.Get<DateTimePicker>(f, "dtpStartBookedDate").Value = Today.AddDays(1);
                    Ui.Click(f, "btnSave_Click");
                    return Closed(f);
                });
                Assert.Empty(messages);
                Assert.Equal(1, grid.Rows.Count);
                Assert.Null(grid["dgvcEndBookedDate", 0].Value);

                grid.Rows[0].Selected = true;
                messages = Ui.Run(() => Ui.Click(list, "tsBtnShowDetails_Click"), f =>
                {
                    // Once a reservation exists, its book can no longer be changed in the dialog.
                    Assert.False(Ui.Get<ComboBox>(f, "cmbBook").Enabled);
                    var end = Ui.Get<DateTimePicker>(f, "dtpEndBookedDate");
                    end.Value = Today.AddDays(10);
                    // Checked is set along with Value. The cell then shows the end as a long date
                    // string, not a DateTime.
                    end.Checked = true;
                    Ui.Click(f, "btnSave_Click");
                    return Closed(f);
                });
                Assert.Empty(messages);
                Assert.Equal(Today.AddDays(10).ToLongDateString(), grid["dgvcEndBookedDate", 0].Value);

                messages = Ui.Run(() => Ui.Click(list, "tsBtnFixingBorrowing_Click"), f =>
                {
                    // The confirm dialog starts the loan on the reservation's start date, Today+1.
                    Assert.Equal(Today.AddDays(1), Ui.Get<DateTimePicker>(f, "dtpStartDate").Value.Date);
                    Ui.Click(f, "btnConfirm_Click");
                    return Closed(f);
                });
                Assert.Empty(messages);
                // Confirming removes the reservation from both grid and table. It also creates an
                // open loan that ends on the reservation's end date, Today+10.
                Assert.Equal(0, grid.Rows.Count);
                Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM BookedBooks"));
                Assert.Equal(Today.AddDays(10), (DateTime)Db.Scalar("SELECT EndDate FROM Borrowings WHERE ReturnDate IS NULL"));
            }
        }

        [Fact]
        public void AClearedEndDateEmptiesTheReservationsCellAndTheDeleteKeyRemovesItOnce()
        {
            int rana = Borrower("Rana", "Haddad"), book = Book("Dune");
            // The reservation is seeded with a start today and an end three days later.
            DataAccess.Execute("INSERT INTO BookedBooks (BookID, BorrowerID, StartBookedDate, EndBookedDate, EmpID) VALUES (@p0, @p1, @p2, @p3, 1)", book, rana, Today, Today.AddDays(3));
            using (var list = Shown(new frmBookedBooks()))
            {
                var grid = Ui.Get<DataGridView>(list, "dgvBookedBooks");
                grid.ClearSelection();
                // With nothing selected, confirm answers EmptyTable.
                Assert.Equal(new[] { UIResource.EmptyTable }, Ui.Messages(() => Ui.Click(list, "tsBtnFixingBorrowing_Click")));

                grid.Rows[0].Selected = true;
                Ui.Run(() => Ui.Click(list, "tsBtnShowDetails_Click"), f =>
                {
                    // Unchecking the end picker before saving clears the stored end date.
                    Ui.Get<DateTimePicker>(f, "dtpEndBookedDate").Checked = false;
                    Ui.Click(f, "btnSave_Click");
                    return Closed(f);
                });
                // As a refresh shows it: with no end date the reservation is not confirmed as a loan.
                Assert.Null(grid["dgvcEndBookedDate", 0].Value);
                Assert.Equal(new[] { UIResource.frmBookedBook_CannotConfirmUnreturnedBook }, Ui.Messages(() => Ui.Click(list, "tsBtnFixingBorrowing_Click")));

                // The Delete key: the handler removes the row itself, so the grid must not again.
                Assert.True(Ui.DeleteKey(grid));
                Assert.Equal(0, grid.Rows.Count);
                Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM BookedBooks"));
            }
        }

        [Fact]
        public void ConfirmingAReservationObeysTheLendingRulesAndKeepsIt()
        {
            int rana = Borrower("Rana", "Haddad"), book = Book("Archive", 1, false);
            // The reservation has full dates, but it is for a book that may not be lent.
            DataAccess.Execute("INSERT INTO BookedBooks (BookID, BorrowerID, StartBookedDate, EndBookedDate, EmpID) VALUES (@p0, @p1, @p2, @p3, 1)", book, rana, Today, Today.AddDays(3));
            using (var list = Shown(new frmBookedBooks()))
            {
                var messages = Ui.Run(() => Ui.Click(list, "tsBtnFixingBorrowing_Click"), f =>
                {
                    if (!(f is frmFixingBorrowingBookedBook)) return DialogResult.OK;
                    Ui.Click(f, "btnConfirm_Click");
                    return Closed(f);
                });
                // The lending rules apply at confirmation. The refusal message appears, the
                // reservation stays in both grid and table, and no loan is created.
                Assert.Equal(new[] { UIResource.BookNotAllowedToBorrow }, messages);
                Assert.Equal(1, Ui.Get<DataGridView>(list, "dgvBookedBooks").Rows.Count);
                Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM BookedBooks"));
                Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Borrowings"));
            }
        }
    }
}
