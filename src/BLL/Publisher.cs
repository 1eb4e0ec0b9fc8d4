/*
 * Reads and writes publishers. GetPublishers returns a short table of ID and name sorted by name.
 * The other readers use a SELECT with counts per publisher and differ only in the appended suffix.
 */
using System.Collections.Generic;
using System.Data;
using ValroRa.DAL;
using ValroRa.Model;

namespace ValroRa.BLL
{
    public class Publisher
    {
        /// <summary>
        /// BooksCount counts the publisher's titles, TotalBooksCount sums their QTY, and
        /// DamagedBooksCount sums the damaged copies of those titles. IFNULL makes each sum 0 for a
        /// publisher with no books. The employee name comes back as UpdateBy, without the d used in
        /// the borrower query.
        /// </summary>
        const string PublishersWithCounts = @"SELECT p.*, e.FullName AS UpdateBy,
            (SELECT COUNT(*) FROM Books b WHERE b.PublisherID = p.PublisherID) AS BooksCount,
            (SELECT IFNULL(SUM(b.QTY), 0) FROM Books b WHERE b.PublisherID = p.PublisherID) AS TotalBooksCount,
            (SELECT IFNULL(SUM(d.QTY), 0) FROM Books b JOIN DestructiveBooks d ON d.BookID = b.BookID WHERE b.PublisherID = p.PublisherID) AS DamagedBooksCount
            FROM Publishers p LEFT JOIN Employees e ON e.EmpID = p.EmpID";

        public DataTable GetPublishers()
        {
            return DataAccess.GetTable("SELECT PublisherID, PublisherName FROM Publishers ORDER BY PublisherName");
        }

        public IEnumerable<PublisherInfo> GetAllPublishers()
        {
            return DataAccess.GetList<PublisherInfo>(PublishersWithCounts + " ORDER BY p.PublisherID");
        }

        public PublisherInfo GetPublisher(int publisherID)
        {
            return DataAccess.GetRecord<PublisherInfo>(PublishersWithCounts + " WHERE p.PublisherID = @p0", publisherID);
        }

        public int AddPublisher(PublisherInfo p)
        {
            return DataAccess.Insert("INSERT INTO Publishers (PublisherName, Phone1, Phone2, Email, WebSite, Address, EmpID, LastUpdated) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                p.PublisherName, p.Phone1, p.Phone2, p.Email, p.WebSite, p.Address, p.EmpID, p.LastUpdated);
        }

        public void UpdatePublisher(PublisherInfo p)
        {
            // PublisherID selects the row and is bound last, as @p8.
            DataAccess.Execute("UPDATE Publishers SET PublisherName = @p0, Phone1 = @p1, Phone2 = @p2, Email = @p3, WebSite = @p4, Address = @p5, EmpID = @p6, LastUpdated = @p7 WHERE PublisherID = @p8",
                p.PublisherName, p.Phone1, p.Phone2, p.Email, p.WebSite, p.Address, p.EmpID, p.LastUpdated, p.PublisherID);
        }

        public void DelPublisher(int publisherID)
        {
            DataAccess.Execute("DELETE FROM Publishers WHERE PublisherID = @p0", publisherID);
        }
    }
}
