/*
 * Seeds books, loans and bans, then opens the report behind each Reports menu handler as an MDI
 * child of frmMain. For each one it reads the rows from the viewer's grid and compares them to
 * values worked out by hand. It also checks that every grid column names a field of the report's
 * single data source, whether that source is a DataTable or a generic collection. Seed dates are
 * relative to CURDATE(), so the overdue, running, returned and banned states hold on whatever day
 * the test runs.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using ValroRa.DAL;
using ValroRa.Forms;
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
            // Earlier reports stay open while the loop runs, so Last(), the newest MDI child, is
            // the one this click opened.
            main.Show();
            Ui.Click(main, handler);
            return (ReportViewerForm)main.MdiChildren.Last();
        }

        static DataGridView Grid(ReportViewerForm report)
        {
            // "grid" is a member of the ReportViewer itself, so the rows read are the ones the
            // viewer displays.
            return Ui.Get<DataGridView>(Ui.Get<ReportViewer>(report, "reportViewer"), "grid");
        }

        /// <summary>
        /// Each row of the report as the values of the named columns, joined by "|".
        /// </summary>
        static List<string> Rows(ReportViewerForm report, string headers)
        {
            var grid = Grid(report);
            // Each space-separated header must match the HeaderText of exactly one column; Single
            // throws when none or several match.
            var indexes = headers.Split(' ').Select(h => grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == h).Index).ToList();
            // A null cell joins as an empty string, e.g. Persuasion, which has no PublishYear,
            // gives "Persuasion|Penguin||0".
            return grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", indexes.Select(i => r.Cells[i].Value))).ToList();
        }

        [Fact]
        public void EveryReportsMenuItemOpensItsRdlcWithItsRows()
        {
            Seed();
            // Expected dates use the current culture's short date pattern, so the grid must show
            // EndDate in the same form; e.g. the overdue loan ended today minus 5 days.
            string overdueEnd = System.DateTime.Today.AddDays(-5).ToShortDateString(), banEnd = System.DateTime.Today.AddDays(30).ToShortDateString();
            // Worked from Seed: Omar's loan was returned, so only Ali and Sara are current
            // borrowers, and only Ali's end date is past; only Omar's ban spans today; Dar
            // Al-Kitab has no damaged copies and Penguin has one, Emma; Omar, whose ban is in
            // force, is absent from the borrowers report.
            var expected = new (string Handler, string Title, string Columns, string[] Values)[]
            {
                ("tsmiBooksReport_Click", UIResource.BooksReport, "BookName PublisherName PublishYear DamagedQTY",
                    new[] { "Emma|Penguin|1815|1", "Palace Walk|Dar Al-Kitab|1956|0", "Persuasion|Penguin||0" }),
                ("tsmiDestructiveBooksReport_Click", UIResource.DamagedBooksReport, "BookName QTY DamagedQTY", new[] { "Emma|2|1" }),
                ("tsmiShowCurrentlyBorrowedBooks_Click", UIResource.CurrentBorrowedBooksReport, "BookName BorrowerName", new[] { "Palace Walk|Ali Hassan", "Emma|Sara Khalid" }),
                ("tsmiShowOverdueNonReturnedBookReport_Click", UIResource.OverdueNonReturnedBooksReport, "BookName BorrowerName EndDate", new[] { "Palace Walk|Ali Hassan|" + overdueEnd }),
                ("tsmiEmployeesReport_Click", UIResource.EmployeesReport, "UserName", new[] { "admin" }),
                ("tsmiAuthorsReport_Click", UIResource.AuthorsReport, "TotalBookCount", new[] { "3" }),
                ("tsmiPublishersReport_Click", UIResource.PublishersReport, "DamagedBooksCount", new[] { "0", "1" }),
                ("tsmiGetBorrowersReport_Click", UIResource.BorrowersReport, "FirstName", new[] { "Ali", "Sara" }),
                ("tsmiBorrowingThatBookIsNotBackReport_Click", UIResource.CurrentBorrowedBooksReport, "BookName BorrowerName", new[] { "Palace Walk|Ali Hassan", "Emma|Sara Khalid" }),
                ("tsmiForbiddenBorrowersUntilNowReport_Click", UIResource.BannedBorrowersReport, "BorrowerName IdentificationNo EndDate", new[] { "Omar Fadel|I3|" + banEnd }),
                ("tsmiBorrowingThatEndDateReport_Click", UIResource.BorrowingThatEndDateReport, "BookName", new[] { "Palace Walk" }),
            };
            using (var main = new frmMain())
            {
                foreach (var item in expected)
                {
                    var report = OpenReport(main, item.Handler);
                    Assert.Equal(item.Title, report.Text);
                    Assert.Equal(item.Values, Rows(report, item.Columns));

                    // Every field the .rdlc names is a column or property of the rows it is given.
                    object rows = Ui.Get<ReportViewer>(report, "reportViewer").LocalReport.DataSources.Single().Value;
                    // A DataTable source gives its column names; otherwise the source's runtime
                    // type must have exactly one generic argument, and that element type's public
                    // property names are used.
                    var names = rows is DataTable table ? table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)
                        : ((IEnumerable)rows).GetType().GetGenericArguments().Single().GetProperties().Select(p => p.Name);
                    // Every grid column header must be among those names, so a field the .rdlc
                    // uses but the rows lack fails here.
                    foreach (DataGridViewColumn column in Grid(report).Columns)
                    {
                        Assert.Contains(column.HeaderText, names);
                    }
                }
            }
        }
    }
}
