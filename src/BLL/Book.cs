/*
 * Reads and writes books and their links to authors, categories and keywords, one SQL statement
 * per method, with values bound to @p0, @p1 and so on in argument order. Link rows are removed for
 * a whole book at once and inserted one at a time. To rewrite a book's authors, categories or
 * keywords, call the Del method first and then the Set or Add method for each item. The two search
 * methods share one SELECT and the Like helper.
 */
using System.Collections.Generic;
using System.Data;
using ValroRa.DAL;
using ValroRa.Model;

namespace ValroRa.BLL
{
    public class Book
    {
        public DataTable GetBooks()
        {
            // Inner joins to Languages and Publishers drop any book whose LangID or PublisherID
            // has no match. The LEFT JOINs keep a book with no damaged record (DestructiveQTY 0)
            // or no employee (null EmpFullName).
            return DataAccess.GetTable(@"SELECT b.BookID, b.BookName, b.ISBN, b.BookIndex, b.QTY, IFNULL(d.QTY, 0) AS DestructiveQTY,
                b.PublishYear, b.AllowBorrow, l.LangName, p.PublisherName, b.EmpID, e.FullName AS EmpFullName, b.LastUpdated, b.BookCover
                FROM Books b JOIN Languages l ON l.LangID = b.LangID JOIN Publishers p ON p.PublisherID = b.PublisherID
                LEFT JOIN DestructiveBooks d ON d.BookID = b.BookID LEFT JOIN Employees e ON e.EmpID = b.EmpID ORDER BY b.BookID");
        }

        public BookInfo GetBook(int bookID)
        {
            return DataAccess.GetRecord<BookInfo>("SELECT * FROM Books WHERE BookID = @p0", bookID);
        }

        public int AddBook(BookInfo b)
        {
            return DataAccess.Insert(@"INSERT INTO Books (BookName, BookIndex, ISBN, BarCode, BookPrice, QTY, PublishYear, AllowBorrow, LangID, PublisherID, Description, Summary, BookCover, EmpID, LastUpdated)
                VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14)",
                b.BookName, b.BookIndex, b.ISBN, b.BarCode, b.BookPrice, b.QTY, b.PublishYear, b.AllowBorrow, b.LangID, b.PublisherID, b.Description, b.Summary, b.BookCover, b.EmpID, b.LastUpdated);
        }

        public void UpdateBook(BookInfo b)
        {
            DataAccess.Execute(@"UPDATE Books SET BookName = @p0, BookIndex = @p1, ISBN = @p2, BarCode = @p3, BookPrice = @p4, QTY = @p5, PublishYear = @p6, AllowBorrow = @p7,
                LangID = @p8, PublisherID = @p9, Description = @p10, Summary = @p11, BookCover = @p12, EmpID = @p13, LastUpdated = @p14 WHERE BookID = @p15",
                b.BookName, b.BookIndex, b.ISBN, b.BarCode, b.BookPrice, b.QTY, b.PublishYear, b.AllowBorrow, b.LangID, b.PublisherID, b.Description, b.Summary, b.BookCover, b.EmpID, b.LastUpdated, b.BookID);
        }

        public void DelBook(int bookID)
        {
            DataAccess.Execute("DELETE FROM Books WHERE BookID = @p0", bookID);
        }

        public List<AuthorInfo> GetAuthor(int bookID)
        {
            return DataAccess.GetList<AuthorInfo>("SELECT a.* FROM Authors a JOIN AuthorBooks ab ON ab.AuthorID = a.AuthorID WHERE ab.BookID = @p0 ORDER BY a.AuthorID", bookID);
        }

        public DataTable SearchAuthorNotWroteThisBook(int bookID)
        {
            // Returns authors with no AuthorBooks row for this book, in the same four columns as
            // Author.GetAuthors, so adding any of them repeats no existing link.
            return DataAccess.GetTable("SELECT AuthorID, FirstName, MiddleName, LastName FROM Authors WHERE AuthorID NOT IN (SELECT AuthorID FROM AuthorBooks WHERE BookID = @p0) ORDER BY AuthorID", bookID);
        }

        public void SetAuthorBook(int bookID, int authorID)
        {
            // Inserts one link row without checking for an existing pair; calling DelAuthorBook
            // first keeps the set free of repeats when a book's authors are rewritten.
            DataAccess.Execute("INSERT INTO AuthorBooks (BookID, AuthorID) VALUES (@p0, @p1)", bookID, authorID);
        }

        public void DelAuthorBook(int bookID)
        {
            DataAccess.Execute("DELETE FROM AuthorBooks WHERE BookID = @p0", bookID);
        }

        public List<CategoryInfo> GetCategory(int bookID)
        {
            return DataAccess.GetList<CategoryInfo>("SELECT c.* FROM Categories c JOIN CategoryBooks cb ON cb.CategoryID = c.CategoryID WHERE cb.BookID = @p0 ORDER BY c.CategoryID", bookID);
        }

