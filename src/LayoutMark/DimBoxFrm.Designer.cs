namespace GraphUI.LayoutMark
{
    partial class DimBoxFrm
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
            this.textBox_DimText = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox_DimText
            // 
            this.textBox_DimText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_DimText.Font = new System.Drawing.Font("SimSun", 10F);

            this.textBox_DimText.Location = new System.Drawing.Point(1, 4);
            this.textBox_DimText.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_DimText.Name = "textBox_DimText";
            this.textBox_DimText.Size = new System.Drawing.Size(22, 16);
            this.textBox_DimText.TabIndex = 0;
            this.textBox_DimText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_DimText.TextChanged += new System.EventHandler(this.textBox_DimText_TextChanged);
            this.textBox_DimText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_DimText_KeyPress);
            this.textBox_DimText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_DimText_KeyUp);

          ClientSize = new System.Drawing.Size(22, 22);
          AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
          AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          BackColor = System.Drawing.Color.FromArgb(225, 235, 247);
          ControlBox = false;
          Controls.Add(textBox_DimText);
          FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
          MaximizeBox = false;
          MaximumSize = new System.Drawing.Size(120, 22);
          MinimizeBox = false;
          MinimumSize = new System.Drawing.Size(22, 22);
          Name = "DimBoxFrm";
          ShowInTaskbar = false;
          StartPosition = System.Windows.Forms.FormStartPosition.Manual;
          Text = "DimBoxFrm";
          TransparencyKey = System.Drawing.Color.FromArgb(225, 235, 247);
          Load += new System.EventHandler(DimBoxFrm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DimBoxFrm_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBox_DimText;
    }
}
