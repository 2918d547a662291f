/*
 * Dialog that edits the margins and orientation of the shared print document's default page
 * settings, plus the global print scale. The margins are entered in millimetres. Only OK writes
 * the values back and sets saveYn. Cancel closes the dialog and changes nothing.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace MelvaZo
{
    /// <summary>
    /// 打印设置:页边距(毫米), 横向, 打印比例
    /// </summary>
    public class PrintSet : Form
    {
        /// <summary>
        /// Indexes 0 to 3 are left, right, top and bottom. This order matches both the margins
        /// array and the Margins constructor.
        /// </summary>
        private NumericUpDown[] Margin_numericUpDowns = new NumericUpDown[4];
        private CheckBox Landscape_checkBox;
        private ComboBox SizeBl_comboBox;

        /// <summary> 点击确定并保存了设置 </summary>
        public bool saveYn = false;

        public PrintSet()
        {
            Text = "打印设置";
            Width = 300;
            Height = 270;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            PageSettings ps = GlobalClass.Print_pd.DefaultPageSettings;
            int[] margins = { ps.Margins.Left, ps.Margins.Right, ps.Margins.Top, ps.Margins.Bottom };
            string[] names = { "左边距(毫米)", "右边距(毫米)", "上边距(毫米)", "下边距(毫米)" };
            for (int i = 0; i < 4; i++)
            {
                Controls.Add(new Label { Text = names[i], Left = 10, Top = 14 + i * 30, Width = 100 });
                // 页面设置以百分之一英寸计
                Margin_numericUpDowns[i] = new NumericUpDown { Left = 120, Top = 10 + i * 30, Width = 150, Maximum = 200, Value = UserFunction.InchesTomm(margins[i] / 100f) };
                Controls.Add(Margin_numericUpDowns[i]);
            }
            Landscape_checkBox = new CheckBox { Text = "横向", Left = 10, Top = 130, Checked = ps.Landscape };
            Controls.Add(new Label { Text = "打印比例", Left = 120, Top = 134, Width = 60 });
            SizeBl_comboBox = new ComboBox { Left = 185, Top = 130, Width = 85, DropDownStyle = ComboBoxStyle.DropDownList };
            SizeBl_comboBox.Items.AddRange(new object[] { "1", "2", "3" });
            // The stored float is cast to int and then to text. A scale outside 1 to 3 matches no
            // item and falls back to "1" on the next line.
            SizeBl_comboBox.SelectedItem = ((int)GlobalClass.Print_SizeBl).ToString();
            if (SizeBl_comboBox.SelectedIndex < 0) SizeBl_comboBox.SelectedIndex = 0;
            Button ok = new Button { Text = "确定", Left = 110, Top = 170, Width = 75 };
            ok.Click += OK_button_Click;
            Button cancel = new Button { Text = "取消", Left = 195, Top = 170, Width = 75, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { Landscape_checkBox, SizeBl_comboBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void OK_button_Click(object sender, EventArgs e)
        {
            PageSettings ps = GlobalClass.Print_pd.DefaultPageSettings;
            // The millimetre values are converted back to hundredths of an inch, the unit Margins
            // uses.
            ps.Margins = new Margins(UserFunction.mmToInches100((int)Margin_numericUpDowns[0].Value), UserFunction.mmToInches100((int)Margin_numericUpDowns[1].Value),
                UserFunction.mmToInches100((int)Margin_numericUpDowns[2].Value), UserFunction.mmToInches100((int)Margin_numericUpDowns[3].Value));
            ps.Landscape = Landscape_checkBox.Checked;
            // The selected item is a digit string, so the scale becomes 1, 2 or 3.
            GlobalClass.Print_SizeBl = Convert.ToSingle(SizeBl_comboBox.SelectedItem);
            saveYn = true;
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
