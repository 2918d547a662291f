namespace MelvaZo
{
    partial class frmCommand
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCommand));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Run_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSeparator();
            this.Add_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Del_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Save_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Exit_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.exGrid1 = new exGrid();
            this.Col_xh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Command = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Memo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolStrip1
            // 
            this.ToolStrip1.AutoSize = false;
            this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Run_toolStripButton,
            this.toolStripSplitButton1,
            this.Add_ToolStripButton,
            this.Del_ToolStripButton,
            this.Save_toolStripButton,
            this.Exit_ToolStripButton});
            this.ToolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.ToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ToolStrip1.Name = "ToolStrip1";
            this.ToolStrip1.Size = new System.Drawing.Size(755, 25);
            this.ToolStrip1.TabIndex = 19;
            this.ToolStrip1.Text = "ToolStrip1";
            // 
            // Run_toolStripButton
            // 
            this.Run_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Run_toolStripButton.Font = new System.Drawing.Font("Webdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.Run_toolStripButton.ForeColor = System.Drawing.Color.SeaGreen;
            this.Run_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Run_toolStripButton.Image")));
            this.Run_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Run_toolStripButton.Name = "Run_toolStripButton";
            this.Run_toolStripButton.Size = new System.Drawing.Size(29, 23);
            this.Run_toolStripButton.Text = "4";
            this.Run_toolStripButton.ToolTipText = "按F5键运行当前行命令";
            this.Run_toolStripButton.Click += new System.EventHandler(this.Run_toolStripButton_Click);
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(6, 23);
            // 
            // Add_ToolStripButton
            // 
            this.Add_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Add_ToolStripButton.Image = global::MelvaZo.Properties.Resources.add;
            this.Add_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Add_ToolStripButton.Name = "Add_ToolStripButton";
            this.Add_ToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.Add_ToolStripButton.Text = "新增(&A)";
            this.Add_ToolStripButton.ToolTipText = "按Alt+A新增";
            this.Add_ToolStripButton.Click += new System.EventHandler(this.Add_ToolStripButton_Click);
            // 
            // Del_ToolStripButton
            // 
            this.Del_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Del_ToolStripButton.Font = new System.Drawing.Font("Webdings", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.Del_ToolStripButton.ForeColor = System.Drawing.Color.Red;
            this.Del_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Del_ToolStripButton.Name = "Del_ToolStripButton";
            this.Del_ToolStripButton.Size = new System.Drawing.Size(27, 24);
            this.Del_ToolStripButton.Text = "r";
            this.Del_ToolStripButton.ToolTipText = "删除所选的行";
            this.Del_ToolStripButton.Click += new System.EventHandler(this.Del_ToolStripButton_Click);
            // 
            // Save_toolStripButton
            // 
            this.Save_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Save_toolStripButton.Font = new System.Drawing.Font("Wingdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.Save_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Save_toolStripButton.Name = "Save_toolStripButton";
            this.Save_toolStripButton.Size = new System.Drawing.Size(26, 21);
            this.Save_toolStripButton.Text = "<";
            this.Save_toolStripButton.ToolTipText = "保存数据";
            this.Save_toolStripButton.Click += new System.EventHandler(this.Save_toolStripButton_Click);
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.exGrid1.ColumnHeadersHeight = 30;
            this.exGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_xh,
            this.Col_Title,
            this.Col_Command,
            this.Col_Memo});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(169, 178, 202);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGrid1.DefaultCellStyle = dataGridViewCellStyle2;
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
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(169, 178, 202);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.exGrid1.RowTemplate.Height = 23;
            this.exGrid1.Size = new System.Drawing.Size(755, 462);
            this.exGrid1.TabIndex = 18;
            this.exGrid1.VirtualMode = true;
            this.exGrid1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.exGrid1_CellValueNeeded);
            this.exGrid1.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.exGrid1_CellValuePushed);
            this.exGrid1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.exGrid1_KeyDown);
            // 
            // Col_xh
            // 
            this.Col_xh.HeaderText = "序号";
            this.Col_xh.Name = "Col_xh";
            this.Col_xh.Width = 50;
            // 
            // Col_Title
            // 
            this.Col_Title.HeaderText = "标题";
            this.Col_Title.MaxInputLength = 100;
            this.Col_Title.Name = "Col_Title";
            this.Col_Title.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Title.Width = 180;
            // 
            // Col_Command
            // 
            this.Col_Command.DataPropertyName = "Ext";
            this.Col_Command.HeaderText = "命令";
            this.Col_Command.MaxInputLength = 255;
            this.Col_Command.Name = "Col_Command";
            this.Col_Command.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Command.Width = 180;
            // 
            // Col_Memo
            // 
            this.Col_Memo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            this.Col_Memo.DefaultCellStyle = dataGridViewCellStyle4;
            this.Col_Memo.HeaderText = "说明";
            this.Col_Memo.MaxInputLength = 500;
            this.Col_Memo.Name = "Col_Memo";
            this.Col_Memo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // frmCommand
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(755, 495);
            this.Controls.Add(this.exGrid1);
            this.Controls.Add(this.ToolStrip1);
            this.Name = "frmCommand";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " 系统自带功能";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCommand_FormClosing);
            this.Load += new System.EventHandler(this.frmCommand_Load);
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private exGrid exGrid1;
        internal System.Windows.Forms.ToolStrip ToolStrip1;
        internal System.Windows.Forms.ToolStripButton Add_ToolStripButton;
        internal System.Windows.Forms.ToolStripButton Del_ToolStripButton;
        internal System.Windows.Forms.ToolStripButton Save_toolStripButton;
        private System.Windows.Forms.ToolStripButton Exit_ToolStripButton;
        internal System.Windows.Forms.ToolStripButton Run_toolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSplitButton1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_xh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Title;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Command;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Memo;
    }
}
