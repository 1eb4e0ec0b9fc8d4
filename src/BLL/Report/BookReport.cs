/*
 * Supplies report rows about books and open loans from two shared SELECTs; each public method
 * appends only a filter and a sort order.
 */
using System.Collections.Generic;
using ValroRa.DAL;
using ValroRa.Model.Report;

namespace ValroRa.BLL.Report
{
    public class BookReport
    {
        /// <summary>
        /// Damaged copies come through a LEFT JOIN, so a book without a damaged record shows
        /// DamagedQTY 0.
        /// </summary>
        const string Books = @"SELECT b.BookID, b.BookName, b.ISBN, b.BookIndex, p.PublisherName, l.LangName, b.PublishYear, b.QTY, IFNULL(d.QTY, 0) AS DamagedQTY
            FROM Books b JOIN Publishers p ON p.PublisherID = b.PublisherID JOIN Languages l ON l.LangID = b.LangID
            LEFT JOIN DestructiveBooks d ON d.BookID = b.BookID";

        /// <summary>
        /// This query is already filtered to open loans, so any filter appended to it must start
        /// with AND, as the overdue query does.
        /// </summary>
        const string Loans = @"SELECT b.BookName, CONCAT(r.FirstName, ' ', r.LastName) AS BorrowerName, g.StartDate, g.EndDate
            FROM Borrowings g JOIN Books b ON b.BookID = g.BookID JOIN Borrowers r ON r.BorrowerID = g.BorrowerID
            WHERE g.ReturnDate IS NULL";

        public IEnumerable<BookReportInfo> GetBooks()
        {
            return DataAccess.GetList<BookReportInfo>(Books + " ORDER BY b.BookName");
        }

        public IEnumerable<BookReportInfo> GetDamagedBooks()
        {
            return DataAccess.GetList<BookReportInfo>(Books + " WHERE d.QTY > 0 ORDER BY b.BookName");
        }

        public IEnumerable<BorrowedBookReportInfo> GetCurrentBorrowedBooks()
        {
            return DataAccess.GetList<BorrowedBookReportInfo>(Loans + " ORDER BY g.StartDate");
        }

        public IEnumerable<BorrowedBookReportInfo> GetOverdueBorrowedBooks()
        {
            // A loan counts as overdue only once its end date is before today; a loan due today is
            // not listed.
            return DataAccess.GetList<BorrowedBookReportInfo>(Loans + " AND g.EndDate < CURDATE() ORDER BY g.EndDate");
        }
    }
}
