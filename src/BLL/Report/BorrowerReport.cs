/*
 * Builds the banned-borrower report from ForbiddenBorrowers joined to Borrowers.
 */
using System.Collections.Generic;
using ValroRa.DAL;
using ValroRa.Model.Report;

namespace ValroRa.BLL.Report
{
    public class BorrowerReport
    {
        /// <summary>
        /// The bans in force today (the menu's "Currently forbidden borrowers").
        /// </summary>
        public IEnumerable<BannedBorrowerReportInfo> GetBannedBorrowerReportData()
        {
            // BETWEEN includes both ends, so a ban that starts or ends today is listed; the
            // borrower's first and last names are joined by a space.
            return DataAccess.GetList<BannedBorrowerReportInfo>(@"SELECT CONCAT(r.FirstName, ' ', r.LastName) AS BorrowerName, r.IdentificationNo, r.UniversityNo, f.StartDate, f.EndDate
                FROM ForbiddenBorrowers f JOIN Borrowers r ON r.BorrowerID = f.BorrowerID WHERE CURDATE() BETWEEN f.StartDate AND f.EndDate ORDER BY f.StartDate");
        }
    }
}
