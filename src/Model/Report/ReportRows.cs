using System;

namespace ValroRa.Model.Report
{
    /// <summary>
    /// A row of the books and damaged books reports.
    /// </summary>
    public class BookReportInfo
    {
        public int BookID { get; set; }
        public string BookName { get; set; }
        public string ISBN { get; set; }
        public string BookIndex { get; set; }
        public string PublisherName { get; set; }
        public string LangName { get; set; }
        public string PublishYear { get; set; }
        public int QTY { get; set; }
        public int DamagedQTY { get; set; }
    }

    /// <summary>
    /// A row of the currently borrowed and overdue books reports.
    /// </summary>
    public class BorrowedBookReportInfo
    {
        public string BookName { get; set; }
        public string BorrowerName { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }

    public class BannedBorrowerReportInfo
    {
        public string BorrowerName { get; set; }
        public string IdentificationNo { get; set; }
        public string UniversityNo { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
