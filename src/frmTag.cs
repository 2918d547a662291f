/*
 * Edits a tree of file tags loaded from the main XML store: the tree view shows the hierarchy, and
 * a virtual-mode grid shows and edits the direct children of the selected node. Selecting a node
 * walks down from the root by child index and points currentLst at that node's child list inside
 * BaseTagLst, so grid edits, adds and deletes change the shared structure in place. For that to
 * work, tree child positions, grid rows and list positions must stay aligned. Usage counts built
 * from file records block adding children under a used tag and deleting a used tag. Saving writes
 * all of BaseTagLst, and closing after a save rebuilds the global tag-name dictionary.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static MelvaZo.xmlData;

namespace MelvaZo
{
    public partial class frmTag : Form
    {

        private List<xmlData.TagInfoClass> BaseTagLst;//原始基础数据
        /// <summary>
        /// Refers to one ChildLst inside BaseTagLst (or to BaseTagLst itself for the root), not a
        /// separate list.
        /// </summary>
        private List<TagInfoClass> currentLst;
        /// <summary>
        /// Set by adds, deletes and name-column edits, and cleared by SaveData; it decides whether
        /// closing asks to save.
        /// </summary>
        private bool DataChangeYn;
        /// <summary>
        /// Stays true after any save, so closing rebuilds the global tag-name dictionary.
        /// </summary>
        private bool SaveYn;
        /// <summary>
        /// Scratch set that GetTagId refills on each call.
        /// </summary>
        private HashSet<short> ids;
        /// <summary>
        /// Maps a tag id to the number of file records that list it.
        /// </summary>
        private Dictionary<short, int> MainTagUseCountDicts = new Dictionary<short, int>();

        public frmTag()
        {
            InitializeComponent();
        }

        private void frmTag_Load(object sender, EventArgs e)
        {
            init();
        }

        /// <summary>
        /// BaseTagLst must be loaded before FillTree reads it, and the image is added so that index
        /// 0, used by every tree node, exists.
        /// </summary>
        private void init()
        {
            this.Icon = MelvaZo.Properties.Resources.jaltetor;
            BaseTagLst = GlobalClass.MainXml.FileTag_GetInfos();
            imageList1.Images.Add(global::MelvaZo.Properties.Resources.add);
            InitGrid();
            FillTree();
            FillTagUseCount();
            // Index 0 selects "1", so a plain Add click adds one tag.
            AddNum_toolStripComboBox.SelectedIndex = 0;
        }


        /// <summary>
        /// Adds one exColPropertyClass per grid column, in column order, copying each column's
        /// MaxInputLength (100 for the name, 500 for the description).
        /// </summary>
        private void InitGrid()
        {
            exGrid_Tag.SetGridStyle();
            foreach (DataGridViewTextBoxColumn Col in exGrid_Tag.Columns)
            {
                Col.SortMode = DataGridViewColumnSortMode.NotSortable;
                exGrid.exColPropertyClass ExColPro = new exGrid.exColPropertyClass();
                Col.ValueType = typeof(string);
                ExColPro.ColumnInputType = GridColumnInputType.TextColumm;
                ExColPro.ColMaxLength = Col.MaxInputLength;
                exGrid_Tag.ExColPros.Add(ExColPro);
            }
        }
        /// <summary>
        /// 填充树
        /// </summary>
        private void FillTree()
        {
            TagTreeView.BeginUpdate();
            TagTreeView.Nodes.Clear();
            //生成根节点
            TreeNode FirstNode = TagTreeView.Nodes.Add("0", "根节点");

            FillNodeTree(BaseTagLst, FirstNode);
            // 所有节点全部展开
            FirstNode.ExpandAll();
            TagTreeView.EndUpdate();
        }
        /// <summary>
        /// 填充树
        /// </summary>
        /// <param name="infos"></param>
        /// <param name="theNode"></param>
        private void FillNodeTree(List<TagInfoClass> infos, TreeNode theNode)
        {
            TreeNode ChildNode;
            foreach (TagInfoClass ti in infos)
            {
                // The node key is the tag id as text, and nodes are added in list order, which
                // GetNodeDataLst and Delete depend on.
                ChildNode = theNode.Nodes.Add(ti.tagId.ToString(), ti.Name, 0);

                FillNodeTree(ti.ChildLst, ChildNode);
            }
        }
        /// <summary>
        /// 根据文件记录统计出每个标签的使用次数
        /// </summary>
        private void FillTagUseCount()
        {
            // A tag listed twice in one record counts twice; for example, records {1,2} and {2}
            // give 1→1 and 2→2.
            MainTagUseCountDicts = new Dictionary<short, int>();
            foreach (FileDateTimeTagStruct info in GlobalClass.MainTagMftIdDicts.Values)
            {
                foreach (short tagId in info.tagLst)
                {
                    if (MainTagUseCountDicts.ContainsKey(tagId))
                    {
                        MainTagUseCountDicts[tagId]++;
                    }
                    else
                    {
                        MainTagUseCountDicts.Add(tagId, 1);
                    }
                }
            }
        }
        /// <summary>
        /// 新增Tags
        /// </summary>
        /// <param name="n">新增个数</param>
        private void Add(int n)
        {
            if (TagTreeView.SelectedNode == null) { return; }

            short sParentId = Convert.ToInt16(TagTreeView.SelectedNode.Name);
            int i = 0;
            // Any usage entry for the parent tag stops the add.
            if (MainTagUseCountDicts.TryGetValue(sParentId, out i))
            {
                MessageBox.Show("当前标签被 " + i.ToString() + " 个文件引用，无法添加子标签！", "提示",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;

            }
            for (int k = 0; k < n; k++)
            {
                // GetTagId rescans BaseTagLst on every pass, and the tag added on the previous
                // pass is already inside it through currentLst, so adding 5 tags yields 5 distinct
                // ids.
                short r = GetTagId();
                TagInfoClass ti = new TagInfoClass("新标签", "", r, new List<TagInfoClass>());
                currentLst.Add(ti);

                TreeNode node = TagTreeView.SelectedNode.Nodes.Add(r.ToString(), "新标签", 0);
                TagTreeView.TopNode = node;

            }
            TagTreeView.SelectedNode.Expand();
            // Growing RowCount makes the virtual grid fetch the new rows through CellValueNeeded.
            exGrid_Tag.RowCount += n;
            exGrid_Tag.FirstDisplayedScrollingRowIndex = exGrid_Tag.RowCount - 1;
            DataChangeYn = true;
        }

        private void Delete()
        {
            List<string> sErrInfoLst = new List<string>();
            // Works from the last row upward so that removing row i does not shift the rows still
            // to be checked.
            for (int i = exGrid_Tag.RowCount - 1; i >= 0; i--)
            {
                if (exGrid_Tag.Rows[i].Selected)
                {
                    DataGridViewRow Row = exGrid_Tag.Rows[i];
                    //删除
                    int cout = 0;
                    string sErrInfo = "";
                    // The count is looked up by the tag id at the same index as the grid row.
                    if (MainTagUseCountDicts.TryGetValue(currentLst[i].tagId, out cout))
                    {
                        if (cout > 0)
                        {
                            sErrInfo = "标签:" + Row.Cells[0].Value.ToString() + " 被 " + cout.ToString() + " 个文件引用，请移除引用后再删除此标签！";
                            sErrInfoLst.Add(sErrInfo);
                        }
                    }
                    //如果无错误则删除
                    if (sErrInfo == "")
                    {
                        // The grid row, the list item and the tree child at index i are removed
                        // together to keep them aligned.
                        exGrid_Tag.Rows.RemoveAt(i);
                        currentLst.RemoveAt(i);
                        TagTreeView.SelectedNode.Nodes.RemoveAt(i);
                        DataChangeYn = true;
                    }

                }


            }
            //遍历后如果有错误，则现实错误
            CommClass.ShowErrForm(sErrInfoLst);
        }

        private void SaveData()
        {
            // Saves the whole tree, including edits made through currentLst.
            SaveYn = true;
            GlobalClass.MainXml.FileTag_SaveInfo(BaseTagLst);
            DataChangeYn = false;
        }

        private void ShowGridData()
        {
            exGrid_Tag.RowCount = currentLst.Count;
        }

        private short GetTagId()
        {
            // Returns the lowest unused id from 1 upward; for example, ids {1,2,4} give 3. It
            // returns 0 when ids 1 to 32221 are all taken.
            ids = new HashSet<short>();
            GetTagIdX(BaseTagLst);
            for (short i = 1; i < 32222; i++)
            {
                if (!ids.Contains(i))
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// Collects every tag id at all depths into ids.
        /// </summary>
        private void GetTagIdX(List<TagInfoClass> tagLst)
        {
            foreach (TagInfoClass ti in tagLst)
            {
                ids.Add(ti.tagId);
                if (ti.ChildLst != null && ti.ChildLst.Count > 0)
                {
                    GetTagIdX(ti.ChildLst);
                }
            }
        }

        private void exGrid_Tag_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                switch (e.ColumnIndex)
                {
                    case 0:
                        // Column 0 shows the tag name and column 1 shows DataValue, the
                        // description.
                        e.Value = currentLst[e.RowIndex].Name;
                        break;

                    case 1:
                        e.Value = currentLst[e.RowIndex].DataValue;
                        break;
                }
            }
        }

        private void exGrid_Tag_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                switch (e.ColumnIndex)
                {
                    case 0:
                        // Writes the edit straight into the list item, which is part of
                        // BaseTagLst.
                        currentLst[e.RowIndex].Name = e.Value.ToString();
                        break;

                    case 1:
                        currentLst[e.RowIndex].DataValue = e.Value.ToString();
                        break;
                }
            }

        }

        /// <summary>
        /// Recurses to the root first, then indexes down one level per node. For example, a node at
        /// index 0 under root child 1 resolves to BaseTagLst[1].ChildLst[0].ChildLst.
        /// </summary>
        private void GetNodeDataLst(TreeNode theNode)
        {
            if (theNode.Parent == null)
            {
                currentLst = BaseTagLst;
                return;
            }
            GetNodeDataLst(theNode.Parent);
            currentLst = currentLst[theNode.Index].ChildLst;
        }

        private void exGrid_Tag_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                // Mirrors the new name onto the tree child at the same index.
                TagTreeView.SelectedNode.Nodes[e.RowIndex].Text = exGrid_Tag[e.ColumnIndex, e.RowIndex].Value.ToString();
                DataChangeYn = true;
            }
        }

        private void Add_ToolStripButton_Click(object sender, EventArgs e)
        {
            // Every combo entry is numeric, so the parse succeeds.
            int AddNum = Convert.ToInt32(AddNum_toolStripComboBox.Text);
            Add(AddNum);
        }

        private void Save_toolStripButton_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        private void TagTreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Clearing the rows before currentLst is switched drops rows that belong to the
            // previous list; a null ChildLst gives an empty grid.
            exGrid_Tag.RowCount = 0;
            GetNodeDataLst(e.Node);
            exGrid_Tag.RowCount = currentLst == null ? 0 : currentLst.Count;
        }

        private void frmTag_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DataChangeYn)
            {
                // Prompts only when there are unsaved changes.
                if (MessageBox.Show("数据发生了变化，是否保存数据?", "提示",
        MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    SaveData();
                }
            }
            if (SaveYn)
            {
                // The dictionary is replaced and refilled from the edited tree so that other code
                // sees the new names.
                GlobalClass.MainTagNameDicts = new Dictionary<short, string>();
                GlobalClass.MainXml.FillTagDict(BaseTagLst);
            }
        }

        private void Del_ToolStripButton_Click(object sender, EventArgs e)
        {
            Delete();
        }

        private void Exit_toolStripButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
