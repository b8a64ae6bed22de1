/*
 * Edits a signed contour depth by splitting it into a magnitude, shown in the text box, and a
 * side, chosen with the front and back radio buttons. ContourDepth joins the two parts back into
 * one signed value. Closing the form passes the text box to NumberInput.CheckOnOk.
 */
namespace GraphUI
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ContourDepthForm : Form
    {
        /// <summary>
        /// Holds the signed value given to the constructor; edits in the dialog do not change it.
        /// </summary>
        public float fOldContourDepth;
        private IContainer components;
        private ButtonX buttonX_Ok;
        private ButtonX buttonX_Cancel;
        private LabelX labelX_ContourDepth;
        private TextBoxX textBoxX_ContourDepth;
        private RadioButton radioButton_front;
        private RadioButton radioButton_Back;

        public ContourDepthForm(float contourDepth)
        {
            this.InitializeComponent();
            this.textBoxX_ContourDepth.Text = Math.Abs(contourDepth).ToString();
            // Zero counts as front. For example, -2.5 shows as "2.5" with back checked, and 3
            // shows as "3" with front checked.
            if (contourDepth < 0)
            {
                this.radioButton_Back.Checked = true;
            }
            else
            {
                this.radioButton_front.Checked = true;
            }
            this.fOldContourDepth = contourDepth;
        }

        /// <summary>
        /// Focuses the depth box each time the form is activated, so typing goes straight into it.
        /// </summary>
        private void ContourDepthForm_Activated(object sender, EventArgs e)
        {
            this.textBoxX_ContourDepth.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonX_Ok = new ButtonX();
            this.buttonX_Cancel = new ButtonX();
            this.labelX_ContourDepth = new LabelX();
            this.textBoxX_ContourDepth = new TextBoxX();
            this.radioButton_front = new RadioButton();
            this.radioButton_Back = new RadioButton();
            base.SuspendLayout();
            this.buttonX_Ok.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX_Ok.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonX_Ok.DialogResult = DialogResult.OK;
            this.buttonX_Ok.Location = new System.Drawing.Point(144, 121);
            this.buttonX_Ok.Name = "buttonX_Ok";
            this.buttonX_Ok.Size = new System.Drawing.Size(57, 23);
            this.buttonX_Ok.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_Ok.TabIndex = 0;
            this.buttonX_Ok.Text = "确定";
            this.buttonX_Cancel.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX_Cancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonX_Cancel.DialogResult = DialogResult.Cancel;
            this.buttonX_Cancel.Location = new System.Drawing.Point(207, 121);
            this.buttonX_Cancel.Name = "buttonX_Cancel";
            this.buttonX_Cancel.Size = new System.Drawing.Size(57, 23);
            this.buttonX_Cancel.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_Cancel.TabIndex = 1;
            this.buttonX_Cancel.Text = "取消";
            this.labelX_ContourDepth.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX_ContourDepth.Location = new System.Drawing.Point(43, 47);
            this.labelX_ContourDepth.Name = "labelX_ContourDepth";
            this.labelX_ContourDepth.Size = new System.Drawing.Size(75, 23);
            this.labelX_ContourDepth.TabIndex = 2;
            this.labelX_ContourDepth.Text = "轮廓深度：";
            this.textBoxX_ContourDepth.Border.Class = "TextBoxBorder";
            this.textBoxX_ContourDepth.Border.CornerType = eCornerType.Square;
            this.textBoxX_ContourDepth.Location = new System.Drawing.Point(108, 47);
            this.textBoxX_ContourDepth.Name = "textBoxX_ContourDepth";
            this.textBoxX_ContourDepth.PreventEnterBeep = true;
            this.textBoxX_ContourDepth.Size = new System.Drawing.Size(100, 21);
            this.textBoxX_ContourDepth.TabIndex = 3;
            this.textBoxX_ContourDepth.KeyPress += new KeyPressEventHandler(this.textBoxX_ContourDepth_KeyPress);
            this.radioButton_front.AutoSize = true;
            this.radioButton_front.Checked = true;
            this.radioButton_front.Location = new System.Drawing.Point(44, 88);
            this.radioButton_front.Name = "radioButton_front";
            this.radioButton_front.Size = new System.Drawing.Size(47, 16);
            this.radioButton_front.TabIndex = 5;
            this.radioButton_front.TabStop = true;
            this.radioButton_front.Text = "正面";
            this.radioButton_front.UseVisualStyleBackColor = true;
            this.radioButton_Back.AutoSize = true;
            this.radioButton_Back.Location = new System.Drawing.Point(108, 88);
            this.radioButton_Back.Name = "radioButton_Back";
            this.radioButton_Back.Size = new System.Drawing.Size(47, 16);
            this.radioButton_Back.TabIndex = 6;
            this.radioButton_Back.Text = "背面";
            this.radioButton_Back.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(225, 235, 247);
            base.CancelButton = this.buttonX_Cancel;
            base.ClientSize = new System.Drawing.Size(295, 171);
            base.Controls.Add(this.radioButton_Back);
            base.Controls.Add(this.radioButton_front);
            base.Controls.Add(this.textBoxX_ContourDepth);
            base.Controls.Add(this.labelX_ContourDepth);
            base.Controls.Add(this.buttonX_Cancel);
            base.Controls.Add(this.buttonX_Ok);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ContourDepthForm";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "轮廓深度编辑";
            base.Activated += new EventHandler(this.ContourDepthForm_Activated);
            base.FormClosing += (s, e) => NumberInput.CheckOnOk(this, e, this.textBoxX_ContourDepth);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Lets only digits, '.' and backspace through. The minus sign is rejected, so the side can
        /// only be set with the radio buttons.
        /// </summary>
        private void textBoxX_ContourDepth_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                case '.':
                case '\b':
                    break;

                default:
                    e.Handled = true;
                    break;
            }
        }

        public float ContourDepth
        {
            get
            {
                // Text "2.5" gives -2.5 when back is checked and 2.5 when front is checked. Empty
                // text makes float.Parse throw.
                int sign = 1;
                if (!this.radioButton_front.Checked)
                {
                    sign = -1;
                }
                return float.Parse(this.textBoxX_ContourDepth.Text) * sign;
            }
        }
    }
}
