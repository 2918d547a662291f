namespace MelvaZo
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.ToolStripMenuItem MenuItem(string text, System.EventHandler click, System.Windows.Forms.Keys keys = System.Windows.Forms.Keys.None)
        {
            System.Windows.Forms.ToolStripMenuItem item = new System.Windows.Forms.ToolStripMenuItem(text);
            if (click != null) item.Click += click;
            item.ShortcutKeys = keys;
            return item;
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.Path_toolStrip = new System.Windows.Forms.ToolStrip();
            this.Filter_toolStrip = new System.Windows.Forms.ToolStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.exGrid1 = new MelvaZo.exGrid();
            this.Path_comboBox = new System.Windows.Forms.ToolStripComboBox();
            this.Ext_comboBox = new System.Windows.Forms.ToolStripComboBox();
            this.Logic_comboBox = new System.Windows.Forms.ToolStripComboBox();
            this.FileType_comboBox = new System.Windows.Forms.ToolStripComboBox();
            this.NameFilter_textBox = new System.Windows.Forms.ToolStripTextBox();
            this.ShowExt_checkBox = new System.Windows.Forms.ToolStripButton("显示扩展名") { CheckOnClick = true, Checked = true };
            this.ShowChild_checkBox = new System.Windows.Forms.ToolStripButton("显示子文件夹") { CheckOnClick = true };
            this.KeepHistory_checkBox = new System.Windows.Forms.ToolStripButton("保存改名历史") { CheckOnClick = true, Checked = true };
            this.Count_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.Mft_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.Favorites_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem("收藏夹(&V)");
            this.SetTag_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem("给选中的文件加标签");
            this.ClearTag_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem("去掉选中文件的标签");
            this.TagFilter_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem("标签过滤");
            ((System.ComponentModel.ISupportInitialize)(this.exGrid1)).BeginInit();
            this.SuspendLayout();
            //
            // menuStrip1
            //
            System.Windows.Forms.ToolStripMenuItem file = new System.Windows.Forms.ToolStripMenuItem("文件(&F)");
            file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                MenuItem("新建文件夹...", this.NewDirs_ToolStripMenuItem_Click),
                MenuItem("复制(Ctrl+C)", this.Copy_ToolStripMenuItem_Click),
                MenuItem("剪切(Ctrl+X)", this.Cut_ToolStripMenuItem_Click),
                MenuItem("粘贴(Ctrl+V)", this.Paste_ToolStripMenuItem_Click),
                MenuItem("只粘贴文件夹", this.PasteDirs_ToolStripMenuItem_Click),
                MenuItem("移动到...", this.Move_ToolStripMenuItem_Click),
                MenuItem("删除(Del)", this.Delete_ToolStripMenuItem_Click),
                MenuItem("永久删除(Shift+Del)", this.DeleteForever_ToolStripMenuItem_Click),
                new System.Windows.Forms.ToolStripSeparator(),
                MenuItem("退出(&X)", this.Exit_ToolStripMenuItem_Click) });
            System.Windows.Forms.ToolStripMenuItem edit = new System.Windows.Forms.ToolStripMenuItem("改名(&R)");
            edit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                MenuItem("执行改名", this.Rename_ToolStripMenuItem_Click, System.Windows.Forms.Keys.F2),
                MenuItem("替换/插入文本...", this.Replace_ToolStripMenuItem_Click),
                MenuItem("改名历史记录...", this.History_ToolStripMenuItem_Click) });
            System.Windows.Forms.ToolStripMenuItem filterMenu = new System.Windows.Forms.ToolStripMenuItem("过滤(&L)");
            filterMenu.DropDownItems.Add(MenuItem("高级过滤...", this.AdvFilter_ToolStripMenuItem_Click));
            this.Favorites_ToolStripMenuItem.DropDownItems.Add(MenuItem("收藏当前文件夹...", this.AddFavorites_ToolStripMenuItem_Click));
            this.Favorites_ToolStripMenuItem.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            System.Windows.Forms.ToolStripMenuItem tag = new System.Windows.Forms.ToolStripMenuItem("标签(&T)");
            tag.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { MenuItem("标签设置...", this.Tag_ToolStripMenuItem_Click), this.SetTag_ToolStripMenuItem, this.ClearTag_ToolStripMenuItem, this.TagFilter_ToolStripMenuItem });
            this.Tools_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem("工具(&O)");
            this.Tools_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                MenuItem("预览", this.Preview_ToolStripMenuItem_Click, System.Windows.Forms.Keys.F3),
                MenuItem("图片另存为...", this.SaveAsPic_ToolStripMenuItem_Click),
                MenuItem("查找文件内容...", this.FindContent_ToolStripMenuItem_Click),
                new System.Windows.Forms.ToolStripSeparator(),
                MenuItem("批量文件操作...", this.AdvFileIo_ToolStripMenuItem_Click),
                MenuItem("文件属性...", this.FileAttributes_ToolStripMenuItem_Click),
                MenuItem("文件夹备份...", this.FileBackup_ToolStripMenuItem_Click),
                MenuItem("备用数据流...", this.AdsFiles_ToolStripMenuItem_Click),
                MenuItem("常用命令...", this.Command_ToolStripMenuItem_Click) });
            this.Tools_ToolStripMenuItem.DropDownItems.Add(MenuItem("列表样式...", this.Style_ToolStripMenuItem_Click));
            this.Tools_ToolStripMenuItem.DropDownItems.Add(MenuItem("列表字体...", this.Font_ToolStripMenuItem_Click));
            this.File_ToolStripMenuItem = file;
            this.Edit_ToolStripMenuItem = edit;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { file, edit, filterMenu, this.Favorites_ToolStripMenuItem, tag, this.Tools_ToolStripMenuItem });
            //
            // Path_toolStrip
            //
            this.Path_comboBox.AutoSize = false;
            this.Path_comboBox.Width = 600;
            this.Path_comboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Path_comboBox_KeyDown);
            this.Path_comboBox.ComboBox.SelectionChangeCommitted += new System.EventHandler(this.Go_toolStripButton_Click);
            this.Path_toolStrip.Items.Add(new System.Windows.Forms.ToolStripButton("上级", null, this.Up_toolStripButton_Click));
            this.Path_toolStrip.Items.Add(this.Path_comboBox);
            this.Path_toolStrip.Items.Add(new System.Windows.Forms.ToolStripButton("转到", null, this.Go_toolStripButton_Click));
            this.Path_toolStrip.Items.Add(new System.Windows.Forms.ToolStripButton("刷新", null, this.Refresh_toolStripButton_Click));
            //
            // Filter_toolStrip
            //
            this.ShowExt_checkBox.CheckedChanged += new System.EventHandler(this.ShowExt_checkBox_CheckedChanged);
            this.ShowChild_checkBox.CheckedChanged += new System.EventHandler(this.Filter_Changed);
            this.Ext_comboBox.Width = 70;
            this.Ext_comboBox.SelectedIndexChanged += new System.EventHandler(this.Filter_Changed);
            this.Ext_comboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Ext_comboBox_KeyDown);
            this.Logic_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Logic_comboBox.Items.AddRange(new object[] { "包含", "等于", "开始于", "结束于", "正则表达式" });
            this.Logic_comboBox.SelectedIndexChanged += new System.EventHandler(this.Filter_Changed);
            this.NameFilter_textBox.TextBox.MinimumSize = new System.Drawing.Size(120, 0);
            this.NameFilter_textBox.KeyDown += (s, a) => { if (a.KeyCode == System.Windows.Forms.Keys.Enter) this.RefreshList(); };
            this.FileType_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FileType_comboBox.SelectedIndexChanged += new System.EventHandler(this.Filter_Changed);
            this.Logic_comboBox.Width = 90;
            this.Filter_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.ShowExt_checkBox, this.ShowChild_checkBox, this.KeepHistory_checkBox, new System.Windows.Forms.ToolStripSeparator(),
                new System.Windows.Forms.ToolStripLabel("扩展名"), this.Ext_comboBox, new System.Windows.Forms.ToolStripLabel("名称"), this.Logic_comboBox, this.NameFilter_textBox,
                new System.Windows.Forms.ToolStripLabel("类型"), this.FileType_comboBox });
            //
            // statusStrip1
            //
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.Count_toolStripStatusLabel, this.Mft_toolStripStatusLabel });
            //
            // exGrid1
            //
            this.exGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exGrid1.VirtualMode = true;
            this.exGrid1.AllowUserToAddRows = false;
            this.exGrid1.AllowUserToDeleteRows = false;
            this.exGrid1.RowHeadersWidth = 24;
            this.exGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exGrid1.ExCanSelectColumnYn = true;
            this.exGrid1.Name = "exGrid1";
            this.exGrid1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.exGrid1_CellValueNeeded);
            this.exGrid1.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.exGrid1_CellValuePushed);
            this.exGrid1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.exGrid1_CellFormatting);
            this.exGrid1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.exGrid1_ColumnHeaderMouseClick);
            this.exGrid1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGrid1_CellDoubleClick);
            //
            // frmMain
            //
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.exGrid1);
            this.Controls.Add(this.Filter_toolStrip);
            this.Controls.Add(this.Path_toolStrip);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.KeyPreview = true;
            this.Name = "frmMain";
            this.Text = "文件管理";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.exGrid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStrip Path_toolStrip;
        private System.Windows.Forms.ToolStrip Filter_toolStrip;
        private System.Windows.Forms.StatusStrip statusStrip1;
        internal MelvaZo.exGrid exGrid1;
        internal System.Windows.Forms.ToolStripComboBox Path_comboBox;
        internal System.Windows.Forms.ToolStripComboBox Ext_comboBox;
        internal System.Windows.Forms.ToolStripComboBox Logic_comboBox;
        internal System.Windows.Forms.ToolStripComboBox FileType_comboBox;
        internal System.Windows.Forms.ToolStripTextBox NameFilter_textBox;
        internal System.Windows.Forms.ToolStripButton ShowExt_checkBox;
        internal System.Windows.Forms.ToolStripButton ShowChild_checkBox;
        internal System.Windows.Forms.ToolStripButton KeepHistory_checkBox;
        internal System.Windows.Forms.ToolStripStatusLabel Count_toolStripStatusLabel;
        internal System.Windows.Forms.ToolStripStatusLabel Mft_toolStripStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem File_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Edit_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Tools_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Favorites_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SetTag_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ClearTag_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TagFilter_ToolStripMenuItem;
    }
}
