/*
 * A fixed-size dialog where the user types a directory, picks one from the shared path list or
 * browses for one, and reads it back through SelectedPath. OK and Cancel carry a DialogResult, so
 * ShowDialog returns whichever of them was pressed.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace MelvaZo
{
    /// <summary>
    /// 选择目标目录:输入或浏览, 最近访问的目录可选
    /// </summary>
    public class frmSelectDirPath : Form
    {
        private ComboBox Path_comboBox;

        public frmSelectDirPath()
        {
            Text = "选择目录";
            Width = 520;
            Height = 120;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Path_comboBox = new ComboBox { Left = 8, Top = 10, Width = 410 };
            // The list is filled once, when the dialog is built.
            Path_comboBox.Items.AddRange(GlobalClass.PathLst.ToArray());
            Path_comboBox.Text = GlobalClass.Main_Current_DirPath;
            Button browse = new Button { Text = "浏览...", Left = 425, Top = 9, Width = 75 };
            browse.Click += Browse_Click;
            // Setting DialogResult on a button closes a modal dialog with that result without any
            // click handler, and AcceptButton/CancelButton tie Enter and Esc to these buttons.
            Button ok = new Button { Text = "确定", Left = 340, Top = 45, Width = 75, DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "取消", Left = 425, Top = 45, Width = 75, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { Path_comboBox, browse, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary> 选择的目录,以目录分隔符结尾 </summary>
        public string SelectedPath
        {
            get
            {
                string s = Path_comboBox.Text.Trim();
                // For example, "C:\a" comes back as "C:\a\" on Windows, and a path that already
                // ends in the separator is unchanged. Empty text gives just the separator, while
                // the setter stores the value as given.
                return s.EndsWith(Path.DirectorySeparatorChar.ToString()) ? s : s + Path.DirectorySeparatorChar;
            }
            set { Path_comboBox.Text = value; }
        }

        private void Browse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog f = new FolderBrowserDialog())
            {
                // Browsing starts at the typed text, and only OK copies the choice back, so
                // cancelling keeps what was typed.
                f.SelectedPath = Path_comboBox.Text;
                if (f.ShowDialog() == DialogResult.OK) Path_comboBox.Text = f.SelectedPath;
            }
        }
    }
}
