using System.Windows.Forms;
using ValroRa.Classes;

namespace ValroRa.Forms.Tools
{
    public class frmRestoreInfo : frmBaseForm
    {

    }
}
