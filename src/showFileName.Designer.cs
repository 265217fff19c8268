namespace DorsaRo
{
    partial class showFileName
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
            this.label1 = new System.Windows.Forms.Label();
            this.存档名textBox = new System.Windows.Forms.TextBox();
            this.确定按钮 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "请输入存档名称：";
            this.存档名textBox.Location = new System.Drawing.Point(14, 36);
            this.存档名textBox.Name = "存档名textBox";
            this.存档名textBox.Size = new System.Drawing.Size(180, 21);
            this.存档名textBox.TabIndex = 1;
            this.确定按钮.Location = new System.Drawing.Point(200, 35);
            this.确定按钮.Name = "确定按钮";
            this.确定按钮.Size = new System.Drawing.Size(60, 23);
            this.确定按钮.TabIndex = 2;
            this.确定按钮.Text = "确定";
            this.确定按钮.UseVisualStyleBackColor = true;
            this.确定按钮.Click += new System.EventHandler(this.确定按钮_Click);
            this.AcceptButton = this.确定按钮;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 72);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.存档名textBox);
            this.Controls.Add(this.确定按钮);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "showFileName";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "保存设置";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox 存档名textBox;
        private System.Windows.Forms.Button 确定按钮;
    }
}
