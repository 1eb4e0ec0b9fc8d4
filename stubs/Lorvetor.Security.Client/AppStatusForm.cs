// Stand-in for Lorvetor.Security.Client.WinForms.AppStatusForm, which cannot be had.
// A small form built in code that shows the activation values read-only, with an OK button.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvetor.Security.Client.WinForms
{
    public class AppStatusForm : Form
    {
        public AppStatusForm(string title, string activationCode, DateTime expiryDate, int level, string prefix, string subKey, string serialNo)
        {
            // Level 0 is the trial, also when a stored code was refused.
            bool activated = level > 0;

            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 230);

            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 2;
            table.Padding = new Padding(10);
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            AddRow(table, "Status:", activated ? "Activated" : "Trial (not activated)");
            AddRow(table, "Activation code:", activated ? activationCode : "-");
            AddRow(table, "Expiry date:", activated && expiryDate != default(DateTime) ? expiryDate.ToShortDateString() : "-");
            AddRow(table, "Level:", level.ToString());
            AddRow(table, "Prefix:", ValueOrDash(prefix));
            AddRow(table, "Sub key:", ValueOrDash(subKey));
            AddRow(table, "Serial number:", ValueOrDash(serialNo));

            Button okButton = new Button();
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.Click += (sender, e) => Close();

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = okButton.Height + 16;
            buttons.Padding = new Padding(6);
            buttons.Controls.Add(okButton);

            Controls.Add(table);
            Controls.Add(buttons);
            AcceptButton = okButton;
            CancelButton = okButton;
        }

        private static string ValueOrDash(string value)
        {
            return string.IsNullOrEmpty(value) ? "-" : value;
        }

        private static void AddRow(TableLayoutPanel table, string caption, string value)
        {
            Label captionLabel = new Label();
            captionLabel.Text = caption;
            captionLabel.AutoSize = true;
            captionLabel.Margin = new Padding(3, 6, 12, 3);

            Label valueLabel = new Label();
            valueLabel.Text = value;
            valueLabel.AutoSize = true;
            valueLabel.Margin = new Padding(3, 6, 3, 3);

            int row = table.RowCount;
            table.RowCount = row + 1;
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.Controls.Add(captionLabel, 0, row);
            table.Controls.Add(valueLabel, 1, row);
        }
    }
}
