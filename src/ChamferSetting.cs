/*
 * Modal dialog that collects two chamfer lengths as text and returns them as floats through
 * ChamferLength1 and ChamferLength2. Closing the form passes both text boxes to
 * NumberInput.CheckOnOk, and the caller reads the properties after the dialog returns.
 */
namespace GraphUI
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ChamferSetting : Form
    {
        private IContainer components;
        private ButtonX buttonX_Cancel;
        private ButtonX buttonX_Ok;
        private LabelX labelX1;
        private TextBoxX textBoxX1;
        private TextBoxX textBoxX2;
        private LabelX labelX2;
        private Label label1;

        public ChamferSetting()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Parsed on every read, so empty or non-numeric text throws FormatException instead of
        /// giving a default; OK keeps the dialog open until both lengths parse.
        /// </summary>
        public float ChamferLength1
        {
            get
            {
                return float.Parse(this.textBoxX1.Text);
            }
        }

        /// <summary>
        /// Second length, read the same way as the first: the text is parsed again on each access.
        /// </summary>
        public float ChamferLength2
        {
            get
            {
                return float.Parse(this.textBoxX2.Text);
            }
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
        /// Positions, sizes and captions come from the form's resource file through ApplyResources,
        /// so layout changes belong there rather than here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ChamferSetting));
            this.buttonX_Cancel = new ButtonX();
            this.buttonX_Ok = new ButtonX();
            this.labelX1 = new LabelX();
            this.textBoxX1 = new TextBoxX();
            this.textBoxX2 = new TextBoxX();
            this.labelX2 = new LabelX();
            this.label1 = new Label();
            base.SuspendLayout();
            this.buttonX_Cancel.AccessibleRole = AccessibleRole.PushButton;
            manager.ApplyResources(this.buttonX_Cancel, "buttonX_Cancel");
            this.buttonX_Cancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonX_Cancel.DialogResult = DialogResult.Cancel;
            this.buttonX_Cancel.Name = "buttonX_Cancel";
            this.buttonX_Cancel.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_Ok.AccessibleRole = AccessibleRole.PushButton;
            manager.ApplyResources(this.buttonX_Ok, "buttonX_Ok");
            this.buttonX_Ok.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonX_Ok.DialogResult = DialogResult.OK;
            this.buttonX_Ok.Name = "buttonX_Ok";
            this.buttonX_Ok.Style = eDotNetBarStyle.StyleManagerControlled;
            this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            manager.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            this.textBoxX1.Border.Class = "TextBoxBorder";
            this.textBoxX1.Border.CornerType = eCornerType.Square;
            manager.ApplyResources(this.textBoxX1, "textBoxX1");
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX2.Border.Class = "TextBoxBorder";
            this.textBoxX2.Border.CornerType = eCornerType.Square;
            manager.ApplyResources(this.textBoxX2, "textBoxX2");
            this.textBoxX2.Name = "textBoxX2";
            this.labelX2.BackgroundStyle.CornerType = eCornerType.Square;
            manager.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            manager.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            base.AcceptButton = this.buttonX_Ok;
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(225, 235, 247);
            base.CancelButton = this.buttonX_Cancel;
            base.Controls.Add(this.label1);
            base.Controls.Add(this.textBoxX2);
            base.Controls.Add(this.textBoxX1);
            base.Controls.Add(this.labelX2);
            base.Controls.Add(this.labelX1);
            base.Controls.Add(this.buttonX_Cancel);
            base.Controls.Add(this.buttonX_Ok);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ChamferSetting";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.FormClosing += (s, e) => NumberInput.CheckOnOk(this, e, this.textBoxX1, this.textBoxX2);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
