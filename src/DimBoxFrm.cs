/*
 * Shows a small borderless, semi-transparent form with one numeric text box that edits a single
 * wall-dimension value over a drawing canvas. The host positions it with Update or SetPosition,
 * which hide it outside the bounds in _nControl and otherwise push a new value and show it. Values
 * set from code are kept in the text box Tag, while the Text holds what the user types. On Tab or
 * Enter the typed text is parsed and passed out through _EditWallLengthEvent, and Delete on a
 * 2D-wall box raises _DeleteWall2DEvent. The box widens as text grows, and Enable switches it
 * between editable white and read-only grey.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ycGraph;

namespace GraphUI {
    public class DimBoxFrm : Form {
        public TabCutfocus  _EditBoxFous;
        public delegate void TabCutfocus(int nIndex);

        /// <summary>
        /// Raised from KeyUp on Tab or Enter with the current edit type, _nValueIndex and the
        /// parsed number.
        /// </summary>
        public EditWallLengthEvent _EditWallLengthEvent;
        public delegate void EditWallLengthEvent(int nEditType, int nEditIndex, float fVal);

        public DeleteWall2D _DeleteWall2DEvent;
        public delegate void DeleteWall2D();

        /// <summary>
        /// Raised from TextChanged after the box widens, and only when _nType is 1, passing this
        /// box's _nEditIndex.
        /// </summary>
        public updateNextBoxPosition _updateNextBoxPositionEvent;
        public delegate void updateNextBoxPosition(int nIndex);

        /// <summary>
        /// Set by KeyPress: both are true only when the last key was accepted as input, so Enable
        /// then skips SelectAll and typed text is not highlighted for overwrite.
        /// </summary>
        private bool _inputing;
        private bool _isTobeLength;

        public bool _isFocus;
        public int _nType;
        // 0:外周墙，1:内周墙，2:2D墙
        public int _nEditType;

        public int _nEditIndex;
        public bool _bInputMinus { get; set; }
        public int _nValueIndex;
        public bool _isTabOrEnter;
        /// <summary>
        /// Only elements 2 and 3 are read, as the exclusive right and bottom limits in
        /// IsLocationVaild.
        /// </summary>
        public int[] _nControl;
        public string DimText {
            get { return textBox_DimText.Text; }
            set { textBox_DimText.Text = value; }
        }
        /// <summary>
        /// Parses the Tag written by SetValue, not the typed Text, so it returns the last value set
        /// from code; it returns 0 before any SetValue.
        /// </summary>
        public float DimVal {
            get {
                if (textBox_DimText.Tag == null) return 0;
                return float.Parse(textBox_DimText.Tag.ToString());
            }
        }

        private IContainer components = null;
        private TextBox textBox_DimText;

        [DllImport("user32", EntryPoint = "SetWindowLong")]
        private static extern uint SetWindowLong(IntPtr hwnd, int nIndex, uint dwNewLong);
        [DllImport("user32", EntryPoint = "GetWindowLong")]
        private static extern uint GetWindowLong(IntPtr hwnd, int nIndex);
        [DllImport("user32", EntryPoint = "SetLayeredWindowAttributes")]
        private static extern int SetLayeredWindowAttributes(IntPtr hwnd, int crKey, int bAlpha, int dwFlags);

        /// <summary>
        /// Custom message handled in DefWndProc.
        /// </summary>
        private const int WM_CFOCUS = 1025;
        private const uint WS_EX_LAYERED = 0x00080000;
        private const int WS_EX_TRANSPARENT = 0x00000020;
        private const int GWL_STYLE = (-16);
        private const int GWL_EXSTYLE = (-20);
        private const int LWA_ALPHA = 2;

        /// <summary>
        /// nControl needs at least four elements and is copied, so later changes to the caller's
        /// array have no effect here. Update may show the form before SetPenetrate makes it
        /// layered.
        /// </summary>
        public DimBoxFrm(EditBoxPoint WinPos, int nIndex, int[] nControl, int nType){
            _nEditIndex = nIndex;
            _nControl = new int[] { nControl[0], nControl[1], nControl[2], nControl[3] };
            _nEditType = nType;
            InitializeComponent();
            Update((int)WinPos.x, (int)WinPos.y, WinPos.fVal);

            SetPenetrate();
        }

        public void SetPenetrate() {
            uint oldLong = GetWindowLong(this.Handle, GWL_EXSTYLE);
            // These two flags are added to the extended style. The transparent flag lets mouse
            // input pass through to the canvas.
            SetWindowLong(this.Handle, GWL_EXSTYLE, oldLong | WS_EX_LAYERED | WS_EX_TRANSPARENT);
            // LWA_ALPHA uses the alpha argument and ignores the colour key; 100 of 255 leaves the
            // box partly see-through.
            SetLayeredWindowAttributes(this.Handle, 0, 100, LWA_ALPHA);
        }

        private void DimBoxFrm_Load(object sender, EventArgs e) {
            BackColor = Color.White;
        }

        private void textBox_DimText_KeyUp(object sender, KeyEventArgs e) {
            Keys key = e.KeyCode;
            switch (key) {
                case Keys.Tab:
                    // The box with edit index 0 ignores Tab; unlike Enter, Tab commits nothing
                    // here.
                    if (_nEditIndex == 0) break;
                    string sVal = textBox_DimText.Text;
                    float fTab;
                    // Empty or unparsable text, such as "." or "1-", is skipped.
                    if (!float.TryParse(sVal, out fTab)) break;
                    _EditWallLengthEvent.Invoke(_nEditType, _nValueIndex, fTab);
                    break;
                case Keys.Enter:
                    string text = textBox_DimText.Text;
                    float val;
                    if (float.TryParse(text, out val)){
                        _EditWallLengthEvent.Invoke(_nEditType, _nValueIndex, val);
                    }
                    
                    break;
            }
        }

        public void setBoxType(int nType) {
            _nEditType = nType;
        }

        public void setValueIndex(int nIndex) {
            // nIndex 边的索引
            _nValueIndex = nIndex;
        }

        /// <summary>
        /// The value is rewritten only when bForced is set, when no Tag exists yet, or when its
        /// string differs from the Tag. Text and Tag are then both reset, which discards typed
        /// text.
        /// </summary>
        public void SetValue(float val, bool bForced) {
            string newVal = val.ToString();
            
            bool boxChanged = true;
            if (textBox_DimText.Tag != null) {
                boxChanged = (bForced || (newVal != textBox_DimText.Tag.ToString()));
            }

            if (boxChanged) {
                textBox_DimText.Text = val.ToString();
                textBox_DimText.Tag = val.ToString();
            }
        }

        public string getValue() {
            return textBox_DimText.Text;
        }

        /// <summary>
        /// Blanks a displayed "0" once a value has been set, so the box looks empty while the Tag
        /// keeps the value.
        /// </summary>
        public void setValueFacsimileImg() {
            if (textBox_DimText.Tag != null) {
                string sLenVal = textBox_DimText.Text;
                if ("0" == sLenVal) {
                    textBox_DimText.Text = "";
                }
            }

        }

        /// <summary>
        /// Clears only the visible text; the Tag is kept, so DimVal still returns the last set
        /// value.
        /// </summary>
        public void ClearValue() {
            if (textBox_DimText.Tag != null) {
                textBox_DimText.Text = "";
            }
        }

        /// <summary>
        /// Compares string lengths only: for example, 12.5 against text "9" gives true because 4 is
        /// greater than 1.
        /// </summary>
        public bool UpdateWin(float val) {
            string newVal = val.ToString();
            
            string currentVal = textBox_DimText.Text;

            if (newVal.Length > currentVal.Length) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// It stops once SetPosition hides the box; it also stops when the value string equals the
        /// Tag, so an unchanged value leaves typed text alone.
        /// </summary>
        public void Update(int x, int y, float val) {
            if (!SetPosition(x, y)) return;
            if (textBox_DimText.Tag != null) {
                string currentVal = textBox_DimText.Tag.ToString();
                string newVal = val.ToString();
                if (currentVal == newVal)
                    return;
            }
            SetValue(val, true);

            // The grey back colour set by Enable(false) marks a disabled box, which is updated but
            // not shown or activated.
            if (textBox_DimText.BackColor != Color.FromArgb(0x99, 0x99, 0x99) && IsLocationVaild(textBox_DimText.Location)) {
                Show();
                Activate();
            }
        }

        /// <summary>
        /// The box must lie strictly inside the area from (0,0) to (_nControl[2], _nControl[3]);
        /// with a limit of 800 and a width of 22, X must be 1 to 777.
        /// </summary>
        public bool IsLocationVaild(Point pos) {
            Point start = new Point(0, 0);
            Point end = new Point(_nControl[2], _nControl[3]);
            if (pos.X > start.X && pos.Y > start.Y && pos.X + textBox_DimText.Width < end.X && pos.Y + textBox_DimText.Height < end.Y)
                return true;
            return false;
        }

        /// <summary>
        /// The form moves even when the point is invalid, then hides, so a later valid Update
        /// starts from the new spot.
        /// </summary>
        public bool SetPosition(int x, int y) {
            Point pos = new Point(x, y);
            if (pos != this.Location)
                Location = pos;
            if (!IsLocationVaild(pos)) {
                Hide();
                return false;
            }
            return true;
        }

        // 输入框长和宽随句子适应
        private int _curTextBoxLength = 22;
        private void textBox_DimText_TextChanged(object sender, EventArgs e) {
            int length = textBox_DimText.Text.Length;
            float fontSize = textBox_DimText.Font.Size;
            // Width is estimated as characters times font size plus 1. With the 10-point font,
            // "123" gives 31, so the form becomes 33 and the text box 31.
            float newTextLen = length * fontSize + 1;

            // Up to two characters (21) fit the base width of 22, so a wider box shrinks back to
            // 22 inside a form of 24.
            if (newTextLen <= _curTextBoxLength) {
                if (textBox_DimText.Width > _curTextBoxLength) {
                    this.Width = _curTextBoxLength + 2;
                    textBox_DimText.Width = _curTextBoxLength;
                } 
                return;
            }

            // MaximumSize caps the form at 120, so from twelve characters (121) the box stops
            // growing.
            if ((int)newTextLen > this.MaximumSize.Width) {
                return;
            }
            
            this.Width = (int)newTextLen + 2;
            textBox_DimText.Width = (int)(newTextLen);

            if (1 == _nType) {
                if (_updateNextBoxPositionEvent != null) {
                    _updateNextBoxPositionEvent.Invoke(_nEditIndex);
                }
            }
        }

        public Color FromBroderColor { get; set; } = Color.DarkGray;
        /// <summary>
        /// Draws a one-pixel border on all four sides of the borderless form.
        /// </summary>
        private void DimBoxFrm_Paint(object sender, PaintEventArgs e) {
            Rectangle rect = new Rectangle(0,0, Width, Height);
            //DrawBorder 绘制FromBroderColor
            ControlPaint.DrawBorder(e.Graphics, rect, FromBroderColor, 1, 
                ButtonBorderStyle.Solid,FromBroderColor, 1, 
                ButtonBorderStyle.Solid,FromBroderColor, 1, 
                ButtonBorderStyle.Solid,FromBroderColor, 1, 
                ButtonBorderStyle.Solid);
            
        }

        /// <summary>
        /// Only digits, '.', backspace and, when _bInputMinus is set, '-' reach the text box; every
        /// other key is swallowed. Order is not checked, so text like "1-" can appear and is later
        /// rejected by TryParse.
        /// </summary>
        private void textBox_DimText_KeyPress(object sender, KeyPressEventArgs e) {
            _inputing = false;
            _isTobeLength = false;
            switch (e.KeyChar) {
                case '\b':
                case '.':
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
                case '-':
                    if (_bInputMinus) {
                        _inputing = true;
                        _isTobeLength = true;
                    } else {
                        e.Handled = true;
                    }
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// WM_CFOCUS is consumed here and never passed to the base procedure; the form takes focus
        /// only when _isFocus is set.
        /// </summary>
        protected override void DefWndProc(ref Message m) {
            switch (m.Msg) {
                case WM_CFOCUS:
                    if (_isFocus)
                        this.Focus();
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// KeyPreview lets this handler see keys before the text box, so Delete removes a 2D wall
        /// (edit type 2) even while typing.
        /// </summary>
        private void DimBoxFrm_KeyDown(object sender, KeyEventArgs e) {
            Keys key = e.KeyCode;
            switch (key) {
                case Keys.ShiftKey:
                    break;
                default:
                    if (key == Keys.Delete && _nEditType == 2) {
                        _DeleteWall2DEvent.Invoke();
                    }
                    break;
            }
        }

        /// <summary>
        /// Enabling activates the form and focuses the box if needed, and the read-only state is
        /// what getIsEnable reports.
        /// </summary>
        public void Enable(bool isEnable) {
            textBox_DimText.ReadOnly = !isEnable;
            if (isEnable) {
                if (!textBox_DimText.Focused) {
                    Activate();
                    textBox_DimText.Focus();
                }
                if (!_inputing && !_isTobeLength) {
                    textBox_DimText.SelectAll();
                }
                BackColor = textBox_DimText.BackColor = Color.White;
            }
            else {
                BackColor = textBox_DimText.BackColor = Color.FromArgb(0x99, 0x99, 0x99);
            }
        }

        public bool getIsEnable() {
            return !textBox_DimText.ReadOnly;
        }

        public void setType(int nType) {
            _nType = nType;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The initial back colour equals TransparencyKey, so the body is keyed out until Load sets
        /// it to white. The size limits, from 22 up to 120 wide, bound the widening in TextChanged.
        /// </summary>
        private void InitializeComponent() {
            this.textBox_DimText = new TextBox();
            this.SuspendLayout();
            // textBox_DimText
            this.textBox_DimText.BorderStyle = BorderStyle.None;
            this.textBox_DimText.Font = new Font("SimSun", 10F);
            this.textBox_DimText.Location = new Point(1, 4);
            this.textBox_DimText.Margin = new Padding(0);
            this.textBox_DimText.Name = "textBox_DimText";
            this.textBox_DimText.Size = new Size(22, 16);
            this.textBox_DimText.TabIndex = 0;
            this.textBox_DimText.TextAlign = HorizontalAlignment.Center;
            this.textBox_DimText.TextChanged += new EventHandler(this.textBox_DimText_TextChanged);
            this.textBox_DimText.KeyPress += new KeyPressEventHandler(this.textBox_DimText_KeyPress);
            this.textBox_DimText.KeyUp += new KeyEventHandler(this.textBox_DimText_KeyUp);
            // DimBoxFrm
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(225, 235, 247);
            this.ClientSize = new Size(22, 22);
            this.ControlBox = false;
            this.Controls.Add(this.textBox_DimText);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(120, 22);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(22, 22);
            this.Name = "DimBoxFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "DimBoxFrm";
            this.TransparencyKey = Color.FromArgb(225, 235, 247);
            this.Load += new EventHandler(this.DimBoxFrm_Load);
            this.Paint += new PaintEventHandler(this.DimBoxFrm_Paint);
            this.KeyDown += new KeyEventHandler(this.DimBoxFrm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
