/*
 * Read-only multiline text window that shows a list of error messages, one per line.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace MelvaZo
{
    /// <summary>
    /// 错误消息列表窗口
    /// </summary>
    public class errListForm : Form
    {
        private TextBox Err_textBox;

        public errListForm()
        {
            Err_textBox = new TextBox();
            Err_textBox.Multiline = true;
            Err_textBox.ReadOnly = true;
            Err_textBox.ScrollBars = ScrollBars.Both;
            Err_textBox.Dock = DockStyle.Fill;
            Controls.Add(Err_textBox);
            Text = "错误列表";
            Width = 600;
            Height = 300;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary> 显示错误消息,一条一行 </summary>
        public void ShowErrTxt(List<string> errColl)
        {
            // An empty list leaves the box empty.
            Err_textBox.Text = string.Join("\r\n", errColl);
        }
    }
}
