namespace MelvaZo
{
    partial class frmTag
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox_Tree = new System.Windows.Forms.GroupBox();
            this.TagTreeView = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.AddNum_toolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.Add_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Del_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Save_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Exit_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.exGrid_Tag = new exGrid();
            this.Col_TagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Bz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox_Tree.SuspendLayout();
            this.ToolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid_Tag)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_Tree
            // 
            this.groupBox_Tree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox_Tree.Controls.Add(this.TagTreeView);
            this.groupBox_Tree.Location = new System.Drawing.Point(3, 29);
            this.groupBox_Tree.Name = "groupBox_Tree";
            this.groupBox_Tree.Size = new System.Drawing.Size(212, 420);
            this.groupBox_Tree.TabIndex = 8;
            this.groupBox_Tree.TabStop = false;
            this.groupBox_Tree.Text = "标签树";
            // 
            // TagTreeView
            // 
            this.TagTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TagTreeView.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TagTreeView.FullRowSelect = true;
            this.TagTreeView.HideSelection = false;
            this.TagTreeView.ImageIndex = 0;
            this.TagTreeView.ImageList = this.imageList1;
            this.TagTreeView.Location = new System.Drawing.Point(3, 17);
            this.TagTreeView.Name = "TagTreeView";
            this.TagTreeView.SelectedImageIndex = 0;
            this.TagTreeView.Size = new System.Drawing.Size(206, 400);
            this.TagTreeView.TabIndex = 0;
            this.TagTreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.TagTreeView_BeforeSelect);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ToolStrip1
            // 
            this.ToolStrip1.AutoSize = false;
            this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddNum_toolStripComboBox,
            this.Add_ToolStripButton,
            this.Del_ToolStripButton,
            this.Save_toolStripButton,
            this.Exit_toolStripButton});
            this.ToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ToolStrip1.Name = "ToolStrip1";
            this.ToolStrip1.Size = new System.Drawing.Size(608, 25);
            this.ToolStrip1.TabIndex = 10;
            this.ToolStrip1.Text = "ToolStrip1";
            // 
            // AddNum_toolStripComboBox
            // 
            this.AddNum_toolStripComboBox.AutoSize = false;
            this.AddNum_toolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AddNum_toolStripComboBox.DropDownWidth = 50;
            this.AddNum_toolStripComboBox.Items.AddRange(new object[] {
            "1",
            "5",
            "10",
            "20",
            "50"});
            this.AddNum_toolStripComboBox.Name = "AddNum_toolStripComboBox";
            this.AddNum_toolStripComboBox.Size = new System.Drawing.Size(50, 25);
            // 
            // Add_ToolStripButton
            // 
            this.Add_ToolStripButton.AutoSize = false;
            this.Add_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Add_ToolStripButton.Font = new System.Drawing.Font("Wingdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.Add_ToolStripButton.ForeColor = System.Drawing.Color.Magenta;
            this.Add_ToolStripButton.Image = global::MelvaZo.Properties.Resources.add;
            this.Add_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Add_ToolStripButton.Name = "Add_ToolStripButton";
            this.Add_ToolStripButton.Size = new System.Drawing.Size(30, 25);
            this.Add_ToolStripButton.Text = "2";
            this.Add_ToolStripButton.ToolTipText = "新增";
            this.Add_ToolStripButton.Click += new System.EventHandler(this.Add_ToolStripButton_Click);
            // 
            // Del_ToolStripButton
            // 
            this.Del_ToolStripButton.AutoSize = false;
            this.Del_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Del_ToolStripButton.Font = new System.Drawing.Font("Webdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.Del_ToolStripButton.ForeColor = System.Drawing.Color.Red;
            this.Del_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Del_ToolStripButton.Name = "Del_ToolStripButton";
            this.Del_ToolStripButton.Size = new System.Drawing.Size(30, 25);
            this.Del_ToolStripButton.Text = "r";
            this.Del_ToolStripButton.ToolTipText = "删除所选的行";
            this.Del_ToolStripButton.Click += new System.EventHandler(this.Del_ToolStripButton_Click);
            // 
            // Save_toolStripButton
            // 
            this.Save_toolStripButton.AutoSize = false;
            this.Save_toolStripButton.Font = new System.Drawing.Font("Wingdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.Save_toolStripButton.ForeColor = System.Drawing.Color.Sienna;
            this.Save_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Save_toolStripButton.Name = "Save_toolStripButton";
            this.Save_toolStripButton.Size = new System.Drawing.Size(30, 25);
            this.Save_toolStripButton.Text = "<";
            this.Save_toolStripButton.ToolTipText = "保存数据";
            this.Save_toolStripButton.Click += new System.EventHandler(this.Save_toolStripButton_Click);
            // 
            // Exit_toolStripButton
            // 
            this.Exit_toolStripButton.AutoSize = false;
            this.Exit_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Exit_toolStripButton.Font = new System.Drawing.Font("Wingdings 3", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.Exit_toolStripButton.ForeColor = System.Drawing.Color.Fuchsia;
            this.Exit_toolStripButton.Image = global::MelvaZo.Properties.Resources.exitPng;
            this.Exit_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Exit_toolStripButton.Name = "Exit_toolStripButton";
            this.Exit_toolStripButton.Size = new System.Drawing.Size(30, 25);
            this.Exit_toolStripButton.Text = "R";
            this.Exit_toolStripButton.ToolTipText = "退出";
            this.Exit_toolStripButton.Click += new System.EventHandler(this.Exit_toolStripButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.exGrid_Tag);
            this.groupBox1.Location = new System.Drawing.Point(218, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(390, 424);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "子标签";
            // 
            // exGrid_Tag
            // 
            this.exGrid_Tag.AllowUserToAddRows = false;
            this.exGrid_Tag.AllowUserToDeleteRows = false;
            this.exGrid_Tag.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exGrid_Tag.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_TagName,
            this.Col_Bz});
            this.exGrid_Tag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exGrid_Tag.EnableHeadersVisualStyles = false;
            this.exGrid_Tag.ExCanSelectColumnYn = true;
            this.exGrid_Tag.ExCanSortYn = false;
            this.exGrid_Tag.exCheckDataYn = false;
            this.exGrid_Tag.ExDataView = null;
            this.exGrid_Tag.ExFindColValues = null;
            this.exGrid_Tag.ExFindDefColName = "";
            this.exGrid_Tag.HaveDataViewYn = false;
            this.exGrid_Tag.Location = new System.Drawing.Point(3, 17);
            this.exGrid_Tag.Name = "exGrid_Tag";
            this.exGrid_Tag.PasteCheckYn = true;
            this.exGrid_Tag.PasteYn = true;
            this.exGrid_Tag.RowTemplate.Height = 23;
            this.exGrid_Tag.Size = new System.Drawing.Size(384, 404);
            this.exGrid_Tag.TabIndex = 10;
            this.exGrid_Tag.VirtualMode = true;
            this.exGrid_Tag.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGrid_Tag_CellValueChanged);
            this.exGrid_Tag.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.exGrid_Tag_CellValueNeeded);
            this.exGrid_Tag.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.exGrid_Tag_CellValuePushed);
            // 
            // Col_TagName
            // 
            this.Col_TagName.HeaderText = "名称";
            this.Col_TagName.MaxInputLength = 100;
            this.Col_TagName.Name = "Col_TagName";
            this.Col_TagName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_TagName.Width = 150;
            // 
            // Col_Bz
            // 
            this.Col_Bz.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col_Bz.HeaderText = "说明";
            this.Col_Bz.MaxInputLength = 500;
            this.Col_Bz.Name = "Col_Bz";
            this.Col_Bz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // frmTag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(608, 449);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ToolStrip1);
            this.Controls.Add(this.groupBox_Tree);
            this.Name = "frmTag";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "文件标签";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTag_FormClosing);
            this.Load += new System.EventHandler(this.frmTag_Load);
            this.groupBox_Tree.ResumeLayout(false);
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exGrid_Tag)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox_Tree;
        private System.Windows.Forms.TreeView TagTreeView;
        internal System.Windows.Forms.ToolStrip ToolStrip1;
        private System.Windows.Forms.ToolStripComboBox AddNum_toolStripComboBox;
        internal System.Windows.Forms.ToolStripButton Add_ToolStripButton;
        internal System.Windows.Forms.ToolStripButton Del_ToolStripButton;
        internal System.Windows.Forms.ToolStripButton Save_toolStripButton;
        private System.Windows.Forms.ToolStripButton Exit_toolStripButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private exGrid exGrid_Tag;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_TagName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Bz;
        private System.Windows.Forms.ImageList imageList1;
    }
}
