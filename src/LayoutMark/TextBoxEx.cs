using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace GraphUI.LayoutMark
{
    /// <summary>
    /// 自定义文本框
    /// 实现了文本内边距设置
    /// 能够控制不能输入回车符
    /// </summary>
    public class TextBoxEx : TextBox
    {
        /// <summary>
        /// 相关API机构
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="wMsg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "SendMessageA")]

        private static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, string lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessageA")]

        private static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, ref Rectangle lParam);

        /// <summary>
        /// API操作变量
        /// </summary>
        private const int EM_SETRECT = 179;

        private const int EM_GETRECT = 178;

        private const int WM_PASTE = 770;

        /// <summary>
        /// 私有变量，设置文本的内容边距
        /// </summary>
        private Padding _textpadding = new Padding(1);

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 属性设置
        /// 是否允许输入回车符
        /// </summary>
        [Category("设置")]
        [DisplayName("允许回车符号")]
        public bool AllowReturn
        {
            get;
            set;
        }

        /// <summary>
        /// 属性设置
        /// 文本在边框中的边距设置
        /// </summary>
        [Category("设置")]
        [DisplayName("文本内边框")]
        public Padding TextPadding
        {
            get
            {
                return _textpadding;
            }
            set
            {
                _textpadding = value;
                // Apply the new padding at once rather than waiting for a resize.
                SetTextDispLayout();
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public TextBoxEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 事件重载
        /// 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);

            // Padding is based on Width and Height, so apply it again after any size change.
            SetTextDispLayout();
        }
        /// <summary>
        /// 事件重载
        /// 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextAlignChanged(System.EventArgs e)
        {
            base.OnTextAlignChanged(e);
            SetTextDispLayout();
        }
        /// <summary>
        /// 事件重载
        /// 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            
            if (AllowReturn==false)
            {
                //不允许回车，则可以屏蔽掉回车
                if (e.KeyChar == '\r' || e.KeyChar == '\n')
                {
                    // Mark the break as handled before the base call so the edit control does not
                    // insert it. KeyPress handlers are still raised.
                    e.Handled=true;
                }
            }
            base.OnKeyPress(e);
            return;
        }
        /// <summary>
        /// 事件重载
        /// 
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            string tr = "";
            bool flagclipctrl=false;
            if (AllowReturn==false && m.Msg == WM_PASTE)
            {
                //当不允许有回车粘贴进文本框内时
                if (System.Windows.Forms.Clipboard.ContainsText())
                {
                    tr= Clipboard.GetText();
                    Clipboard.Clear();
                    // Remove every CR and LF. For example, "ab\r\ncd" is pasted as "abcd". Text of
                    // line breaks alone leaves the clipboard empty, so nothing is pasted.
                    string stripped = tr.Replace(char.ConvertFromUtf32(13),"").Replace(char.ConvertFromUtf32(10), "");
                    if (stripped.Length > 0)
                    {
                        Clipboard.SetText(stripped);
                    }
                    // Restore only when there was text to restore, since an empty original is not
                    // put back.
                    if (tr.Length>0)
                    {
                        flagclipctrl=true;
                    }
                }

            }

            // The clipboard now holds the stripped copy, so the base paste inserts text without
            // line breaks.
            base.WndProc(ref m);
            if (flagclipctrl)
            {
                flagclipctrl = false;
                // Put the user's original text back on the clipboard, so blocking line breaks
                // leaves their clipboard text as it was.
                Clipboard.SetText(tr);
                tr="";
            }
        }
        /// <summary>
        /// 事件重载
        /// 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            SetTextDispLayout();
        }
        /// <summary>
        /// 设置文本的显示排布
        /// 主要是相关的设置
        /// </summary>
        public void SetTextDispLayout()
        {
            if (this.Text=="")
            {
                //当文本框为空的时候还设置
                //输入第一个文字的时候sender就会出错
                return;
            }
            Rectangle r = default(Rectangle);
            SendMessage(this.Handle, EM_GETRECT, IntPtr.Zero, ref r);
            // The edit control reads the rectangle as left, top, right and bottom, so Width and
            // Height carry the right and bottom edges. Only Top, Left and Right shape it, and the
            // bottom is always the control height. For example, Width 100 with Left 2 and Right 3
            // gives left 2 and right 97.
            r.Y = TextPadding.Top;
            r.X = TextPadding.Left;
            r.Height = this.Height;
            r.Width = this.Width - TextPadding.Right;
            SendMessage(this.Handle, EM_SETRECT, IntPtr.Zero, ref r);

        }
        /// <summary>
        /// 事件重载
        /// 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // Because layout is skipped while the box is empty, the padding is first applied here
            // once text appears.
            SetTextDispLayout();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
