/*
 * Reads and writes author rows through the static DataAccess helpers. Each method issues one SQL
 * statement, with its values bound to @p0, @p1 and so on in argument order. The list reader and
 * the single-record reader share one SELECT that adds per-author counts; they differ only in the
 * WHERE or ORDER BY suffix appended to it.
 */
using System.Collections.Generic;
using System.Data;
using ValroRa.DAL;
using ValroRa.Model;

namespace ValroRa.BLL
{
    public class Author
    {
        /// <summary>
        /// Each author row gains the employee's FullName, which is null through the LEFT JOIN when
        /// EmpID matches no employee. It also gains the number of linked books, the summed QTY of
        /// those books and the summed QTY of their damaged copies. IFNULL turns a sum over no rows
        /// into 0, so an author with no books shows 0, 0, 0.
        /// </summary>
        const string AuthorsWithCounts = @"SELECT a.*, e.FullName AS EmployeeName,
            (SELECT COUNT(*) FROM AuthorBooks ab WHERE ab.AuthorID = a.AuthorID) AS BookCount,
            (SELECT IFNULL(SUM(b.QTY), 0) FROM AuthorBooks ab JOIN Books b ON b.BookID = ab.BookID WHERE ab.AuthorID = a.AuthorID) AS TotalBookCount,
            (SELECT IFNULL(SUM(d.QTY), 0) FROM AuthorBooks ab JOIN DestructiveBooks d ON d.BookID = ab.BookID WHERE ab.AuthorID = a.AuthorID) AS DamagedBookCount
            FROM Authors a LEFT JOIN Employees e ON e.EmpID = a.EmpID";

        public DataTable GetAuthors()
        {
            return DataAccess.GetTable("SELECT AuthorID, FirstName, MiddleName, LastName FROM Authors ORDER BY AuthorID");
        }

        /// <summary>
        /// Same columns and order as GetAuthors: the book dialog's filter lines up with its list by index.
        /// </summary>
        public DataTable GetDataTableAuthors()
        {
            return GetAuthors();
        }

        public IEnumerable<AuthorInfo> GetAuthorsAsEnumerable()
        {
            return DataAccess.GetList<AuthorInfo>(AuthorsWithCounts + " ORDER BY a.AuthorID");
        }

        public AuthorInfo GetAuthor(int authorID)
        {
            // The suffix follows the FROM and LEFT JOIN, so it filters the outer query on the
            // author's own ID.
            return DataAccess.GetRecord<AuthorInfo>(AuthorsWithCounts + " WHERE a.AuthorID = @p0", authorID);
        }

        public int AddAuthor(AuthorInfo a)
        {
            return DataAccess.Insert("INSERT INTO Authors (FirstName, MiddleName, LastName, PenName, Email, Website, Phone, Mobile, EmpID, LastUpdated) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                a.FirstName, a.MiddleName, a.LastName, a.PenName, a.Email, a.Website, a.Phone, a.Mobile, a.EmpID, a.LastUpdated);
        }

        public void UpdateAuthor(AuthorInfo a)
        {
            DataAccess.Execute("UPDATE Authors SET FirstName = @p0, MiddleName = @p1, LastName = @p2, PenName = @p3, Email = @p4, Website = @p5, Phone = @p6, Mobile = @p7, EmpID = @p8, LastUpdated = @p9 WHERE AuthorID = @p10",
                a.FirstName, a.MiddleName, a.LastName, a.PenName, a.Email, a.Website, a.Phone, a.Mobile, a.EmpID, a.LastUpdated, a.AuthorID);
        }

        public void DelAuthor(int authorID)
        {
            DataAccess.Execute("DELETE FROM Authors WHERE AuthorID = @p0", authorID);
        }
    }
}
