/*
 * Edits a panel outline: it takes an outer point list, inner point lists and marks, passes them to
 * GraphUInterface on load, and on OK reads the edited lists back into the fields the caller reads.
 * The constructor points many static GraphUInterface delegates at this form's methods, so the
 * drawing side calls back here to show dimension edit boxes, dialogs, context menus and grid
 * refreshes. The left grid lists closed contours keyed by a row Tag, and the grid next to it lists
 * the points of the selected contour. Ribbon buttons start a drawing mode or a point operation
 * from their Tag string. Closing restores the earlier command and scene-change callbacks and drops
 * the shared DimBoxMgr.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Linq;
using DevComponents.DotNetBar;
using System.Drawing.Design;

using ycGraph;
using GraphUI.LayoutMark;

using GraphUI.Properties;
using netDxf;
using DevComponents.DotNetBar.SuperGrid;

namespace GraphUI {
    public partial class EditPL
        : Form
    {
        /// <summary>
        /// Set only by buttonX_OK_Click. EditPL_FormClosing checks the contour loops only while it
        /// is true.
        /// </summary>
        private bool _bOk = false;
        /// <summary>
        /// Drawing control created in the constructor and docked into panel1. Every geometry edit,
        /// undo, selection and pick mode goes through it.
        /// </summary>
        EditPLCtrl _ctrl = null;

        /// <summary>
        /// Until OK these hold the lists the form was opened with. buttonX_OK_Click replaces them
        /// with the lists read back from GraphUInterface, and the public properties below expose
        /// whichever set is current.
        /// </summary>
        private List<PLPoint> _plPtList;
        private List<List<PLPoint>> _plInnerPtList;
        private List<PLMark> _plMarks = null;
        public List<PLPoint> PLPtList { get { return _plPtList; } }
        public List<List<PLPoint>> PLInnerPtList { get { return _plInnerPtList; } }
        public List<PLMark> PLMarks { get { return _plMarks; } }
        /// <summary>
        /// Tag of the contour row last chosen in superGridControl_CC. An empty string means no
        /// contour. It is reset to "" after a move or depth change so the next selectCloseContour
        /// for the same contour is not skipped and the point grid refreshes.
        /// </summary>
        private string _selectContourPointer = null;
        /// <summary>
        /// Modeless mark property form. It is created on the first mark edit and then reused, and
        /// other handlers reload it only while it is visible.
        /// </summary>
        private MarkPropForm _markFrm = null;
        /// <summary>
        /// Static, so it is shared across instances. It is built by the first EditPL constructed
        /// while it is null and cleared on closing, so the next form builds one bound to its own
        /// control.
        /// </summary>
        private static DimBoxMgr _dimBoxMgr = null;
        public static DimBoxMgr DimBoxMgr { get { return _dimBoxMgr; } }
        /// <summary>
        /// -1 means no point operation. Otherwise it holds the Tag of the point button pressed: 0
        /// remove point, 1 chamfer, 2 fillet, 3 cut corner. It picks the tooltip text and is passed
        /// to setPickEditAxuModelType.
        /// </summary>
        int _nToolTip = -1;
        /// <summary>
        /// -1 means no drawing mode. Otherwise it holds the drawing button's Tag: 0 line, 1 arc, 2
        /// rectangle, 3 circle, 4 auxiliary line, 5 auxiliary circle.
        /// </summary>
        int _nDrawingType = -1;
        /// <summary>
        /// Read when the instance is created, before this form installs its own callbacks, so
        /// EditPL_FormClosing can put these two back.
        /// </summary>
        GraphUInterface.SCommandCallback _preCmdCallback = GraphUInterface._commandCallback;
        GraphUInterface.SChangeCallback _preSChangeCallback = GraphUInterface._sceneChangeCallback;

        /// <summary>
        /// When non-empty, the direction text is rebuilt on load and after every refresh of the
        /// point grid or the contour grid.
        /// </summary>
        public string PanelDirection = string.Empty;
        public string PanelName = string.Empty;

        /// <summary>
        /// Pool of dimension edit boxes. CreateEditWin fills it with eight boxes on the first
        /// ShowEditBox, and they are reused after that.
        /// </summary>
        private List<DimBoxFrm> ListDimBox = new List<DimBoxFrm>();

        /// <summary>
        /// Order matters here: InitializeComponent must run before the grids and panel1 are
        /// touched, and _ctrl must exist before the DimBoxMgr is bound to it.
        /// </summary>
        public EditPL(List<PLPoint> plPtList, List<List<PLPoint>> plInnerPtList, List<PLMark> plMarks) {
            InitializeComponent();
            superGridControl_CC.PrimaryGrid.DefaultVisualStyles.CellStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleCenter;
            this.superGridControl_CC.PrimaryGrid.MultiSelect = false;
            superGridControl_Point.PrimaryGrid.DefaultVisualStyles.CellStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleCenter;
            _ctrl = new EditPLCtrl();
            _ctrl.Dock = DockStyle.Fill;
            // The tooltip text depends on _nToolTip, so it is reapplied on every mouse move over
            // the drawing control.
            _ctrl.MouseMove += showToolTip_MouseMove;

            // These delegates are static, so each new EditPL overwrites the handlers of any
            // earlier instance. The drawing side reaches this form only through them.
            GraphUInterface._showEditBoxEven = new GraphUInterface.ShowEditBox(ShowEditBox);
            GraphUInterface._HideEditBoxEven = new GraphUInterface.HideEditBox(HideEditBox);
            GraphUInterface._cancelDrawPL = new GraphUInterface.CancelDrawPLEvent(SetPickLine);
            GraphUInterface._editPointEventPL = new GraphUInterface.EditPointEvent(MovePoint);
            GraphUInterface._showChamferDlg = new GraphUInterface.ShowChamferDlgEvent(ChamferPoint);
            GraphUInterface._showFilletDlg = new GraphUInterface.ShowFilletDlgEvent(FilletPoint);
            GraphUInterface._cancletoolTip = new GraphUInterface.CancletoolTipEvent(CancelToolTip);
            GraphUInterface._displayListEvent = new GraphUInterface.UpdateDisplayListEvent(UpdateList);
            GraphUInterface._showCutCornerDlg = new GraphUInterface.ShowCutCornerDlgEvent(CutCornerPoint);
            GraphUInterface._editBoxFocusEvent = new GraphUInterface.EditBoxFocusEvent(DimBoxFrm_EditBoxFocus);
            GraphUInterface._rightMenustripEvent = new GraphUInterface.RightMenustrip(ShowMenustrip);
            GraphUInterface._displayCCListEvent = new GraphUInterface.UpdateClosedContour(UpdateOuterContourItem);
            GraphUInterface._getSelectContourLoopEvent = new GraphUInterface.GetSelectContourLoop(GetSelectContourLoop);
            GraphUInterface._updateSelectContourLoopPointsEvent = new GraphUInterface.UpdateSelectContourLoopPoints(UpdateSelectContourLoopPoints);
            GraphUInterface._selectColseContourEvent = new GraphUInterface.SelectColseContour(selectCloseContour);
            GraphUInterface._deleteNodeCallback = DeleteNodeCallback;
            this.panel1.Controls.Add(_ctrl);
            _plPtList = plPtList;
            _plInnerPtList = plInnerPtList;
            _plMarks = plMarks;
            // A manager left over from another open EditPL is reused as is, and it stays bound to
            // that form and its control.
            if (_dimBoxMgr == null) {
                _dimBoxMgr = new DimBoxMgr();
                _dimBoxMgr.MainForm = this;
                _dimBoxMgr.Ctrl = _ctrl;
                GraphUInterface._showMarkEditBox = new GraphUInterface.ShowMarkEditBox(_dimBoxMgr.ShowDimText);
                GraphUInterface._hideMarkEditBox = new GraphUInterface.HideMarkEditBox(_dimBoxMgr.HideDimText);
            }
            // Called last, after the delegates and lists are in place.
            FuncCallbackInit.Init();
        }

        #region 事件处理
        /// <summary>
        /// 初始化添加闭合轮廓
        /// </summary>
        private void EditPL_Load(object sender, EventArgs e) {
            // Runs after the constructor has put the control in panel1, so the graphics side
            // already has a target when the lists are pushed.
            GraphUInterface.SetPointArrayEx(_plPtList, _plInnerPtList, _plMarks);
            if (!string.IsNullOrEmpty(this.PanelDirection)) {
                GraphUInterface.CreateDirectionText(_plPtList, PanelDirection, PanelName);
            }
            //界面变动,撤销/重做按钮都不可用
            buttonItem_Undo.Enabled = false;
            buttonItem_Redo.Enabled = false;
            // CommandCallback is registered after the buttons are disabled, so later command
            // results set their state.
            GraphUInterface.SetCallback(CommandCallback, null);
        }

        /// <summary>
        /// Type 0 reports undo state; any other type reports redo state. isRUdoable decides whether
        /// the matching button is enabled.
        /// </summary>
        private void CommandCallback(int type, bool isRUdoable) {
            if (type == 0) {
                buttonItem_Undo.Enabled = isRUdoable;
            }
            else {
                buttonItem_Redo.Enabled = isRUdoable;
            }
        }

        /// <summary>
        /// Returns a new copy of the inner lists with every point shifted by -min_x in x and -max_y
        /// in y; z, fb and lineType are copied unchanged. For example, (500, 300) with min_x 100
        /// and max_y 600 becomes (400, -300). It returns null when there are no inner lists. It
        /// reads the field, so after OK it copies the edited lists.
        /// </summary>
        public List<List<PLPoint>> getExprInnerPtList(float min_x, float max_y) {
            List<List<PLPoint>> ptInnerList = null;
            if (_plInnerPtList != null) {
                ptInnerList = new List<List<PLPoint>>();
                foreach (var l in _plInnerPtList) {
                    List<PLPoint> newList = new List<PLPoint>();
                    foreach (var p in l) {
                        var point = new PLPoint() { fb = p.fb, lineType = p.lineType, pt = new Vec3f(p.pt._x - min_x, p.pt._y - max_y, p.pt._z) };
                        newList.Add(point);
                    }
                    ptInnerList.Add(newList);
                }
            }
            return ptInnerList;
        }

        /// <summary>
        /// Only an OK close is checked. getIsCloseLoopLegal returns 0 when the loops are valid, -1
        /// when there is no single outermost contour, and otherwise the number of contour layers
        /// found.
        /// </summary>
        private void EditPL_FormClosing(object sender, FormClosingEventArgs e) {
            if (_bOk) {
                int loopErrCount = _ctrl.getIsCloseLoopLegal();
                if (loopErrCount != 0) {
                    string errMsg = null;
                    if (-1 == loopErrCount) {
                        errMsg = "不存在单个最外轮廓";
                    }
                    else {
                        errMsg = "程序只支持轮廓层数为2层,当前轮廓层数为:" + loopErrCount.ToString();
                    }
                    var result = MessageBox.Show(errMsg, "提示",
                        MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    // Abort and Retry both keep the form open and clear _bOk, so a later close
                    // skips this check unless OK is pressed again. Ignore lets the form close with
                    // the lists read in buttonX_OK_Click.
                    if (DialogResult.Ignore != result) {
                        _bOk = false;
                        e.Cancel = true;
                        return;
                    }
                }
            }
            // Runs on every close that was not cancelled, whether by OK or Cancel.
            _ctrl.SetDone();
            _dimBoxMgr = null;
            GraphUInterface._commandCallback = _preCmdCallback;
            GraphUInterface._sceneChangeCallback = _preSChangeCallback;
        }

        /// <summary>
        /// The button's DialogResult is OK, so the form closes after this handler.
        /// EditPL_FormClosing then sees _bOk set and checks the loops.
        /// </summary>
        private void buttonX_OK_Click(object sender, EventArgs e) {
            _plPtList = GraphUInterface.GetPLPointArray();
            _plInnerPtList = GraphUInterface.GetPLInnerPointArray();
            _plMarks = GraphUInterface.GetAllPLMarks();
            _bOk = true;
        }

        /// <summary>
        /// Returning false stops the deletion. On confirmation the visible property form is
        /// cleared, since the mark it shows may be the one being removed.
        /// </summary>
        private bool DeleteNodeCallback() {
            if (MessageBox.Show("确定删除该孔槽？", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK) {
                return false;
            }
            if (_markFrm != null && _markFrm.Visible) {
                _markFrm.LoadMarkProp(null);
            }
            return true;
        }

        /// <summary>
        /// Points arrive in panel coordinates with the origin at the panel's bottom-left and y
        /// pointing up. They are converted to screen coordinates and written back into the caller's
        /// EditBoxPoint objects. For example, with panel1 at screen (200, 100) and height 500 the
        /// origin is (200, 600), so (50, 80) becomes (250, 520).
        /// </summary>
        void ShowEditBox(System.Collections.Generic.List<ycGraph.EditBoxPoint> lstPoint, int nType) {
            int[] nRect = new int[4];
            Point screen_Point = new Point();//屏幕点
            Point origin_Point = new Point();//使用本程序的计算机 点0,0
            screen_Point = panel1.PointToScreen(new Point(0, 0));

            // nRect is panel1's screen rectangle as left, top, right, bottom. It is used to test
            // which points fall inside.
            nRect[0] = screen_Point.X;
            nRect[1] = screen_Point.Y;
            nRect[2] = nRect[0] + this.panel1.Width;
            nRect[3] = nRect[1] + this.panel1.Height;

            origin_Point = new Point(screen_Point.X, screen_Point.Y + panel1.Height);

            int nEdit = 0;//需要显示数字个数
            int nValidEdit = 0;
            nEdit = lstPoint.Count();

            //创建文本框
            CreateEditWin();
            //隐藏不需要的文本框
            HideEditWinEx(nEdit);

            for (int i = 0; i < nEdit; i++) {
                lstPoint[i].x = origin_Point.X + lstPoint[i].x;
                lstPoint[i].y = origin_Point.Y - lstPoint[i].y;
                // Once all eight boxes are used, the remaining points get none.
                if (nValidEdit == ListDimBox.Count()) continue;

                ListDimBox[nValidEdit]._isFocus = false;
                // Only points strictly inside the panel get a box. Boxes are packed from index 0,
                // so the box index and the point index can differ.
                if (lstPoint[i].x > nRect[0] && lstPoint[i].x < nRect[2] && lstPoint[i].y > nRect[1] && lstPoint[i].y < nRect[3]) {
                    if (ListDimBox[nValidEdit].UpdateWin(lstPoint[i].fVal)) {
                        ListDimBox[nValidEdit].Invalidate();
                    }

                    // Type 4 shows an image in the box instead of a number.
                    if (4 == nType) {
                        ListDimBox[nValidEdit].setValueFacsimileImg();
                    }
                    else {
                        ListDimBox[nValidEdit].SetValue(lstPoint[i].fVal, true);
                    }
                    ListDimBox[nValidEdit].setBoxType(nType);
                    // Stores i + 1, the point's 1-based position in lstPoint, so an edit maps back
                    // to the right point even when boxes were skipped.
                    ListDimBox[nValidEdit].setValueIndex(i + 1);
                    // Centres the box on the converted point.
                    ListDimBox[nValidEdit].SetPosition((int)(lstPoint[i].x - (ListDimBox[nValidEdit].Width / 2.0)), (int)(lstPoint[i].y - ListDimBox[nValidEdit].Height / 2.0));
                    if (!ListDimBox[nValidEdit].Visible) {
                        ListDimBox[nValidEdit].Show();
                    }
                    nValidEdit++;
                }
            }

            // The first box that was shown takes focus and is marked as focused.
            if (nValidEdit > 0) {
                ListDimBox[0].Focus();
                ListDimBox[0]._isFocus = true;
            }

            // Boxes beyond nEdit were already hidden by HideEditWinEx. This hides the ones
            // reserved for points that fell outside the panel.
            int nHideCount = Math.Min(nEdit, ListDimBox.Count()) - nValidEdit;
            if (nHideCount > 0) {
                for (int i = 0; i < nHideCount; i++) {
                    ListDimBox[nValidEdit + i].Hide();
                }
            }
        }

        /// <summary>
        /// Builds the pool only once. All eight boxes start at the mouse position with a value of 0
        /// and are owned by this form. Their Tab, edit and delete events route back to this form.
        /// </summary>
        void CreateEditWin() {
            int nEditWinCount = ListDimBox.Count();
            if (nEditWinCount == 0) {
                int[] nRect = new int[4];
                Point screen_Point = new Point();//屏幕点
                screen_Point = panel1.PointToScreen(new Point(0, 0));

                nRect[0] = screen_Point.X;
                nRect[1] = screen_Point.Y;
                nRect[2] = nRect[0] + this.panel1.Width;
                nRect[3] = nRect[1] + this.panel1.Height;

                Point mouse_Point = Control.MousePosition;
                //确保一开始的墙体长标注框不是处于活动状态
                ycGraph.EditBoxPoint createFirstPoint = new ycGraph.EditBoxPoint(mouse_Point.X, mouse_Point.Y, 0, 0);
                for (int i = 0; i < 8; i++) {
                    var edit_win = new DimBoxFrm(createFirstPoint, i + 1, nRect, 0);
                    edit_win._EditBoxFous = new DimBoxFrm.TabCutfocus(DimBoxFrm_TabEditBoxFocus);
                    edit_win._EditWallLengthEvent = new DimBoxFrm.EditWallLengthEvent(DimBoxFrm_EditBox);
                    edit_win._DeleteWall2DEvent = new DimBoxFrm.DeleteWall2D(DimBoxFrm_DeleteContour);
                    edit_win._isFocus = false;
                    edit_win.Owner = this;
                    ListDimBox.Add(edit_win);
                }
            }
        }

        /// <summary>
        /// Walks the boxes in order, counting visible ones. Any visible box past the first nEdit is
        /// hidden, and the first visible box gets focus when nEdit is not 0. When nEdit is 0, focus
        /// goes back to the form and every visible box is hidden.
        /// </summary>
        void HideEditWinEx(int nEdit) {
            bool _isFocus = true;
            int ListCount = 0;
            int ListVisible = 0;

            ListCount = ListDimBox.Count();
            if (nEdit == 0) {
                this.Focus();
            }
            for (int i = 0; i < ListCount; i++) {
                ListDimBox[i]._isFocus = false;
                if (ListDimBox[i].Visible) {
                    ListVisible++;
                    if (ListVisible > nEdit) {
                        ListDimBox[i].Hide();
                    }
                    if (nEdit != 0 && 1 == ListVisible && _isFocus) {
                        ListDimBox[i].Focus();
                        _isFocus = false;
                    }
                }
            }
        }

        /// <summary>
        /// Focus goes back to the form before any box is hidden, so focus is not left on a hidden
        /// window.
        /// </summary>
        void HideEditBox() {
            int ListCount = ListDimBox.Count();
            int ListVisible = 0;
            //获取可见文本框的个数 
            for (int i = 0; i < ListCount; i++) {
                if (ListDimBox[i].Visible) {
                    ListVisible++;
                }
            }
            if (ListVisible > 0) {
                this.Focus();
            }
            for (int i = 0; i < ListCount; i++) {
                ListDimBox[i]._isFocus = false;
                if (ListDimBox[i].Visible) {
                    ListDimBox[i].Hide();
                }
            }
        }

        private void SetPickLine() {
            GraphUInterface.SetPickLine();
        }

        /// <summary>
        /// If nIndex equals the pool size, focus wraps to box 0. Otherwise box nIndex gets focus
        /// when visible, and box 0 when it is not. With eight boxes, nIndex 8 goes to box 0, and
        /// nIndex 3 with box 3 hidden also goes to box 0.
        /// </summary>
        private void DimBoxFrm_TabEditBoxFocus(int nIndex) {
            int ListCount = ListDimBox.Count();
            if (nIndex == ListCount) {
                if (ListDimBox[0].Visible) {
                    ListDimBox[0].Focus();
                }
            }
            else {
                if (ListDimBox[nIndex].Visible) {
                    ListDimBox[nIndex].Focus();
                }
                else {
                    if (ListDimBox[0].Visible) {
                        ListDimBox[0].Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Type 1 sets an auxiliary dimension length, 2 a contour line length and 3 a vertical
        /// length. Any other type is ignored.
        /// </summary>
        private void DimBoxFrm_EditBox(int nEditType, int nEditIndex, float fVal) {
            if (1 == nEditType) {
                _ctrl.setDrawAxuDimLen(nEditIndex, fVal);
            }
            else if (2 == nEditType) {
                _ctrl.editContourLineLen(nEditIndex, fVal);
            }
            else if (3 == nEditType) {
                _ctrl.editContourLineVerticalLen(nEditIndex, fVal);
            }
        }

        private void DimBoxFrm_EditBoxFocus(int nIndex) {
            DimBoxFrm_TabEditBoxFocus(nIndex);
        }

        private void DimBoxFrm_DeleteContour() {
            _ctrl.removeContourLine();
        }

        /// <summary>
        /// In offset mode (move_type true) MoveX and MoveY are added to the source point; otherwise
        /// they are the new absolute position. For example, source (100, 50) with (10, -5) moves to
        /// (110, 45) in offset mode and to (10, -5) otherwise.
        /// </summary>
        private void MovePoint(float fx, float fy) {
            MovePtSetting dlg = new MovePtSetting(fx, fy);
            if (dlg.ShowDialog() == DialogResult.OK) {
                float newX = 0;
                float newY = 0;
                if (dlg.move_type) {
                    newX = dlg.src_Pointx + dlg.MoveX;
                    newY = dlg.src_Pointy + dlg.MoveY;
                }
                else {
                    newX = dlg.MoveX;
                    newY = dlg.MoveY;
                }
                var nRet = _ctrl.editPoint(dlg.src_Pointx, dlg.src_Pointy, newX, newY);
                if (nRet != 0) {
                    MessageBox.Show("编辑点位置失败。", "提示");
                }
            }
            else {
                // On cancel the control's pick handler is reset so picking goes back to normal.
                _ctrl.reSetPickHandler();
            }
        }

        /// <summary>
        /// The operation tooltip is removed before the modal dialog opens. The two lengths go to
        /// the control only on OK.
        /// </summary>
        private void ChamferPoint() {
            toolTip1.RemoveAll();

            ChamferSetting dlg = new ChamferSetting();
            if (dlg.ShowDialog() == DialogResult.OK) {
                _ctrl.chamferPoint(dlg.ChamferLength1, dlg.ChamferLength2);
            }
            else {
                _ctrl.reSetPickHandler();
            }
        }

        /// <summary>
        /// Same flow as ChamferPoint, with a single radius.
        /// </summary>
        private void FilletPoint() {
            toolTip1.RemoveAll();

            FilletSetting dlg = new FilletSetting();
            if (dlg.ShowDialog() == DialogResult.OK) {
                _ctrl.filletPoint(dlg.FilletRadius);
            }
            else {
                _ctrl.reSetPickHandler();
            }
        }
        /// <summary>
        /// Same flow as ChamferPoint, with two cut lengths.
        /// </summary>
        private void CutCornerPoint() {
            toolTip1.RemoveAll();

            CutCornerSettingX dlg = new CutCornerSettingX();
            if (dlg.ShowDialog() == DialogResult.OK) {
                _ctrl.cutCornerPoint(dlg.CutLength1, dlg.CutLength2);
            }
            else {
                _ctrl.reSetPickHandler();
            }
        }

        /// <summary>
        /// -1 or any unlisted value leaves the current tooltip as it is.
        /// </summary>
        private void showToolTip_MouseMove(object sender, MouseEventArgs e) {
            switch (_nToolTip) {
                case 0:
                    toolTip1.SetToolTip(_ctrl, "点击需要移除的点,右键取消");
                    break;
                case 1:
                    toolTip1.SetToolTip(_ctrl, "点击需要倒角的点,右键取消");
                    break;
                case 2:
                    toolTip1.SetToolTip(_ctrl, "点击需要圆倒角的点,右键取消");
                    break;
                case 3:
                    toolTip1.SetToolTip(_ctrl, "点击需要切角的点,右键取消");
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Also called through a GraphUInterface delegate to end the point-operation mode from the
        /// drawing side.
        /// </summary>
        private void CancelToolTip() {
            _nToolTip = -1;
            toolTip1.RemoveAll();
        }

        /// <summary>
        /// A null or empty input just clears the grid. Numbering restarts at 1 for each non-empty
        /// list, so rows from different lists can share a number.
        /// </summary>
        private void UpdateList(List<List<PLPoint>> llDisplay) {
            var grid = this.superGridControl_Point.PrimaryGrid;
            grid.Rows.Clear();
            if (llDisplay != null && llDisplay.Count > 0) {
                for (int j = 0; j < llDisplay.Count; j++) {
                    var display = llDisplay[j];
                    if (display == null || display.Count == 0) {
                        continue;
                    }
                    int index = 0;
                    for (int i = 0; i < display.Count; i++) {
                        index++;

                        GridRow row = new GridRow(index.ToString(), display[i].lineType, display[i].pt._x.ToString(), display[i].pt._y.ToString(), display[i].pt._z.ToString(), display[i].fb);
                        // The fb value at fill time is kept in the cell Tag.
                        // superGridControl_Point_CellValueChanged reads it as the old value.
                        row[5].Tag = display[i].fb;
                        grid.Rows.Add(row);
                    }
                }
            }
            if (!string.IsNullOrEmpty(this.PanelDirection)) {
                GraphUInterface.CreateDirectionText(GraphUInterface.GetPLPointArray(), PanelDirection, PanelName);
            }
        }

        /// <summary>
        /// Returns the Tag of the first selected contour row, or null when nothing is selected.
        /// </summary>
        private string GetSelectContourLoop() {
            var selectedRows = superGridControl_CC.PrimaryGrid.GetSelectedRows();
            if (selectedRows.Count > 0) {
                GridRow row = selectedRows[0] as GridRow;
                if (row != null) {
                    return row.Tag.ToString();
                }
            }
            return null;
        }

        /// <summary>
        /// A null or empty list leaves the existing rows untouched. Rows built here get no Tag.
        /// </summary>
        private void UpdateCCItem(List<string> displays) {
            if (displays != null && displays.Count > 0) {
                var grid = this.superGridControl_CC.PrimaryGrid;
                grid.Rows.Clear();
                int index = 0;
                foreach (var d in displays) {
                    index++;
                    GridRow row = new GridRow(index.ToString(), d);
                    grid.Rows.Add(row);
                }
            }
        }

        private void UpdateOuterContourItem(Dictionary<string, string> displays) {
            bool isNeedRebuildItem = true;
            var grid = this.superGridControl_CC.PrimaryGrid;
            var rows = grid.Rows;
            // Rows are kept only when the count matches and every row Tag is a key in displays.
            // The rows were built from unique dictionary keys, so that means the same contours,
            // and the current selection survives.
            if (grid.Rows != null && grid.Rows.Count == displays.Count) {
                isNeedRebuildItem = false;
                foreach (var r in rows) {
                    if (r.Tag == null || !displays.ContainsKey(r.Tag.ToString())) {
                        isNeedRebuildItem = true;
                    }
                }
            }
            if (isNeedRebuildItem) {
                grid.Rows.Clear();
                if (displays != null && displays.Count > 0) {
                    int index = 0;
                    foreach (var d in displays) {
                        index++;
                        GridRow row = new GridRow(index.ToString(), d.Value);
                        row.Tag = d.Key; //存放外轮廓线标识
                        grid.Rows.Add(row);
                        //用于界面选中后删除时,更新外轮廓显示
                        if (_selectContourPointer != null && _selectContourPointer.Equals(d.Key)) {
                            // index was incremented before the row was added, so index - 1 is that
                            // row's zero-based position.
                            grid.SetSelectedRows(index - 1, 1, true);
                        }
                    }
                }
            }
            if (!string.IsNullOrEmpty(this.PanelDirection)) {
                GraphUInterface.CreateDirectionText(GraphUInterface.GetPLPointArray(), PanelDirection, PanelName);
            }
        }
        /// <summary>
        /// Passing -1 to the control turns the point-pick mode off. SetPickLine ends any drawing
        /// mode.
        /// </summary>
        private void CancelDrawingAndPointOperation() {
            if (-1 != _nToolTip) {
                _nToolTip = -1;
                _ctrl.setPickEditAxuModelType(_nToolTip);
            }
            if (-1 != _nDrawingType) {
                _nDrawingType = -1;
                GraphUInterface.SetPickLine();
            }
        }
        #endregion

        #region buttonAction
        /// <summary>
        /// Each of these actions first clears node selection and any pending drawing or pick mode.
        /// </summary>
        private void buttonItem_Undo_Click(object sender, EventArgs e) {
            GraphUInterface.UnSelectNodes();
            CancelDrawingAndPointOperation();
            _ctrl.undo();
        }

        private void buttonItem_Redo_Click(object sender, EventArgs e) {
            GraphUInterface.UnSelectNodes();
            CancelDrawingAndPointOperation();
            _ctrl.redo();
        }

        private void buttonItem_Clear_Click(object sender, EventArgs e) {
            GraphUInterface.UnSelectNodes();
            CancelDrawingAndPointOperation();
            _ctrl.ClearAll();
        }

        private void buttonItem_Restore_Click(object sender, EventArgs e) {
            GraphUInterface.UnSelectNodes();
            CancelDrawingAndPointOperation();
            // Until OK these fields still hold the lists the form was opened with, so Restore
            // returns to them.
            GraphUInterface.RestoreDefault(_plPtList, _plInnerPtList);
        }

        private void buttonItem_clearAxuLine_Click(object sender, EventArgs e) {
            GraphUInterface.UnSelectNodes();
            CancelDrawingAndPointOperation();
            _ctrl.clearAxuLine();
        }

        /// <summary>
        /// Only the point operation is cancelled here, because the new drawing mode replaces the
        /// old one directly. CancelToolTip sets _nToolTip to -1 first, so the control receives -1.
        /// </summary>
        private void Btn_drawingType(object sender, EventArgs e) {
            GraphUInterface.UnSelectNodes();
            if (-1 != _nToolTip) {
                CancelToolTip();
                _ctrl.setPickEditAxuModelType(_nToolTip);
            }
            string strType = ((sender as ButtonItem).Tag).ToString();
            // An empty Tag starts no drawing. A non-numeric Tag makes Int32.Parse throw.
            if (0 != strType.Length) {
                _nDrawingType = Int32.Parse(strType);
                _ctrl.SetLineType(_nDrawingType);
                _ctrl.DrawPolyline();
            }
        }

        /// <summary>
        /// The Tag (0 to 3) becomes both the tooltip case and the control's pick mode.
        /// </summary>
        private void Btn_OperationPointType(object sender, EventArgs e) {
            GraphUInterface.UnSelectNodes();
            CancelDrawingAndPointOperation();
            string strType = ((sender as ButtonItem).Tag).ToString();
            if (0 != strType.Length) {
                _nToolTip = Int32.Parse(strType);
                _ctrl.setPickEditAxuModelType(_nToolTip);
            }
        }

        /// <summary>
        /// Types 0 and 1 are contour menus, and the depth item is hidden for type 0. Type 2 is the
        /// mark menu, 3 reloads the visible property form with the first selected mark, 4 is the
        /// measure menu and -1 hides them.
        /// </summary>
        private void ShowMenustrip(int nType) {
            if (nType == 0 || nType == 1) {
                this.contextMenuStrip_closeLoop.Show(Control.MousePosition);
                ToolStripMenuItem_SetContourDepth.Visible = nType != 0; //外轮廓线不需要设置深度
            }
            else if (nType == 2) {
                this.contextMenuStrip_mark.Show(Control.MousePosition);
            }
            else if (nType == 3) { //通知右侧属性表
                if (_markFrm != null && _markFrm.Visible) {
                    var marks = GraphUInterface.GetSelectedMarks();
                    if (marks.Count > 0) {
                        _markFrm.LoadMarkProp(marks.First());
                    }
                }
            }
            else if (nType == 4) {
                this.contextMenuStrip_measureDim.Show(Control.MousePosition);
            }
            else if (nType == -1) {
                this.contextMenuStrip_mark.Visible = false;
                ToolStripMenuItem_SetContourDepth.Visible = false;
                this.contextMenuStrip_measureDim.Visible = false;
            }
        }
        #endregion

        #region 事件响应
        /// <summary>
        /// Acts on whatever contour the control currently has selected.
        /// </summary>
        private void toolStripMenuItem_delete_Click(object sender, EventArgs e) {
            _ctrl.removeContourLine();
        }

        /// <summary>
        /// The event arguments are not used, and the selected row is read instead. That lets
        /// selectCloseContour call this handler with nulls after selecting a row in code.
        /// </summary>
        private void superGridControl_CC_RowClick(object sender, DevComponents.DotNetBar.SuperGrid.GridRowClickEventArgs e) {
            var selectedRows = superGridControl_CC.PrimaryGrid.GetSelectedRows();
            if (selectedRows.Count > 0) {
                GridRow row = selectedRows[0] as GridRow;
                if (row != null) {
                    _selectContourPointer = row.Tag.ToString();
                    _ctrl.selectContour(row.Tag.ToString());
                    // Null old and new points ask GraphUInterface to refresh the point grid for
                    // this contour.
                    GraphUInterface.UpdaterGridControlPoint(row.Tag.ToString(), null, null);
                }
            }
        }

        /// <summary>
        /// A click that leaves no row selected clears the contour selection, the point grid and the
        /// stored pointer.
        /// </summary>
        private void superGridControl_CC_Click(object sender, EventArgs e) {
            var selectedRows = superGridControl_CC.PrimaryGrid.GetSelectedRows();
            if (selectedRows.Count == 0) {
                _ctrl.selectContour("");
                UpdateList(null);
                _selectContourPointer = "";
            }
        }

        private void superGridControl_Point_RowClick(object sender, DevComponents.DotNetBar.SuperGrid.GridRowClickEventArgs e) {
            var grid = sender as SuperGridControl;
            if (grid != null) {
                var selectedRows = grid.PrimaryGrid.GetSelectedRows();
                if (selectedRows.Count > 0) {
                    GridRow row = selectedRows[0] as GridRow;
                    if (row != null) {
                        // Columns 2 and 3 hold the x and y text that UpdateList wrote with the
                        // current culture, and float.Parse reads them with the same culture.
                        var point_x = row[2].Value.ToString();
                        var point_y = row[3].Value.ToString();
                        _ctrl.highlightPoint(float.Parse(point_x), float.Parse(point_y));
                    }
                }
            }
        }

        /// <summary>
        /// Only edits to column 5 (fb) are sent on. The position comes from the selected row's
        /// columns 2 to 4, the old fb from the cell Tag and the new fb from the cell value.
        /// </summary>
        private void superGridControl_Point_CellValueChanged(object sender, DevComponents.DotNetBar.SuperGrid.GridCellValueChangedEventArgs e) {
            var grid = sender as SuperGridControl;
            if (grid != null) {
                var selectedRows = grid.PrimaryGrid.GetSelectedRows();
                if (selectedRows.Count > 0) {
                    GridRow row = selectedRows[0] as GridRow;
                    if (row != null && e.GridCell.ColumnIndex == 5) {
                        PLPoint oldPoint = new PLPoint();
                        oldPoint.fb = Convert.ToSingle(e.GridCell.Tag);
                        oldPoint.pt = new Vec3f(Convert.ToSingle(row[2].Value), Convert.ToSingle(row[3].Value), Convert.ToSingle(row[4].Value));
                        PLPoint newPoint = new PLPoint();
                        newPoint.fb = Convert.ToSingle(e.GridCell.Value);
                        newPoint.pt = new Vec3f(Convert.ToSingle(row[2].Value), Convert.ToSingle(row[3].Value), Convert.ToSingle(row[4].Value));
                        GraphUInterface.UpdaterGridControlPoint(_selectContourPointer, oldPoint, newPoint);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// The control is called only when the depth changed. It returns 0 on success, 1 for the
        /// outermost contour, 2 for a contour that is not independent, and any other value for
        /// other failures.
        /// </summary>
        private void ToolStripMenuItem_SetContourDepth_Click(object sender, EventArgs e) {
            var dlg = new ContourDepthForm(_ctrl.getContourDepth());
            if (DialogResult.OK == dlg.ShowDialog()) {
                var depth = dlg.ContourDepth;
                if (depth != dlg.fOldContourDepth) {
                    var nRet = _ctrl.setClosedContourDepth(depth);
                    if (nRet == 0) {
                        _selectContourPointer = ""; //用于刷新右侧属性表
                    }
                    else if (nRet == 1) {
                        MessageBox.Show("轮廓深度设置失败,不支持最外轮廓设置深度！", "提示");
                    }
                    else if (nRet == 2) {
                        MessageBox.Show("轮廓深度设置失败,该轮廓不是独立的闭合轮廓！", "提示");
                    }
                    else {
                        MessageBox.Show("轮廓移动失败。", "提示");
                    }
                }
            }
        }

        /// <summary>
        /// Reuses FilletSetting with a new title and label, so FilletRadius carries the edge
        /// thickness both in and out. The point grid is then refreshed for the selected contour.
        /// </summary>
        private void ToolStripMenuItem_SetFB_Click(object sender, EventArgs e) {
            var dlg = new FilletSetting();
            dlg.FormTile = "设置封边厚度";
            dlg.LabelText = "请输入封边厚度";
            dlg.FilletRadius = _ctrl.getClosedContourFb();
            if (DialogResult.OK == dlg.ShowDialog()) {
                var fb = dlg.FilletRadius;
                _ctrl.setClosedContourFb(fb);
                var selectedRows = superGridControl_CC.PrimaryGrid.GetSelectedRows();
                if (selectedRows.Count > 0) {
                    GridRow row = selectedRows[0] as GridRow;
                    if (row != null) {
                        GraphUInterface.UpdaterGridControlPoint(row.Tag.ToString(), null, null);
                    }
                }
            }
        }

        /// <summary>
        /// MoveX and MoveY are offsets. The control returns 0 on success, 1 when the contour is not
        /// independent, 2 when the moved contour would overlap another, and any other value for
        /// other failures.
        /// </summary>
        private void ToolStripMenuItem_move_Click(object sender, EventArgs e) {
            MovePtSetting dlg = new MovePtSetting(1);
            if (DialogResult.OK == dlg.ShowDialog()) {
                var nRet = _ctrl.moveClosedContour(dlg.MoveX, dlg.MoveY);
                if (nRet == 0) {
                    _selectContourPointer = ""; //用于刷新右侧属性表
                }
                else if (nRet == 1) {
                    MessageBox.Show("移动轮廓失败,该轮廓不是独立的闭合轮廓！", "提示");
                }
                else if (nRet == 2) {
                    MessageBox.Show("移动轮廓失败,移动后轮廓与其他轮廓干涉!", "提示");
                }
                else {
                    MessageBox.Show("轮廓移动失败。", "提示");
                }
            }
        }

        private void UpdateSelectContourLoopPoints() {
            var selectedRows = superGridControl_CC.PrimaryGrid.GetSelectedRows();
            if (selectedRows.Count > 0) {
                GridRow row = selectedRows[0] as GridRow;
                if (row != null) {
                    GraphUInterface.UpdaterGridControlPoint(row.Tag.ToString(), null, null);
                }
            }
        }

        /// <summary>
        /// Called from the drawing side when a contour is selected there. If the grid already shows
        /// that contour selected, it returns early. Otherwise the row selection is cleared, and an
        /// empty pointer clears everything. A matching Tag row is selected and handled as a row
        /// click, and with no match nothing stays selected.
        /// </summary>
        private void selectCloseContour(string strPointer) {
            if (_markFrm != null && _markFrm.Visible) {
                var marks = GraphUInterface.GetSelectedMarks();
                if (marks == null || marks.Count <= 0) {
                    _markFrm.LoadMarkProp(null);
                }
            }
            var selectedRows = superGridControl_CC.PrimaryGrid.GetSelectedRows();
            if (selectedRows.Count > 0) {
                //触发该函数不一定是由于右侧选中外轮廓线触发的,可能由左侧三维视口触发.
                if (_selectContourPointer.Equals(strPointer)) {
                    return;
                }
                var curRow = selectedRows[0] as GridRow;
                if (curRow != null) {
                    curRow.IsSelected = false;
                }
            }
            if (strPointer.Length == 0) {
                superGridControl_CC_Click(null, null);
                return;
            }
            foreach (var grid in superGridControl_CC.PrimaryGrid.Rows) {
                var row = grid as GridRow;
                if (row != null) {
                    if (strPointer.Equals(row.Tag.ToString())) {
                        superGridControl_CC.PrimaryGrid.Select(row);
                        superGridControl_CC_RowClick(null, null);
                        break;
                    }
                }
            }
        }

        private void superGridControl_CC_RowMouseDown(object sender, DevComponents.DotNetBar.SuperGrid.GridRowMouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                // A right-click on a contour row opens the contour menu as type 1, so the depth
                // item is shown.
                ShowMenustrip(1);
            }
        }

        /// <summary>
        /// Hole and slot buttons differ only in type, name and file: horizontal hole 1, horizontal
        /// slot 3, vertical hole 0 and vertical slot 2. The same mark object is passed to
        /// MarkPropForm and then added, but only on OK.
        /// </summary>
        private void buttonItem_hHole_Click(object sender, EventArgs e) {
            GraphUInterface.UnSelectNodes();
            PLMark mark = new PLMark();
            mark.name = "水平孔";
            mark.type = 1;
            mark.dwgFile = "SIDE.dwg";
            MarkPropForm dlg = new MarkPropForm(mark, true);
            if (dlg.ShowDialog(this) != DialogResult.OK) {
                return;
            }
            GraphUInterface.AddMarks(mark);
        }

        private void buttonItem_hSlot_Click(object sender, EventArgs e) {
            GraphUInterface.UnSelectNodes();
            PLMark mark = new PLMark();
            mark.type = 3;
            mark.name = "水平槽";
            mark.dwgFile = "Sslot.dwg";
            MarkPropForm dlg = new MarkPropForm(mark, true);
            if (dlg.ShowDialog(this) != DialogResult.OK) {
                return;
            }
            GraphUInterface.AddMarks(mark);
        }

        private void buttonItem_vHole_Click(object sender, EventArgs e) {
            GraphUInterface.UnSelectNodes();
            PLMark mark = new PLMark();
            mark.type = 0;
            mark.name = "垂直孔";
            mark.dwgFile = "VERTICAL.dwg";
            MarkPropForm dlg = new MarkPropForm(mark, true);
            if (dlg.ShowDialog(this) != DialogResult.OK) {
                return;
            }
            GraphUInterface.AddMarks(mark);
        }

        private void buttonItem_vSlot_Click(object sender, EventArgs e) {
            GraphUInterface.UnSelectNodes();
            PLMark mark = new PLMark();
            mark.type = 2;
            mark.dwgFile = "SAW.dwg";
            mark.name = "垂直槽";
            MarkPropForm dlg = new MarkPropForm(mark, true);
            if (dlg.ShowDialog(this) != DialogResult.OK) {
                return;
            }
            GraphUInterface.AddMarks(mark);
        }

        /// <summary>
        /// The DXF outline is moved so its bounding-box centre lands on the origin. For example, an
        /// x range of 100 to 300 has centre 200, so x = 100 becomes -100. The points in
        /// dxf.OutLineList are changed in place.
        /// </summary>
        private void buttonItem_hShapeSlot_Click(object sender, EventArgs e) {
            GraphUInterface.UnSelectNodes();
            PLMark mark = new PLMark();
            mark.type = 3;
            mark.name = "水平造型槽";
            mark.dwgFile = "1\\";
            MarkPropForm dlg = new MarkPropForm(mark, true);
            if (dlg.ShowDialog(this) != DialogResult.OK) {
                return;
            }
            OpenFileDialog openDlg = new OpenFileDialog { Filter = "dxf Files (*.dxf)|*.dxf|All Files (*.*)|*.*" };
            if (DialogResult.OK != openDlg.ShowDialog()) {
                return;
            }
            Dxf dxf = new Dxf(openDlg.FileName);
            if (dxf.OutLineList == null) {
                MessageBox.Show("CAD图形有误，请检查。", "提示");
                return;
            }
            float minx = float.MaxValue;
            float maxx = float.MinValue;
            float miny = float.MaxValue;
            float maxy = float.MinValue;
            foreach (var pt in dxf.OutLineList) {
                if (pt.pt._x < minx) { minx = pt.pt._x; }
                if (pt.pt._x > maxx) { maxx = pt.pt._x; }
                if (pt.pt._y < miny) { miny = pt.pt._y; }
                if (pt.pt._y > maxy) { maxy = pt.pt._y; }
            }
            // A zero size_z from the dialog takes the DXF thickness instead. Either way the value
            // is made positive.
            float z = mark.size_z == 0 ? Math.Abs(dxf.Thickness) : Math.Abs(mark.size_z);
            string strTmp = string.Empty;
            foreach (var pt in dxf.OutLineList) {
                pt.pt._x = pt.pt._x - minx - ((maxx - minx) / 2.0f);
                pt.pt._y = pt.pt._y - miny - ((maxy - miny) / 2.0f);
                // Each point is stored as "fb,lineType,x,y,z" and points are joined with ';'. The
                // trailing ';' is trimmed below. Every point gets the same z. Numbers are written
                // with '.' whatever the culture, so they hold no extra ','.
                string str = pt.fb.ToString(CultureInfo.InvariantCulture) + "," + pt.lineType.ToString() + "," + pt.pt._x.ToString(CultureInfo.InvariantCulture) + "," + pt.pt._y.ToString(CultureInfo.InvariantCulture) + "," + z.ToString(CultureInfo.InvariantCulture) + ";";
                strTmp += str;
            }
            mark.size_z = z;
            // The result is the "1\\" prefix followed by the encoded points.
            mark.dwgFile = mark.dwgFile + strTmp.TrimEnd(';');
            GraphUInterface.AddMarks(mark);
        }

        /// <summary>
        /// Same as the horizontal shape slot, except the prefix is "0\\" and the z value is taken
        /// from and stored in depth instead of size_z.
        /// </summary>
        private void buttonItem_vShapeSlot_Click(object sender, EventArgs e) {
            GraphUInterface.UnSelectNodes();
            PLMark mark = new PLMark();
            mark.type = 3;
            mark.name = "垂直造型槽";
            mark.dwgFile = "0\\";
            MarkPropForm dlg = new MarkPropForm(mark, true);
            if (dlg.ShowDialog(this) != DialogResult.OK) {
                return;
            }
            OpenFileDialog openDlg = new OpenFileDialog { Filter = "dxf Files (*.dxf)|*.dxf|All Files (*.*)|*.*" };
            if (DialogResult.OK != openDlg.ShowDialog()) {
                return;
            }
            Dxf dxf = new Dxf(openDlg.FileName);
            if (dxf.OutLineList == null) {
                MessageBox.Show("CAD图形有误，请检查。", "提示");
                return;
            }
            float minx = float.MaxValue;
            float maxx = float.MinValue;
            float miny = float.MaxValue;
            float maxy = float.MinValue;
            foreach (var pt in dxf.OutLineList) {
                if (pt.pt._x < minx) { minx = pt.pt._x; }
                if (pt.pt._x > maxx) { maxx = pt.pt._x; }
                if (pt.pt._y < miny) { miny = pt.pt._y; }
                if (pt.pt._y > maxy) { maxy = pt.pt._y; }
            }
            float z = mark.depth == 0 ? Math.Abs(dxf.Thickness) : Math.Abs(mark.depth);
            string strTmp = string.Empty;
            foreach (var pt in dxf.OutLineList) {
                pt.pt._x = pt.pt._x - minx - ((maxx - minx) / 2.0f);
                pt.pt._y = pt.pt._y - miny - ((maxy - miny) / 2.0f);
                string str = pt.fb.ToString(CultureInfo.InvariantCulture) + "," + pt.lineType.ToString() + "," + pt.pt._x.ToString(CultureInfo.InvariantCulture) + "," + pt.pt._y.ToString(CultureInfo.InvariantCulture) + "," + z.ToString(CultureInfo.InvariantCulture) + ";";
                strTmp += str;
            }
            mark.depth = z;
            mark.dwgFile = mark.dwgFile + strTmp.TrimEnd(';');
            GraphUInterface.AddMarks(mark);
        }

        private void ToolStripMenuItem_ArrangeMark_Click(object sender, EventArgs e) {
            GraphUInterface.LayoutMark();
        }

        /// <summary>
        /// The modeless property form is created once and owned by this form. Later edits load the
        /// first selected mark into it and show it again if it was hidden.
        /// </summary>
        private void ToolStripMenuItem_editMark_Click(object sender, EventArgs e) {
            var marks = GraphUInterface.GetSelectedMarks();
            if (marks == null || marks.Count <= 0) {
                MessageBox.Show("请选择孔槽，进行编辑操作！");
                return;
            }
            if (_markFrm == null) {
                _markFrm = new MarkPropForm(marks.First(), false);
                _markFrm.Show(this);
            }
            else {
                _markFrm.LoadMarkProp(marks.First());
                if (!_markFrm.Visible) {
                    _markFrm.Show(this);
                }
            }
        }

        /// <summary>
        /// With no marks selected it does nothing and asks nothing.
        /// </summary>
        private void ToolStripMenuItem_deleteMark_Click(object sender, EventArgs e) {
            var marks = GraphUInterface.GetSelectedMarks();
            if (marks != null && marks.Count > 0) {
                if (DialogResult.OK != MessageBox.Show("确定删除选中的孔槽？", "提示", MessageBoxButtons.OKCancel)) {
                    return;
                }
                GraphUInterface.DeleteMarks();
            }
        }

        private void buttonItem_measure_Click(object sender, EventArgs e) {
            GraphUInterface.Measure();
        }

        private void ToolStripMenuItem_deleteMeasureDim_Click(object sender, EventArgs e) {
            GraphUInterface.DeleteMeasureDim();
        }
    }
}
