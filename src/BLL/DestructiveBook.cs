/*
 * Keeps the count and description of damaged copies per book in DestructiveBooks, addressed by
 * BookID in every method. This QTY is the figure that Borrowing.CheckBorrowing and the book lists
 * subtract from a book's quantity.
 */
using System.Data;
using ValroRa.DAL;
using ValroRa.Model;

namespace ValroRa.BLL
{
    public class DestructiveBook
    {
        public DataTable GetDestructiveBooks()
        {
            // Only books that have a damaged record appear, ordered by BookID; a missing employee
            // leaves EmpFullName null.
            return DataAccess.GetTable(@"SELECT d.BookID, b.BookName, d.QTY, d.Description, d.EmpID, e.FullName AS EmpFullName, d.LastUpdated
                FROM DestructiveBooks d JOIN Books b ON b.BookID = d.BookID LEFT JOIN Employees e ON e.EmpID = d.EmpID ORDER BY d.BookID");
        }

        /// <summary>
        /// The damaged copies of a book; QTY 0 when none are recorded.
        /// </summary>
        public DestructiveBookInfo GetDestructiveBook(int bookID)
        {
            return DataAccess.GetRecord<DestructiveBookInfo>("SELECT * FROM DestructiveBooks WHERE BookID = @p0", bookID);
        }

        public void AddDestructiveBook(DestructiveBookInfo d)
        {
            DataAccess.Execute("INSERT INTO DestructiveBooks (BookID, QTY, Description, EmpID, LastUpdated) VALUES (@p0, @p1, @p2, @p3, @p4)",
                d.BookID, d.QTY, d.Description, d.EmpID, d.LastUpdated);
        }

        public void UpdateDestructiveBook(DestructiveBookInfo d)
        {
            DataAccess.Execute("UPDATE DestructiveBooks SET QTY = @p0, Description = @p1, EmpID = @p2, LastUpdated = @p3 WHERE BookID = @p4",
                d.QTY, d.Description, d.EmpID, d.LastUpdated, d.BookID);
        }

        public void DelDestructiveBook(int bookID)
        {
            DataAccess.Execute("DELETE FROM DestructiveBooks WHERE BookID = @p0", bookID);
        }
    }
}
