/*
 * Manages reservations in BookedBooks, keyed by the pair of book and borrower rather than by one
 * ID, so every lookup, update and delete takes both. Writes store the dates with their time part
 * cut off.
 */
using System.Data;
using ValroRa.DAL;
using ValroRa.Model;

namespace ValroRa.BLL
{
    public class BookedBook
    {
        public DataTable GetBookedBooks()
        {
            // Rows are ordered by start date. The inner joins drop reservations whose borrower or
            // book is missing, while a missing employee leaves EmpFullName null.
            return DataAccess.GetTable(@"SELECT k.BorrowerID, k.BookID, r.FirstName AS BorrowerFirstName, r.LastName AS BorrowerLastName, b.BookName,
                k.StartBookedDate, k.EndBookedDate, k.EmpID, e.FullName AS EmpFullName, k.LastUpdated
                FROM BookedBooks k JOIN Borrowers r ON r.BorrowerID = k.BorrowerID JOIN Books b ON b.BookID = k.BookID
                LEFT JOIN Employees e ON e.EmpID = k.EmpID ORDER BY k.StartBookedDate");
        }

        public BookedBookInfo GetBookedBook(int bookID, int borrowerID)
        {
            return DataAccess.GetRecord<BookedBookInfo>("SELECT * FROM BookedBooks WHERE BookID = @p0 AND BorrowerID = @p1", bookID, borrowerID);
        }

        public void AddBookedBook(BookedBookInfo k)
        {
            // The end date is optional: ?.Date keeps a null end date as null and otherwise drops
            // its time.
            DataAccess.Execute("INSERT INTO BookedBooks (BookID, BorrowerID, StartBookedDate, EndBookedDate, EmpID, LastUpdated) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                k.BookID, k.BorrowerID, k.StartBookedDate.Date, k.EndBookedDate?.Date, k.EmpID, k.LastUpdated);
        }

        public void UpdateBookedBook(BookedBookInfo k)
        {
            // The key pair only selects the row; it cannot be changed here.
            DataAccess.Execute("UPDATE BookedBooks SET StartBookedDate = @p0, EndBookedDate = @p1, EmpID = @p2, LastUpdated = @p3 WHERE BookID = @p4 AND BorrowerID = @p5",
                k.StartBookedDate.Date, k.EndBookedDate?.Date, k.EmpID, k.LastUpdated, k.BookID, k.BorrowerID);
        }

        public void DelBookedBook(int bookID, int borrowerID)
        {
            DataAccess.Execute("DELETE FROM BookedBooks WHERE BookID = @p0 AND BorrowerID = @p1", bookID, borrowerID);
        }
    }
}
