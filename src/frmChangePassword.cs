using System.Windows.Forms;
using ValroRa.Classes;

namespace ValroRa.Forms
{
    public class frmChangePassword : frmBaseForm
    {

    }
}
