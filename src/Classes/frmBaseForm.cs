using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ValroRa.Properties;

namespace ValroRa.Classes
{
    /// <summary>
    /// Base of every screen: the message boxes and the row cap of the activation level.
    /// </summary>
    public class frmBaseForm : Form
    {
        private Form ownerSetByCaller;

        /// <summary>
        /// The Owner that the caller set. Mono's ShowDialog replaces Form.Owner with the active
        /// window (the main window when it has the focus), so the caller's is kept here.
        /// </summary>
        public new Form Owner
        {
            get { return ownerSetByCaller; }
            set { base.Owner = ownerSetByCaller = value; }
        }

        public void ShowErrorMessage(string message)
        {
            MessageBox.Show(message, UIResource.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void ShowInfoMessage(string message)
        {
            MessageBox.Show(message, UIResource.Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public DialogResult ShowQuestionMessage(string message)
        {
            return MessageBox.Show(message, UIResource.Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Keeps only as many rows as the activation level allows.
        /// </summary>
        public DataTable CheckAgainstLevel(DataTable table)
        {
            int max = InstantObject.AppFeature.MaxRows;
            while (table.Rows.Count > max)
            {
                table.Rows.RemoveAt(table.Rows.Count - 1);
            }
            return table;
        }

        public IEnumerable<T> CheckAgainstLevel<T>(IEnumerable<T> list)
        {
            return list.Take(InstantObject.AppFeature.MaxRows).ToList();
        }
    }
}
