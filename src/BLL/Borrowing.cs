/*
 * Records loans in Borrowings and decides whether a new loan may start. A loan stays open while
 * ReturnDate is null, and ReturnBorrowing closes it by setting that date. AddBorrowing inserts
 * without any test, so the borrowing rules live only in CheckBorrowing, which is a separate query
 * run before the insert.
 */
using System;
using System.Data;
using ValroRa.DAL;
using ValroRa.Properties;

namespace ValroRa.BLL
{
    public class Borrowing
    {
        /// <summary>
        /// Shared by the list reader and the single-loan reader; the inner joins drop loans whose
        /// borrower or book is missing.
        /// </summary>
        const string Loans = @"SELECT g.BorrowingID, g.BorrowerID, r.FirstName, r.LastName, g.BookID, b.BookName, g.StartDate, g.EndDate, g.ReturnDate,
            g.EmpID, e.FullName AS EmpFullName, g.LastUpdated
            FROM Borrowings g JOIN Borrowers r ON r.BorrowerID = g.BorrowerID JOIN Books b ON b.BookID = g.BookID LEFT JOIN Employees e ON e.EmpID = g.EmpID";

        public DataTable GetBorrowings()
        {
            return DataAccess.GetTable(Loans + " ORDER BY g.BorrowingID");
        }

        public DataTable GetBorrowing(int borrowingID)
        {
            return DataAccess.GetTable(Loans + " WHERE g.BorrowingID = @p0", borrowingID);
        }

        /// <summary>
        /// Loans not returned yet: BorrowingID and LoanName (book - borrower (start / end)).
        /// </summary>
        public DataTable GetNotReturnedBorrowings()
        {
            return DataAccess.GetTable(@"SELECT g.BorrowingID,
                CONCAT(b.BookName, ' - ', r.FirstName, ' ', r.LastName, ' (', DATE_FORMAT(g.StartDate, '%Y-%m-%d'), ' / ', DATE_FORMAT(g.EndDate, '%Y-%m-%d'), ')') AS LoanName
                FROM Borrowings g JOIN Borrowers r ON r.BorrowerID = g.BorrowerID JOIN Books b ON b.BookID = g.BookID
                WHERE g.ReturnDate IS NULL ORDER BY b.BookName, r.FirstName, r.LastName");
        }

        /// <summary>
        /// Loans not returned whose end date has passed.
        /// </summary>
        public DataTable GetBorrowingThatEndDate()
        {
            // A loan whose end date is today is not listed; the oldest end dates come first.
            return DataAccess.GetTable(Loans + " WHERE g.ReturnDate IS NULL AND g.EndDate < CURDATE() ORDER BY g.EndDate");
        }

        /// <summary>
        /// Why the borrower may not take the book on that day (banned that day, book not allowed to
        /// borrow, no free copy: quantity less damaged copies less copies lent and not returned),
        /// or null when the loan is allowed.
        /// </summary>
        public string CheckBorrowing(int borrowerID, int bookID, DateTime day)
        {
            // Both ends of a ban count, so a ban ending on the given day still blocks it; only the
            // date part of day is compared.
            if (Convert.ToInt32(DataAccess.GetTable("SELECT COUNT(*) FROM ForbiddenBorrowers WHERE BorrowerID = @p0 AND StartDate <= @p1 AND EndDate >= @p1",
                borrowerID, day.Date).Rows[0][0]) > 0)
            {
                return UIResource.BorrowerIsBanned;
            }
            // Free copies are QTY less damaged copies less open loans. With QTY 5, 1 damaged and 3
            // out, FreeQTY is 1 and the loan is allowed; one more open loan makes it 0 and blocks
            // it. bookID must name an existing book, since Rows[0] is read.
            DataRow book = DataAccess.GetTable(@"SELECT b.AllowBorrow, b.QTY - IFNULL(d.QTY, 0)
                - (SELECT COUNT(*) FROM Borrowings g WHERE g.BookID = b.BookID AND g.ReturnDate IS NULL) AS FreeQTY
                FROM Books b LEFT JOIN DestructiveBooks d ON d.BookID = b.BookID WHERE b.BookID = @p0", bookID).Rows[0];
            // The checks return at the first failure, so only one reason is given: a ban outranks
            // the book's own state.
            if (!Convert.ToBoolean(book["AllowBorrow"]))
            {
                return UIResource.BookNotAllowedToBorrow;
            }
            if (Convert.ToInt32(book["FreeQTY"]) <= 0)
            {
                return UIResource.NoFreeCopy;
            }
            return null;
        }

        public int AddBorrowing(int borrowerID, int bookID, DateTime startDate, DateTime endDate, int empID)
        {
            // Both dates are stored without time, while LastUpdated takes the full local time of
            // the call.
            return DataAccess.Insert("INSERT INTO Borrowings (BorrowerID, BookID, StartDate, EndDate, EmpID, LastUpdated) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                borrowerID, bookID, startDate.Date, endDate.Date, empID, DateTime.Now);
        }

        public void ReturnBorrowing(int borrowingID, DateTime returnDate, int empID)
        {
            DataAccess.Execute("UPDATE Borrowings SET ReturnDate = @p0, EmpID = @p1, LastUpdated = @p2 WHERE BorrowingID = @p3",
                returnDate.Date, empID, DateTime.Now, borrowingID);
        }
    }
}
