namespace MelvaZo
{
    partial class frmShowInfo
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
            this.InfoLabel = new System.Windows.Forms.Label();
            this.EscButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // InfoLabel
            // 
            this.InfoLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.InfoLabel.Location = new System.Drawing.Point(4, 9);
            this.InfoLabel.Name = "InfoLabel";
            this.InfoLabel.Size = new System.Drawing.Size(279, 93);
            this.InfoLabel.TabIndex = 0;
            // 
            // EscButton
            // 
            this.EscButton.Location = new System.Drawing.Point(204, 105);
            this.EscButton.Name = "EscButton";
            this.EscButton.Size = new System.Drawing.Size(79, 34);
            this.EscButton.TabIndex = 1;
            this.EscButton.Text = "取消";
            this.EscButton.UseVisualStyleBackColor = true;
            this.EscButton.Click += new System.EventHandler(this.EscButton_Click);
            // 
            // frmShowInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(288, 145);
            this.Controls.Add(this.EscButton);
            this.Controls.Add(this.InfoLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmShowInfo";
            this.Text = "提示";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmShowInfo_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmShowInfo_FormClosing);
            this.Load += new System.EventHandler(this.frmShowInfo_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label InfoLabel;
        private System.Windows.Forms.Button EscButton;
    }
}
