using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using ValroRa.Classes;
using ValroRa.DAL;
using ValroRa.Forms;
using ValroRa.Forms.ActivationFeature;
using ValroRa.Properties;
using ValroRa.Reports;
using Xunit;

namespace ValroRa.Tests
{
    public class ReportTests
    {
        public ReportTests() { Db.Reset(); }

        /// <summary>
        /// Three books (Emma has a damaged copy); Ali's loan of Palace Walk is overdue, Sara's loan of
        /// Emma runs on, Omar's loan of Persuasion was returned late. Omar's ban is in force, Ali's
        /// ended, Sara's starts next week.
        /// </summary>
        static void Seed()
        {
            foreach (var sql in new[]
            {
                "INSERT INTO Publishers (PublisherID, PublisherName, EmpID) VALUES (1, 'Dar Al-Kitab', 1), (2, 'Penguin', 1)",
                "INSERT INTO Authors (AuthorID, FirstName, LastName, EmpID) VALUES (1, 'Naguib', 'Mahfouz', 1)",
                "INSERT INTO Books (BookID, BookName, QTY, PublishYear, LangID, PublisherID, EmpID) VALUES (1, 'Palace Walk', 3, 1956, 1, 1, 1), (2, 'Emma', 2, 1815, 2, 2, 1), (3, 'Persuasion', 1, NULL, 2, 2, 1)",
                "INSERT INTO AuthorBooks VALUES (1, 1)",
                "INSERT INTO DestructiveBooks (BookID, QTY, EmpID) VALUES (2, 1, 1)",
                "INSERT INTO Borrowers (BorrowerID, FirstName, LastName, IdentificationNo, EmpID) VALUES (1, 'Ali', 'Hassan', 'I1', 1), (2, 'Sara', 'Khalid', 'I2', 1), (3, 'Omar', 'Fadel', 'I3', 1)",
                @"INSERT INTO Borrowings (BorrowerID, BookID, StartDate, EndDate, ReturnDate, EmpID) VALUES
                    (1, 1, CURDATE() - INTERVAL 20 DAY, CURDATE() - INTERVAL 5 DAY, NULL, 1),
                    (2, 2, CURDATE() - INTERVAL 2 DAY, CURDATE() + INTERVAL 12 DAY, NULL, 1),
                    (3, 3, CURDATE() - INTERVAL 30 DAY, CURDATE() - INTERVAL 16 DAY, CURDATE() - INTERVAL 3 DAY, 1)",
                @"INSERT INTO ForbiddenBorrowers (BorrowerID, StartDate, EndDate, EmpID) VALUES
                    (3, CURDATE() - INTERVAL 1 DAY, CURDATE() + INTERVAL 30 DAY, 1),
                    (1, CURDATE() - INTERVAL 100 DAY, CURDATE() - INTERVAL 70 DAY, 1),
                    (2, CURDATE() + INTERVAL 7 DAY, CURDATE() + INTERVAL 30 DAY, 1)",
            })
            {
                DataAccess.Execute(sql);
            }
        }

        /// <summary>
        /// Clicks a Reports menu handler of the shown main window and returns the report it opened.
        /// </summary>
        static ReportViewerForm OpenReport(frmMain main, string handler)
        {
            main.Show();
            Ui.Click(main, handler);
            return (ReportViewerForm)main.MdiChildren.Last();
        }

        static DataGridView Grid(ReportViewerForm report)
        {
            return Ui.Get<DataGridView>(Ui.Get<ReportViewer>(report, "reportViewer"), "grid");
        }

