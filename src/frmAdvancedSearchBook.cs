using System.Windows.Forms;
using ValroRa.Classes;

namespace ValroRa.Forms
{
    public class frmAdvancedSearchBook : frmBaseForm
    {

    }
}
