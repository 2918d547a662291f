/*
 * Edits a list of command entries loaded from GlobalClass.MainXml and lets the user launch the
 * current row's command. The grid runs in virtual mode, so cmdList holds all the data: the grid
 * reads cells through CellValueNeeded, writes edits back through CellValuePushed, and RowCount
 * must be reset whenever the list length changes. DataChangeYn tracks unsaved edits so that
 * closing can offer to save. Saving first rejects duplicate command texts, then sorts by xh and
 * writes the list back through SaveCommandXml.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace MelvaZo
{
    /// <summary>
    /// 编辑系统自带的命令
    /// </summary>
    public partial class frmCommand : Form
    {
        
        /// <summary>
        /// Grid row i always shows cmdList[i], so the list order is the display order; it is sorted
        /// by xh on load and on save.
        /// </summary>
        private List<xmlData.CommandInfo> cmdList;
        /// <summary>
        /// Set by Delete and by any pushed cell edit, and cleared only by a successful SaveData.
        /// </summary>
        private bool DataChangeYn;

        #region 基本方法

        /// <summary>
        /// 初始化
        /// </summary>
        public frmCommand()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 主窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmCommand_Load(object sender, EventArgs e)
        {
            init();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void init()
        {
            //图标
            this.Icon = Properties.Resources.jaltetor;


            // Sorting before RowCount is set means the first values the grid requests already come
            // from the sorted list.
            InitGrid();
            //取数
            cmdList = GlobalClass.MainXml.Command_GetInfos();
            //排序
            this.cmdList.Sort(CompareXh);

           
            //显示到表格中
            this.exGrid1.RowCount = this.cmdList.Count;
        }

        /// <summary>
        /// 初始化表格控件
        /// </summary>
        private void InitGrid()
        {
            // Holds the input rules for one column; ExColPros gets one entry per column, in column
            // order.
            exGrid.exColPropertyClass curPro;

            // The cast assumes every column is a DataGridViewTextBoxColumn, which holds for the
            // four columns this form creates.
            foreach (DataGridViewTextBoxColumn curCol in this.exGrid1.Columns)
            {
                curCol.SortMode = DataGridViewColumnSortMode.NotSortable;

                curPro = new exGrid.exColPropertyClass();
                // The order-number column is typed int with a 10-character limit; the other
                // columns are strings capped at their own MaxInputLength of 100, 255 or 500.
                if (curCol.Name != "Col_xh")
                {
                    curCol.ValueType = typeof(string);

                    curPro.ColumnInputType = GridColumnInputType.TextColumm;
                    curPro.ColMaxLength = curCol.MaxInputLength;
                }
                else
                {
                    curCol.ValueType = typeof(int);

                    curPro.ColumnInputType = GridColumnInputType.intCol;
                    curPro.ColMaxLength = 10;
                }

                this.exGrid1.ExColPros.Add(curPro);
            }
        }
       
        #endregion



        #region 工具方法

        /// <summary>
        /// 新增
        /// </summary>
        private void Add()
        {
            // The new entry is blank and numbered one past the current count; for example, with 3
            // entries it gets xh 4.
            xmlData.CommandInfo curInfo = new xmlData.CommandInfo("", "", "", this.cmdList.Count+1);
            this.cmdList.Add(curInfo);

            // Raising RowCount makes the grid add the row and ask CellValueNeeded for its values.
            this.exGrid1.RowCount = this.cmdList.Count;
        }
        /// <summary>
        /// 删除
        /// </summary>
        private void Delete()
        {
            // Walks backwards so that removing index i does not shift the rows and entries still
            // to be visited; the grid row and the list entry are removed at the same index to keep
            // them aligned.
            for (int i = this.exGrid1.RowCount-1; i >=0 ; i--)
			{
                DataGridViewRow curRow = this.exGrid1.Rows[i];
                if (curRow.Selected)
                {
                    curRow.Selected = false;
                    this.exGrid1.Rows.Remove(curRow);
                    this.cmdList.RemoveAt(i);

                    this.DataChangeYn = true;
                }
            }

            // Resynchronises the virtual row count with the shortened list.
            this.exGrid1.RowCount = this.cmdList.Count;
        }
      
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        private bool SaveData()
        {
            //检查数据
            bool IsSucc = CheckData();

            if (IsSucc)
            {
                // Sorting reorders the entries under the existing rows, so Refresh makes the grid
                // fetch every cell again.
                this.cmdList.Sort(CompareXh);
                GlobalClass.MainXml.SaveCommandXml(this.cmdList);
                this.DataChangeYn = false;

                this.exGrid1.Refresh();
            }

            return IsSucc;
        }

        /// <summary>
        /// 检查数据
        /// </summary>
        /// <returns></returns>
        private bool CheckData()
        {
            // Maps each command text to a description of the first row where it appeared; a later
            // row with the same text is reported against that first row. For example, if rows 2
            // and 5 both hold "calc", the error names row 5 and points to row 2. Texts are
            // compared exactly, so two empty commands also count as duplicates.
            Dictionary<string, string> cmdDic = new Dictionary<string, string>();
            List<string> errList = new List<string>();

            for (int i = 0; i < this.cmdList.Count; i++)
            {
                xmlData.CommandInfo curInfo = this.cmdList[i];
                int Rindex = i + 1;

                //命令重复性
                if (!cmdDic.ContainsKey(curInfo.Command))
                {
                    cmdDic.Add(curInfo.Command, "第 " + Rindex.ToString() + " 行,命令:" + curInfo.Command);
                }
                else
                {
                    errList.Add("命令重复:(第 " + Rindex.ToString() + " 行,命令:" + curInfo.Command + " 与 " + cmdDic[curInfo.Command] + ")");
                }
            }

            CommClass.ShowErrForm(errList);

            // Saving goes ahead only when no duplicate was found.
            return errList.Count == 0;
        }

        #endregion

        #region 运行当前选定的命令

        /// <summary>
        /// 运行当前选定的命令
        /// </summary>
        private void RunCommand()
        {
            if (this.exGrid1.CurrentRow != null)
            {
                // In virtual mode this cell value comes from CellValueNeeded, that is, from the
                // Command of the matching cmdList entry.
                string cmd = this.exGrid1["Col_Command", this.exGrid1.CurrentRow.Index].Value.ToString();
                if (cmd != "")
                {
                   try
	                   {
                            // The text is handed to Process.Start as given; any exception is
                            // caught and shown through ShowErrDialog instead of ending the form.
                            Process.Start(cmd);
	                    }
	                    catch (Exception ex)
	                    {
                            CommClass.ShowErrDialog(ex);
	                    }
                }
                else
                {
                    MessageBox.Show("没有命令文本，无法执行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        #endregion

        #region 排序方法

        private int CompareXh(xmlData.CommandInfo cmd1,xmlData.CommandInfo cmd2)
        {
            // Ascending by xh; List.Sort is not stable, so entries with equal xh may swap places.
            return cmd1.xh.CompareTo(cmd2.xh);
        }
        #endregion

        #region 表格的事件

        /// <summary>
        /// 需要取值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exGrid1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Negative indices belong to header cells, which have no entry in cmdList.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                string colName = this.exGrid1.Columns[e.ColumnIndex].Name;
                if (colName == "Col_Title")
                {
                    e.Value = cmdList[e.RowIndex].Title;
                }
                else if (colName == "Col_Command")
                {
                    e.Value = cmdList[e.RowIndex].Command;
                }
                else if (colName == "Col_Memo")
                {
                    e.Value = cmdList[e.RowIndex].Memo;
                }
                else if (colName == "Col_xh")
                {
                    e.Value = cmdList[e.RowIndex].xh;
                }
            }
        }

        /// <summary>
        /// 数据值进行推送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exGrid1_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                string colName = this.exGrid1.Columns[e.ColumnIndex].Name;
                if (colName == "Col_Title")
                {
                    cmdList[e.RowIndex].Title = e.Value.ToString();
                }
                else if (colName == "Col_Command")
                {
                    cmdList[e.RowIndex].Command = e.Value.ToString();
                }
                else if (colName == "Col_Memo")
                {
                    cmdList[e.RowIndex].Memo = e.Value.ToString();
                }
                else if (colName == "Col_xh")
                {
                    // A cleared cell comes as DBNull and gives order number 0.
                    cmdList[e.RowIndex].xh = Convert.IsDBNull(e.Value) ? 0 : Convert.ToInt32(e.Value);
                }

                // Any pushed edit, even one that leaves the value the same, marks the data as
                // changed.
                this.DataChangeYn = true;
            }
        }

        #endregion

        #region 工具条事件

        private void Add_ToolStripButton_Click(object sender, EventArgs e)
        {
            Add();
        }

        private void Save_toolStripButton_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        private void Exit_ToolStripButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Del_ToolStripButton_Click(object sender, EventArgs e)
        {
            Delete();
        }

        private void Run_toolStripButton_Click(object sender, EventArgs e)
        {
            RunCommand();
        }
        #endregion
       
        private void exGrid1_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 gives the same result as the run button, using the current row.
            if (e.KeyCode == Keys.F5)
            {
                RunCommand();
            }
        }

        
        /// <summary>
        /// 关闭之前检查数据是否已经保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmCommand_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only when there are unsaved changes; answering No closes without
            // saving.
            if (this.DataChangeYn && MessageBox.Show("数据发生了变化，是否保存数据?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
            {
                // If the duplicate check fails, the close is cancelled so the user can correct the
                // rows.
                e.Cancel = !SaveData();
            }

        }
    }
}
