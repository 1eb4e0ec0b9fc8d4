using System.Windows.Forms;
using ValroRa.Classes;

namespace ValroRa.Forms
{
    public class frmFixingBorrowingBookedBook : frmBaseForm
    {
        public DialogResult ShowFixingBorrowingDialog(int borrowerID, int bookID) { return ShowDialog(); }
    }
}
