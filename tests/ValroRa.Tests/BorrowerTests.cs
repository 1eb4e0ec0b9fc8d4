/*
 * Tests the borrower and ban (ForbiddenBorrowers) forms end to end. Each test seeds rows with
 * DataAccess.Insert, works the forms, and then checks both the grid cells and the stored columns.
 * SaveBorrower and SaveBan fill an add/edit dialog and press Save. They hand back OK for any other
 * form that comes up, and for the dialog itself null or Cancel depending on whether it ended with
 * DialogResult.OK. Covered cases include add, edit, delete by toolbar and by Delete key, the
 * loan-count columns, the ban list opened from the main menu, and the validation messages that
 * leave the tables empty.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ValroRa.DAL;
using ValroRa.Forms;
using ValroRa.Properties;
using Xunit;

namespace ValroRa.Tests
{
    public class BorrowerTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Db.Reset runs before each one. The
        /// assertions expect an employee with EmpID 1 whose name the grids show as Administrator.
        /// </summary>
        public BorrowerTests() { Db.Reset(); }

        static int Borrower(string first, string last, string no = null, string email = null)
        {
            // The same @p2 goes into UniversityNo, IdentificationNo and PassportNo, so one number
            // fills all three columns. The ban list tests rely on this when they expect that
            // number in every number column. The returned value is used as the BorrowerID in later
            // queries.
            return DataAccess.Insert("INSERT INTO Borrowers (FirstName, LastName, UniversityNo, IdentificationNo, PassportNo, Email, EmpID) VALUES (@p0, @p1, @p2, @p2, @p2, @p3, 1)",
                first, last, no, email);
        }

        static int Ban(int borrowerID, string start, string end)
        {
            // Dates are passed as yyyy-MM-dd text and EmpID is fixed at 1. The returned value
            // serves as the ForbiddenID when a test queries the ban afterwards.
            return DataAccess.Insert("INSERT INTO ForbiddenBorrowers (BorrowerID, StartDate, EndDate, EmpID) VALUES (@p0, @p1, @p2, 1)", borrowerID, start, end);
        }

        static T Shown<T>(T form) where T : Form
        {
            // Show raises the form's Load event, so whatever the form does on loading has already
            // happened before the test reads its controls.
            form.Show();
            return form;
        }

        // Works the dialog (message boxes get OK); an add leaves it open, so Cancel closes it.
        static DialogResult? SaveBorrower(Form f, params (string box, string text)[] values)
        {
            // The type test is what tells the borrower dialog apart from any other form passed in.
            // Every other form gets OK at once and its controls are never touched.
            if (!(f is frmAddEditBorrower)) return DialogResult.OK;
            // Each pair names a text box by its suffix, so ("FirstName", "Rana") sets tbFirstName.
            // Boxes not listed keep what the dialog already shows, which lets the edit test change
            // only LastName and Mobile.
            foreach (var v in values) Ui.Get<TextBox>(f, "tb" + v.box).Text = v.text;
            Ui.Click(f, "btnSave_Click");
            // Returns null when Save left DialogResult at OK, and Cancel in every other case.
            return f.DialogResult == DialogResult.OK ? (DialogResult?)null : DialogResult.Cancel;
        }

        static DialogResult? SaveBan(Form f, int? borrowerID, DateTime start, DateTime end)
        {
            if (!(f is frmAddEditForbiddenBorrower)) return DialogResult.OK;
            // A null borrowerID leaves the combo as the dialog set it. The validation test uses
            // this to reach the SelectBorrower message.
            if (borrowerID != null) Ui.Get<ComboBox>(f, "cmbBorrower").SelectedValue = borrowerID;
            // Both pickers are always set, so every call fixes the whole range. An end before the
            // start is how the validation test reaches ReturnDateBeforeStart.
            Ui.Get<DateTimePicker>(f, "dtpStartDate").Value = start;
            Ui.Get<DateTimePicker>(f, "dtpEndDate").Value = end;
            Ui.Click(f, "btnSave_Click");
            return f.DialogResult == DialogResult.OK ? (DialogResult?)null : DialogResult.Cancel;
        }

        /// <summary>
        /// DataGridView's string indexer takes the column name first and the row second. The cell's
        /// stored object is returned, so count cells are compared with ints and name cells with
        /// strings.
        /// </summary>
        static object Cell(DataGridView grid, int row, string column) => grid[column, row].Value;

        static void Select(DataGridView grid, int row)
        {
            // Clearing first leaves exactly one selected row. With no row selected, show details
            // answers with EmptyTable instead, as the delete tests check.
            grid.ClearSelection();
            grid.Rows[row].Selected = true;
        }

        [Fact]
        public void AddingABorrowerShowsItsRowAndStoresIt()
        {
            using (var list = Shown(new frmBorrowers()))
            {
                // The add button opens the dialog and the callback fills and saves it. The only
                // message expected is SavedSuccessfully, and the new row must appear in the
                // already open list.
                var messages = Ui.Run(() => Ui.Click(list, "tsBtnAddBorrower_Click"),
                    f => SaveBorrower(f, ("FirstName", "Rana"), ("LastName", "Haddad"), ("UniversityNo", "U-7"), ("Email", "rana@example.org")));
                Assert.Equal(new[] { UIResource.SavedSuccessfully }, messages);
                var grid = Ui.Get<DataGridView>(list, "dgvBorrowers");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("Rana", Cell(grid, 0, "dgvcFirstName"));
                // The grid shows the full name of the employee behind EmpID 1, not the number.
                Assert.Equal("Administrator", Cell(grid, 0, "dgvcEmpFullName"));
                // One CONCAT checks three stored columns at once. The dialog stored EmpID 1, the
                // same employee whose name the grid shows.
                Assert.Equal("U-7|rana@example.org|1", Db.Scalar("SELECT CONCAT(UniversityNo, '|', Email, '|', EmpID) FROM Borrowers WHERE LastName = 'Haddad'"));
            }
        }

        [Fact]
        public void AnEmptyFirstOrLastNameGetsAMessageAndSavesNothing()
        {
            using (var dialog = new frmAddEditBorrower())
            {
                var messages = Ui.Run(() => dialog.ShowAddingDialog(), f =>
                {
                    // Both saves go to the same dialog. A first name of a single space is refused
                    // just like an empty last name, so whitespace counts as missing.
                    SaveBorrower(f, ("FirstName", " "), ("LastName", "Haddad"));
                    return SaveBorrower(f, ("FirstName", "Rana"), ("LastName", ""));
                });
                // Each refused save gives one RequiredField message, and no row reaches the table.
                Assert.Equal(new[] { UIResource.RequiredField, UIResource.RequiredField }, messages);
                Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Borrowers"));
            }
        }

        [Fact]
        public void EditingABorrowerUpdatesItsRowAndTheDatabase()
        {
            Borrower("Ali", "Saleh");
            int id = Borrower("Omar", "Nasser");
            using (var list = Shown(new frmBorrowers()))
            {
                var grid = Ui.Get<DataGridView>(list, "dgvBorrowers");
                // The assertions expect rows in insertion order, Ali at row 0 and Omar at row 1.
                Select(grid, 1);
                string shown = null;
                Ui.Run(() => Ui.Click(list, "tsBtnShowDetails_Click"), f =>
                {
                    // This is read before the save, so it checks that the dialog opened with the
                    // selected borrower's data.
                    shown = Ui.Get<TextBox>(f, "tbFirstName").Text;
                    return SaveBorrower(f, ("LastName", "Nasr"), ("Mobile", "0599"));
                });
                Assert.Equal("Omar", shown);
                Assert.Equal("Nasr", Cell(grid, 1, "dgvcLastName"));
                Assert.Equal("0599", Cell(grid, 1, "dgvcMobile"));
                // Row 0 must stay untouched, which shows the edit replaced only the selected row.
                Assert.Equal("Saleh", Cell(grid, 0, "dgvcLastName"));
                Assert.Equal("Nasr|0599", Db.Scalar("SELECT CONCAT(LastName, '|', Mobile) FROM Borrowers WHERE BorrowerID = " + id));
            }
        }

        [Fact]
        public void DeletingABorrowerRemovesItsRowAndRecord()
        {
            Borrower("Ali", "Saleh");
            Borrower("Omar", "Nasser");
            using (var list = Shown(new frmBorrowers()))
            {
                var grid = Ui.Get<DataGridView>(list, "dgvBorrowers");
                grid.ClearSelection();
                // With the selection cleared, show details gives EmptyTable and opens nothing.
                Assert.Equal(new[] { UIResource.EmptyTable }, Ui.Messages(() => Ui.Click(list, "tsBtnShowDetails_Click")));
                Select(grid, 0);
                // The delete is confirmed with Yes.
                Ui.Messages(() => Ui.Click(list, "tsDelBorrower_Click"), DialogResult.Yes);
                Assert.Equal(1, grid.Rows.Count);
                // GROUP_CONCAT of the remaining first names shows which record survived: only
                // Omar.
                Assert.Equal("Omar", Db.Scalar("SELECT GROUP_CONCAT(FirstName) FROM Borrowers"));

                // The Delete key: the handler removes the row itself, so the grid must not again.
                Select(grid, 0);
                Assert.True(Ui.DeleteKey(grid));
                Assert.Equal(0, grid.Rows.Count);
                // Zero grid rows and zero records show that the last borrower left both the list
                // and the table.
                Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Borrowers"));
            }
        }

        [Fact]
        public void TheCountColumnsCountOpenLoansAndOverdueOnesFromTheLoans()
        {
            int ali = Borrower("Ali", "Saleh");
            Borrower("Omar", "Nasser");
            DataAccess.Execute("INSERT INTO Publishers (PublisherName, EmpID) VALUES ('P', 1); INSERT INTO Books (BookName, LangID, PublisherID, EmpID) VALUES ('B', 1, 1, 1)");
            // StartDate is always 20 days back. @p1 moves EndDate from today: 5 is due ahead, 0 is
            // due today and -3 is three days late. @p2 is the ReturnDate, or null for an open
            // loan.
            string loan = "INSERT INTO Borrowings (BorrowerID, BookID, StartDate, EndDate, ReturnDate, EmpID) VALUES (@p0, 1, CURDATE() - INTERVAL 20 DAY, CURDATE() + INTERVAL @p1 DAY, @p2, 1)";
            DataAccess.Execute(loan, ali, 5, null);            // open
            DataAccess.Execute(loan, ali, 0, null);            // open, due today
            DataAccess.Execute(loan, ali, -3, null);           // open, overdue
            // This loan is late as well, but its ReturnDate is set, so it must count in neither
            // column.
            DataAccess.Execute(loan, ali, -3, DateTime.Today); // returned
            using (var list = Shown(new frmBorrowers()))
            {
                var grid = Ui.Get<DataGridView>(list, "dgvBorrowers");
                // Ali has three open loans, the first three inserted. Only the -3 one is overdue,
                // so a loan due today does not count as overdue. Omar has none and gets 0, not
                // null.
                Assert.Equal(3, Cell(grid, 0, "dgvcCurrentBorrowedBooksCount"));
                Assert.Equal(1, Cell(grid, 0, "dgvcCurrentOverdueReturnDateBooksCount"));
                Assert.Equal(0, Cell(grid, 1, "dgvcCurrentBorrowedBooksCount"));
                Assert.Equal(0, Cell(grid, 1, "dgvcCurrentOverdueReturnDateBooksCount"));
            }
        }

        [Fact]
        public void BanningThroughTheMainMenuAddsTheRowToTheOpenBanList()
        {
            Borrower("Ali", "Saleh", "A-1", "ali@example.org");
            int omar = Borrower("Omar", "Nasser", "O-2", "omar@example.org");
            using (var main = new frmMain())
            {
                // The show item opens the ban list as an MDI child of main. Single fails the test
                // if none or several are open.
                Ui.Click(main, "tsmiShowForbiddenBorrowers_Click");
                var list = main.MdiChildren.OfType<frmForbiddenBorrowers>().Single();
                // The add item is clicked on main, not on the list, yet the saved ban must reach
                // the list that is already open.
                var messages = Ui.Run(() => Ui.Click(main, "tsmiAddFobiddenBorrower_Click"),
                    f => SaveBan(f, omar, new DateTime(2030, 1, 2), new DateTime(2030, 2, 3)));
                Assert.Equal(new[] { UIResource.SavedSuccessfully }, messages);
                var grid = Ui.Get<DataGridView>(list, "dgvForbiddenBorrowers");
                Assert.Equal("Nasser", Cell(grid, 0, "dgvcLastName"));
                // PassportNo shows O-2 because Borrower writes the same number into all three
                // number columns.
                Assert.Equal("O-2", Cell(grid, 0, "dgvcPassportNo"));
                // CONCAT turns the DATE columns into yyyy-MM-dd text, so the picker values are
                // expected back as bare dates.
                Assert.Equal("2030-01-02|2030-02-03", Db.Scalar($"SELECT CONCAT(StartDate, '|', EndDate) FROM ForbiddenBorrowers WHERE BorrowerID = {omar}"));
            }
        }

        [Fact]
        public void TheBanListShowsEachRowsOwnNumbersAndEmail()
        {
            Ban(Borrower("Ali", "Saleh", "A-1", "ali@example.org"), "2030-01-01", "2030-01-31");
            Ban(Borrower("Omar", "Nasser", "O-2", "omar@example.org"), "2030-03-01", "2030-04-30");
            using (var list = Shown(new frmForbiddenBorrowers()))
            {
                var grid = Ui.Get<DataGridView>(list, "dgvForbiddenBorrowers");
                // Each tuple pairs a row index with the number and email seeded for it. All three
                // number columns are checked, so a cell holding another row's or another field's
                // value fails.
                foreach (var (row, no, email) in new[] { (0, "A-1", "ali@example.org"), (1, "O-2", "omar@example.org") })
                {
                    foreach (var column in new[] { "dgvcIdentificationNo", "dgvcUniversityNo", "dgvcPassportNo" })
                        Assert.Equal(no, Cell(grid, row, column));
                    Assert.Equal(email, Cell(grid, row, "dgvcEmail"));
                }
            }
        }

        [Fact]
        public void EditingABanUpdatesItsRowLikeARefreshWould()
        {
            int ali = Borrower("Ali", "Saleh", "A-1");
            int omar = Borrower("Omar", "Nasser", "O-2");
            int ban = Ban(ali, "2030-01-01", "2030-01-31");
            // A second employee is inserted and Db.LogIn is called with its name. The edited ban
            // row is then expected to show Second Clerk, not the EmpID 1 name stored with the
            // seeded ban.
            DataAccess.Execute("INSERT INTO Employees (FullName, UserName, Password, IsAdmin, InsertionEmpID) VALUES ('Second Clerk', 'clerk', 'pw', 1, 1)");
            Db.LogIn("clerk", "pw");
            using (var list = Shown(new frmForbiddenBorrowers()))
            {
                var grid = Ui.Get<DataGridView>(list, "dgvForbiddenBorrowers");
                Select(grid, 0);
                object shown = null;
                Ui.Run(() => Ui.Click(list, "tsBtnShowDetails_Click"), f =>
                {
                    // This is read before the save, so it checks that the dialog opened with Ali,
                    // the banned borrower, selected.
                    shown = Ui.Get<ComboBox>(f, "cmbBorrower").SelectedValue;
                    // A start and end on the same day are saved without a message; only an end
                    // before the start is refused.
                    return SaveBan(f, omar, new DateTime(2030, 5, 1), new DateTime(2030, 5, 1));
                });
                Assert.Equal(ali, shown);
                // Every cell but LastUpdated (stored to the second) is as a refresh shows it.
                Func<string[]> row = () => grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Name != "dgvcLastUpdated").Select(c => Convert.ToString(Cell(grid, 0, c.Name))).ToArray();
                // The cells are captured as strings in column order, so after the refresh they can
                // be compared element by element.
                var edited = row();
                // Second Clerk and O-2 come from the new employee and the newly chosen borrower,
                // so the row was rebuilt from the saved data rather than left showing Ali.
                Assert.Contains("Second Clerk", edited);
                Assert.Contains("O-2", edited);
                Assert.Equal($"{omar}|2030-05-01|2030-05-01", Db.Scalar($"SELECT CONCAT(BorrowerID, '|', StartDate, '|', EndDate) FROM ForbiddenBorrowers WHERE ForbiddenID = {ban}"));
                Ui.Click(list, "tsBtnRefresh_Click");
                // After the refresh, every compared cell must equal what the edit left.
                Assert.Equal(row(), edited);
            }
        }

        [Fact]
        public void DeletingABanRemovesItsRowAndRecordButNotTheBorrower()
        {
            Ban(Borrower("Ali", "Saleh"), "2030-01-01", "2030-01-31");
            int omarBan = Ban(Borrower("Omar", "Nasser"), "2030-01-01", "2030-01-31");
            using (var list = Shown(new frmForbiddenBorrowers()))
            {
                var grid = Ui.Get<DataGridView>(list, "dgvForbiddenBorrowers");
                grid.ClearSelection();
                Assert.Equal(new[] { UIResource.EmptyTable }, Ui.Messages(() => Ui.Click(list, "tsBtnShowDetails_Click")));
                Select(grid, 0);
                Ui.Messages(() => Ui.Click(list, "tsBtnDelForbiddenBorrower_Click"), DialogResult.Yes);
                Assert.Equal(1, grid.Rows.Count);
                // Convert.ToString on both sides makes the comparison independent of the type the
                // scalar comes back as. Only Omar's ban remains.
                Assert.Equal(omarBan.ToString(), Convert.ToString(Db.Scalar("SELECT GROUP_CONCAT(ForbiddenID) FROM ForbiddenBorrowers")));
                // Both borrowers still exist: deleting a ban leaves the Borrowers table as it was.
                Assert.Equal(2L, Db.Scalar("SELECT COUNT(*) FROM Borrowers"));

                Select(grid, 0);
                Assert.True(Ui.DeleteKey(grid));
                Assert.Equal(0, grid.Rows.Count);
                Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM ForbiddenBorrowers"));
            }
        }

        [Fact]
        public void AnEndBeforeTheStartOrNoBorrowerGetsAMessageAndSavesNothing()
        {
            int ali = Borrower("Ali", "Saleh");
            using (var dialog = new frmAddEditForbiddenBorrower())
            {
                var messages = Ui.Run(() => dialog.ShowAddingDialog(), f =>
                {
                    // With no borrower chosen and valid dates, the save gives SelectBorrower. An
                    // end one day before the start then gives ReturnDateBeforeStart, and the
                    // messages are expected in that order.
                    SaveBan(f, null, new DateTime(2030, 2, 1), new DateTime(2030, 2, 2));
                    return SaveBan(f, ali, new DateTime(2030, 2, 2), new DateTime(2030, 2, 1));
                });
                Assert.Equal(new[] { UIResource.SelectBorrower, UIResource.ReturnDateBeforeStart }, messages);
                Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM ForbiddenBorrowers"));
            }
        }
    }
}
