using System.Collections.Generic;
using ValroRa.DAL;
using ValroRa.Model;

namespace ValroRa.BLL
{
    public class Borrower
    {
        const string BorrowersWithCounts = @"SELECT r.*, e.FullName AS UpdatedBy,
            (SELECT COUNT(*) FROM Borrowings g WHERE g.BorrowerID = r.BorrowerID AND g.ReturnDate IS NULL) AS CurrentBorrowedBooksCount,
            (SELECT COUNT(*) FROM Borrowings g WHERE g.BorrowerID = r.BorrowerID AND g.ReturnDate IS NULL AND g.EndDate < CURDATE()) AS CurrentOverdueNonReturnedBooks
            FROM Borrowers r LEFT JOIN Employees e ON e.EmpID = r.EmpID";

        public IEnumerable<BorrowerInfo> GetAllBorrowers()
        {
            return DataAccess.GetList<BorrowerInfo>(BorrowersWithCounts + " ORDER BY r.BorrowerID");
        }

        /// <summary>
        /// Borrowers who have at least one book not returned.
        /// </summary>
        public IEnumerable<BorrowerInfo> GetAllCurrentBorrowers()
        {
            return DataAccess.GetList<BorrowerInfo>(BorrowersWithCounts + " WHERE EXISTS (SELECT 1 FROM Borrowings g WHERE g.BorrowerID = r.BorrowerID AND g.ReturnDate IS NULL) ORDER BY r.BorrowerID");
        }

        public BorrowerInfo GetBorrower(int borrowerID)
        {
            return DataAccess.GetRecord<BorrowerInfo>(BorrowersWithCounts + " WHERE r.BorrowerID = @p0", borrowerID);
        }

        public void DelBorrower(int borrowerID)
        {
            DataAccess.Execute("DELETE FROM Borrowers WHERE BorrowerID = @p0", borrowerID);
        }
    }
}
