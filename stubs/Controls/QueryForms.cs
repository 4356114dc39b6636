// Stand-in for the host's small query dialogs: choose a symbol type, or enter a whole number.
using System.Drawing;
using System.Windows.Forms;
using BaseLibS.Symbol;

namespace BaseLib.Query
{
    public class SymbolTypeQueryForm : Form
    {
        private readonly ComboBox symbolTypeBox = new ComboBox();

        public SymbolTypeQueryForm()
        {
            Text = "Symbol type";
            symbolTypeBox.Name = "symbolTypeBox";
            symbolTypeBox.DropDownStyle = ComboBoxStyle.DropDownList;
            symbolTypeBox.Items.AddRange(SymbolType.allNames);
            symbolTypeBox.SelectedIndex = 0;
            symbolTypeBox.SetBounds(12, 12, 200, 24);
            QueryDialog.AddButtons(this, symbolTypeBox);
        }

        public int SymbolTypeIndex => symbolTypeBox.SelectedIndex;
    }

    public class IntQueryForm : Form
    {
        private readonly NumericUpDown valueBox = new NumericUpDown();

        public IntQueryForm(int value, int min, int max)
        {
            Text = "Value";
            valueBox.Name = "valueBox";
            valueBox.Minimum = min;
            valueBox.Maximum = max;
            valueBox.Value = System.Math.Max(min, System.Math.Min(max, value));
            valueBox.SetBounds(12, 12, 200, 24);
            QueryDialog.AddButtons(this, valueBox);
        }

        public int Value => (int)valueBox.Value;
    }

    internal static class QueryDialog
    {
        // Lays out a dialog with one input control above OK and Cancel buttons.
        internal static void AddButtons(Form form, Control input)
        {
            var okButton = new Button { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK };
            var cancelButton = new Button { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel };
            okButton.SetBounds(56, 48, 75, 25);
            cancelButton.SetBounds(137, 48, 75, 25);
            okButton.Click += (sender, e) =>
            {
                form.DialogResult = DialogResult.OK;
                form.Close();
            };
            cancelButton.Click += (sender, e) =>
            {
                form.DialogResult = DialogResult.Cancel;
                form.Close();
            };
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.ClientSize = new Size(224, 85);
            form.Controls.Add(input);
            form.Controls.Add(okButton);
            form.Controls.Add(cancelButton);
            form.AcceptButton = okButton;
            form.CancelButton = cancelButton;
        }
    }
}
