/*
 * Lets the user edit a myColorClass object in a PropertyGrid. The caller sets theColor before
 * showing the form, and reads the DialogResult set by the OK or Cancel button.
 */
using System;
using System.Windows.Forms;

namespace MelvaZo
{
	public class frmColorDialog : Form
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.PropertyGrid propertyGrid1;

		private System.Windows.Forms.Button Cancel_button;

		private System.Windows.Forms.Button OK_button;



		/// <summary>
		/// 选中的颜色类
		/// </summary>
		public myColorClass theColor;


		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            propertyGrid1 = new PropertyGrid();
            Cancel_button = new Button();
            OK_button = new Button();
            SuspendLayout();
            // 
            // propertyGrid1
            // 
            propertyGrid1.Location = new System.Drawing.Point(3, 8);
            propertyGrid1.Name = "propertyGrid1";
            propertyGrid1.Size = new System.Drawing.Size(203, 140);
            propertyGrid1.TabIndex = 0;
            // 
            // Cancel_button
            // 
            Cancel_button.DialogResult = DialogResult.Cancel;
            Cancel_button.Location = new System.Drawing.Point(137, 154);
            Cancel_button.Name = "Cancel_button";
            Cancel_button.Size = new System.Drawing.Size(69, 26);
            Cancel_button.TabIndex = 4;
            Cancel_button.Text = "取消(&C)";
            Cancel_button.UseVisualStyleBackColor = true;
            // 
            // OK_button
            // 
            OK_button.DialogResult = DialogResult.OK;
            OK_button.Location = new System.Drawing.Point(75, 154);
            OK_button.Name = "OK_button";
            OK_button.Size = new System.Drawing.Size(56, 26);
            OK_button.TabIndex = 3;
            OK_button.Text = "确定(&O)";
            OK_button.UseVisualStyleBackColor = true;
            // 
            // frmColorDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(210, 182);
            Controls.Add(Cancel_button);
            Controls.Add(OK_button);
            Controls.Add(propertyGrid1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmColorDialog";
            StartPosition = FormStartPosition.CenterParent;
            Text = "选择颜色";
            Load += new EventHandler(frmColorDialog_Load);
            ResumeLayout(false);
        }

		#endregion


		/// <summary>
		/// 创建窗口
		/// </summary>
		public frmColorDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 将颜色类显示在属性表格中
		/// </summary>
		private void frmColorDialog_Load(object sender, EventArgs e)
		{
			// The grid edits theColor in place, so changes reach the caller's object as they are
			// made; Cancel does not undo them.
			this.propertyGrid1.SelectedObject = this.theColor;
		}



	}
}
