/*
 * Shows the rename history kept by GlobalClass.MainXml in a grid running in virtual mode, and lets
 * the user filter it by date, delete records, clear it or rename entries back. Loading the form
 * fills the date combo, and each selection change calls ShowData, which fetches the matching
 * records into rnInfos and sets the grid's row count. The grid then pulls each cell from rnInfos
 * through CellValueNeeded. Delete, restore and clear each change the stored history first and then
 * call ShowData, so the grid is reloaded rather than edited row by row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using static MelvaZo.xmlData;

namespace MelvaZo
{
    public partial class frmHistroy : Form
    {
        public frmHistroy()
        {
            InitializeComponent();
        }


        private void frmHistroy_Load(object sender, EventArgs e)
        {
            init();
        }

        private void init()
        {
            // Runs before the combo is filled, so it always comes ahead of the first
            // GetRenameInfos query.
            GlobalClass.MainXml.FillDirIdsDict();
            FillDateCombo();
        }

        private void FillDateCombo()
        {
            DateToolStripComboBox.Items.Clear();
            DateToolStripComboBox.BeginUpdate();
            DateToolStripComboBox.Items.Add("所有日期");
            string[] dates = GlobalClass.MainXml.GetRenameHistroyDates();
            if (dates.Length > 0)
            {
                DateToolStripComboBox.Items.AddRange(dates);
            }
            DateToolStripComboBox.EndUpdate();
            // InitYn is cleared only here, so ShowData does nothing until the combo holds its full
            // list. After Clear the index is -1, so this assignment raises SelectedIndexChanged
            // and loads the first view. With two dates, Count is 3 and index 2 selects the last
            // date. With no dates, Count is 1 and index 0 selects the all-dates entry.
            InitYn = false;
            DateToolStripComboBox.SelectedIndex =
                DateToolStripComboBox.Items.Count - 1;
        }

        /// <summary>
        /// Backing list for the virtual grid; CellValueNeeded reads it by row index.
        /// </summary>
        List<RenameInfo> rnInfos;
        private bool InitYn = true;
        private void ShowData()
        {
            if (InitYn == false)
            {
                string dateName = "";
                // Index 0 is the all-dates entry and leaves dateName empty; any other entry is passed
                // as "D" followed by its text.
                if (DateToolStripComboBox.SelectedIndex > 0)
                {
                    dateName = "D" + DateToolStripComboBox.Text;
                }
                rnInfos = GlobalClass.MainXml.GetRenameInfos(dateName);

                // Setting RowCount and refreshing makes the grid ask for every visible cell again
                // through exGrid1_CellValueNeeded.
                exGrid1.RowCount = rnInfos.Count;
                exGrid1.Refresh();
            }
        }

        private void DeleteData()
        {
            if (exGrid1.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择行!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The grid itself is passed in, and ShowData then rebuilds rnInfos so the rows match
            // the stored history.
            GlobalClass.MainXml.DeleteHistroyData(exGrid1);
            ShowData();
        }

        private void RestoreName()
        {
            if (exGrid1.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择行!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (MessageBox.Show("确定要恢复原来的文件名吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                List<string> errLst = new List<string>();

                foreach (DataGridViewRow row in exGrid1.SelectedRows)
                {
                    bool success = false;

                    // Names are joined to the path by plain concatenation, so a stored path must
                    // end with a separator for the full paths to be right.
                    string path = row.Cells["Col_Path"].Value.ToString(),
                        newName = path + row.Cells["Col_NewFileName"].Value.ToString(),
                        oldName = path + row.Cells["Col_OldFileName"].Value.ToString();

                    //如果原始文件名存在,则放弃改名
                    bool oldNameExists = false;
                    // A new name ending in a separator marks a folder record, so the existence
                    // check uses the matching kind.
                    if (newName.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        oldNameExists = Directory.Exists(oldName);
                    }
                    else
                    {
                        oldNameExists = File.Exists(oldName);
                    }
                    if (oldNameExists)
                    {
                        errLst.Add("已经存在 " + oldName + " ,无法恢复!");
                    }
                    else
                    {
                        try
                        {
                            // Directory.Move is used for both file and folder records.
                            Directory.Move(newName, oldName);
                            success = true;
                        }
                        catch (Exception err)
                        {
                            errLst.Add("恢复 " + newName + " 时出现错误:" + err.Message);
                        }
                    }
                    if (!success)
                    {
                        // A row that failed is deselected before the grid is passed to
                        // DeleteHistroyData below.
                        row.Selected = false; ;
                    }
                }


                // Errors are gathered across the loop and shown together once.
                CommClass.ShowErrForm(errLst);
                //删除历史记录中的所有行,不管是成功还是失败
                GlobalClass.MainXml.DeleteHistroyData(exGrid1);
                ShowData();
            }
        }

        private void Exit_ToolStripButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DateToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowData();
        }

        private void DelToolStripButton_Click(object sender, EventArgs e)
        {
            DeleteData();
        }

        private void Restore_toolStripButton_Click(object sender, EventArgs e)
        {
            RestoreName();
        }

        private void exGrid1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, ColumnIndex -1 the row header.
            if (e.ColumnIndex > -1 && exGrid1.Columns[e.ColumnIndex].Name == "Col_Path" &&
                e.RowIndex > -1)
            {
                // Opens the cell's path only when it names an existing folder; other values are
                // ignored.
                string selValue = exGrid1.CurrentCell.Value.ToString();
                if (Directory.Exists(selValue))
                {
                    MyIo.OpenFile(selValue);
                }
            }
        }

        private void exGrid1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Guards against the header row, the row header and indexes past the end of rnInfos.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.RowIndex < rnInfos.Count)
            {
                string colName = exGrid1.Columns[e.ColumnIndex].Name;
                // Columns are matched by name, not by index, because the user may reorder them
                // (AllowUserToOrderColumns), and the mapping still holds.
                if(colName == "ReNameDate_Col")
                {
                    e.Value = rnInfos[e.RowIndex].ReNameDate;
                }
                else if(colName == "Col_OldFileName")
                {
                    e.Value = rnInfos[e.RowIndex].OldFileName;
                }
                else if(colName == "Col_NewFileName")
                {
                    e.Value = rnInfos[e.RowIndex].NewFileName;
                }
                else if(colName == "Col_Path")
                {
                    e.Value = rnInfos[e.RowIndex].Path;
                }
            }
        }

        private void Clear_ToolStripButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("您确定要清空历史数据吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                // The history is cleared first, and ShowData then reloads the now empty list for
                // the current date choice.
                GlobalClass.MainXml.ClearRenameHistroyData();
                ShowData();
            }
        }


    }
}
