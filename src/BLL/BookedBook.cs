using System.Data;
using ValroRa.DAL;
using ValroRa.Model;

namespace ValroRa.BLL
{
    public class BookedBook
    {
        public DataTable GetBookedBooks()
        {
            return DataAccess.GetTable(@"SELECT k.BorrowerID, k.BookID, r.FirstName AS BorrowerFirstName, r.LastName AS BorrowerLastName, b.BookName,
                k.StartBookedDate, k.EndBookedDate, k.EmpID, e.FullName AS EmpFullName, k.LastUpdated
                FROM BookedBooks k JOIN Borrowers r ON r.BorrowerID = k.BorrowerID JOIN Books b ON b.BookID = k.BookID
                LEFT JOIN Employees e ON e.EmpID = k.EmpID ORDER BY k.StartBookedDate");
        }

        public BookedBookInfo GetBookedBook(int bookID, int borrowerID)
        {
            return DataAccess.GetRecord<BookedBookInfo>("SELECT * FROM BookedBooks WHERE BookID = @p0 AND BorrowerID = @p1", bookID, borrowerID);
        }

        public void DelBookedBook(int bookID, int borrowerID)
        {
            DataAccess.Execute("DELETE FROM BookedBooks WHERE BookID = @p0 AND BorrowerID = @p1", bookID, borrowerID);
        }
    }
}