        public void SetCategoryBook(int bookID, int categoryID)
        {
            DataAccess.Execute("INSERT INTO CategoryBooks (BookID, CategoryID) VALUES (@p0, @p1)", bookID, categoryID);
        }

        public void DelCategoryBook(int bookID)
        {
            DataAccess.Execute("DELETE FROM CategoryBooks WHERE BookID = @p0", bookID);
        }

        public List<KeywordInfo> GetKeyword(int bookID)
        {
            return DataAccess.GetList<KeywordInfo>("SELECT BookID, Keyword FROM Keywords WHERE BookID = @p0 ORDER BY Keyword", bookID);
        }

        public void AddKeyword(KeywordInfo k)
        {
            DataAccess.Execute("INSERT INTO Keywords (BookID, Keyword) VALUES (@p0, @p1)", k.BookID, k.Keyword);
        }

        public void DelKeyword(int bookID)
        {
            DataAccess.Execute("DELETE FROM Keywords WHERE BookID = @p0", bookID);
        }

        private const string SearchSelect = @"SELECT b.BookID, b.BookName, b.ISBN, b.BookIndex, b.BarCode, b.PublishYear, l.LangName, p.PublisherName
                FROM Books b JOIN Languages l ON l.LangID = b.LangID JOIN Publishers p ON p.PublisherID = b.PublisherID";

        /// <summary>
        /// "Contains" pattern for LIKE. Typed % and _ are escaped so that they match themselves.
        /// </summary>
        private static string Like(string text)
        {
            // The backslash is doubled first so that the escapes added next are not escaped again;
            // backslash is MySQL's default LIKE escape. For example, " 10%_a " becomes %10\%\_a%.
            // Empty or all-space text becomes %%, which matches any non-null value.
            return "%" + text.Trim().Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_") + "%";
        }

        /// <summary>
        /// Books whose name, ISBN, index or barcode contains the text; every book when it is empty.
        /// </summary>
        public DataTable SearchBooks(string text)
        {
            // One bound value serves all four LIKE tests, because the same @p0 name appears four
            // times; a null ISBN, index or barcode does not stop a match on the name.
            return DataAccess.GetTable(SearchSelect + " WHERE b.BookName LIKE @p0 OR b.ISBN LIKE @p0 OR b.BookIndex LIKE @p0 OR b.BarCode LIKE @p0 ORDER BY b.BookID", Like(text));
        }

        /// <summary>
        /// Books that meet every filled criterion (AND); an empty criterion is left out. Texts match
        /// by "contains", the publish year exactly.
        /// </summary>
        public DataTable AdvancedSearchBooks(string bookName, string author, string publisher, string language, string category, string keyword, string publishYear)
        {
            var conditions = new List<string>();
            var values = new List<object>();
            void Add(string criterion, string condition, object value)
            {
                // An all-space criterion is skipped and takes no placeholder, so the numbering
                // stays dense: with only the author and the year filled, the author test uses @p0
                // and the year uses @p1.
                if (criterion.Trim() == "") return;
                // The placeholder number is the count of values added so far, so it always equals
                // the index its value gets; string.Format puts it into every {0}.
                conditions.Add(string.Format(condition, "@p" + values.Count));
                values.Add(value);
            }
            Add(bookName, "b.BookName LIKE {0}", Like(bookName));
            // CONCAT_WS skips nulls, and NULLIF turns an empty middle name into null, so "Ann Lee"
            // matches without needing two spaces. The pen name is tried as well, and both tests
            // share one bound value.
            Add(author, @"EXISTS (SELECT 1 FROM AuthorBooks ab JOIN Authors a ON a.AuthorID = ab.AuthorID WHERE ab.BookID = b.BookID
                AND (CONCAT_WS(' ', a.FirstName, NULLIF(a.MiddleName, ''), a.LastName) LIKE {0} OR a.PenName LIKE {0}))", Like(author));
            Add(publisher, "p.PublisherName LIKE {0}", Like(publisher));
            Add(language, "l.LangName LIKE {0}", Like(language));
            Add(category, "EXISTS (SELECT 1 FROM CategoryBooks cb JOIN Categories c ON c.CategoryID = cb.CategoryID WHERE cb.BookID = b.BookID AND c.CategoryName LIKE {0})", Like(category));
            // The keyword is compared under utf8mb4_general_ci, so matching ignores letter case
            // whatever the column's own collation is.
            Add(keyword, "EXISTS (SELECT 1 FROM Keywords k WHERE k.BookID = b.BookID AND k.Keyword COLLATE utf8mb4_general_ci LIKE {0})", Like(keyword));
            // The year is bound as trimmed text and compared by equality, not LIKE.
            Add(publishYear, "b.PublishYear = {0}", publishYear.Trim());
            // When no criterion is filled the query has no WHERE clause and returns every book in
            // BookID order.
            return DataAccess.GetTable(SearchSelect + (conditions.Count > 0 ? " WHERE " + string.Join(" AND ", conditions) : "") + " ORDER BY b.BookID", values.ToArray());
        }
    }
}
