/*
 * Shows a small dialog that asks for one number and keeps it only as the text of its single text
 * box. The setter writes that text with ToString and the getter reads it back with float.Parse. OK
 * and Cancel close the dialog through their DialogResult values. A FormClosing hook passes each
 * close attempt and the text box to NumberInput.CheckOnOk.
 */
using DevComponents.DotNetBar.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GraphUI
{
    public class FilletSetting : Form
    {
        /// <summary>
        /// Write-only property that sets the window caption; nothing reads it back.
        /// </summary>
        public string FormTile
        {
            set
            {
                this.Text = value;
            }
        }

        public string LabelText
        {
            set
            {
                this.labelX1.Text = value;
            }
        }

        public float FilletRadius
        {
            get
            {
                // Parses with the current culture. Empty or non-numeric text throws
                // FormatException when this is read; OK keeps the dialog open until it parses.
                return float.Parse(this.textBoxX1.Text);
            }
            set
            {
                // ToString and the getter's float.Parse both use the current culture, so a value
                // written here reads back the same way.
                this.textBoxX1.Text = value.ToString();
            }
        }

        public FilletSetting()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Enter and Esc are bound to OK and Cancel through AcceptButton and CancelButton, so
        /// neither button needs a Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilletSetting));
            this.buttonX_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_Ok = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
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
            // FilletSetting
            // 
            this.AcceptButton = this.buttonX_Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(235)))), ((int)(((byte)(247)))));
            this.CancelButton = this.buttonX_Cancel;
            this.Controls.Add(this.textBoxX1);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.buttonX_Cancel);
            this.Controls.Add(this.buttonX_Ok);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilletSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += (s, e) => NumberInput.CheckOnOk(this, e, this.textBoxX1);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ButtonX buttonX_Cancel;
        private DevComponents.DotNetBar.ButtonX buttonX_Ok;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
    }
}
