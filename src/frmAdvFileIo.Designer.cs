namespace MelvaZo
{
    partial class frmAdvFileIo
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdvFileIo));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.AddNum_toolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.Add_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Del_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ReplaceTxt_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.AddFiles_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.Copy_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Move_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Rename_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.NewDir_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.Exit_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.exGrid1 = new exGrid();
            this.Col_OldPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_NewPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolStrip1
            // 
            this.ToolStrip1.AutoSize = false;
            this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddNum_toolStripComboBox,
            this.Add_ToolStripButton,
            this.Del_ToolStripButton,
            this.ReplaceTxt_toolStripButton,
            this.toolStripSeparator1,
            this.AddFiles_toolStripButton,
            this.toolStripSeparator3,
            this.Copy_toolStripButton,
            this.Move_toolStripButton,
            this.Rename_toolStripButton,
            this.NewDir_toolStripButton,
            this.toolStripSeparator2,
            this.Exit_ToolStripButton});
            this.ToolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.ToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ToolStrip1.Name = "ToolStrip1";
            this.ToolStrip1.Size = new System.Drawing.Size(926, 25);
            this.ToolStrip1.TabIndex = 21;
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
            "50",
            "100",
            "200"});
            this.AddNum_toolStripComboBox.Name = "AddNum_toolStripComboBox";
            this.AddNum_toolStripComboBox.Size = new System.Drawing.Size(50, 25);
            this.AddNum_toolStripComboBox.ToolTipText = "选择新增的行数";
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
            this.Add_ToolStripButton.ToolTipText = "新增表格行\u007F";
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
            // ReplaceTxt_toolStripButton
            // 
            this.ReplaceTxt_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ReplaceTxt_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("ReplaceTxt_toolStripButton.Image")));
            this.ReplaceTxt_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ReplaceTxt_toolStripButton.Name = "ReplaceTxt_toolStripButton";
            this.ReplaceTxt_toolStripButton.Size = new System.Drawing.Size(60, 21);
            this.ReplaceTxt_toolStripButton.Text = "文本操作";
            this.ReplaceTxt_toolStripButton.Click += new System.EventHandler(this.ReplaceTxt_toolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // AddFiles_toolStripButton
            // 
            this.AddFiles_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.AddFiles_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("AddFiles_toolStripButton.Image")));
            this.AddFiles_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddFiles_toolStripButton.Name = "AddFiles_toolStripButton";
            this.AddFiles_toolStripButton.Size = new System.Drawing.Size(76, 21);
            this.AddFiles_toolStripButton.Text = "添加文件(&A)";
            this.AddFiles_toolStripButton.ToolTipText = "添加文件路径列表";
            this.AddFiles_toolStripButton.Click += new System.EventHandler(this.AddFiles_toolStripButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 23);
            // 
            // Copy_toolStripButton
            // 
            this.Copy_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Copy_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Copy_toolStripButton.Image")));
            this.Copy_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Copy_toolStripButton.Name = "Copy_toolStripButton";
            this.Copy_toolStripButton.Size = new System.Drawing.Size(52, 21);
            this.Copy_toolStripButton.Text = "复制(&C)";
            this.Copy_toolStripButton.ToolTipText = "批量复制文件";
            this.Copy_toolStripButton.Click += new System.EventHandler(this.Copy_toolStripButton_Click);
            // 
            // Move_toolStripButton
            // 
            this.Move_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Move_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Move_toolStripButton.Image")));
            this.Move_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Move_toolStripButton.Name = "Move_toolStripButton";
            this.Move_toolStripButton.Size = new System.Drawing.Size(56, 21);
            this.Move_toolStripButton.Text = "移动(&M)";
            this.Move_toolStripButton.ToolTipText = "批量移动文件";
            this.Move_toolStripButton.Click += new System.EventHandler(this.Move_toolStripButton_Click);
            // 
            // Rename_toolStripButton
            // 
            this.Rename_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Rename_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Rename_toolStripButton.Image")));
            this.Rename_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Rename_toolStripButton.Name = "Rename_toolStripButton";
            this.Rename_toolStripButton.Size = new System.Drawing.Size(64, 21);
            this.Rename_toolStripButton.Text = "重命名(R)";
            this.Rename_toolStripButton.ToolTipText = "批量重命名文件";
            this.Rename_toolStripButton.Click += new System.EventHandler(this.Rename_toolStripButton_Click);
            // 
            // NewDir_toolStripButton
            // 
            this.NewDir_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.NewDir_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("NewDir_toolStripButton.Image")));
            this.NewDir_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NewDir_toolStripButton.Name = "NewDir_toolStripButton";
            this.NewDir_toolStripButton.Size = new System.Drawing.Size(78, 21);
            this.NewDir_toolStripButton.Text = "新建目录(N)";
            this.NewDir_toolStripButton.ToolTipText = "根据新文件路径批量新建文件夹";
            this.NewDir_toolStripButton.Click += new System.EventHandler(this.NewDir_toolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // Exit_ToolStripButton
            // 
            this.Exit_ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Exit_ToolStripButton.Image")));
            this.Exit_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Exit_ToolStripButton.Name = "Exit_ToolStripButton";
            this.Exit_ToolStripButton.Size = new System.Drawing.Size(68, 21);
            this.Exit_ToolStripButton.Text = "退出(&X)";
            this.Exit_ToolStripButton.Click += new System.EventHandler(this.Exit_ToolStripButton_Click);
            // 
            // exGrid1
            // 
            this.exGrid1.AllowUserToAddRows = false;
            this.exGrid1.AllowUserToDeleteRows = false;
            this.exGrid1.AllowUserToOrderColumns = true;
            this.exGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.exGrid1.ColumnHeadersHeight = 30;
            this.exGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_OldPath,
            this.Col_NewPath,
            this.Col_result});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(178)))), ((int)(((byte)(202)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGrid1.DefaultCellStyle = dataGridViewCellStyle1;
            this.exGrid1.EnableHeadersVisualStyles = false;
            this.exGrid1.ExCanSelectColumnYn = true;
            this.exGrid1.ExCanSortYn = true;
            this.exGrid1.exCheckDataYn = false;
            this.exGrid1.ExDataView = null;
            this.exGrid1.ExFindColValues = null;
            this.exGrid1.ExFindDefColName = "";
            this.exGrid1.HaveDataViewYn = false;
            this.exGrid1.Location = new System.Drawing.Point(0, 28);
            this.exGrid1.Name = "exGrid1";
            this.exGrid1.PasteCheckYn = true;
            this.exGrid1.PasteYn = true;
            this.exGrid1.RowTemplate.Height = 23;
            this.exGrid1.Size = new System.Drawing.Size(926, 541);
            this.exGrid1.TabIndex = 20;
            this.exGrid1.VirtualMode = true;
            this.exGrid1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.exGrid1_CellValueNeeded);
            this.exGrid1.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.exGrid1_CellValuePushed);
            // 
            // Col_OldPath
            // 
            this.Col_OldPath.HeaderText = "原文件路径";
            this.Col_OldPath.MaxInputLength = 1000;
            this.Col_OldPath.Name = "Col_OldPath";
            this.Col_OldPath.Width = 300;
            // 
            // Col_NewPath
            // 
            this.Col_NewPath.HeaderText = "新文件路径";
            this.Col_NewPath.MaxInputLength = 1000;
            this.Col_NewPath.Name = "Col_NewPath";
            this.Col_NewPath.Width = 300;
            // 
            // Col_result
            // 
            this.Col_result.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col_result.HeaderText = "处理结果";
            this.Col_result.Name = "Col_result";
            this.Col_result.ReadOnly = true;
            // 
            // frmAdvFileIo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(926, 568);
            this.Controls.Add(this.exGrid1);
            this.Controls.Add(this.ToolStrip1);
            this.Name = "frmAdvFileIo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "批量处理文件(绝对路径)";
            this.Load += new System.EventHandler(this.frmAdvFileIo_Load);
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private exGrid exGrid1;
        internal System.Windows.Forms.ToolStrip ToolStrip1;
        private System.Windows.Forms.ToolStripButton Exit_ToolStripButton;
        private System.Windows.Forms.ToolStripButton Copy_toolStripButton;
        private System.Windows.Forms.ToolStripButton Move_toolStripButton;
        private System.Windows.Forms.ToolStripButton Rename_toolStripButton;
        private System.Windows.Forms.ToolStripButton NewDir_toolStripButton;
        private System.Windows.Forms.ToolStripButton AddFiles_toolStripButton;
        private System.Windows.Forms.ToolStripComboBox AddNum_toolStripComboBox;
        internal System.Windows.Forms.ToolStripButton Add_ToolStripButton;
        internal System.Windows.Forms.ToolStripButton Del_ToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton ReplaceTxt_toolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_OldPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_NewPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_result;
    }
}
