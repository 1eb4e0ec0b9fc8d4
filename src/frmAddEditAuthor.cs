using System.Windows.Forms;
using ValroRa.Classes;

namespace ValroRa.Forms
{
    public class frmAddEditAuthor : frmBaseForm
    {
        public DialogResult ShowAddingDialog() { return ShowDialog(); }
        public DialogResult ShowEditingDialog(int id) { return ShowDialog(); }
    }
}
