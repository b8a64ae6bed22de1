// Stand-in for ycGraph's EditPLCtrl (contract: shared/ENGINE.md). It is not ycGraph: one
// Control that paints the scene of GraphUInterface with GDI+ and turns clicks into picks, point
// edits, drawing and measuring.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace ycGraph
{
    public class EditPLCtrl : Control
    {
        internal static EditPLCtrl Latest;
        const float Tolerance = 6;

        RectangleF _world = new RectangleF(0, 0, 1000, 600);
        float _scale = 1, _ox, _oy;
        PointF _cursor;
        Point _lastMouse;
        PointF? _highlight;
        int _pointMode = -1;
        Contour _picked;
        int _pickedIndex = -1;
        int _lineType = -1;
        bool _drawing;
        readonly List<PLPoint> _draft = new List<PLPoint>();
        PointF? _start;
        float? _fixedW, _fixedH;
        bool _boxesShown;
        bool _measuring;
        PointF? _measureStart;

        public EditPLCtrl()
        {
            Latest = this;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = Color.White;
        }

        static State Scene { get { return GraphUInterface.Scene; } }

        #region view
        /// <summary>Fits the view to the contours, with a margin.</summary>
        internal void FitView()
        {
            var all = Scene.Contours.SelectMany(c => c.Outline).ToList();
            if (all.Count > 0) {
                float x0 = all.Min(p => p.X), y0 = all.Min(p => p.Y);
                _world = new RectangleF(x0, y0, Math.Max(1, all.Max(p => p.X) - x0), Math.Max(1, all.Max(p => p.Y) - y0));
            }
            ComputeView();
            Invalidate();
        }

        void ComputeView()
        {
            const float margin = 40;
            _scale = Math.Max(0.01f, Math.Min((Width - 2 * margin) / _world.Width, (Height - 2 * margin) / _world.Height));
            _ox = (Width - _world.Width * _scale) / 2;
            _oy = (Height - _world.Height * _scale) / 2;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ComputeView();
            Invalidate();
        }

        /// <summary>Canvas pixels from the bottom-left corner, y up.</summary>
        internal PointF ToCanvas(PointF w)
        {
            return new PointF(_ox + (w.X - _world.X) * _scale, _oy + (w.Y - _world.Y) * _scale);
        }

        PointF WorldToScreen(PointF w)
        {
            var c = ToCanvas(w);
            return new PointF(c.X, Height - c.Y);
        }

        PointF ScreenToWorld(Point s)
        {
            return new PointF(_world.X + (s.X - _ox) / _scale, _world.Y + (Height - s.Y - _oy) / _scale);
        }

        bool Near(Point s, PointF w)
        {
            var p = WorldToScreen(w);
            return Geo.Dist(p, s) <= Tolerance;
        }
        #endregion

        #region picking
        bool FindVertex(Point s, out Contour contour, out int index)
        {
            contour = null;
            index = -1;
            float best = Tolerance;
            foreach (var c in Scene.Contours.OrderBy(c => c.Key == GraphUInterface.SelectedKey ? 0 : 1)) {
                for (int i = 0; i < c.Pts.Count; i++) {
                    float d = Geo.Dist(WorldToScreen(Geo.P(c.Pts[i])), s);
                    if (d <= best) {
                        best = d;
                        contour = c;
                        index = i;
                    }
                }
            }
            return contour != null;
        }

        bool NearOutline(Point s, List<PointF> outline)
        {
            var screen = outline.Select(WorldToScreen).ToList();
            for (int i = 0; i < screen.Count; i++) {
                if (Geo.SegmentDist(s, screen[i], screen[(i + 1) % screen.Count]) <= Tolerance) return true;
            }
            return false;
        }

        /// <summary>A contour whose edge is near, else the innermost one around the point.</summary>
        Contour HitContour(Point s)
        {
            var onEdge = Scene.Contours.FirstOrDefault(c => NearOutline(s, c.Outline));
            if (onEdge != null) return onEdge;
            var w = ScreenToWorld(s);
            return Scene.Contours.Where(c => Geo.Inside(w, c.Outline)).OrderBy(c => Math.Abs(Geo.Area(c.Outline))).FirstOrDefault();
        }

        PLMark HitMark(Point s)
        {
            var w = ScreenToWorld(s);
            return Scene.Marks.LastOrDefault(m => {
                var o = Geo.MarkOutline(m);
                return Geo.Inside(w, o) || NearOutline(s, o);
            });
        }

        int HitMeasure(Point s)
        {
            for (int i = 0; i < Scene.Measures.Count; i++) {
                var m = Scene.Measures[i];
                if (Geo.SegmentDist(s, WorldToScreen(m[0]), WorldToScreen(m[1])) <= Tolerance) return i;
            }
            return -1;
        }
        #endregion

        #region mouse and keys
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (GraphUInterface.Done) return;
            Focus();
            _cursor = ScreenToWorld(e.Location);
            if (e.Button == MouseButtons.Right) {
                RightClick(e.Location);
            }
            else if (e.Button == MouseButtons.Left) {
                if (_drawing) DrawClick(e.Location);
                else if (_measuring) MeasureClick();
                else if (_pointMode >= 0) PointClick(e.Location);
                else PickClick(e.Location);
            }
        }

        void RightClick(Point s)
        {
            if (_drawing) {
                EndDrawing();
                GraphUInterface._cancelDrawPL?.Invoke();
                return;
            }
            if (_measuring) {
                EndDrawing();
                return;
            }
            if (_pointMode >= 0) {
                _pointMode = -1;
                _picked = null;
                Invalidate();
                GraphUInterface._cancletoolTip?.Invoke();
                return;
            }
            var menu = GraphUInterface._rightMenustripEvent;
            int measure = HitMeasure(s);
            if (measure >= 0) {
                GraphUInterface.SelectedMarks.Clear();
                GraphUInterface.SelectedMeasure = measure;
                Invalidate();
                menu?.Invoke(4);
                return;
            }
            var mark = HitMark(s);
            if (mark != null) {
                SelectMark(mark);
                menu?.Invoke(2);
                return;
            }
            var contour = HitContour(s);
            if (contour != null) {
                SelectFromCanvas(contour);
                menu?.Invoke(contour == GraphUInterface.OuterContour() ? 0 : 1);
                return;
            }
            menu?.Invoke(-1);
        }

        void PickClick(Point s)
        {
            var mark = HitMark(s);
            if (mark != null) {
                SelectMark(mark);
                GraphUInterface._rightMenustripEvent?.Invoke(3);
                return;
            }
            GraphUInterface.SelectedMarks.Clear();
            GraphUInterface.SelectedMeasure = -1;
            SelectFromCanvas(HitContour(s));
        }

        void SelectMark(PLMark mark)
        {
            GraphUInterface.SelectedMarks.Clear();
            GraphUInterface.SelectedMarks.Add(mark);
            GraphUInterface.SelectedMeasure = -1;
            Invalidate();
        }

        void SelectFromCanvas(Contour contour)
        {
            GraphUInterface.SelectedKey = contour?.Key;
            Invalidate();
            GraphUInterface._selectColseContourEvent?.Invoke(contour == null ? "" : contour.Key);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (GraphUInterface.Done || e.Button != MouseButtons.Left || _drawing || _measuring || _pointMode >= 0) return;
            if (FindVertex(e.Location, out Contour c, out int i)) {
                GraphUInterface._editPointEventPL?.Invoke(c.Pts[i].pt._x, c.Pts[i].pt._y);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Mono repeats a move at the same place when a window near the pointer changes; that
            // would overwrite a value being typed into a box.
            if (GraphUInterface.Done || e.Location == _lastMouse) return;
            _lastMouse = e.Location;
            _cursor = ScreenToWorld(e.Location);
            if (_drawing) {
                ShowDrawBoxes();
                Invalidate();
            }
            else if (_measureStart != null) {
                Invalidate();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (GraphUInterface.Done || e.KeyCode != Keys.Delete || GraphUInterface.SelectedMarks.Count == 0) return;
            var ask = GraphUInterface._deleteNodeCallback;
            if (ask == null || ask()) GraphUInterface.DeleteMarks();
        }
        #endregion

        #region point editing
        /// <summary>0 removes the picked vertex, 1 chamfer, 2 fillet, 3 cut corner, -1 none.</summary>
        public void setPickEditAxuModelType(int nType)
        {
            _pointMode = nType;
            _picked = null;
            Invalidate();
        }

        void PointClick(Point s)
        {
            if (!FindVertex(s, out Contour c, out int i)) return;
            if (_pointMode == 0) {
                if (c.Pts.Count > 3) {
                    c.Pts.RemoveAt(i);
                    GraphUInterface.Notify(true);
                }
                return;
            }
            int n = c.Pts.Count;
            if (c.Pts[i].lineType != 0 || c.Pts[(i + n - 1) % n].lineType != 0 || c.Pts[(i + 1) % n].lineType != 0) return;
            _picked = c;
            _pickedIndex = i;
            Invalidate();
            if (_pointMode == 1) GraphUInterface._showChamferDlg?.Invoke();
            else if (_pointMode == 2) GraphUInterface._showFilletDlg?.Invoke();
            else if (_pointMode == 3) GraphUInterface._showCutCornerDlg?.Invoke();
        }

        public void reSetPickHandler()
        {
            _picked = null;
            Invalidate();
        }

        /// <summary>
        /// Replaces the picked corner with the points made from it: make gets the corner, the unit
        /// vectors along its edge to the previous and to the next vertex in list order, those
        /// edges' lengths, and whether the list runs counter-clockwise.
        /// </summary>
        void ReplaceCorner(Func<PointF, PointF, PointF, float, float, bool, PointF[]> make, int arcIndex)
        {
            var c = _picked;
            int i = _pickedIndex;
            _picked = null;
            if (c == null || !Scene.Contours.Contains(c)) {
                Invalidate();
                return;
            }
            int n = c.Pts.Count;
            var v = c.Pts[i];
            PointF pv = Geo.P(v), pa = Geo.P(c.Pts[(i + n - 1) % n]), pb = Geo.P(c.Pts[(i + 1) % n]);
            float la = Geo.Dist(pa, pv), lb = Geo.Dist(pb, pv);
            var ua = new PointF((pa.X - pv.X) / la, (pa.Y - pv.Y) / la);
            var ub = new PointF((pb.X - pv.X) / lb, (pb.Y - pv.Y) / lb);
            var made = make(pv, ua, ub, la, lb, Geo.Area(c.Outline) > 0);
            if (made == null) {
                Invalidate();
                return;
            }
            c.Pts.RemoveAt(i);
            c.Pts.InsertRange(i, made.Select((p, k) => new PLPoint { pt = new Vec3f(p.X, p.Y, v.pt._z), fb = v.fb, lineType = k == arcIndex ? 1 : 0 }));
            GraphUInterface.Notify(true);
        }

        static PointF Along(PointF p, PointF u, float len)
        {
            return new PointF(p.X + u.X * len, p.Y + u.Y * len);
        }

        /// <summary>Lengths 1 and 2 follow the corner's two edges counter-clockwise: l1 on the edge
        /// that arrives at the corner, l2 on the one that leaves it.</summary>
        static bool Lengths(float l1, float l2, float la, float lb, bool ccw, out float da, out float db)
        {
            da = ccw ? l1 : l2;
            db = ccw ? l2 : l1;
            return da > 0 && db > 0 && da < la - 1e-3f && db < lb - 1e-3f;
        }

        public void chamferPoint(float l1, float l2)
        {
            ReplaceCorner((v, ua, ub, la, lb, ccw) =>
                Lengths(l1, l2, la, lb, ccw, out float da, out float db) ? new[] { Along(v, ua, da), Along(v, ub, db) } : null, -1);
        }

        public void cutCornerPoint(float l1, float l2)
        {
            ReplaceCorner((v, ua, ub, la, lb, ccw) =>
                Lengths(l1, l2, la, lb, ccw, out float da, out float db)
                    ? new[] { Along(v, ua, da), Along(Along(v, ua, da), ub, db), Along(v, ub, db) } : null, -1);
        }

        /// <summary>Rounds the corner with radius r: two tangent points and the arc's midpoint.</summary>
        public void filletPoint(float r)
        {
            ReplaceCorner((v, ua, ub, la, lb, ccw) => {
                double half = Math.Acos(Math.Max(-1, Math.Min(1, ua.X * ub.X + ua.Y * ub.Y))) / 2;
                if (r <= 0 || half < 1e-3 || half > Math.PI / 2 - 1e-3) return null;
                float d = (float)(r / Math.Tan(half));
                if (d >= la - 1e-3f || d >= lb - 1e-3f) return null;
                var bis = new PointF(ua.X + ub.X, ua.Y + ub.Y);
                float bl = Geo.Dist(bis, PointF.Empty);
                float toMid = (float)(r / Math.Sin(half)) - r;
                return new[] { Along(v, ua, d), Along(v, new PointF(bis.X / bl, bis.Y / bl), toMid), Along(v, ub, d) };
            }, 1);
        }

        /// <summary>Moves the vertex at (sx, sy) to (x, y): 0, or 1 when there is none there.</summary>
        public int editPoint(float sx, float sy, float x, float y)
        {
            foreach (var c in Scene.Contours) {
                var v = c.Pts.FirstOrDefault(p => Geo.Same(p.pt._x, sx) && Geo.Same(p.pt._y, sy));
                if (v != null) {
                    v.pt._x = x;
                    v.pt._y = y;
                    GraphUInterface.Notify(true);
                    return 0;
                }
            }
            return 1;
        }

        public void highlightPoint(float x, float y)
        {
            _highlight = new PointF(x, y);
            Invalidate();
        }
        #endregion

        #region contours
        public void selectContour(string key)
        {
            GraphUInterface.SelectedKey = string.IsNullOrEmpty(key) ? null : key;
            _highlight = null;
            Invalidate();
        }

        /// <summary>Drops the shape being drawn, if any; otherwise removes the selected contour.</summary>
        public void removeContourLine()
        {
            if (_draft.Count > 0 || _start != null) {
                ResetDraft();
                return;
            }
            var c = GraphUInterface.Selected();
            if (c == null) return;
            Scene.Contours.Remove(c);
            GraphUInterface.Notify(true);
        }

        /// <summary>0 moved; 1 no contour selected; 2 it would cross, leave or take in another
        /// contour, and nothing moves.</summary>
        public int moveClosedContour(float dx, float dy)
        {
            var c = GraphUInterface.Selected();
            if (c == null) return 1;
            var moved = c.Copy();
            foreach (var p in moved.Pts) {
                p.pt._x += dx;
                p.pt._y += dy;
            }
            foreach (var o in Scene.Contours.Where(o => o != c)) {
                if (Geo.Relation(c, o) != Geo.Relation(moved, o)) return 2;
            }
            c.Pts = moved.Pts;
            GraphUInterface.Notify(true);
            return 0;
        }

        public float getContourDepth()
        {
            var c = GraphUInterface.Selected();
            return c == null ? 0 : c.Pts[0].pt._z;
        }

        /// <summary>0 set; 1 the outer contour; 2 none selected.</summary>
        public int setClosedContourDepth(float depth)
        {
            var c = GraphUInterface.Selected();
            if (c == null) return 2;
            if (c == GraphUInterface.OuterContour()) return 1;
            foreach (var p in c.Pts) p.pt._z = depth;
            GraphUInterface.Notify(true);
            return 0;
        }

        public float getClosedContourFb()
        {
            var c = GraphUInterface.Selected();
            return c == null ? 0 : c.Pts[0].fb;
        }

        public void setClosedContourFb(float fb)
        {
            var c = GraphUInterface.Selected();
            if (c == null) return;
            foreach (var p in c.Pts) p.fb = fb;
            GraphUInterface.Notify(true);
        }

        /// <summary>0 when one contour holds all others within two levels; -1 when no single
        /// contour is outermost; else the number of levels.</summary>
        public int getIsCloseLoopLegal()
        {
            var all = Scene.Contours;
            var depth = all.Select(c => all.Count(o => o != c && Geo.Contains(o, c))).ToList();
            if (depth.Count(d => d == 0) != 1) return -1;
            int levels = depth.Max() + 1;
            return levels <= 2 ? 0 : levels;
        }
        #endregion

        #region drawing
        /// <summary>0 line, 1 arc, 2 rectangle, 3 circle, 4 auxiliary line, 5 auxiliary circle.</summary>
        public void SetLineType(int nType)
        {
            if (nType > 1) _draft.Clear();
            _lineType = nType;
            _start = null;
            _fixedW = _fixedH = null;
        }

        public void DrawPolyline()
        {
            _drawing = _lineType >= 0;
            _measuring = false;
            _pointMode = -1;
            Invalidate();
        }

        internal void StartMeasure()
        {
            EndDrawing();
            _measuring = true;
        }

        /// <summary>Back to picking: drops any unfinished shape or measurement.</summary>
        internal void EndDrawing()
        {
            _drawing = false;
            _lineType = -1;
            _measuring = false;
            _measureStart = null;
            ResetDraft();
        }

        void ResetDraft()
        {
            _draft.Clear();
            _start = null;
            _fixedW = _fixedH = null;
            HideBoxes();
            Invalidate();
        }

        void HideBoxes()
        {
            if (!_boxesShown) return;
            _boxesShown = false;
            if (!GraphUInterface.Done) GraphUInterface._HideEditBoxEven?.Invoke();
        }

        void ShowBoxes(List<EditBoxPoint> points, int nType)
        {
            _boxesShown = true;
            GraphUInterface._showEditBoxEven?.Invoke(points, nType);
        }

        EditBoxPoint Box(PointF a, PointF b, float value)
        {
            var c = ToCanvas(new PointF((a.X + b.X) / 2, (a.Y + b.Y) / 2));
            return new EditBoxPoint(c.X, c.Y, (float)Math.Round(value, 1), 0);
        }

        /// <summary>The value boxes of the shape being drawn, measured to the cursor.</summary>
        void ShowDrawBoxes()
        {
            if (_lineType == 0 && _draft.Count > 0 && _draft.Last().lineType == 0) {
                var last = Geo.P(_draft.Last());
                ShowBoxes(new List<EditBoxPoint> { Box(last, _cursor, Geo.Dist(last, _cursor)) }, 2);
            }
            else if (_lineType == 2 && _start != null) {
                var corner = RectCorner();
                var a = _start.Value;
                ShowBoxes(new List<EditBoxPoint> {
                    Box(a, new PointF(corner.X, a.Y), Math.Abs(corner.X - a.X)),
                    Box(new PointF(corner.X, a.Y), corner, Math.Abs(corner.Y - a.Y))
                }, 3);
            }
            else if (_lineType >= 3 && _start != null) {
                ShowBoxes(new List<EditBoxPoint> { Box(_start.Value, _cursor, Geo.Dist(_start.Value, _cursor)) }, _lineType == 3 ? 2 : 1);
            }
            else {
                HideBoxes();
            }
        }

        static PLPoint Vertex(PointF p, int lineType)
        {
            return new PLPoint { pt = new Vec3f(p.X, p.Y, 0), lineType = lineType };
        }

        void DrawClick(Point s)
        {
            var w = _cursor;
            if (_lineType == 0 || _lineType == 1) {
                if (_draft.Count > 0 && _lineType == 1 && _draft.Last().lineType == 0) {
                    _draft.Add(Vertex(w, 1));
                }
                else if (_draft.Count >= 3 && Near(s, Geo.P(_draft[0]))) {
                    AddContour(_draft.ToList());
                    return;
                }
                else {
                    _draft.Add(Vertex(w, 0));
                }
                ShowDrawBoxes();
                Invalidate();
                return;
            }
            if (_start == null) {
                _start = w;
                ShowDrawBoxes();
                Invalidate();
                return;
            }
            if (_lineType == 2) FinishRect();
            else FinishRound(Geo.Dist(_start.Value, w));
        }

        void AddContour(List<PLPoint> pts)
        {
            ResetDraft();
            Scene.Contours.Add(GraphUInterface.NewContour(pts));
            GraphUInterface.Notify(true);
        }

        PointF RectCorner()
        {
            var a = _start.Value;
            float dx = _cursor.X - a.X, dy = _cursor.Y - a.Y;
            float w = _fixedW ?? Math.Abs(dx), h = _fixedH ?? Math.Abs(dy);
            return new PointF(a.X + (dx < 0 ? -w : w), a.Y + (dy < 0 ? -h : h));
        }

        void FinishRect()
        {
            PointF a = _start.Value, b = RectCorner();
            if (Geo.Same(a.X, b.X) || Geo.Same(a.Y, b.Y)) return;
            float x0 = Math.Min(a.X, b.X), x1 = Math.Max(a.X, b.X), y0 = Math.Min(a.Y, b.Y), y1 = Math.Max(a.Y, b.Y);
            AddContour(new List<PLPoint> {
                Vertex(new PointF(x0, y0), 0), Vertex(new PointF(x1, y0), 0), Vertex(new PointF(x1, y1), 0), Vertex(new PointF(x0, y1), 0)
            });
        }

        /// <summary>Ends a circle, auxiliary line or auxiliary circle of that radius or length,
        /// towards the cursor.</summary>
        void FinishRound(float r)
        {
            if (r <= 0) return;
            var c = _start.Value;
            if (_lineType == 3) {
                AddContour(new List<PLPoint> {
                    Vertex(new PointF(c.X + r, c.Y), 0), Vertex(new PointF(c.X, c.Y + r), 1),
                    Vertex(new PointF(c.X - r, c.Y), 0), Vertex(new PointF(c.X, c.Y - r), 1)
                });
                return;
            }
            float d = Geo.Dist(c, _cursor);
            var end = d < 1e-6 ? new PointF(c.X + r, c.Y) : Along(c, new PointF((_cursor.X - c.X) / d, (_cursor.Y - c.Y) / d), r);
            Scene.Aux.Add(new AuxShape { A = c, B = end, Circle = _lineType == 5 });
            ResetDraft();
            GraphUInterface.Notify(true);
        }

        /// <summary>The typed length of the segment being drawn: the next vertex goes that far
        /// towards the cursor. For a circle, its radius.</summary>
        public void editContourLineLen(int nIndex, float fVal)
        {
            if (_lineType == 3 && _start != null) {
                FinishRound(fVal);
                return;
            }
            if (_lineType != 0 || _draft.Count == 0 || fVal <= 0) return;
            var last = Geo.P(_draft.Last());
            float d = Geo.Dist(last, _cursor);
            var next = d < 1e-6 ? new PointF(last.X + fVal, last.Y) : Along(last, new PointF((_cursor.X - last.X) / d, (_cursor.Y - last.Y) / d), fVal);
            if (_draft.Count >= 3 && Geo.Dist(next, Geo.P(_draft[0])) < 1e-2f) {
                AddContour(_draft.ToList());
                return;
            }
            _draft.Add(Vertex(next, 0));
            ShowDrawBoxes();
            Invalidate();
            GraphUInterface._editBoxFocusEvent?.Invoke(nIndex);
        }

        /// <summary>A rectangle's typed side: 1 its width, 2 its height. With both, it is drawn.</summary>
        public void editContourLineVerticalLen(int nIndex, float fVal)
        {
            if (_lineType != 2 || _start == null || fVal <= 0) return;
            if (nIndex == 1) _fixedW = fVal;
            else _fixedH = fVal;
            if (_fixedW != null && _fixedH != null) {
                FinishRect();
                return;
            }
            ShowDrawBoxes();
            Invalidate();
            GraphUInterface._editBoxFocusEvent?.Invoke(nIndex);
        }

        /// <summary>The typed length of an auxiliary line or radius of an auxiliary circle.</summary>
        public void setDrawAxuDimLen(int nIndex, float fVal)
        {
            if ((_lineType == 4 || _lineType == 5) && _start != null) FinishRound(fVal);
        }

        public void clearAxuLine()
        {
            if (Scene.Aux.Count == 0) return;
            Scene.Aux.Clear();
            GraphUInterface.Notify(true);
        }

        void MeasureClick()
        {
            if (_measureStart == null) {
                _measureStart = _cursor;
                return;
            }
            Scene.Measures.Add(new[] { _measureStart.Value, _cursor });
            _measuring = false;
            _measureStart = null;
            GraphUInterface.Notify(true);
        }
        #endregion

        #region history
        public void undo()
        {
            if (GraphUInterface.HistoryIndex > 0) GraphUInterface.Restore(GraphUInterface.HistoryIndex - 1);
        }

        public void redo()
        {
            if (GraphUInterface.HistoryIndex < GraphUInterface.History.Count - 1) GraphUInterface.Restore(GraphUInterface.HistoryIndex + 1);
        }

        /// <summary>Clears contours, auxiliary lines and measurements, keeping the marks, as one undoable change.</summary>
        public void ClearAll()
        {
            GraphUInterface.Scene = new State { Marks = Scene.Marks };
            GraphUInterface.Notify(true);
        }

        /// <summary>Ends the session: no more input or callbacks.</summary>
        public void SetDone()
        {
            EndDrawing();
            GraphUInterface.Done = true;
        }
        #endregion

        #region painting
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            var outer = GraphUInterface.OuterContour();
            using (var font = new Font(Font.FontFamily, 9)) {
                foreach (var c in Scene.Contours) {
                    bool selected = c.Key == GraphUInterface.SelectedKey;
                    using (var pen = new Pen(selected ? Color.Red : c == outer ? Color.Black : Color.Blue, selected ? 2.5f : 1.5f)) {
                        Polygon(g, pen, c.Outline, true);
                    }
                    foreach (var p in c.Pts) {
                        var s = WorldToScreen(Geo.P(p));
                        g.FillRectangle(p.lineType == 1 ? Brushes.Gray : Brushes.DarkBlue, s.X - 2, s.Y - 2, 4, 4);
                    }
                }
                using (var pen = new Pen(Color.Gray) { DashStyle = DashStyle.Dash }) {
                    foreach (var a in Scene.Aux) {
                        PointF p = WorldToScreen(a.A), q = WorldToScreen(a.B);
                        if (a.Circle) {
                            float r = Geo.Dist(p, q);
                            g.DrawEllipse(pen, p.X - r, p.Y - r, 2 * r, 2 * r);
                        }
                        else {
                            g.DrawLine(pen, p, q);
                        }
                    }
                }
                foreach (var m in Scene.Marks) {
                    bool selected = GraphUInterface.SelectedMarks.Contains(m);
                    using (var pen = new Pen(selected ? Color.OrangeRed : Color.Green, selected ? 2.5f : 1.5f)) {
                        Polygon(g, pen, Geo.MarkOutline(m), true);
                    }
                }
                for (int i = 0; i < Scene.Measures.Count; i++) {
                    PointF p = WorldToScreen(Scene.Measures[i][0]), q = WorldToScreen(Scene.Measures[i][1]);
                    var color = i == GraphUInterface.SelectedMeasure ? Color.Red : Color.Purple;
                    using (var pen = new Pen(color, 1.5f) { StartCap = LineCap.ArrowAnchor, EndCap = LineCap.ArrowAnchor })
                    using (var brush = new SolidBrush(color)) {
                        g.DrawLine(pen, p, q);
                        g.DrawString(Geo.Dist(Scene.Measures[i][0], Scene.Measures[i][1]).ToString("0.##"), font, brush, (p.X + q.X) / 2 + 4, (p.Y + q.Y) / 2 - 16);
                    }
                }
                PaintDraft(g);
                if (_picked != null && Scene.Contours.Contains(_picked) && _pickedIndex < _picked.Pts.Count) {
                    var s = WorldToScreen(Geo.P(_picked.Pts[_pickedIndex]));
                    g.DrawEllipse(Pens.Orange, s.X - 6, s.Y - 6, 12, 12);
                }
                if (_highlight != null) {
                    var s = WorldToScreen(_highlight.Value);
                    g.FillEllipse(Brushes.Red, s.X - 5, s.Y - 5, 10, 10);
                }
                if (!string.IsNullOrEmpty(GraphUInterface.DirectionText) && GraphUInterface.DirectionAt != null) {
                    var s = WorldToScreen(GraphUInterface.DirectionAt.Value);
                    using (var big = new Font(Font.FontFamily, 12)) {
                        var size = g.MeasureString(GraphUInterface.DirectionText, big);
                        g.DrawString(GraphUInterface.DirectionText, big, Brushes.DarkSlateGray, s.X - size.Width / 2, s.Y - size.Height / 2);
                    }
                }
            }
        }

        void Polygon(Graphics g, Pen pen, List<PointF> pts, bool closed)
        {
            if (pts.Count < 2) return;
            var screen = pts.Select(WorldToScreen).ToArray();
            if (closed) g.DrawPolygon(pen, screen);
            else g.DrawLines(pen, screen);
        }

        void PaintDraft(Graphics g)
        {
            using (var pen = new Pen(Color.DarkOrange, 1.5f)) {
                if (_draft.Count > 0) {
                    var pts = _draft.ToList();
                    pts.Add(Vertex(_cursor, 0));
                    var line = new List<PointF> { Geo.P(pts[0]) };
                    for (int i = 1; i < pts.Count; i++) {
                        if (pts[i].lineType == 1 && i + 1 < pts.Count) {
                            line.AddRange(Geo.Arc(Geo.P(pts[i - 1]), Geo.P(pts[i]), Geo.P(pts[i + 1])).Skip(1));
                            i++;
                        }
                        else {
                            line.Add(Geo.P(pts[i]));
                        }
                    }
                    Polygon(g, pen, line, false);
                }
                if (_start != null) {
                    PointF a = _start.Value;
                    if (_lineType == 2) {
                        var b = RectCorner();
                        Polygon(g, pen, new List<PointF> { a, new PointF(b.X, a.Y), b, new PointF(a.X, b.Y) }, true);
                    }
                    else if (_lineType == 3 || _lineType == 5) {
                        PointF p = WorldToScreen(a);
                        float r = Geo.Dist(a, _cursor) * _scale;
                        g.DrawEllipse(pen, p.X - r, p.Y - r, 2 * r, 2 * r);
                    }
                    else {
                        g.DrawLine(pen, WorldToScreen(a), WorldToScreen(_cursor));
                    }
                }
                if (_measureStart != null) g.DrawLine(pen, WorldToScreen(_measureStart.Value), WorldToScreen(_cursor));
            }
        }
        #endregion
    }
}
