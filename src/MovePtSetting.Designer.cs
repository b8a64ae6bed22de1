namespace GraphUI
{
    partial class MovePtSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MovePtSetting));
            this.buttonX_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_Ok = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_axis = new System.Windows.Forms.RadioButton();
            this.radioButton_offsetValue = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonX_Cancel
            // 
            this.buttonX_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonX_Cancel, "buttonX_Cancel");
            this.buttonX_Cancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonX_Cancel.Name = "buttonX_Cancel";
            this.buttonX_Cancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // buttonX_Ok
            // 
            this.buttonX_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonX_Ok, "buttonX_Ok");
            this.buttonX_Ok.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonX_Ok.Name = "buttonX_Ok";
            this.buttonX_Ok.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // textBoxX1
            // 
            this.textBoxX1.Border.Class = "TextBoxBorder";
            this.textBoxX1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX1, "textBoxX1");
            this.textBoxX1.Name = "textBoxX1";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // textBoxX2
            // 
            this.textBoxX2.Border.Class = "TextBoxBorder";
            this.textBoxX2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX2, "textBoxX2");
            this.textBoxX2.Name = "textBoxX2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton_axis);
            this.groupBox1.Controls.Add(this.radioButton_offsetValue);
            this.groupBox1.Controls.Add(this.labelX1);
            this.groupBox1.Controls.Add(this.textBoxX2);
            this.groupBox1.Controls.Add(this.textBoxX1);
            this.groupBox1.Controls.Add(this.labelX2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButton_axis
            // 
            resources.ApplyResources(this.radioButton_axis, "radioButton_axis");
            this.radioButton_axis.Name = "radioButton_axis";
            this.radioButton_axis.UseVisualStyleBackColor = true;
            this.radioButton_axis.CheckedChanged += new System.EventHandler(this.radioButton_axis_CheckedChanged);
            // 
            // radioButton_offsetValue
            // 
            resources.ApplyResources(this.radioButton_offsetValue, "radioButton_offsetValue");
            this.radioButton_offsetValue.Checked = true;
            this.radioButton_offsetValue.Name = "radioButton_offsetValue";
            this.radioButton_offsetValue.TabStop = true;
            this.radioButton_offsetValue.UseVisualStyleBackColor = true;
            this.radioButton_offsetValue.CheckedChanged += new System.EventHandler(this.radioButton_offsetValue_CheckedChanged);
            // 
            // MovePtSetting
            // 
            this.AcceptButton = this.buttonX_Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(225, 235, 247);
            this.CancelButton = this.buttonX_Cancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonX_Cancel);
            this.Controls.Add(this.buttonX_Ok);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MovePtSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += (s, e) => NumberInput.CheckOnOk(this, e, this.textBoxX1, this.textBoxX2);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX buttonX_Cancel;
        private DevComponents.DotNetBar.ButtonX buttonX_Ok;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton_axis;
        private System.Windows.Forms.RadioButton radioButton_offsetValue;
    }
}
