using System.Collections.Generic;
using ValroRa.DAL;
using ValroRa.Model.Report;

namespace ValroRa.BLL.Report
{
    public class BorrowerReport
    {
        public IEnumerable<BannedBorrowerReportInfo> GetBannedBorrowerReportData()
        {
            return DataAccess.GetList<BannedBorrowerReportInfo>(@"SELECT CONCAT(r.FirstName, ' ', r.LastName) AS BorrowerName, r.IdentificationNo, r.UniversityNo, f.StartDate, f.EndDate
                FROM ForbiddenBorrowers f JOIN Borrowers r ON r.BorrowerID = f.BorrowerID ORDER BY f.StartDate");
        }
    }
}
