/*
 * Small dialog that collects a starting number and a digit width for a sequence number and, on OK,
 * formats them into a {xh,start,width} placeholder in Xh.
 */
using System;
using System.Windows.Forms;

namespace MelvaZo
{
    /// <summary>
    /// 插入序号:起始数字和位数, 生成 {xh,起始,位数}
    /// </summary>
    public class frmAddNumTxt : Form
    {
        private NumericUpDown Start_numericUpDown;
        private NumericUpDown Width_numericUpDown;

        /// <summary> 序号文本, 取消时为 "" </summary>
        public string Xh = "";

        public frmAddNumTxt()
        {
            Text = "插入序号";
            Width = 260;
            Height = 160;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "起始数字", Left = 10, Top = 14, Width = 70 });
            Start_numericUpDown = new NumericUpDown { Left = 90, Top = 10, Width = 140, Maximum = 999999, Value = 1 };
            Controls.Add(new Label { Text = "位数", Left = 10, Top = 46, Width = 70 });
            Width_numericUpDown = new NumericUpDown { Left = 90, Top = 42, Width = 140, Minimum = 1, Maximum = 9, Value = 3 };
            Button ok = new Button { Text = "确定", Left = 70, Top = 80, Width = 75 };
            ok.Click += OK_button_Click;
            Button cancel = new Button { Text = "取消", Left = 155, Top = 80, Width = 75, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { Start_numericUpDown, Width_numericUpDown, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void OK_button_Click(object sender, EventArgs e)
        {
            // Example: start 1 and width 3 give "{xh,1,3}".
            Xh = "{xh," + Start_numericUpDown.Value + "," + Width_numericUpDown.Value + "}";
            DialogResult = DialogResult.OK;
        }
    }
}
