using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Drawing.Design;


namespace MelvaZo
{
    partial class frmStyleSet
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

        private void InitializeComponent()
        {
            this.groupBox_condition = new System.Windows.Forms.GroupBox();
            this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Add_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Del_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Save_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Exit_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.tabControl_Style = new System.Windows.Forms.TabControl();
            this.tabPage_Ext = new System.Windows.Forms.TabPage();
            this.exGrid_Ext = new exGrid();
            this.Col_ExtName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Color = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage_FileSize = new System.Windows.Forms.TabPage();
            this.exGrid_SizeColor = new exGrid();
            this.Col_FileSizeMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_FileSizeMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox_condition.SuspendLayout();
            this.ToolStrip1.SuspendLayout();
            this.tabControl_Style.SuspendLayout();
            this.tabPage_Ext.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid_Ext)).BeginInit();
            this.tabPage_FileSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid_SizeColor)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_condition
            // 
            this.groupBox_condition.Controls.Add(this.ToolStrip1);
            this.groupBox_condition.Controls.Add(this.tabControl_Style);
            this.groupBox_condition.Location = new System.Drawing.Point(2, 7);
            this.groupBox_condition.Name = "groupBox_condition";
            this.groupBox_condition.Size = new System.Drawing.Size(364, 318);
            this.groupBox_condition.TabIndex = 0;
            this.groupBox_condition.TabStop = false;
            this.groupBox_condition.Text = "条件样式";
            // 
            // ToolStrip1
            // 
            this.ToolStrip1.AutoSize = false;
            this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Add_ToolStripButton,
            this.Del_ToolStripButton,
            this.Save_toolStripButton,
            this.Exit_toolStripButton});
            this.ToolStrip1.Location = new System.Drawing.Point(3, 17);
            this.ToolStrip1.Name = "ToolStrip1";
            this.ToolStrip1.Size = new System.Drawing.Size(358, 25);
            this.ToolStrip1.TabIndex = 12;
            this.ToolStrip1.Text = "ToolStrip1";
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
            // tabControl_Style
            // 
            this.tabControl_Style.Controls.Add(this.tabPage_Ext);
            this.tabControl_Style.Controls.Add(this.tabPage_FileSize);
            this.tabControl_Style.Location = new System.Drawing.Point(0, 45);
            this.tabControl_Style.Name = "tabControl_Style";
            this.tabControl_Style.SelectedIndex = 0;
            this.tabControl_Style.Size = new System.Drawing.Size(364, 273);
            this.tabControl_Style.TabIndex = 3;
            // 
            // tabPage_Ext
            // 
            this.tabPage_Ext.Controls.Add(this.exGrid_Ext);
            this.tabPage_Ext.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Ext.Name = "tabPage_Ext";
            this.tabPage_Ext.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Ext.Size = new System.Drawing.Size(356, 247);
            this.tabPage_Ext.TabIndex = 0;
            this.tabPage_Ext.Text = "扩展名";
            this.tabPage_Ext.UseVisualStyleBackColor = true;
            // 
            // exGrid_Ext
            // 
            this.exGrid_Ext.AllowUserToAddRows = false;
            this.exGrid_Ext.AllowUserToDeleteRows = false;
            this.exGrid_Ext.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exGrid_Ext.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_ExtName,
            this.Col_Color});
            this.exGrid_Ext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exGrid_Ext.EnableHeadersVisualStyles = false;
            this.exGrid_Ext.ExCanSelectColumnYn = true;
            this.exGrid_Ext.ExCanSortYn = false;
            this.exGrid_Ext.exCheckDataYn = false;
            this.exGrid_Ext.ExDataView = null;
            this.exGrid_Ext.ExFindColValues = null;
            this.exGrid_Ext.ExFindDefColName = "";
            this.exGrid_Ext.HaveDataViewYn = false;
            this.exGrid_Ext.Location = new System.Drawing.Point(3, 3);
            this.exGrid_Ext.Name = "exGrid_Ext";
            this.exGrid_Ext.PasteCheckYn = true;
            this.exGrid_Ext.PasteYn = true;
            this.exGrid_Ext.RowTemplate.Height = 23;
            this.exGrid_Ext.Size = new System.Drawing.Size(350, 241);
            this.exGrid_Ext.TabIndex = 1;
            this.exGrid_Ext.VirtualMode = true;
            this.exGrid_Ext.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGrid_Ext_CellDoubleClick);
            this.exGrid_Ext.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.exGrid_Ext_CellValueNeeded);
            this.exGrid_Ext.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.exGrid_Ext_CellValuePushed);
            // 
            // Col_ExtName
            // 
            this.Col_ExtName.HeaderText = "扩展名";
            this.Col_ExtName.MaxInputLength = 200;
            this.Col_ExtName.Name = "Col_ExtName";
            this.Col_ExtName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_ExtName.Width = 150;
            // 
            // Col_Color
            // 
            this.Col_Color.HeaderText = "颜色";
            this.Col_Color.Name = "Col_Color";
            this.Col_Color.ReadOnly = true;
            this.Col_Color.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabPage_FileSize
            // 
            this.tabPage_FileSize.Controls.Add(this.exGrid_SizeColor);
            this.tabPage_FileSize.Location = new System.Drawing.Point(4, 22);
            this.tabPage_FileSize.Name = "tabPage_FileSize";
            this.tabPage_FileSize.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_FileSize.Size = new System.Drawing.Size(356, 247);
            this.tabPage_FileSize.TabIndex = 1;
            this.tabPage_FileSize.Text = "文件大小";
            this.tabPage_FileSize.UseVisualStyleBackColor = true;
            // 
            // exGrid_SizeColor
            // 
            this.exGrid_SizeColor.AllowUserToAddRows = false;
            this.exGrid_SizeColor.AllowUserToDeleteRows = false;
            this.exGrid_SizeColor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exGrid_SizeColor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_FileSizeMin,
            this.Col_FileSizeMax,
            this.dataGridViewTextBoxColumn2});
            this.exGrid_SizeColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exGrid_SizeColor.EnableHeadersVisualStyles = false;
            this.exGrid_SizeColor.ExCanSelectColumnYn = true;
            this.exGrid_SizeColor.ExCanSortYn = false;
            this.exGrid_SizeColor.exCheckDataYn = false;
            this.exGrid_SizeColor.ExDataView = null;
            this.exGrid_SizeColor.ExFindColValues = null;
            this.exGrid_SizeColor.ExFindDefColName = "";
            this.exGrid_SizeColor.HaveDataViewYn = false;
            this.exGrid_SizeColor.Location = new System.Drawing.Point(3, 3);
            this.exGrid_SizeColor.Name = "exGrid_SizeColor";
            this.exGrid_SizeColor.PasteCheckYn = true;
            this.exGrid_SizeColor.PasteYn = true;
            this.exGrid_SizeColor.RowTemplate.Height = 23;
            this.exGrid_SizeColor.Size = new System.Drawing.Size(350, 241);
            this.exGrid_SizeColor.TabIndex = 2;
            this.exGrid_SizeColor.VirtualMode = true;
            this.exGrid_SizeColor.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGrid_SizeColor_CellDoubleClick);
            this.exGrid_SizeColor.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.exGrid_SizeColor_CellValueNeeded);
            this.exGrid_SizeColor.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.exGrid_SizeColor_CellValuePushed);
            this.exGrid_SizeColor.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.exGrid_SizeColor_DataError);
            // 
            // Col_FileSizeMin
            // 
            this.Col_FileSizeMin.HeaderText = "起始值(K)";
            this.Col_FileSizeMin.MaxInputLength = 9;
            this.Col_FileSizeMin.Name = "Col_FileSizeMin";
            this.Col_FileSizeMin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_FileSizeMin.ToolTipText = "文件大小的起始值(最小大小)";
            // 
            // Col_FileSizeMax
            // 
            this.Col_FileSizeMax.HeaderText = "终止值(K)";
            this.Col_FileSizeMax.MaxInputLength = 9;
            this.Col_FileSizeMax.Name = "Col_FileSizeMax";
            this.Col_FileSizeMax.ToolTipText = "文件大小的终止值(最大大小)";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "颜色";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // frmStyleSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(363, 327);
            this.Controls.Add(this.groupBox_condition);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStyleSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "样式设置";
            this.Load += new System.EventHandler(this.frmStyleSet_Load);
            this.groupBox_condition.ResumeLayout(false);
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            this.tabControl_Style.ResumeLayout(false);
            this.tabPage_Ext.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exGrid_Ext)).EndInit();
            this.tabPage_FileSize.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exGrid_SizeColor)).EndInit();
            this.ResumeLayout(false);

        }


        private GroupBox groupBox_condition;
        private TabControl tabControl_Style;
        private TabPage tabPage_Ext;
        private exGrid exGrid_Ext;
        private TabPage tabPage_FileSize;
        private exGrid exGrid_SizeColor;
        private DataGridViewTextBoxColumn Col_ExtName;
        private DataGridViewTextBoxColumn Col_Color;
        internal ToolStrip ToolStrip1;
        internal ToolStripButton Add_ToolStripButton;
        internal ToolStripButton Del_ToolStripButton;
        internal ToolStripButton Save_toolStripButton;
        private ToolStripButton Exit_toolStripButton;
        private DataGridViewTextBoxColumn Col_FileSizeMin;
        private DataGridViewTextBoxColumn Col_FileSizeMax;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
    }
}
