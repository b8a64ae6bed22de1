/*
 * Cut-corner dialog whose two text boxes give CutLength1 and CutLength2. Its note says the two
 * lengths map to segments taken counterclockwise. Layout is set directly in code, and closing the
 * form passes both boxes to NumberInput.CheckOnOk.
 */
namespace GraphUI
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class CutCornerSettingX : Form
    {
        private IContainer components;
        private TextBoxX textBoxX2;
        private TextBoxX textBoxX1;
        private LabelX labelX2;
        private LabelX labelX1;
        private ButtonX buttonX_OK;
        private ButtonX buttonX_Cancel;
        private Label label1;

        public CutCornerSettingX()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// No AcceptButton or CancelButton is assigned, so Enter and Escape do not press OK or
        /// Cancel here, unlike the other dialogs.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxX2 = new TextBoxX();
            this.textBoxX1 = new TextBoxX();
            this.labelX2 = new LabelX();
            this.labelX1 = new LabelX();
            this.buttonX_OK = new ButtonX();
            this.buttonX_Cancel = new ButtonX();
            this.label1 = new Label();
            base.SuspendLayout();
            this.textBoxX2.Border.Class = "TextBoxBorder";
            this.textBoxX2.Border.CornerType = eCornerType.Square;
            this.textBoxX2.Location = new System.Drawing.Point(147, 70);
            this.textBoxX2.Name = "textBoxX2";
            this.textBoxX2.Size = new System.Drawing.Size(100, 21);
            this.textBoxX2.TabIndex = 12;
            this.textBoxX2.Text = "0";
            this.textBoxX1.Border.Class = "TextBoxBorder";
            this.textBoxX1.Border.CornerType = eCornerType.Square;
            this.textBoxX1.Location = new System.Drawing.Point(147, 43);
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX1.Size = new System.Drawing.Size(100, 21);
            this.textBoxX1.TabIndex = 13;
            this.textBoxX1.Text = "0";
            this.labelX2.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(29, 66);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(112, 23);
            this.labelX2.TabIndex = 10;
            this.labelX2.Text = "请输入切角长度2：";
            this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(29, 43);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(112, 23);
            this.labelX1.TabIndex = 11;
            this.labelX1.Text = "请输入切角长度1：";
            this.buttonX_OK.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX_OK.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonX_OK.DialogResult = DialogResult.OK;
            this.buttonX_OK.Location = new System.Drawing.Point(153, 141);
            this.buttonX_OK.Name = "buttonX_OK";
            this.buttonX_OK.Size = new System.Drawing.Size(75, 23);
            this.buttonX_OK.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_OK.TabIndex = 14;
            this.buttonX_OK.Text = "确定";
            this.buttonX_Cancel.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX_Cancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonX_Cancel.DialogResult = DialogResult.Cancel;
            this.buttonX_Cancel.Location = new System.Drawing.Point(234, 141);
            this.buttonX_Cancel.Name = "buttonX_Cancel";
            this.buttonX_Cancel.Size = new System.Drawing.Size(75, 23);
            this.buttonX_Cancel.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_Cancel.TabIndex = 15;
            this.buttonX_Cancel.Text = "取消";
            this.label1.AutoSize = true;
            this.label1.ImeMode = ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(27, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(245, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "注意：长度1和长度2对应的线段按逆时针确定";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(225, 235, 247);
            base.ClientSize = new System.Drawing.Size(356, 185);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.buttonX_Cancel);
            base.Controls.Add(this.buttonX_OK);
            base.Controls.Add(this.textBoxX2);
            base.Controls.Add(this.textBoxX1);
            base.Controls.Add(this.labelX2);
            base.Controls.Add(this.labelX1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "CutCornerSettingX";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "切角";
            base.FormClosing += (s, e) => NumberInput.CheckOnOk(this, e, this.textBoxX1, this.textBoxX2);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Both boxes start as "0", so an untouched field reads as 0, while other non-numeric text
        /// makes float.Parse throw; OK keeps the dialog open until both parse.
        /// </summary>
        public float CutLength1
        {
            get
            {
                return float.Parse(this.textBoxX1.Text);
            }
        }

        /// <summary>
        /// Second cut length, parsed the same way as the first on every read.
        /// </summary>
        public float CutLength2
        {
            get
            {
                return float.Parse(this.textBoxX2.Text);
            }
        }
    }
}
