// Part of the plot stand-ins: the choice of the annotation that names the points, shown above a plot.
using System;
using System.Windows.Forms;

namespace UtilsWf
{
    internal class LabelChoiceBox : ComboBox
    {
        private Action<int> callback;
        private bool filling;

        public LabelChoiceBox()
        {
            Dock = DockStyle.Top;
            DropDownStyle = ComboBoxStyle.DropDownList;
            Visible = false;
        }

        /// <summary>
        /// Shows the options with the selected one chosen; callback gets each index the user
        /// chooses later.
        /// </summary>
        public void SetOptions(string[] options, int selected, Action<int> callback)
        {
            filling = true;
            Items.Clear();
            Items.AddRange(options ?? new string[0]);
            if (selected >= 0 && selected < Items.Count)
                SelectedIndex = selected;
            filling = false;
            this.callback = callback;
            Visible = true;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!filling && SelectedIndex >= 0)
                callback?.Invoke(SelectedIndex);
        }
    }
}
