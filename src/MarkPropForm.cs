/*
 * Edits a PLMark in place: its name, position, three sizes, angle, depth and a face index of 0 or
 * 5. Load and LoadMarkProp copy the mark into the text boxes. OK checks the text against the
 * mark's type and dwgFile, then writes the values back into the same object. In add mode OK only
 * sets DialogResult, and the caller reads the edited object. In edit mode OK calls
 * GraphUInterface.EditMark, and closing the form only hides it, so one instance can be refilled
 * with LoadMarkProp.
 */
using ycGraph;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GraphUI
{
    public class MarkPropForm : Form
    {
        /// <summary>
        /// This is the caller's own object, so OK writes straight into it and no value is returned.
        /// </summary>
        private PLMark _mark = null;

        /// <summary>
        /// True makes OK and Cancel set DialogResult and lets the close box close the form. False
        /// makes OK call EditMark and turns the close box into a hide.
        /// </summary>
        private bool _isAdd = true;

        public MarkPropForm(PLMark mark, bool isAdd = true)
        {
            _mark = mark;
            _isAdd = isAdd;

            InitializeComponent();
        }

        /// <summary>
        /// Runs once per instance. With a null mark the designer defaults stay in place: empty
        /// boxes and face 0 checked. A faceIndex other than 0 or 5 leaves both radios unchecked,
        /// and a later OK then stores 5.
        /// </summary>
        private void MarkPropForm_Load(object sender, EventArgs e)
        {
            if (_mark != null)
            {
                this.textBoxX_Name.Text = _mark.name;
                this.textBoxX_Pos_x.Text = _mark.pos_x.ToString();
                this.textBoxX_Pos_y.Text = _mark.pos_y.ToString();
                this.textBoxX_Size_x.Text = _mark.size_x.ToString();
                this.textBoxX_Size_y.Text = _mark.size_y.ToString();
                this.textBoxX_Size_z.Text = _mark.size_z.ToString();
                this.textBoxX_Angle.Text = _mark.angle.ToString();
                this.textBoxX_Depth.Text = _mark.depth.ToString();
                this.radioButton_face0.Checked = (_mark.faceIndex == 0);
                this.radioButton_face5.Checked = (_mark.faceIndex == 5);
            }
        }

        /// <summary>
        /// 加载标记属性
        /// </summary>
        /// <param name="mark"></param>
        public void LoadMarkProp(PLMark mark)
        {
            // Unlike Load, a null mark here clears every box and resets the face to 0, so a hidden
            // form can be pointed at another mark.
            _mark = mark;

            if (_mark != null)
            {
                this.textBoxX_Name.Text = _mark.name;
                this.textBoxX_Pos_x.Text = _mark.pos_x.ToString();
                this.textBoxX_Pos_y.Text = _mark.pos_y.ToString();
                this.textBoxX_Size_x.Text = _mark.size_x.ToString();
                this.textBoxX_Size_y.Text = _mark.size_y.ToString();
                this.textBoxX_Size_z.Text = _mark.size_z.ToString();
                this.textBoxX_Angle.Text = _mark.angle.ToString();
                this.textBoxX_Depth.Text = _mark.depth.ToString();
                this.radioButton_face0.Checked = (_mark.faceIndex == 0);
                this.radioButton_face5.Checked = (_mark.faceIndex == 5);
            }
            else
            {
                this.textBoxX_Name.Text = "";
                this.textBoxX_Pos_y.Text = "";
                this.textBoxX_Pos_x.Text = "";
                this.textBoxX_Size_y.Text = "";
                this.textBoxX_Size_x.Text = "";
                this.textBoxX_Size_z.Text = "";
                this.textBoxX_Angle.Text = "";
                this.textBoxX_Depth.Text = "";
                this.radioButton_face0.Checked = true;
                this.radioButton_face5.Checked = false;
            }
        }

        /// <summary>
        /// A null mark makes OK do nothing, and the form stays up. The checks run in order and stop
        /// at the first message, before anything is written.
        /// </summary>
        private void buttonX_Ok_Click(object sender, EventArgs e)
        {
            if (_mark == null)
                return;

            // Only the exact text "0" counts as zero, so "0.0" or " 0" passes. Length is required
            // for types 0, 1 and 2, and for type 3 when dwgFile contains "Sslot".
            if (String.IsNullOrEmpty(this.textBoxX_Size_x.Text) || this.textBoxX_Size_x.Text.Equals("0"))
            {
                if (_mark.type == 0 || _mark.type == 1 || _mark.type == 2 || (_mark.type == 3 && _mark.dwgFile.Contains("Sslot")))
                {
                    MessageBox.Show("请输入孔槽的长度！");
                    return;
                }
            }
            if (String.IsNullOrEmpty(this.textBoxX_Size_y.Text) || this.textBoxX_Size_y.Text.Equals("0"))
            {
                if (_mark.type == 0 || _mark.type == 1 || _mark.type == 2 || (_mark.type == 3 && _mark.dwgFile.Contains("Sslot")))
                {
                    MessageBox.Show("请输入孔槽的宽度！");
                    return;
                }
            }
            // Depth is required for every type. A literal "0" is accepted only when dwgFile is
            // non-empty and starts with "0": dwgFile "0ab" with depth "0" passes, while an empty
            // dwgFile with depth "0" shows the message.
            if (String.IsNullOrEmpty(this.textBoxX_Depth.Text) || (this.textBoxX_Depth.Text.Equals("0") && (String.IsNullOrEmpty(_mark.dwgFile) || !_mark.dwgFile.StartsWith("0"))))
            {
                MessageBox.Show("请输入孔槽的深度！");
                return;
            }
            // The third size is demanded only for a type 3 mark whose dwgFile contains "Sslot".
            if (String.IsNullOrEmpty(this.textBoxX_Size_z.Text) || this.textBoxX_Size_z.Text.Equals("0"))
            {
                if ((_mark.type == 3 && _mark.dwgFile.Contains("Sslot")))
                {
                    MessageBox.Show("请输入水平槽的槽深！");
                    return;
                }
            }

            // For type 3 with ";" in dwgFile, length and width are forced to "0" after the checks.
            // Whatever was typed is replaced and stored as 0.
            if ((_mark.type == 3 && _mark.dwgFile.Contains(";")))
            {
                this.textBoxX_Size_x.Text = "0";
                this.textBoxX_Size_y.Text = "0";
            }

            // Non-numeric text in any box that is not empty saves nothing and keeps the dialog open.
            var boxes = new Control[] { this.textBoxX_Pos_x, this.textBoxX_Pos_y, this.textBoxX_Size_x, this.textBoxX_Size_y, this.textBoxX_Size_z, this.textBoxX_Angle, this.textBoxX_Depth };
            // Empty boxes are filtered out because the writes below skip them.
            if (!NumberInput.AreNumbers(Array.FindAll(boxes, box => !String.IsNullOrEmpty(box.Text))))
                return;

            _mark.name = this.textBoxX_Name.Text;
            // Anything but the face0 radio is stored as 5.
            _mark.faceIndex = this.radioButton_face0.Checked ? 0 : 5;
            // An empty field keeps the stored value.
            _mark.pos_x = String.IsNullOrEmpty(this.textBoxX_Pos_x.Text) ? _mark.pos_x : Convert.ToSingle(this.textBoxX_Pos_x.Text);
            _mark.pos_y = String.IsNullOrEmpty(this.textBoxX_Pos_y.Text) ? _mark.pos_y : Convert.ToSingle(this.textBoxX_Pos_y.Text);
            _mark.size_x = String.IsNullOrEmpty(this.textBoxX_Size_x.Text) ? _mark.size_x : Convert.ToSingle(this.textBoxX_Size_x.Text);
            _mark.size_y = String.IsNullOrEmpty(this.textBoxX_Size_y.Text) ? _mark.size_y : Convert.ToSingle(this.textBoxX_Size_y.Text);
            _mark.size_z = String.IsNullOrEmpty(this.textBoxX_Size_z.Text) ? _mark.size_z : Convert.ToSingle(this.textBoxX_Size_z.Text);
            _mark.angle = String.IsNullOrEmpty(this.textBoxX_Angle.Text) ? _mark.angle : Convert.ToSingle(this.textBoxX_Angle.Text);
            _mark.depth = String.IsNullOrEmpty(this.textBoxX_Depth.Text) ? _mark.depth : Convert.ToSingle(this.textBoxX_Depth.Text);

            // Edit mode pushes the change at once. Add mode leaves it to the caller, who sees
            // DialogResult.OK.
            if (!_isAdd)
            {
                GraphUInterface.EditMark(_mark);
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
            this.Visible = false;
        }

        /// <summary>
        /// Nothing has been written to the mark before OK, so Cancel has nothing to undo. Typed
        /// text stays in the boxes until LoadMarkProp refills them.
        /// </summary>
        private void buttonX_Cancel_Click(object sender, EventArgs e)
        {
            this.Visible = false;

            if (_isAdd)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// In edit mode the close box is turned into a hide so the instance survives. In add mode,
        /// and when the owner or the application closes, the form closes normally.
        /// </summary>
        private void MarkPropForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_isAdd && e.CloseReason == CloseReason.UserClosing)
            {
                // Because the form is never really closed, Load does not fire again, and
                // refreshing the fields is left to LoadMarkProp.
                e.Cancel = true;
                this.Visible = false;
            }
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
        /// OK has no DialogResult of its own, so clicking it or pressing Enter runs its handler,
        /// which decides whether to finish. Cancel carries DialogResult.Cancel, and face 0 starts
        /// checked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarkPropForm));
            this.buttonX_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_Ok = new DevComponents.DotNetBar.ButtonX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_Size_x = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_Size_y = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_Angle = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_Depth = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_Name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_Size_z = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.radioButton_face0 = new System.Windows.Forms.RadioButton();
            this.radioButton_face5 = new System.Windows.Forms.RadioButton();
            this.textBoxX_Pos_y = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_Pos_x = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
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
            this.buttonX_Cancel.Click += new System.EventHandler(this.buttonX_Cancel_Click);
            // 
            // buttonX_Ok
            // 
            this.buttonX_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonX_Ok, "buttonX_Ok");
            this.buttonX_Ok.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_Ok.Name = "buttonX_Ok";
            this.buttonX_Ok.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_Ok.Click += new System.EventHandler(this.buttonX_Ok_Click);
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // 
            // textBoxX_Size_x
            // 
            this.textBoxX_Size_x.Border.Class = "TextBoxBorder";
            this.textBoxX_Size_x.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_Size_x, "textBoxX_Size_x");
            this.textBoxX_Size_x.Name = "textBoxX_Size_x";
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.Name = "labelX5";
            // 
            // textBoxX_Size_y
            // 
            this.textBoxX_Size_y.Border.Class = "TextBoxBorder";
            this.textBoxX_Size_y.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_Size_y, "textBoxX_Size_y");
            this.textBoxX_Size_y.Name = "textBoxX_Size_y";
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.Name = "labelX6";
            // 
            // textBoxX_Angle
            // 
            this.textBoxX_Angle.Border.Class = "TextBoxBorder";
            this.textBoxX_Angle.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_Angle, "textBoxX_Angle");
            this.textBoxX_Angle.Name = "textBoxX_Angle";
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX7, "labelX7");
            this.labelX7.Name = "labelX7";
            // 
            // textBoxX_Depth
            // 
            this.textBoxX_Depth.Border.Class = "TextBoxBorder";
            this.textBoxX_Depth.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_Depth, "textBoxX_Depth");
            this.textBoxX_Depth.Name = "textBoxX_Depth";
            // 
            // labelX9
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX9, "labelX9");
            this.labelX9.Name = "labelX9";
            // 
            // textBoxX_Name
            // 
            this.textBoxX_Name.Border.Class = "TextBoxBorder";
            this.textBoxX_Name.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_Name, "textBoxX_Name");
            this.textBoxX_Name.Name = "textBoxX_Name";
            // 
            // textBoxX_Size_z
            // 
            this.textBoxX_Size_z.Border.Class = "TextBoxBorder";
            this.textBoxX_Size_z.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_Size_z, "textBoxX_Size_z");
            this.textBoxX_Size_z.Name = "textBoxX_Size_z";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // radioButton_face0
            // 
            resources.ApplyResources(this.radioButton_face0, "radioButton_face0");
            this.radioButton_face0.Checked = true;
            this.radioButton_face0.Name = "radioButton_face0";
            this.radioButton_face0.TabStop = true;
            this.radioButton_face0.UseVisualStyleBackColor = true;
            // 
            // radioButton_face5
            // 
            resources.ApplyResources(this.radioButton_face5, "radioButton_face5");
            this.radioButton_face5.Name = "radioButton_face5";
            this.radioButton_face5.UseVisualStyleBackColor = true;
            // 
            // textBoxX_Pos_y
            // 
            this.textBoxX_Pos_y.Border.Class = "TextBoxBorder";
            this.textBoxX_Pos_y.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_Pos_y, "textBoxX_Pos_y");
            this.textBoxX_Pos_y.Name = "textBoxX_Pos_y";
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // textBoxX_Pos_x
            // 
            this.textBoxX_Pos_x.Border.Class = "TextBoxBorder";
            this.textBoxX_Pos_x.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_Pos_x, "textBoxX_Pos_x");
            this.textBoxX_Pos_x.Name = "textBoxX_Pos_x";
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX8, "labelX8");
            this.labelX8.Name = "labelX8";
            // 
            // MarkPropForm
            // 
            this.AcceptButton = this.buttonX_Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.CancelButton = this.buttonX_Cancel;
            this.Controls.Add(this.textBoxX_Pos_y);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.textBoxX_Pos_x);
            this.Controls.Add(this.labelX8);
            this.Controls.Add(this.radioButton_face5);
            this.Controls.Add(this.radioButton_face0);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.textBoxX_Size_z);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.textBoxX_Angle);
            this.Controls.Add(this.labelX6);
            this.Controls.Add(this.textBoxX_Depth);
            this.Controls.Add(this.labelX7);
            this.Controls.Add(this.textBoxX_Size_y);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.textBoxX_Size_x);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.textBoxX_Name);
            this.Controls.Add(this.labelX9);
            this.Controls.Add(this.buttonX_Cancel);
            this.Controls.Add(this.buttonX_Ok);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MarkPropForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MarkPropForm_FormClosing);
            this.Load += new System.EventHandler(this.MarkPropForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ButtonX buttonX_Cancel;
        private DevComponents.DotNetBar.ButtonX buttonX_Ok;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Size_x;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Size_y;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Angle;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Depth;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Name;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Size_z;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.RadioButton radioButton_face0;
        private System.Windows.Forms.RadioButton radioButton_face5;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Pos_y;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Pos_x;
        private DevComponents.DotNetBar.LabelX labelX8;
    }
}
