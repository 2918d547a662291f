using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MelvaZo
{
    partial class frmPrview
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.PrviewTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // PrviewTextBox
            // 
            this.PrviewTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PrviewTextBox.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PrviewTextBox.Location = new System.Drawing.Point(0, 0);
            this.PrviewTextBox.Multiline = true;
            this.PrviewTextBox.Name = "PrviewTextBox";
            this.PrviewTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.PrviewTextBox.Size = new System.Drawing.Size(575, 453);
            this.PrviewTextBox.TabIndex = 0;
            // 
            // frmPrview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(575, 453);
            this.Controls.Add(this.PrviewTextBox);
            this.Name = "frmPrview";
            this.Text = "frmPrview";
            this.Load += new System.EventHandler(this.frmPrview_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBox PrviewTextBox;
    }
}
