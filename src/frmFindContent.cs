/*
 * Dialog that gathers options for searching file contents. On load it reads extension records
 * through GlobalClass.MainXml into a virtual grid and prefills the last search text. OK checks
 * that the search text is not blank. It then converts the size bounds to bytes, turns the ticked
 * extensions into a lowercase set, and saves the text and the extension list back. Callers read
 * the public fields after the dialog returns DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MelvaZo
{
    /// <summary>
    /// 查找文件内容
    /// </summary>
    public partial class frmFindContent : Form
    {
        /// <summary>
        /// Both bounds are in bytes. The defaults of 0 and 1 stay in place if OK is pressed with a
        /// maximum below the minimum.
        /// </summary>
        public long Size_Min = 0;//查找文件的最小尺寸单位 字节
        public long Size_Max = 1;//查找文件的最大尺寸单位 字节

        #region 是否要按照扩展名查找
        /// <summary>
        /// Rebuilt on each successful OK and holds lowercased extensions.
        /// </summary>
        public HashSet<string> extDict;//查找的扩展名
        /// <summary>
        /// True only when the type filter is ticked and at least one extension is checked.
        /// </summary>
        public bool extYn = false;//是否按照扩展名进行查找
        #endregion

        /// <summary>
        /// Updated as soon as the checkbox changes, so it keeps its new value even if the dialog is
        /// cancelled.
        /// </summary>
        public bool FindOneYn = false;//找到一个文件后停止
        public bool IgnoreCaseYn = false;//忽略大小写
        public bool SpaceSeparatorYn = true;//空格分隔查找
        /// <summary>
        /// Backs the virtual grid: row i shows and edits dataLst[i].
        /// </summary>
        List<ExtTypeYnClass> dataLst;//数据

        public frmFindContent()
        {
            InitializeComponent();
        }

        private void frmFindContent_Load(object sender, EventArgs e)
        {
            init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void init()
        {
            // Selects the last unit, MB, for both bounds, so the default maximum of 1 means 1 MB.
            UnitMin_comboBox.SelectedIndex = UnitMin_comboBox.Items.Count - 1;
            UnitMax_comboBox.SelectedIndex = UnitMax_comboBox.Items.Count - 1;
            dataLst = GlobalClass.MainXml.GetIFilterExt();
            Find_textBox.Text = GlobalClass.FindContentStr;
            initGrid();
        }

        /// <summary>
        /// 初始化grid
        /// </summary>
        private void initGrid()
        {
            // In virtual mode, setting RowCount makes the grid ask for cell values, so dataLst
            // must be loaded first.
            exGrid1.RowCount = dataLst.Count;
        }

        /// <summary>
        /// 确定
        /// </summary>
        private Boolean Ok()
        {
            Boolean rtnYn = true;
            // Blank or whitespace-only text keeps the dialog open and changes no settings.
            if (Find_textBox.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入要查找的文本！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                rtnYn = false;
            }
            if (rtnYn)
            {
                GetFileSizeFilter();
                GetExtDict();

                GlobalClass.FindContentStr = Find_textBox.Text;
                IgnoreCaseYn = IgnoreCaseCheckBox.Checked;
                SpaceSeparatorYn = SpaceSeparatorCheckBox.Checked;
                // Persists the checked flags the user toggled in the grid.
                GlobalClass.MainXml.SaveIFilterExt(dataLst); //保存网页扩展名

            }
            return rtnYn;
        }

        /// <summary>
        /// 获取文件的大小范围
        /// </summary>
        private void GetFileSizeFilter()
        {
            Int64 _Max = (Int64)MaxSize_numericUpDown.Value;
            Int64 _Min = (Int64)MinSize_numericUpDown.Value;
            // Index 0 means bytes and is left unchanged. For example, 5 with KB gives 5120 and 2
            // with MB gives 2097152.
            if (UnitMin_comboBox.SelectedIndex == 1) _Min *= 1024L;       //乘以1K
            if (UnitMin_comboBox.SelectedIndex == 2) _Min *= 1048576L;
            if (UnitMax_comboBox.SelectedIndex == 1) _Max *= 1024L;
            if (UnitMax_comboBox.SelectedIndex == 2) _Max *= 1048576L;
            // An inverted range is ignored silently, and the previous bounds are kept.
            if (_Max >= _Min)
            {
                Size_Max = _Max;
                Size_Min = _Min;
            }
        }

        /// <summary>
        /// 获取扩展名数组
        /// </summary>
        private void GetExtDict()
        {
            extDict = new HashSet<string>();
            extYn = false;
            if (FileType_checkBox.Checked)
            {
                foreach (ExtTypeYnClass item in dataLst)
                {
                    if (item.Checked)
                    {
                        // Lowercasing lets later extension matching ignore case.
                        if (!extDict.Contains(item.ext.ToLower())) extDict.Add(item.ext.ToLower());
                    }
                }
                // With the filter ticked but nothing checked, no extension filtering applies.
                extYn = extDict.Count > 0;
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // If validation fails, DialogResult is not set, so the form stays open.
            if (Ok()) DialogResult = DialogResult.OK;
        }

        private void EscButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void exGrid1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Negative indexes, which are header cells, are skipped. Columns 0 to 2 follow the
            // designer order of extension, type and check.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (e.ColumnIndex == 0)
                {
                    e.Value = dataLst[e.RowIndex].ext;
                }
                else if (e.ColumnIndex == 1)
                {
                    e.Value = dataLst[e.RowIndex].FileType;
                }
                else if (e.ColumnIndex == 2)
                {
                    e.Value = dataLst[e.RowIndex].Checked;
                }
            }
        }

        private void exGrid1_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // The other two columns are read-only, so pushed values come from the check column as
            // a Boolean.
            dataLst[e.RowIndex].Checked = (Boolean)e.Value;
        }

        private void FileType_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // The grid starts disabled and is editable only while filtering by type.
            exGrid1.Enabled = FileType_checkBox.Checked;
        }

        private void FindOne_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            this.FindOneYn = FindOne_checkBox.Checked;
        }

    }
}
