/*
 * Lets the user edit two color-rule lists: file extensions with a color, and file-size ranges in K
 * with a color. Both grids run in virtual mode: init loads the lists from GlobalClass.MainXml and
 * sets each grid's RowCount, CellValueNeeded reads from the lists, and CellValuePushed writes
 * edits back into them. Colors are not cell values; they are shown as cell back colors and changed
 * by double-clicking. The toolbar adds, deletes or saves rows only on the tab that is currently
 * selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using System.Windows.Forms;
using static MelvaZo.xmlData;

namespace MelvaZo
{
    public partial class frmStyleSet : Form
    {
        /// <summary>
        /// Row i of exGrid_Ext is ExtColorLst[i], so the list and the grid's RowCount must change
        /// together.
        /// </summary>
        private List<ExtColor> ExtColorLst;
        /// <summary>
        /// Row i of exGrid_SizeColor is SizeColorLst[i], kept in step with that grid's RowCount the
        /// same way.
        /// </summary>
        private List<FileSizeColor> SizeColorLst;

        public frmStyleSet()
        {
            InitializeComponent();
        }

        private void frmStyleSet_Load(object sender, EventArgs e)
        {
            init();
        }

        private void init()
        {
            // The lists are loaded before RowCount is set, because setting RowCount makes the
            // virtual grids ask for cell values from these lists.
            ExtColorLst = GlobalClass.MainXml.Style_GetExtColor();
            SizeColorLst = GlobalClass.MainXml.Style_GetSizeColor();
            InitGrid();

            exGrid_Ext.RowCount = ExtColorLst.Count;
            exGrid_SizeColor.RowCount = SizeColorLst.Count;
        }

        private void InitGrid()
        {
            exGrid_Ext.SetGridStyle();
            exGrid.exColPropertyClass p;
            // Adds one exColPropertyClass per column, in column order; every column here is
            // treated as text, capped by its MaxInputLength (200 for the extension name).
            foreach (DataGridViewTextBoxColumn col in exGrid_Ext.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                p = new exGrid.exColPropertyClass();
                col.ValueType = typeof(string);
                p.ColumnInputType = GridColumnInputType.TextColumm;
                p.ColMaxLength = col.MaxInputLength;

                exGrid_Ext.ExColPros.Add(p);
            }


            exGrid_SizeColor.SetGridStyle();
            exGrid.exColPropertyClass pp;
            // Every column of the size grid is typed int and capped at 9 characters, including the
            // read-only color column.
            foreach (DataGridViewTextBoxColumn col in exGrid_SizeColor.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                pp = new exGrid.exColPropertyClass();
                col.ValueType = typeof(int);
                pp.ColumnInputType = GridColumnInputType.intCol;
                pp.ColMaxLength = 9;

                exGrid_SizeColor.ExColPros.Add(pp);
            }
        }

        private void AddExtColor()
        {
            // A new row starts with an empty extension and color 0; Color.FromArgb(0) has alpha 0,
            // so the new color cell shows as transparent until a color is picked.
            ExtColorLst.Add(new ExtColor("", 0));
            exGrid_Ext.RowCount += 1;
        }

        private void AddSizeColor()
        {
            SizeColorLst.Add(new FileSizeColor(0, 0, 0));
            exGrid_SizeColor.RowCount += 1;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveData()
        {
            if (tabControl_Style.SelectedTab == tabPage_Ext)
            {//扩展名
                GlobalClass.MainXml.StyleExtColor_Save(ExtColorLst);
            }
            else if (tabControl_Style.SelectedTab == tabPage_FileSize)
            {//文件大小
                GlobalClass.MainXml.StyleSizeColor_Save(SizeColorLst);
            }
        }

        /// <summary>
        /// 删除选择的行
        /// </summary>
        /// <param name="theGrid">被删除行的grid</param>
        /// <param name="lst">要删除的数据集合</param>
        private void Delete<T>(exGrid theGrid, List<T> lst)
        {
            int idx;
            foreach (DataGridViewRow dr in theGrid.SelectedRows)
            {//删除存储的数据
                // The index is read before Rows.Remove because a row that has left the grid no
                // longer reports its former position.
                idx = dr.Index;
                theGrid.Rows.Remove(dr);
                lst.RemoveAt(idx);
            }
        }


        #region 对话框事件监听
        private void exGrid_Ext_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            if (e.ColumnIndex == 0)
            {
                e.Value = ExtColorLst[e.RowIndex].ExtName;
            }
            else if (e.ColumnIndex == 1)
            {
                // Column 1 has no text value; the stored ARGB number is shown as the cell's back
                // color instead.
                Color c = Color.FromArgb(ExtColorLst[e.RowIndex].ColorNum);
                this.exGrid_Ext[e.ColumnIndex, e.RowIndex].Style.BackColor = c;
            }
        }

        private void exGrid_Ext_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // Only column 0 is editable (column 1 is read-only), so any pushed value is the
            // extension name.
            ExtColorLst[e.RowIndex].ExtName = e.Value.ToString();
        }

        private void exGrid_SizeColor_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            if (e.ColumnIndex == 0)
            {
                e.Value = SizeColorLst[e.RowIndex].MinSize.ToString();
            }
            else if (e.ColumnIndex == 1)
            {
                e.Value = SizeColorLst[e.RowIndex].MaxSize.ToString();
            }
            else if (e.ColumnIndex == 2)
            {
                Color c = Color.FromArgb(SizeColorLst[e.RowIndex].ColorNum);
                this.exGrid_SizeColor[e.ColumnIndex, e.RowIndex].Style.BackColor = c;
            }
        }

        private void exGrid_SizeColor_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            int val=0;
            if (e.Value == null)
            {
                val = 0;
            }
            else
            {

                // When TryParse fails, val is set to 0, so text such as "12a" is stored as 0.
                int.TryParse(e.Value.ToString(), out val);
            }

            // Column 2 is read-only and is changed only through the color dialog, so only columns
            // 0 and 1 are handled here.
            if (e.ColumnIndex == 0)
            {
                SizeColorLst[e.RowIndex].MinSize = val;
            }
            else if (e.ColumnIndex == 1)
            {
                SizeColorLst[e.RowIndex].MaxSize = val;
            }
        }

        private void exGrid_Ext_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1 && e.RowIndex >= 0 && exGrid_Ext.CurrentCell != null)
            {
                // The dialog is seeded with the cell's current back color and edits c directly;
                // the new color is stored only when the dialog returns OK.
                myColorClass c = new myColorClass(exGrid_Ext.CurrentCell.Style.BackColor);
                frmColorDialog color = new frmColorDialog();
                color.theColor = c;
                if (color.ShowDialog() == DialogResult.OK)
                {
                    // The new color shows on screen once the grid asks for this cell's value
                    // again, which repaints it from the list.
                    ExtColorLst[e.RowIndex].ColorNum = c.颜色.ToArgb();
                }
                color.Dispose();
            }
        }


        private void exGrid_SizeColor_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2 && e.RowIndex >= 0 && exGrid_SizeColor.CurrentCell != null)
            {
                // Same color-pick flow as the extension grid, using column 2 of the size grid.
                myColorClass c = new myColorClass(exGrid_SizeColor.CurrentCell.Style.BackColor);
                frmColorDialog color = new frmColorDialog();
                color.theColor = c;
                if (color.ShowDialog() == DialogResult.OK)
                {
                    SizeColorLst[e.RowIndex].ColorNum = c.颜色.ToArgb();
                }
                color.Dispose();
            }
        }

        #endregion

        private void Add_ToolStripButton_Click(object sender, EventArgs e)
        {
            if (tabControl_Style.SelectedTab == tabPage_Ext)
            {//扩展名
                AddExtColor();
            }
            else if (tabControl_Style.SelectedTab == tabPage_FileSize)
            {//文件大小
                AddSizeColor();
            }
        }

        private void Save_toolStripButton_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        private void Del_ToolStripButton_Click(object sender, EventArgs e)
        {
            if (tabControl_Style.SelectedTab == tabPage_Ext)
            {//扩展名
                Delete<ExtColor>(exGrid_Ext, ExtColorLst);
            }
            else if (tabControl_Style.SelectedTab == tabPage_FileSize)
            {//文件大小
                Delete<FileSizeColor>(exGrid_SizeColor, SizeColorLst);
            }
        }

        private void Exit_toolStripButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void exGrid_SizeColor_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }





    }
}
