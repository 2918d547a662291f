/*
 * DataGridView subclass with three additions. Per-column settings in ExColPros filter keystrokes
 * and limit the length in the cell edit box. A right-click on a column header opens a menu that
 * toggles column visibility. Saved styles are applied through the global xmlData.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace MelvaZo
{
    /// <summary>
    /// 程序的表格控件:每列的输入属性(ExColPros)限制单元格编辑框的输入,SetGridStyle 应用保存的表格样式
    /// </summary>
    public class exGrid : DataGridView
    {
        /// <summary> 列的输入属性 </summary>
        public class exColPropertyClass
        {
            /// <summary>
            /// Columns default to free text.
            /// </summary>
            public GridColumnInputType ColumnInputType = GridColumnInputType.TextColumm;
            /// <summary>
            /// 0 or less leaves the edit box's MaxLength unchanged.
            /// </summary>
            public int ColMaxLength;
        }

        /// <summary> 每列一项,与列的顺序相同 </summary>
        public List<exColPropertyClass> ExColPros = new List<exColPropertyClass>();

        public bool ExCanSelectColumnYn { get; set; }
        public bool ExCanSortYn { get; set; }
        public bool exCheckDataYn { get; set; }
        public DataView ExDataView { get; set; }
        public string[] ExFindColValues { get; set; }
        public string ExFindDefColName { get; set; }
        public bool HaveDataViewYn { get; set; }
        public bool PasteCheckYn { get; set; }
        public bool PasteYn { get; set; }

        /// <summary> 应用保存的表格样式 </summary>
        public void SetGridStyle()
        {
            // This needs GlobalClass.MainXml, which Program.LoadData sets up.
            GlobalClass.MainXml.SetGridStyle(this);
        }

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox box = e.Control as TextBox;
            int col = CurrentCell.ColumnIndex;
            if (box != null && col < ExColPros.Count)
            {
                // The grid reuses its editing TextBox, so the handler is removed before being
                // added again to keep a single subscription.
                box.KeyPress -= EditBox_KeyPress;
                if (ExColPros[col].ColMaxLength > 0) box.MaxLength = ExColPros[col].ColMaxLength;
                box.KeyPress += EditBox_KeyPress;
            }
            base.OnEditingControlShowing(e);
        }

        private void EditBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Columns with no ExColPros entry and control keys such as Backspace always pass
            // through.
            if (CurrentCell == null || CurrentCell.ColumnIndex >= ExColPros.Count || char.IsControl(e.KeyChar)) return;
            switch (ExColPros[CurrentCell.ColumnIndex].ColumnInputType)
            {
                case GridColumnInputType.intCol:
                    // Integer columns accept digits only, so no sign can be typed.
                    e.Handled = !char.IsDigit(e.KeyChar);
                    break;
                case GridColumnInputType.Single:
                case GridColumnInputType.Double:
                case GridColumnInputType.Decimal:
                case GridColumnInputType.PercentCol:
                    // Decimal-type columns accept digits and one '.'. With "1.5" already typed, a
                    // second '.' is rejected.
                    e.Handled = !char.IsDigit(e.KeyChar) && !(e.KeyChar == '.' && !((TextBox)sender).Text.Contains("."));
                    break;
            }
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            if (ExCanSelectColumnYn && e.Button == MouseButtons.Right)
            {
                // 右键列标题:显示或隐藏列
                ContextMenuStrip menu = new ContextMenuStrip();
                foreach (DataGridViewColumn col in Columns)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem(col.HeaderText) { Checked = col.Visible, Tag = col };
                    item.Click += (s, a) => { DataGridViewColumn c = (DataGridViewColumn)((ToolStripMenuItem)s).Tag; c.Visible = !c.Visible; };
                    menu.Items.Add(item);
                }
                menu.Show(this, PointToClient(Cursor.Position));
            }
        }
    }
}
