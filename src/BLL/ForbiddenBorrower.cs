/*
 * Stores borrowing bans, each a date range for one borrower identified by ForbiddenID. The shared
 * SELECT adds the borrower's identity fields and the employee's name. Borrowing.CheckBorrowing and
 * the banned-borrower report read the same table.
 */
using System.Data;
using ValroRa.DAL;
using ValroRa.Model;

namespace ValroRa.BLL
{
    public class ForbiddenBorrower
    {
        /// <summary>
        /// e.FullName is selected twice, as EmpFullName and as UpdatedBy, so readers that expect
        /// either column name find it.
        /// </summary>
        const string Bans = @"SELECT f.ForbiddenID, f.BorrowerID, r.FirstName, r.LastName, r.IdentificationNo, r.UniversityNo, r.PassportNo, r.Email,
            f.StartDate, f.EndDate, f.EmpID, e.FullName AS EmpFullName, e.FullName AS UpdatedBy, f.LastUpdated
            FROM ForbiddenBorrowers f JOIN Borrowers r ON r.BorrowerID = f.BorrowerID LEFT JOIN Employees e ON e.EmpID = f.EmpID";

        public DataTable GetForbiddenBorrowers()
        {
            return DataAccess.GetTable(Bans + " ORDER BY f.ForbiddenID");
        }

        public ForbiddenBorrowerInfo GetForbiddenBorrower(int forbiddenID)
        {
            return DataAccess.GetRecord<ForbiddenBorrowerInfo>(Bans + " WHERE f.ForbiddenID = @p0", forbiddenID);
        }

        public int AddForbiddenBorrower(ForbiddenBorrowerInfo f)
        {
            // The start and end dates are written as given, time included; the ban check compares
            // them with a date-only day.
            return DataAccess.Insert("INSERT INTO ForbiddenBorrowers (BorrowerID, StartDate, EndDate, EmpID, LastUpdated) VALUES (@p0, @p1, @p2, @p3, @p4)",
                f.BorrowerID, f.StartDate, f.EndDate, f.EmpID, f.LastUpdated);
        }

        public void UpdateForbiddenBorrower(ForbiddenBorrowerInfo f)
        {
            DataAccess.Execute("UPDATE ForbiddenBorrowers SET BorrowerID = @p0, StartDate = @p1, EndDate = @p2, EmpID = @p3, LastUpdated = @p4 WHERE ForbiddenID = @p5",
                f.BorrowerID, f.StartDate, f.EndDate, f.EmpID, f.LastUpdated, f.ForbiddenID);
        }

        public void DelForbiddenBorrower(int forbiddenID)
        {
            DataAccess.Execute("DELETE FROM ForbiddenBorrowers WHERE ForbiddenID = @p0", forbiddenID);
        }
    }
}
