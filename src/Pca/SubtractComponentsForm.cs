/*
 * Builds the dialog in code: a checkable list fills the form and an OK and Cancel strip sits at
 * the bottom, with Enter and Escape mapped to the two buttons. After the user is done, the caller
 * reads Ok and SelectedIndices from the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace PluginBase2.Pca
{
    /// <summary>
    /// Asks which components to subtract: Component 1 to max are listed to tick. Ok is true only
    /// after OK, and SelectedIndices holds the ticked positions, counted from 0.
    /// </summary>
    public class SubtractComponentsForm : Form
    {
        private readonly CheckedListBox componentsBox;

        public SubtractComponentsForm(int max)
        {
            Text = "Subtract components";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(260, 300);
            componentsBox = new CheckedListBox
            {
                Name = "componentsBox",
                CheckOnClick = true,
                Dock = DockStyle.Fill
            };
            // With max 3 the list reads Component 1 to Component 3 at positions 0 to 2; a max of 0
            // or less leaves it empty.
            for (int i = 0; i < max; i++)
            {
                componentsBox.Items.Add("Component " + (i + 1));
            }
            var okButton = new Button { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK };
            var cancelButton = new Button { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel };
            // Ok is set only here, so Cancel, Escape or the close box leave it false; Enter
            // reaches this handler through AcceptButton.
            okButton.Click += (sender, args) => Ok = true;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 35 };
            // The strip flows right to left, so Cancel, added first, ends up rightmost with OK to
            // its left.
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            // Docking handles the later-added strip first, so it takes its height at the bottom
            // and the list fills the rest.
            Controls.Add(componentsBox);
            Controls.Add(buttons);
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        public bool Ok { get; private set; }

        /// <summary>
        /// CheckedIndices is not generic, hence the Cast; ticking Component 1 and Component 3 gives
        /// {0, 2}.
        /// </summary>
        public int[] SelectedIndices => componentsBox.CheckedIndices.Cast<int>().ToArray();
    }
}
