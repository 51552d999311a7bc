using System.Collections.Generic;
using System.Windows.Forms;

namespace SherpaProject
{
    // Диалог выбора одного растра из нескольких (копирование растрового слоя из другого проекта)
    internal class SelectRasterDialog : Form
    {
        private ListBox NamesListBox;

        public int SelectedIndex
        {
            get
            {
                return NamesListBox.SelectedIndex;
            }
        }

        public SelectRasterDialog(List<string> Names)
        {
            Text = "Выберите растр";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new System.Drawing.Size(360, 260);

            NamesListBox = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            NamesListBox.Items.AddRange(Names.ToArray());
            NamesListBox.SelectedIndex = 0;
            NamesListBox.DoubleClick += (s, e) => DialogResult = DialogResult.OK;

            var OkButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 90 };
            var CancelButton_ = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 90 };
            var ButtonsPanel = new Panel { Dock = DockStyle.Bottom, Height = 32, Padding = new Padding(4) };
            ButtonsPanel.Controls.Add(OkButton);
            ButtonsPanel.Controls.Add(CancelButton_);

            Controls.Add(NamesListBox);
            Controls.Add(ButtonsPanel);
            AcceptButton = OkButton;
            CancelButton = CancelButton_;
        }
    }
}
