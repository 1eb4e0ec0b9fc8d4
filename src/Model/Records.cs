/*
 * Plain records, one for each kind of row the program reads or writes. DataAccess.ToRecord fills
 * them by copying each column into the writable property of the same name. A property keeps its
 * default when the query has no such column or returns NULL. The computed FullName properties have
 * no setter, so ToRecord never assigns them.
 */
using System;

namespace ValroRa.Model
{
    public class AuthorInfo
    {
        public int AuthorID { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string PenName { get; set; }
        public string Email { get; set; }
        public string Website { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }
        /// <summary>
        /// frmAddEditAuthor does not enter these counts; when editing, they keep the values read
        /// with the author.
        /// </summary>
        public int BookCount { get; set; }
        public int TotalBookCount { get; set; }
        public int DamagedBookCount { get; set; }
        public int EmpID { get; set; }
        public string EmployeeName { get; set; }
        /// <summary>
        /// frmAddEditAuthor sets this to DateTime.Now and EmpID to the current employee on each
        /// save.
        /// </summary>
        public DateTime LastUpdated { get; set; }
        /// <summary>
        /// Joins the three parts with single spaces, removes the doubled space left by a missing
        /// part, then trims. For example, "Ann", null, "Lee" becomes "Ann  Lee" and then "Ann Lee".
        /// If all three parts are empty, the result is "".
        /// </summary>
        public string FullName => string.Join(" ", new[] { FirstName, MiddleName, LastName }).Replace("  ", " ").Trim();
    }

    public class BookInfo
    {
        public int BookID { get; set; }
        public string BookName { get; set; }
        public string BookIndex { get; set; }
        public string ISBN { get; set; }
        public string BarCode { get; set; }
        /// <summary>
        /// ToRecord uses Convert.ChangeType to turn the column value into decimal.
        /// </summary>
        public decimal BookPrice { get; set; }
        public int QTY { get; set; }
        public string PublishYear { get; set; }
        /// <summary>
        /// Convert.ChangeType maps a numeric column value to bool: 0 gives false and any other
        /// number gives true.
        /// </summary>
        public bool AllowBorrow { get; set; }
        public int LangID { get; set; }
        public int PublisherID { get; set; }
        public string Description { get; set; }
        public string Summary { get; set; }
        /// <summary>
        /// ToRecord assigns byte arrays as they come, without Convert.ChangeType.
        /// </summary>
        public byte[] BookCover { get; set; }
        public int EmpID { get; set; }
        public DateTime LastUpdated { get; set; }
    }

    public class BookedBookInfo
    {
        public int BookID { get; set; }
        public int BorrowerID { get; set; }
        public DateTime StartBookedDate { get; set; }
        /// <summary>
        /// Nullable, so a NULL end date stays null. ToRecord skips DBNull and converts other values
        /// to the underlying DateTime.
        /// </summary>
        public DateTime? EndBookedDate { get; set; }
        public int EmpID { get; set; }
        public DateTime LastUpdated { get; set; }
    }

    public class BorrowerInfo
    {
        public int BorrowerID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string UniversityNo { get; set; }
        public string IdentificationNo { get; set; }
        public string PassportNo { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
        public int CurrentBorrowedBooksCount { get; set; }
        public int CurrentOverdueNonReturnedBooks { get; set; }
        public int EmpID { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime LastUpdated { get; set; }
        /// <summary>
        /// A null part concatenates as empty and Trim drops the spare space, so "Ann" with no last
        /// name gives "Ann".
        /// </summary>
        public string FullName => (FirstName + " " + LastName).Trim();
    }

    public class CategoryInfo
    {
        public int CategoryID { get; set; }
        public string CategoryName { get; set; }
        public string Note { get; set; }
    }

    public class DestructiveBookInfo
    {
        public int BookID { get; set; }
        public int QTY { get; set; }
        public string Description { get; set; }
        public int EmpID { get; set; }
        public DateTime LastUpdated { get; set; }
    }

    public class EmployeeInfo
    {
        public int EmpID { get; set; }
        public string FullName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
        public bool IsAdmin { get; set; }
        public bool CanChangePassword { get; set; }
        /// <summary>
        /// Stays null when the column is NULL, because ToRecord skips DBNull values.
        /// </summary>
        public DateTime? LastLogIn { get; set; }
        public int InsertionEmpID { get; set; }
        public DateTime LastUpdated { get; set; }
    }

    public class ForbiddenBorrowerInfo
    {
        public int ForbiddenID { get; set; }
        public int BorrowerID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string IdentificationNo { get; set; }
        public string UniversityNo { get; set; }
        public string PassportNo { get; set; }
        public string Email { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int EmpID { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime LastUpdated { get; set; }
    }

    public class KeywordInfo
    {
        public int BookID { get; set; }
        public string Keyword { get; set; }
    }

    public class LanguageInfo
    {
        public int LangID { get; set; }
        public string LangName { get; set; }
    }

    public class PublisherInfo
    {
        public int PublisherID { get; set; }
        public string PublisherName { get; set; }
        public string Phone1 { get; set; }
        public string Phone2 { get; set; }
        public string Email { get; set; }
        public string WebSite { get; set; }
        public string Address { get; set; }
        public int BooksCount { get; set; }
        public int DamagedBooksCount { get; set; }
        public int TotalBooksCount { get; set; }
        public int EmpID { get; set; }
        public string UpdateBy { get; set; }
        public DateTime LastUpdated { get; set; }
    }

    public class SettingInfo
    {
        public string SettingName { get; set; }
        public string NewSettingValue { get; set; }
    }
}
