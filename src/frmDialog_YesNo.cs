/*
 * A Yes/No prompt. The caller sets the text through Caption or SetInfo and may use ShowAllYn to
 * enable an "apply to what follows" box, then reads Yn and AllYn after the form closes. Both
 * buttons record the choice and the box state before closing. Closing any other way leaves Yn
 * false.
 */
using System.Windows.Forms;

namespace MelvaZo
{
	/// <summary>
	/// 主提示窗口 只有是和否两个按钮
	/// </summary>
	public class frmDialog_YesNo : Form
	{

		/// <summary>
		/// 用户点击了否或者是
		/// </summary>
		public bool Yn;

		/// <summary>
		/// 用户选中了全部
		/// </summary>
		public bool AllYn;

		//是否显示全部
		private bool _showAllYn = false;

		//组件
		private System.ComponentModel.IContainer components;

		private Button ok_button;

		private Button no_button;

		//是否显示全部
		public bool ShowAllYn
		{
			// The designer leaves the box enabled, so it is disabled only after this setter is
			// called with false.
			get { return _showAllYn; }
			set
			{
				this._showAllYn = value;
				// The box stays enabled until this setter runs, even though the field starts out
				// false.
				this.All_CheckBox.Enabled = this._showAllYn;
			}
		}

		/// <summary>
		/// 提示窗口的提示内容
		/// </summary>
		public string Caption
		{
			set
			{
				this._caption = value;
				// SetInfo writes the label without updating _caption, so Caption can return text
				// that differs from what is shown.
				this.Info_label.Text = this._caption;
			}
			get { return this._caption; }
		}


		/// <summary>
		/// 提示内容
		/// </summary>
		private string _caption = "";

		private GroupBox groupBox1;

		private CheckBox All_CheckBox;

		private Label Info_label;


		/// <summary>
		/// 创建窗口
		/// </summary>
		public frmDialog_YesNo()
		{
			InitializeComponent();
		}



		/// <summary>
		/// 设置提示窗口提示信息
		/// </summary>
		public void SetInfo(string txt)
		{
			// Only the label changes; Caption still returns the last value given to it.
			this.Info_label.Text = txt;
		}

		/// <summary>
		/// 确定
		/// </summary>
		private void ok_button_Click(object sender, System.EventArgs e)
		{
			//用户点击了是
			Yn = true;
			//用户是否选择了全部
			AllYn = All_CheckBox.Checked;
			//关闭窗口
			Close();
		}

		/// <summary>
		/// 否
		/// </summary>
		private void no_button_Click(object sender, System.EventArgs e)
		{
			//用户点击了否
			Yn = false;
			//用户是否选择了全部
			AllYn = All_CheckBox.Checked;
			//关闭窗口
			Close();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
            ok_button = new Button();
            no_button = new Button();
            groupBox1 = new GroupBox();
            All_CheckBox = new CheckBox();
            Info_label = new Label();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // ok_button
            // 
            ok_button.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            ok_button.Location = new System.Drawing.Point(48, 130);
            ok_button.Name = "ok_button";
            ok_button.Size = new System.Drawing.Size(71, 26);
            ok_button.TabIndex = 1;
            ok_button.Text = "是(Y)";
            ok_button.UseVisualStyleBackColor = true;
            ok_button.Click += new System.EventHandler(ok_button_Click);
            // 
            // no_button
            // 
            no_button.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            no_button.Location = new System.Drawing.Point(165, 130);
            no_button.Name = "no_button";
            no_button.Size = new System.Drawing.Size(71, 26);
            no_button.TabIndex = 2;
            no_button.Text = "否(N)";
            no_button.UseVisualStyleBackColor = true;
            no_button.Click += new System.EventHandler(no_button_Click);
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(All_CheckBox);
            groupBox1.Controls.Add(Info_label);
            groupBox1.Location = new System.Drawing.Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(241, 112);
            groupBox1.TabIndex = 4;
            groupBox1.TabStop = false;
            // 
            // All_CheckBox
            // 
            All_CheckBox.AutoSize = true;
            All_CheckBox.Location = new System.Drawing.Point(15, 73);
            All_CheckBox.Name = "All_CheckBox";
            All_CheckBox.Size = new System.Drawing.Size(155, 20);
            All_CheckBox.TabIndex = 5;
            All_CheckBox.Text = "后续执行相同操作";
            All_CheckBox.UseVisualStyleBackColor = true;
            // 
            // Info_label
            // 
            Info_label.Location = new System.Drawing.Point(12, 22);
            Info_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            Info_label.Name = "Info_label";
            Info_label.Size = new System.Drawing.Size(222, 37);
            Info_label.TabIndex = 4;
            Info_label.Text = "##############";
            // 
            // frmDialog_YesNo
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(270, 168);
            Controls.Add(groupBox1);
            Controls.Add(no_button);
            Controls.Add(ok_button);
            Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Margin = new System.Windows.Forms.Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmDialog_YesNo";
            StartPosition = FormStartPosition.CenterParent;
            Text = "提示";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }

		#endregion
	}
}
