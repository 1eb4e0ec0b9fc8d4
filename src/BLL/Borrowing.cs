using System.Data;
using ValroRa.DAL;

namespace ValroRa.BLL
{
    public class Borrowing
    {
        const string Loans = @"SELECT g.BorrowingID, g.BorrowerID, r.FirstName, r.LastName, g.BookID, b.BookName, g.StartDate, g.EndDate, g.ReturnDate,
            g.EmpID, e.FullName AS EmpFullName, g.LastUpdated
            FROM Borrowings g JOIN Borrowers r ON r.BorrowerID = g.BorrowerID JOIN Books b ON b.BookID = g.BookID LEFT JOIN Employees e ON e.EmpID = g.EmpID";

        /// <summary>
        /// Loans not returned whose end date has passed.
        /// </summary>
        public DataTable GetBorrowingThatEndDate()
        {
            return DataAccess.GetTable(Loans + " WHERE g.ReturnDate IS NULL AND g.EndDate < CURDATE() ORDER BY g.EndDate");
        }
    }
}
