using System.Windows.Forms;
using ValroRa.Classes;

namespace ValroRa.Forms
{
    public class frmSearchBook : frmBaseForm
    {
        public void ShowAllBook() { ShowDialog(); }
    }
}