        static List<string> Column(ReportViewerForm report, string header)
        {
            var grid = Grid(report);
            int index = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == header).Index;
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[index].Value).ToList();
        }

        [Fact]
        public void BookReportListsEveryBookAndTheDamagedOnes()
        {
            Seed();
            var books = InstantObject.BookReport.GetBooks().ToList();
            Assert.Equal(new[] { "Emma", "Palace Walk", "Persuasion" }, books.Select(b => b.BookName));
            Assert.Equal(new[] { 1, 0, 0 }, books.Select(b => b.DamagedQTY));
            Assert.Equal(new[] { "Penguin", "Dar Al-Kitab", "Penguin" }, books.Select(b => b.PublisherName));
            Assert.Equal("1956", books[1].PublishYear);

            var damaged = InstantObject.BookReport.GetDamagedBooks().Single();
            Assert.Equal("Emma", damaged.BookName);
            Assert.Equal(2, damaged.QTY);
        }

        [Fact]
        public void LoanReportsListUnreturnedLoansAndOverdueOnesPastTheirEndDate()
        {
            Seed();
            var current = InstantObject.BookReport.GetCurrentBorrowedBooks().ToList();
            Assert.Equal(new[] { "Palace Walk", "Emma" }, current.Select(l => l.BookName));
            Assert.Equal(new[] { "Ali Hassan", "Sara Khalid" }, current.Select(l => l.BorrowerName));

            var overdue = InstantObject.BookReport.GetOverdueBorrowedBooks().Single();
            Assert.Equal("Palace Walk", overdue.BookName);
            Assert.Equal(System.DateTime.Today.AddDays(-5), overdue.EndDate);
        }

        [Fact]
        public void BannedBorrowersReportListsOnlyBansInForceToday()
        {
            Seed();
            var ban = InstantObject.BorrowerReport.GetBannedBorrowerReportData().Single();
            Assert.Equal("Omar Fadel", ban.BorrowerName);
            Assert.Equal("I3", ban.IdentificationNo);
            Assert.Equal(System.DateTime.Today.AddDays(30), ban.EndDate);
        }

        [Fact]
        public void EveryReportsMenuItemOpensItsRdlcWithItsRows()
        {
            Seed();
            var expected = new (string Handler, string Title, string Column, string[] Values)[]
            {
                ("tsmiBooksReport_Click", UIResource.BooksReport, "BookName", new[] { "Emma", "Palace Walk", "Persuasion" }),
                ("tsmiDestructiveBooksReport_Click", UIResource.DamagedBooksReport, "DamagedQTY", new[] { "1" }),
                ("tsmiShowCurrentlyBorrowedBooks_Click", UIResource.CurrentBorrowedBooksReport, "BookName", new[] { "Palace Walk", "Emma" }),
                ("tsmiShowOverdueNonReturnedBookReport_Click", UIResource.OverdueNonReturnedBooksReport, "BorrowerName", new[] { "Ali Hassan" }),
                ("tsmiEmployeesReport_Click", UIResource.EmployeesReport, "UserName", new[] { "admin" }),
                ("tsmiAuthorsReport_Click", UIResource.AuthorsReport, "TotalBookCount", new[] { "3" }),
                ("tsmiPublishersReport_Click", UIResource.PublishersReport, "DamagedBooksCount", new[] { "0", "1" }),
                ("tsmiGetBorrowersReport_Click", UIResource.BorrowersReport, "FirstName", new[] { "Ali", "Sara" }),
                ("tsmiBorrowingThatBookIsNotBackReport_Click", UIResource.BorrowersReport, "CurrentOverdueNonReturnedBooks", new[] { "1", "0" }),
                ("tsmiForbiddenBorrowersUntilNowReport_Click", UIResource.BannedBorrowersReport, "BorrowerName", new[] { "Omar Fadel" }),
                ("tsmiBorrowingThatEndDateReport_Click", UIResource.BorrowingThatEndDateReport, "BookName", new[] { "Palace Walk" }),
            };
            using (var main = new frmMain())
            {
                foreach (var item in expected)
                {
                    var report = OpenReport(main, item.Handler);
                    Assert.Equal(item.Title, report.Text);
                    Assert.Equal(item.Title, Ui.Get<Label>(Ui.Get<ReportViewer>(report, "reportViewer"), "titleLabel").Text);
                    Assert.Equal(item.Values, Column(report, item.Column));

                    // Every field the .rdlc names is a column or property of the rows it is given.
                    object rows = Ui.Get<ReportViewer>(report, "reportViewer").LocalReport.DataSources.Single().Value;
                    var names = rows is DataTable table ? table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)
                        : ((IEnumerable)rows).GetType().GetGenericArguments().Single().GetProperties().Select(p => p.Name);
                    foreach (DataGridViewColumn column in Grid(report).Columns)
                    {
                        Assert.Contains(column.HeaderText, names);
                    }
                }
            }
        }

        [Fact]
        public void AnEmptyReportShowsAnEmptyTableAndTheTrialCapApplies()
        {
            using (var main = new frmMain())
            {
                var report = OpenReport(main, "tsmiBorrowingThatEndDateReport_Click");
                Assert.Equal(9, Grid(report).Columns.Count);
                Assert.Equal(0, Grid(report).Rows.Count);

                for (int i = 0; i < 12; i++)
                {
                    DataAccess.Execute("INSERT INTO Employees (FullName, UserName, Password, InsertionEmpID) VALUES (@p0, @p0, 'x', 1)", "user" + i);
                }
                Assert.Equal(10, Grid(OpenReport(main, "tsmiEmployeesReport_Click")).Rows.Count);
                InstantObject.AppFeature = new LevelNineFeature();
                Assert.Equal(13, Grid(OpenReport(main, "tsmiEmployeesReport_Click")).Rows.Count);
            }
        }
    }
}
