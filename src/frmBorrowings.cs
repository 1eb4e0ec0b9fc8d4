using System.Windows.Forms;
using ValroRa.Classes;

namespace ValroRa.Forms
{
    public class frmBorrowings : frmBaseForm
    {
        public enum ShowMode { ShowAll, ShowBorrowingThatEndDate }
        public frmBorrowings() : this(ShowMode.ShowAll) { }
        public frmBorrowings(ShowMode mode) { Name = "frmBorrowings"; }
    }
}
