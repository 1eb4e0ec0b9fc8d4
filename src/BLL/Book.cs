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
            return DataAccess.GetTable("SELECT AuthorID, FirstName, MiddleName, LastName FROM Authors WHERE AuthorID NOT IN (SELECT AuthorID FROM AuthorBooks WHERE BookID = @p0) ORDER BY AuthorID", bookID);
        }

        public void SetAuthorBook(int bookID, int authorID)
        {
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
    }
}
