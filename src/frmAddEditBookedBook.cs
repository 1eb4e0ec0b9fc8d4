using System.Windows.Forms;
using ValroRa.Classes;

namespace ValroRa.Forms
{
    public class frmAddEditBookedBook : frmBaseForm
    {
        public DialogResult ShowAddingDialog() { return ShowDialog(); }
        public DialogResult ShowEditingDialog(int borrowerID, int bookID) { return ShowDialog(); }
    }
}
