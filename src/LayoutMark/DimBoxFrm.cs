/*
 * A small borderless pop-up form that floats over the canvas control held by EditPL.DimBoxMgr and
 * lets the user type one dimension value. Update centres the box on a canvas point, with y counted
 * up from the control's bottom edge, and hides it when it would leave the control's screen
 * rectangle. The text box's Tag holds the last committed text. Update and SetValue write it, and
 * Tab or Enter write it back when the typed text parses, reporting each commit to
 * GraphUInterface.OnDimValueChange with _dir. SetPenetrate makes the window semi-transparent and
 * click-through, and Enable switches it between editable white and read-only grey.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ycGraph;


namespace GraphUI.LayoutMark
{
    public partial class DimBoxFrm : Form
    {
        /// <summary>
        /// Extended window styles and the layered-window flag used by SetPenetrate; with LWA_ALPHA,
        /// the alpha byte passed to SetLayeredWindowAttributes sets whole-window opacity from 0 to
        /// 255.
        /// </summary>
        const uint WS_EX_LAYERED = 0x80000;
        private const int WS_EX_TRANSPARENT = 0x00000020;//鼠标穿透和不抢焦点
        private const int GWL_STYLE = (-16);
        private const int GWL_EXSTYLE = (-20);
        private const int LWA_ALPHA = 2;
        /// <summary>
        /// 设置指定窗体的属性
        /// </summary>
        [DllImport("user32", EntryPoint = "SetWindowLong")]
        private static extern uint SetWindowLong(System.IntPtr hwnd, int nIndex, uint dwNewLong);
        /// <summary>
        /// 取出指定窗体的属性
        /// </summary>
        [DllImport("user32", EntryPoint = "GetWindowLong")]
        private static extern uint GetWindowLong(System.IntPtr hwnd, int nIndex);
        /// <summary>
        /// Applies opacity only to a window that already carries WS_EX_LAYERED, so SetPenetrate
        /// sets that style first.
        /// </summary>
        [DllImport("user32", EntryPoint = "SetLayeredWindowAttributes")]
        private static extern int SetLayeredWindowAttributes(System.IntPtr hwnd, System.Int32 crKey, System.Int32 bAlpha, System.Int32 dwFlags);

        /// <summary>
        /// Raw text currently in the box, which may differ from the committed value in DimVal until
        /// Tab or Enter commits it.
        /// </summary>
        public string DimText
        {
            get
            {
                return this.textBox_DimText.Text;
            }
            set
            {
                this.textBox_DimText.Text = value;
            }
         }

        /// <summary>
        /// Colour of the one-pixel frame drawn on all four edges in DimBoxFrm_Paint.
        /// </summary>
        public Color FromBroderColor { get; set; }

        /// <summary>
        /// Last committed value parsed from the text box's Tag, or 0 before any value has been set.
        /// </summary>
        public float DimVal
        {
            get
            {
                if (this.textBox_DimText.Tag == null) return 0;
                return float.Parse(this.textBox_DimText.Tag.ToString());
            }
        }
        /// <summary>
        /// Base width in pixels of the text box; TextChanged never shrinks it below this and widens
        /// it only when the text needs more room.
        /// </summary>
        private int _curTextBoxLength = 22;


        /// <summary>
        /// Passed unchanged to GraphUInterface.OnDimValueChange on every commit.
        /// </summary>
        public int _dir;
        public DimBoxFrm(int x, int y,float val, int dir)
        {
            _dir = dir;
            InitializeComponent();
            // Update needs InitializeComponent first because it reads the text box and the form
            // size; the box ends up hidden if the point lies outside the canvas.
            Update(x, y, val);
            SetPenetrate();
        }
        public void SetPenetrate()
        {
            // Layered plus transparent, added to the styles the form has, lets mouse clicks pass
            // through to the canvas. Reading Handle creates the window if needed, so this works
            // from the constructor.
            uint oldLong = GetWindowLong(this.Handle, GWL_EXSTYLE);
            SetWindowLong(this.Handle, GWL_EXSTYLE, oldLong | WS_EX_LAYERED | WS_EX_TRANSPARENT);
            // Alpha 100 of 255 leaves the box about 39 percent opaque.
            SetLayeredWindowAttributes(this.Handle, 0, 100, LWA_ALPHA);
        }


        private void DimBoxFrm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// _isTabOrEnter is true after Enter and false after Tab. _inputing and _isTobeLength are
        /// set by KeyPress when an accepted key was typed and stop Enable from selecting all text,
        /// so refocusing does not replace what the user is typing; moving the box clears _inputing.
        /// </summary>
        public bool _isTabOrEnter = false;
        private bool _inputing =false;
        private bool _isTobeLength = false;


        private void textBox_DimText_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only backspace, the minus sign and digits 0 to 9 reach the text box; every other
            // character, including a decimal point and Enter's carriage return, is marked handled
            // and dropped, and both flags stay false for it.
            _inputing = false; _isTobeLength = false;
            switch (e.KeyChar)
            {
                case (char)Keys.Back:
                case '-':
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
                    _inputing = true;
                    _isTobeLength = true;
                    break;
                default:
                    e.Handled = true; break;
            }
        }

        private void textBox_DimText_KeyUp(object sender, KeyEventArgs e)
        {
            switch(e.KeyCode)
            {
                case Keys.Tab:
                    this.textBox_DimText.ReadOnly = true;
                    _isTabOrEnter = false;
                    // Tag still holds the last committed text, so an unchanged box commits
                    // nothing; the value is sent with false as the third argument, whereas Enter
                    // sends true.
                    if (textBox_DimText.Tag.ToString() != textBox_DimText.Text)
                    {
                        float val;
                        if (float.TryParse(textBox_DimText.Text, out val))
                        {
                            GraphUInterface.OnDimValueChange(_dir,val,false);
                            textBox_DimText.Tag = textBox_DimText.Text;
                        }
                    }
                    // Runs whether or not a value was committed, after the box has been made
                    // read-only.
                    EditPL.DimBoxMgr.OnTab();
                    break;
                case Keys.Return:
                    _isTabOrEnter = true;
                    string tmp = this.textBox_DimText.Text;
                    tmp = tmp.Replace("\n", "");
                    tmp = tmp.Replace("\r", "");
                    tmp = tmp.Trim();
                    // The handler is detached while trimming so the cleaned text does not rerun
                    // the width calculation.
                    this.textBox_DimText.TextChanged -= new System.EventHandler(this.textBox_DimText_TextChanged);
                    this.textBox_DimText.Text = tmp;
                    this.textBox_DimText.TextChanged += new System.EventHandler(this.textBox_DimText_TextChanged);

                    // Empty or unparsable text commits nothing and keeps the last committed value,
                    // yet the box is still hidden.
                    if (tmp.Length > 0)
                    {
                        try
                        {
                            float val = float.Parse(tmp);
                            this.textBox_DimText.Tag = tmp;
                            GraphUInterface.OnDimValueChange(_dir, val, true);
                        }
                        catch(Exception)
                        {
                        }
                        
                    }
                    EditPL.DimBoxMgr.HideDimText();
                    break;
            }
        }
        /// <summary>
        /// Writes val into both Text and Tag when there is no committed value yet, when forced, or
        /// when its string form differs from Tag.
        /// </summary>
        private void SetValue(float val, bool bForced)
        {
            string dimValue = val.ToString();
            bool setVal = true;
            if (textBox_DimText.Tag != null)
            {
                setVal = (bForced == true) || dimValue != textBox_DimText.Tag.ToString();
            }
            if (setVal)
            {
                this.textBox_DimText.Text = val.ToString();
                this.textBox_DimText.Tag = val.ToString();
            }
        }
        /// <summary>
        /// Repositions first and stops if the box got hidden; then rewrites the value only when
        /// val's string differs from Tag, e.g. Tag "12" and val 12 leaves the typed text alone. The
        /// box is activated only when it is not in the grey disabled colour set by Enable.
        /// </summary>
        public void Update(int x, int y, float val)
        {
            if (SetPosition(x, y) == false)
            {
                return;
            }
            if (textBox_DimText.Tag != null)
            {
                string dim = textBox_DimText.Tag.ToString();
                string dimValue = val.ToString();
                if (dim == dimValue)
                {
                    return;
                }
            }
            _isTobeLength = false;
            SetValue(val, true);
            if (textBox_DimText.BackColor != Color.FromArgb(153, 153, 153)&&
                IsLocationVaild(this.Location))
            {
                Activate();
            }
        }

        /// <summary>
        /// Checks pos against the canvas control's screen rectangle with strict bounds and the text
        /// box size. Example: a canvas at screen (100, 200) sized 400 by 300 gives a far corner of
        /// (500, 500), so a 22 by 16 box is valid for X from 101 to 477 and Y from 201 to 483.
        /// </summary>
        public bool IsLocationVaild(Point pos)
        {
            Point tml = EditPL.DimBoxMgr.Ctrl.PointToScreen(new Point(0, 0));
            Point btr = new Point(tml.X + EditPL.DimBoxMgr.Ctrl.Width,
                tml.Y + EditPL.DimBoxMgr.Ctrl.Height);
            if (pos.X > tml.X &&pos.Y>tml.Y&&
                (pos.X + this.textBox_DimText.Width)<btr.X &&
                (pos.Y + this.textBox_DimText.Height)<btr.Y)
            {
                return true;
            }
            return false;
        }
        public bool SetPosition(int x, int y)
        {
            // Canvas y runs upward, so it is flipped against the control height. Example: x 50, y
            // 30 on a 300-high control maps to client point (50, 270); a 22 by 22 form is then
            // placed 11 pixels left of and above that point's screen position.
            Point mid = EditPL.DimBoxMgr.Ctrl.PointToScreen(new Point(x, EditPL.DimBoxMgr.Ctrl.Height - y));

            Point pos = new Point(mid.X - this.Width / 2, mid.Y - this.Height /2);
            // Moving the box clears _inputing so the next Enable selects all text again.
            if (pos != this.Location)
            {
                this.Location = pos;
                _inputing = false;
            }
            if (IsLocationVaild(pos) == false)
            {
                this.Hide();
                _inputing = false;
                return false;
            }
            return true;
        }
        public void Enable(bool isEnable)
        {
            // Enabling focuses the box, selects all unless the user was typing, and paints it
            // white; disabling paints it grey. Either colour differs from the designer
            // TransparencyKey, so the background shows instead of being see-through.
            this.textBox_DimText.ReadOnly = !isEnable;
            if (isEnable)
            {
                if (this.textBox_DimText.Focused == false)
                {
                    this.Activate();
                    this.textBox_DimText.Focus();
                }
                if (!_inputing && !_isTobeLength)
                {
                    this.textBox_DimText.SelectAll();
                }

                this.BackColor = this.textBox_DimText.BackColor = Color.White;

            }
            else
            {
                this.BackColor = this.textBox_DimText.BackColor = Color.FromArgb(153, 153, 153);
            }
        }
        private void DimBoxFrm_Paint(object sender, PaintEventArgs e)
        {
            Rectangle r = new Rectangle(0, 0, Width, Height);
            ControlPaint.DrawBorder(e.Graphics, r,
                 FromBroderColor, 1, ButtonBorderStyle.Solid,
                 FromBroderColor, 1, ButtonBorderStyle.Solid,
                 FromBroderColor, 1, ButtonBorderStyle.Solid,
                 FromBroderColor, 1, ButtonBorderStyle.Solid);
        }

        private void textBox_DimText_TextChanged(object sender, EventArgs e)
        {
            // Width is estimated as character count times font size plus one. With the 10-point
            // font, "12" gives 21 and shrinks back to 22 pixels if wider. "123" gives 31, so the
            // box becomes 31 and the form 33. Twelve characters give 121, above the MaximumSize
            // width of 120, so the width is left as it was.
            int curLength = this.textBox_DimText.Text.Length;
            float curFontSize = this.textBox_DimText.Font.Size;
            float txtWidth = curLength * curFontSize + 1;

            if (txtWidth <= _curTextBoxLength)
            {
                if (this.textBox_DimText.Width > _curTextBoxLength)
                {
                    this.Width = _curTextBoxLength +2;
                    this.textBox_DimText.Width = _curTextBoxLength;
                }
            }
            else
            {
                if (((int)txtWidth) <= this.MaximumSize.Width)
                {
                    this.Width = ((int)txtWidth) + 2;
                    this.textBox_DimText.Width = ((int)txtWidth);
                }
            }
        }
    }
}
