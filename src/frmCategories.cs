using System.Windows.Forms;
using ValroRa.Classes;

namespace ValroRa.Forms
{
    public class frmCategories : frmBaseForm
    {
        public bool IsSelect { get; set; }
        public System.Collections.Generic.List<ValroRa.Model.CategoryInfo> CategoryInfo { get; set; }
    }
}
