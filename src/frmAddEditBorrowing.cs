using System.Windows.Forms;
using ValroRa.Classes;

namespace ValroRa.Forms
{
    public class frmAddEditBorrowing : frmBaseForm
    {
        public DialogResult ShowAddingDialog() { return ShowDialog(); }
        public DialogResult ShowReturnDialog() { return ShowDialog(); }
    }
}
