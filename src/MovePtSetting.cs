/*
 * Modal dialog that asks for a point move, either as X and Y offsets or as absolute X and Y
 * coordinates, and exposes the typed numbers, with move_type telling which mode was in use. The
 * radio buttons switch mode, relabel the two boxes and refill them with zeros or with the source
 * point passed to the constructor.
 */
using System;
using System.Windows.Forms;
using ycGraph;

namespace GraphUI
{
    public partial class MovePtSetting : Form
    {
        private float _fx = 0;
        private float _fy = 0;
        /// <summary>
        /// nType 1 hides the coordinate option so only offsets can be entered.
        /// </summary>
        public MovePtSetting(int nType = 0)
        {
            InitializeComponent();
            if (1 == nType)
            {
                this.Text = "轮廓移动";
                radioButton_axis.Visible = false;
            }
        }

        /// <summary>
        /// The source point is used only to prefill the boxes when coordinate mode is chosen.
        /// </summary>
        public MovePtSetting(float fx, float fy)
        {
            InitializeComponent();
            _fx = fx;
            _fy = fy;
        }

        public float MoveX
        {
            get
            {
                // float.Parse throws on empty or non-numeric text; OK keeps the dialog open until
                // both boxes parse.
                return float.Parse(this.textBoxX1.Text);
            }
        }

        public float MoveY
        {
            get
            {
                return float.Parse(this.textBoxX2.Text);
            }
        }

        public float src_Pointx
        {
            get
            {
                return _fx;
            }
        }

        public float src_Pointy
        {
            get
            {
                return _fy;
            }
        }

        //输入偏移量还是坐标的切换
        private void radioButton_offsetValue_CheckedChanged(object sender, EventArgs e)
        {
            this.labelX1.Text = "请输入X方向移动量：";
            this.labelX2.Text = "请输入Y方向移动量：";
            this.textBoxX1.Text = "0";
            this.textBoxX2.Text = "0";
            this._bOffset = true;
        }

        private void radioButton_axis_CheckedChanged(object sender, EventArgs e)
        {
            this.labelX1.Text = "请输入X坐标：";
            this.labelX2.Text = "请输入Y坐标：";
            this.textBoxX1.Text = _fx.ToString();
            this.textBoxX2.Text = _fy.ToString();
            this._bOffset = false;
        }

        //判断 偏移 还是 坐标
        private bool _bOffset = true; //默认输入的是 偏移值
        /// <summary>
        /// True for offsets, false for absolute coordinates; it starts true to match the offset
        /// radio button that the designer checks.
        /// </summary>
        public bool move_type
        {
            get
            {
                return _bOffset;
            }
        }
    }
}
