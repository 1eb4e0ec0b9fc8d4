/*
 * Reads and writes borrower records, one statement per method. The readers share one SELECT that
 * adds the updating employee's name and two live counts of the borrower's loans, and they differ
 * only in the suffix they append.
 */
using System.Collections.Generic;
using ValroRa.DAL;
using ValroRa.Model;

namespace ValroRa.BLL
{
    public class Borrower
    {
        /// <summary>
        /// CurrentBorrowedBooksCount counts loans with no ReturnDate.
        /// CurrentOverdueNonReturnedBooks counts those of them whose EndDate is before the
        /// database's current date, so a loan due today is not yet overdue. A borrower with no
        /// matching employee gets a null UpdatedBy through the LEFT JOIN.
        /// </summary>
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
            // The EXISTS test is the same as requiring CurrentBorrowedBooksCount above zero.
            return DataAccess.GetList<BorrowerInfo>(BorrowersWithCounts + " WHERE EXISTS (SELECT 1 FROM Borrowings g WHERE g.BorrowerID = r.BorrowerID AND g.ReturnDate IS NULL) ORDER BY r.BorrowerID");
        }

        public BorrowerInfo GetBorrower(int borrowerID)
        {
            return DataAccess.GetRecord<BorrowerInfo>(BorrowersWithCounts + " WHERE r.BorrowerID = @p0", borrowerID);
        }

        public int AddBorrower(BorrowerInfo b)
        {
            return DataAccess.Insert(@"INSERT INTO Borrowers (FirstName, LastName, UniversityNo, IdentificationNo, PassportNo, Phone, Mobile, Email, EmpID, LastUpdated)
                VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                b.FirstName, b.LastName, b.UniversityNo, b.IdentificationNo, b.PassportNo, b.Phone, b.Mobile, b.Email, b.EmpID, b.LastUpdated);
        }

        public void UpdateBorrower(BorrowerInfo b)
        {
            DataAccess.Execute(@"UPDATE Borrowers SET FirstName = @p0, LastName = @p1, UniversityNo = @p2, IdentificationNo = @p3, PassportNo = @p4,
                Phone = @p5, Mobile = @p6, Email = @p7, EmpID = @p8, LastUpdated = @p9 WHERE BorrowerID = @p10",
                b.FirstName, b.LastName, b.UniversityNo, b.IdentificationNo, b.PassportNo, b.Phone, b.Mobile, b.Email, b.EmpID, b.LastUpdated, b.BorrowerID);
        }

        public void DelBorrower(int borrowerID)
        {
            DataAccess.Execute("DELETE FROM Borrowers WHERE BorrowerID = @p0", borrowerID);
        }
    }
}
