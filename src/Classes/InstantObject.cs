/*
 * Keeps the program-wide state as public static fields, so every screen reads and writes the same
 * instances. These are one business object per entity, report builders, reusable records, the
 * logged-in employee with permissions, the settings and the activation data. Dialogs pass data
 * through the record fields; frmAddEditAuthor, for example, fills authorInfo before saving it.
 * Assigning a field replaces the object for every screen at once, as LoadAppSettings does with
 * AppSettings.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ValroRa.BLL;
using ValroRa.BLL.Report;
using ValroRa.Forms.ActivationFeature;
using ValroRa.Model;

namespace ValroRa.Classes
{
    /// <summary>
    /// The objects every screen shares: business objects, the records that dialogs hand back to
    /// their lists, the logged-in employee, the settings and the activation state.
    /// </summary>
    public static class InstantObject
    {
        /// <summary>
        /// One business object per entity. Screens call these, for example author.GetAuthor,
        /// AddAuthor and UpdateAuthor, rather than creating their own.
        /// </summary>
        public static Author author = new Author();
        public static Book book = new Book();
        public static BookedBook bookedBook = new BookedBook();
        public static Borrower borrower = new Borrower();
        public static Borrowing borrowing = new Borrowing();
        public static DestructiveBook destructiveBook = new DestructiveBook();
        public static Employee employee = new Employee();
        public static ForbiddenBorrower forbiddenBorrower = new ForbiddenBorrower();
        public static Language language = new Language();
        public static Publisher publisher = new Publisher();
        public static Setting setting = new Setting();

        public static BookReport BookReport = new BookReport();
        public static BorrowerReport BorrowerReport = new BorrowerReport();

        /// <summary>
        /// Records carried between a dialog and its caller. A dialog may swap the instance;
        /// frmAddEditAuthor puts a new AuthorInfo here when adding.
        /// </summary>
        public static AuthorInfo authorInfo = new AuthorInfo();
        public static BookInfo bookInfo = new BookInfo();
        public static BookedBookInfo bookedBookInfo = new BookedBookInfo();
        public static BorrowerInfo borrowerInfo = new BorrowerInfo();
        public static DestructiveBookInfo destructiveBookInfo = new DestructiveBookInfo();
        public static EmployeeInfo employeeInfo = new EmployeeInfo();
        public static ForbiddenBorrowerInfo forbiddenBorrowerInfo = new ForbiddenBorrowerInfo();
        public static KeywordInfo keywordInfo = new KeywordInfo();
        public static PublisherInfo publisherInfo = new PublisherInfo();

        /// <summary>
        /// Starts as an empty record. frmAddEditAuthor copies its EmpID and FullName onto each
        /// author it saves.
        /// </summary>
        public static EmployeeInfo currEmployeeInfo = new EmployeeInfo();
        /// <summary>
        /// Starts empty.
        /// </summary>
        public static List<EmployeePermissions> currEmpPermissions = new List<EmployeePermissions>();

        /// <summary>
        /// Holds the defaults until LoadAppSettings replaces it. DataAccess builds every connection
        /// string from this object.
        /// </summary>
        public static AppSettings AppSettings = new AppSettings();

        /// <summary>
        /// Trial until a stored activation code is registered.
        /// </summary>
        public static IAppFeature AppFeature = new LevelZeroFeature();

        public static ActivationInfo Activation = new ActivationInfo();

        /// <summary>
        /// The assembly whose embedded .rdlc files the report viewer loads.
        /// </summary>
        public static Assembly ReportLib = typeof(InstantObject).Assembly;
    }

    public class ActivationInfo
    {
        public string SubKey { get; set; } = "ValroRa";
        public string Prefix { get; set; } = "VR";
        public string SerialNo { get; set; } = "VR-LIB-0001";
        /// <summary>
        /// Until assigned, ActivationCode is null, ExpiryDate is DateTime.MinValue and Level is 0.
        /// </summary>
        public string ActivationCode { get; set; }
        public DateTime ExpiryDate { get; set; }
        public int Level { get; set; }
    }
}
