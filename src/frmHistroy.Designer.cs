namespace MelvaZo
{
    partial class frmHistroy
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
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.DateToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.DelToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Restore_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Exit_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Clear_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.exGrid1 = new exGrid();
            this.ReNameDate_Col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_OldFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_NewFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Path = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.AutoSize = false;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(56, 22);
            this.toolStripLabel1.Text = "改名日期";
            // 
            // DateToolStripComboBox
            // 
            this.DateToolStripComboBox.AutoSize = false;
            this.DateToolStripComboBox.DropDownHeight = 160;
            this.DateToolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DateToolStripComboBox.DropDownWidth = 120;
            this.DateToolStripComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.DateToolStripComboBox.IntegralHeight = false;
            this.DateToolStripComboBox.Name = "DateToolStripComboBox";
            this.DateToolStripComboBox.Size = new System.Drawing.Size(100, 25);
            this.DateToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.DateToolStripComboBox_SelectedIndexChanged);
            // 
            // DelToolStripButton
            // 
            this.DelToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.DelToolStripButton.Font = new System.Drawing.Font("Webdings", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.DelToolStripButton.ForeColor = System.Drawing.Color.Red;
            this.DelToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DelToolStripButton.Name = "DelToolStripButton";
            this.DelToolStripButton.Size = new System.Drawing.Size(27, 24);
            this.DelToolStripButton.Text = "r";
            this.DelToolStripButton.ToolTipText = "删除改名历史(不会删除文件)";
            this.DelToolStripButton.Click += new System.EventHandler(this.DelToolStripButton_Click);
            // 
            // Restore_toolStripButton
            // 
            this.Restore_toolStripButton.Image = global::MelvaZo.Properties.Resources.EditTableHS;
            this.Restore_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Restore_toolStripButton.Name = "Restore_toolStripButton";
            this.Restore_toolStripButton.Size = new System.Drawing.Size(76, 21);
            this.Restore_toolStripButton.Text = "恢复原名";
            this.Restore_toolStripButton.ToolTipText = "删除所选的行，不会删除文件";
            this.Restore_toolStripButton.Click += new System.EventHandler(this.Restore_toolStripButton_Click);
            // 
            // Exit_ToolStripButton
            // 
            this.Exit_ToolStripButton.Image = global::MelvaZo.Properties.Resources.exitPng;
            this.Exit_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Exit_ToolStripButton.Name = "Exit_ToolStripButton";
            this.Exit_ToolStripButton.Size = new System.Drawing.Size(68, 21);
            this.Exit_ToolStripButton.Text = "退出(&X)";
            this.Exit_ToolStripButton.Click += new System.EventHandler(this.Exit_ToolStripButton_Click);
            // 
            // ToolStrip1
            // 
            this.ToolStrip1.AutoSize = false;
            this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.DateToolStripComboBox,
            this.Clear_ToolStripButton,
            this.DelToolStripButton,
            this.Restore_toolStripButton,
            this.Exit_ToolStripButton});
            this.ToolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.ToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ToolStrip1.Name = "ToolStrip1";
            this.ToolStrip1.Size = new System.Drawing.Size(869, 25);
            this.ToolStrip1.TabIndex = 18;
            this.ToolStrip1.Text = "ToolStrip1";
            // 
            // Clear_ToolStripButton
            // 
            this.Clear_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Clear_ToolStripButton.Name = "Clear_ToolStripButton";
            this.Clear_ToolStripButton.Size = new System.Drawing.Size(60, 21);
            this.Clear_ToolStripButton.Text = "清空历史";
            this.Clear_ToolStripButton.ToolTipText = "清空所有改名历史记录";
            this.Clear_ToolStripButton.Click += new System.EventHandler(this.Clear_ToolStripButton_Click);
            // 
            // exGrid1
            // 
            this.exGrid1.AllowUserToAddRows = false;
            this.exGrid1.AllowUserToDeleteRows = false;
            this.exGrid1.AllowUserToOrderColumns = true;
            this.exGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.exGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ReNameDate_Col,
            this.Col_OldFileName,
            this.Col_NewFileName,
            this.Col_Path});
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(178)))), ((int)(((byte)(202)))));
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGrid1.DefaultCellStyle = cellStyle;
            this.exGrid1.EnableHeadersVisualStyles = false;
            this.exGrid1.ExCanSelectColumnYn = true;
            this.exGrid1.ExCanSortYn = true;
            this.exGrid1.exCheckDataYn = false;
            this.exGrid1.ExDataView = null;
            this.exGrid1.ExFindColValues = null;
            this.exGrid1.ExFindDefColName = "OldFileName";
            this.exGrid1.HaveDataViewYn = false;
            this.exGrid1.Location = new System.Drawing.Point(2, 30);
            this.exGrid1.Name = "exGrid1";
            this.exGrid1.PasteCheckYn = true;
            this.exGrid1.PasteYn = true;
            this.exGrid1.ReadOnly = true;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(178)))), ((int)(((byte)(202)))));
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid1.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.exGrid1.RowTemplate.Height = 23;
            this.exGrid1.Size = new System.Drawing.Size(867, 503);
            this.exGrid1.TabIndex = 17;
            this.exGrid1.VirtualMode = true;
            this.exGrid1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGrid1_CellDoubleClick);
            this.exGrid1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.exGrid1_CellValueNeeded);
            // 
            // ReNameDate_Col
            // 
            this.ReNameDate_Col.DataPropertyName = "ReNameDate";
            this.ReNameDate_Col.HeaderText = "修改日期";
            this.ReNameDate_Col.Name = "ReNameDate_Col";
            this.ReNameDate_Col.ReadOnly = true;
            this.ReNameDate_Col.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ReNameDate_Col.Width = 150;
            // 
            // Col_OldFileName
            // 
            this.Col_OldFileName.DataPropertyName = "OldFileName";
            this.Col_OldFileName.HeaderText = "原文件名称";
            this.Col_OldFileName.Name = "Col_OldFileName";
            this.Col_OldFileName.ReadOnly = true;
            this.Col_OldFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_OldFileName.Width = 150;
            // 
            // Col_NewFileName
            // 
            this.Col_NewFileName.DataPropertyName = "NewFileName";
            this.Col_NewFileName.HeaderText = "现文件名称";
            this.Col_NewFileName.Name = "Col_NewFileName";
            this.Col_NewFileName.ReadOnly = true;
            this.Col_NewFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_NewFileName.Width = 150;
            // 
            // Col_Path
            // 
            this.Col_Path.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col_Path.DataPropertyName = "dir";
            this.Col_Path.HeaderText = "文件路径";
            this.Col_Path.Name = "Col_Path";
            this.Col_Path.ReadOnly = true;
            this.Col_Path.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // frmHistroy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(869, 534);
            this.Controls.Add(this.ToolStrip1);
            this.Controls.Add(this.exGrid1);
            this.Name = "frmHistroy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "改名历史";
            this.Load += new System.EventHandler(this.frmHistroy_Load);
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private exGrid exGrid1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox DateToolStripComboBox;
        internal System.Windows.Forms.ToolStripButton DelToolStripButton;
        internal System.Windows.Forms.ToolStripButton Restore_toolStripButton;
        private System.Windows.Forms.ToolStripButton Exit_ToolStripButton;
        internal System.Windows.Forms.ToolStrip ToolStrip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReNameDate_Col;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_OldFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_NewFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Path;
        internal System.Windows.Forms.ToolStripButton Clear_ToolStripButton;
    }
}
