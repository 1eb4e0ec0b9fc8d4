/*
 * Lists the actions an employee can be granted: add, show and delete rights for each kind of
 * record, plus borrowing, report printing and backup rights.
 */
namespace ValroRa.Classes
{
    /// <summary>
    /// What an employee may do. Stored by name in EmployeePermissions, one row each.
    /// </summary>
    public enum EmployeePermissions
    {
        /// <summary>
        /// Rows hold the member name, so renaming a member stops stored rows from matching it.
        /// </summary>
        AddEmployee, ShowEmployee, DelEmployee, AllowControlledEmployee,
        AddAuthor, ShowAuthor, DelAuthor,
        AddPublisher, ShowPublisher, DelPublisher,
        AddBook, ShowBook, ModifyBook, DelBook,
        AddBorrower, ShowBorrower, DelBorrower,
        AddForbiddenBorrower, ShowForbiddenBorrower, DelForbiddenBorrower,
        AddBorrowing, ShowBorrowing, ReturnBook,
        ShowLanguage, ShowCategory, ShowSetting,
        AllowPrintEmployeeReport, AllowPrintAuthorReport, AllowPrintPublisherReport, AllowPrintBookReport,
        AllowPrintBorrowerReport, AllowPrintBorrowingReport, AllowPrintForbiddenBorrowerReport,
        TakeBackup, RestoreBackup
    }
}
