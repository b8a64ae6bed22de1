// Stand-in for the ycGraph drawing engine that GraphUI's editor sits on (contract:
// shared/ENGINE.md). It is not ycGraph: a plain in-memory scene of closed contours, marks,
// auxiliary lines and measurements, drawn with GDI+ on one Control (EditPLCtrl), with snapshots
// for undo. Only the members GraphUI calls are here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace ycGraph
{
    public class Vec3f
    {
        public float _x, _y, _z;

        public Vec3f() { }

        public Vec3f(float x, float y, float z)
        {
            _x = x;
            _y = y;
            _z = z;
        }
    }

    /// <summary>A vertex of a closed contour; lineType 1 is a point on the arc from the previous
    /// vertex to the next one. fb is the edge band of the edge that starts here.</summary>
    public class PLPoint
    {
        public Vec3f pt = new Vec3f();
        public float fb;
        public int lineType;

        internal PLPoint Copy()
        {
            return new PLPoint { pt = new Vec3f(pt._x, pt._y, pt._z), fb = fb, lineType = lineType };
        }
    }

    public class PLMark
    {
        public string name;
        public string dwgFile;
        public int type;
        public int faceIndex;
        public float pos_x, pos_y, size_x, size_y, size_z, angle, depth;

        internal PLMark Copy()
        {
            return (PLMark)MemberwiseClone();
        }
    }

    /// <summary>Where a value box goes, in canvas pixels from the bottom-left corner, y up.
    /// For mark boxes nType is the side: 0 left, 1 right, 2 bottom, 3 top.</summary>
    public class EditBoxPoint
    {
        public float x, y, fVal;
        public int nType;

        public EditBoxPoint(float x, float y, float fVal, int nType)
        {
            this.x = x;
            this.y = y;
            this.fVal = fVal;
            this.nType = nType;
        }
    }

    public static class FuncCallbackInit
    {
        /// <summary>Starts a fresh scene on the EditPLCtrl built last.</summary>
        public static void Init()
        {
            GraphUInterface.Start(EditPLCtrl.Latest);
        }
    }

    internal class Contour
    {
        public string Key;
        public List<PLPoint> Pts;

        public Contour Copy()
        {
            return new Contour { Key = Key, Pts = Pts.Select(p => p.Copy()).ToList() };
        }

        public List<PointF> Outline { get { return Geo.Flatten(Pts); } }
    }

    internal class AuxShape
    {
        public PointF A, B;
        public bool Circle;
    }

    internal class State
    {
        public List<Contour> Contours = new List<Contour>();
        public List<PLMark> Marks = new List<PLMark>();
        public List<AuxShape> Aux = new List<AuxShape>();
        public List<PointF[]> Measures = new List<PointF[]>();

        public State Copy()
        {
            return new State {
                Contours = Contours.Select(c => c.Copy()).ToList(),
                Marks = Marks.Select(m => m.Copy()).ToList(),
                Aux = Aux.Select(a => new AuxShape { A = a.A, B = a.B, Circle = a.Circle }).ToList(),
                Measures = Measures.Select(m => (PointF[])m.Clone()).ToList()
            };
        }
    }

    public static class GraphUInterface
    {
        public delegate void ShowEditBox(List<EditBoxPoint> lstPoint, int nType);
        public delegate void HideEditBox();
        public delegate void CancelDrawPLEvent();
        public delegate void EditPointEvent(float x, float y);
        public delegate void ShowChamferDlgEvent();
        public delegate void ShowFilletDlgEvent();
        public delegate void ShowCutCornerDlgEvent();
        public delegate void CancletoolTipEvent();
        public delegate void UpdateDisplayListEvent(List<List<PLPoint>> llDisplay);
        public delegate void EditBoxFocusEvent(int nIndex);
        public delegate void RightMenustrip(int nType);
        public delegate void UpdateClosedContour(Dictionary<string, string> displays);
        public delegate string GetSelectContourLoop();
        public delegate void UpdateSelectContourLoopPoints();
        public delegate void SelectColseContour(string key);
        public delegate void ShowMarkEditBox(List<EditBoxPoint> points);
        public delegate void HideMarkEditBox();
        public delegate void SCommandCallback(int type, bool isRUdoable);
        public delegate void SChangeCallback();

        public static ShowEditBox _showEditBoxEven;
        public static HideEditBox _HideEditBoxEven;
        public static CancelDrawPLEvent _cancelDrawPL;
        public static EditPointEvent _editPointEventPL;
        public static ShowChamferDlgEvent _showChamferDlg;
        public static ShowFilletDlgEvent _showFilletDlg;
        public static ShowCutCornerDlgEvent _showCutCornerDlg;
        public static CancletoolTipEvent _cancletoolTip;
        public static UpdateDisplayListEvent _displayListEvent;
        public static EditBoxFocusEvent _editBoxFocusEvent;
        public static RightMenustrip _rightMenustripEvent;
        public static UpdateClosedContour _displayCCListEvent;
        public static GetSelectContourLoop _getSelectContourLoopEvent;
        public static UpdateSelectContourLoopPoints _updateSelectContourLoopPointsEvent;
        public static SelectColseContour _selectColseContourEvent;
        public static ShowMarkEditBox _showMarkEditBox;
        public static HideMarkEditBox _hideMarkEditBox;
        public static SCommandCallback _commandCallback;
        public static SChangeCallback _sceneChangeCallback;
        public static Func<bool> _deleteNodeCallback;

        internal static EditPLCtrl Ctrl;
        internal static State Scene = new State();
        internal static List<State> History = new List<State>();
        internal static int HistoryIndex;
        internal static int NextKey;
        internal static string SelectedKey;
        internal static List<PLMark> SelectedMarks = new List<PLMark>();
        internal static int SelectedMeasure = -1;
        internal static string DirectionText;
        internal static PointF? DirectionAt;
        internal static bool Done;

        internal static void Start(EditPLCtrl ctrl)
        {
            Ctrl = ctrl;
            Done = false;
            Scene = new State();
            History = new List<State> { Scene.Copy() };
            HistoryIndex = 0;
            SelectedKey = null;
            SelectedMarks.Clear();
            SelectedMeasure = -1;
            DirectionText = null;
            DirectionAt = null;
        }

        internal static Contour NewContour(List<PLPoint> pts)
        {
            return new Contour { Key = "CC" + (++NextKey), Pts = pts.Select(p => p.Copy()).ToList() };
        }

        /// <summary>Loads the panel as the first state, with no undo, and fits the view to it.</summary>
        public static void SetPointArrayEx(List<PLPoint> outer, List<List<PLPoint>> inners, List<PLMark> marks)
        {
            Scene = new State();
            if (outer != null && outer.Count > 0) Scene.Contours.Add(NewContour(outer));
            if (inners != null) {
                foreach (var l in inners.Where(l => l != null && l.Count > 0)) Scene.Contours.Add(NewContour(l));
            }
            if (marks != null) Scene.Marks.AddRange(marks.Select(m => m.Copy()));
            History = new List<State> { Scene.Copy() };
            HistoryIndex = 0;
            Ctrl?.FitView();
            Notify(false);
        }

        internal static Contour OuterContour()
        {
            var tops = Scene.Contours.Where(c => !Scene.Contours.Any(o => o != c && Geo.Contains(o, c))).ToList();
            return tops.OrderByDescending(c => Math.Abs(Geo.Area(c.Outline))).FirstOrDefault();
        }

        public static List<PLPoint> GetPLPointArray()
        {
            var outer = OuterContour();
            return outer == null ? new List<PLPoint>() : outer.Copy().Pts;
        }

        public static List<List<PLPoint>> GetPLInnerPointArray()
        {
            var outer = OuterContour();
            return Scene.Contours.Where(c => c != outer).Select(c => c.Copy().Pts).ToList();
        }

        public static List<PLMark> GetAllPLMarks()
        {
            return Scene.Marks.Select(m => m.Copy()).ToList();
        }

        /// <summary>A label of the panel's name and side, drawn at the centre of the outline given.</summary>
        public static void CreateDirectionText(List<PLPoint> outer, string direction, string name)
        {
            DirectionText = string.IsNullOrEmpty(name) ? direction : name + " (" + direction + ")";
            DirectionAt = outer == null || outer.Count == 0 ? (PointF?)null : new PointF(
                (outer.Min(p => p.pt._x) + outer.Max(p => p.pt._x)) / 2, (outer.Min(p => p.pt._y) + outer.Max(p => p.pt._y)) / 2);
            Ctrl?.Invalidate();
        }

        public static void SetCallback(SCommandCallback command, SChangeCallback change)
        {
            _commandCallback = command;
            _sceneChangeCallback = change;
        }

        public static void SetPickLine()
        {
            Ctrl?.EndDrawing();
        }

        public static void UnSelectNodes()
        {
            SelectedMarks.Clear();
            SelectedMeasure = -1;
            Ctrl?.Invalidate();
        }

        /// <summary>Puts the contours given in place of all contours, as one undoable change.</summary>
        public static void RestoreDefault(List<PLPoint> outer, List<List<PLPoint>> inners)
        {
            Scene.Contours.Clear();
            if (outer != null && outer.Count > 0) Scene.Contours.Add(NewContour(outer));
            if (inners != null) {
                foreach (var l in inners.Where(l => l != null && l.Count > 0)) Scene.Contours.Add(NewContour(l));
            }
            Notify(true);
        }

        /// <summary>
        /// With no points, lists the points of the contour; otherwise the vertex at old's x, y, z
        /// takes new's edge band.
        /// </summary>
        public static void UpdaterGridControlPoint(string key, PLPoint oldPoint, PLPoint newPoint)
        {
            var c = Scene.Contours.FirstOrDefault(x => x.Key == key);
            if (oldPoint != null && newPoint != null) {
                var v = c?.Pts.FirstOrDefault(p => Geo.Same(p.pt._x, oldPoint.pt._x) && Geo.Same(p.pt._y, oldPoint.pt._y) && Geo.Same(p.pt._z, oldPoint.pt._z));
                if (v == null) return;
                v.fb = newPoint.fb;
                Notify(true);
                return;
            }
            if (Done) return;
            _displayListEvent?.Invoke(c == null ? new List<List<PLPoint>>() : new List<List<PLPoint>> { c.Copy().Pts });
        }

        /// <summary>The contour that contour calls act on: the one selected on the canvas, else the
        /// one the editor names.</summary>
        internal static Contour Selected()
        {
            var key = SelectedKey ?? _getSelectContourLoopEvent?.Invoke();
            return Scene.Contours.FirstOrDefault(c => c.Key == key);
        }

        /// <summary>
        /// After a change: records an undo step when asked, then tells the editor of the contour
        /// set, the undo state and the selected contour's points, and repaints.
        /// </summary>
        internal static void Notify(bool record)
        {
            if (record) {
                History.RemoveRange(HistoryIndex + 1, History.Count - HistoryIndex - 1);
                History.Add(Scene.Copy());
                HistoryIndex = History.Count - 1;
            }
            SelectedMarks.RemoveAll(m => !Scene.Marks.Contains(m));
            if (SelectedMeasure >= Scene.Measures.Count) SelectedMeasure = -1;
            Ctrl?.Invalidate();
            if (Done) return;
            var outer = OuterContour();
            var names = new Dictionary<string, string>();
            if (outer != null) names.Add(outer.Key, "外轮廓");
            int n = 0;
            foreach (var c in Scene.Contours.Where(c => c != outer)) names.Add(c.Key, "内轮廓" + (++n));
            _displayCCListEvent?.Invoke(names);
            _commandCallback?.Invoke(0, HistoryIndex > 0);
            _commandCallback?.Invoke(1, HistoryIndex < History.Count - 1);
            if (SelectedKey != null && !names.ContainsKey(SelectedKey)) {
                SelectedKey = null;
                _selectColseContourEvent?.Invoke("");
            }
            _updateSelectContourLoopPointsEvent?.Invoke();
            _sceneChangeCallback?.Invoke();
        }

        internal static void Restore(int index)
        {
            HistoryIndex = index;
            Scene = History[index].Copy();
            SelectedMarks.Clear();
            SelectedMeasure = -1;
            Notify(false);
        }

        public static List<PLMark> GetSelectedMarks()
        {
            return SelectedMarks.ToList();
        }

        public static void AddMarks(PLMark mark)
        {
            Scene.Marks.Add(mark);
            Notify(true);
        }

        /// <summary>Saves a mark edited in place.</summary>
        public static void EditMark(PLMark mark)
        {
            if (Scene.Marks.Contains(mark)) Notify(true);
        }

        public static void DeleteMarks()
        {
            Scene.Marks.RemoveAll(m => SelectedMarks.Contains(m));
            SelectedMarks.Clear();
            Notify(true);
        }

        /// <summary>The outer contour's bounds: min x, max x, min y, max y.</summary>
        internal static float[] OuterBounds()
        {
            var outer = OuterContour();
            if (outer == null) return null;
            var o = outer.Outline;
            return new[] { o.Min(p => p.X), o.Max(p => p.X), o.Min(p => p.Y), o.Max(p => p.Y) };
        }

        /// <summary>Value boxes for the selected mark's distance to each side of the outer
        /// contour's bounds: left, right, bottom, top.</summary>
        public static void LayoutMark()
        {
            var m = SelectedMarks.FirstOrDefault();
            var b = OuterBounds();
            if (m == null || b == null || Ctrl == null) return;
            float[] dist = { m.pos_x - b[0], b[1] - m.pos_x, m.pos_y - b[2], b[3] - m.pos_y };
            PointF[] at = {
                new PointF((b[0] + m.pos_x) / 2, m.pos_y), new PointF((b[1] + m.pos_x) / 2, m.pos_y),
                new PointF(m.pos_x, (b[2] + m.pos_y) / 2), new PointF(m.pos_x, (b[3] + m.pos_y) / 2)
            };
            var points = new List<EditBoxPoint>();
            for (int dir = 0; dir < 4; dir++) {
                var p = Ctrl.ToCanvas(at[dir]);
                points.Add(new EditBoxPoint(p.X, p.Y, (float)Math.Round(dist[dir], 2), dir));
            }
            _showMarkEditBox?.Invoke(points);
        }

        /// <summary>Moves the selected mark to the distance given from that side, then refreshes
        /// the boxes.</summary>
        public static void OnDimValueChange(int dir, float value, bool isEnter)
        {
            var m = SelectedMarks.FirstOrDefault();
            var b = OuterBounds();
            if (m == null || b == null) return;
            switch (dir) {
                case 0: m.pos_x = b[0] + value; break;
                case 1: m.pos_x = b[1] - value; break;
                case 2: m.pos_y = b[2] + value; break;
                case 3: m.pos_y = b[3] - value; break;
            }
            Notify(true);
            LayoutMark();
        }

        /// <summary>The next two clicks on the canvas measure a distance.</summary>
        public static void Measure()
        {
            Ctrl?.StartMeasure();
        }

        public static void DeleteMeasureDim()
        {
            if (SelectedMeasure < 0) return;
            Scene.Measures.RemoveAt(SelectedMeasure);
            SelectedMeasure = -1;
            Notify(true);
        }
    }

    /// <summary>Plane geometry on contours, whose arcs are flattened to short segments.</summary>
    internal static class Geo
    {
        public static bool Same(float a, float b)
        {
            return Math.Abs(a - b) < 1e-3f;
        }

        public static PointF P(PLPoint p)
        {
            return new PointF(p.pt._x, p.pt._y);
        }

        public static float Dist(PointF a, PointF b)
        {
            return (float)Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        }

        public static List<PointF> Flatten(List<PLPoint> pts)
        {
            var o = new List<PointF>();
            int n = pts.Count;
            for (int i = 0; i < n; i++) {
                if (pts[i].lineType == 1 && n > 2) {
                    var arc = Arc(P(pts[(i + n - 1) % n]), P(pts[i]), P(pts[(i + 1) % n]));
                    o.AddRange(arc.Skip(1).Take(arc.Count - 2));
                }
                else {
                    o.Add(P(pts[i]));
                }
            }
            return o;
        }

        /// <summary>Points of the circular arc from a through m to b, ends included; a straight
        /// line when the three are in a line.</summary>
        public static List<PointF> Arc(PointF a, PointF m, PointF b)
        {
            double d = 2 * (a.X * (m.Y - b.Y) + m.X * (b.Y - a.Y) + b.X * (a.Y - m.Y));
            if (Math.Abs(d) < 1e-9) return new List<PointF> { a, m, b };
            double a2 = a.X * a.X + a.Y * a.Y, m2 = m.X * m.X + m.Y * m.Y, b2 = b.X * b.X + b.Y * b.Y;
            double cx = (a2 * (m.Y - b.Y) + m2 * (b.Y - a.Y) + b2 * (a.Y - m.Y)) / d;
            double cy = (a2 * (b.X - m.X) + m2 * (a.X - b.X) + b2 * (m.X - a.X)) / d;
            double r = Math.Sqrt((a.X - cx) * (a.X - cx) + (a.Y - cy) * (a.Y - cy));
            double ta = Math.Atan2(a.Y - cy, a.X - cx);
            double sweep = Turn(Math.Atan2(b.Y - cy, b.X - cx) - ta);
            if (Turn(Math.Atan2(m.Y - cy, m.X - cx) - ta) > sweep) sweep -= 2 * Math.PI;
            var o = new List<PointF>();
            const int steps = 24;
            for (int i = 0; i <= steps; i++) {
                double t = ta + sweep * i / steps;
                o.Add(new PointF((float)(cx + r * Math.Cos(t)), (float)(cy + r * Math.Sin(t))));
            }
            o[steps] = b;
            return o;
        }

        static double Turn(double t)
        {
            while (t < 0) t += 2 * Math.PI;
            while (t >= 2 * Math.PI) t -= 2 * Math.PI;
            return t;
        }

        /// <summary>Counter-clockwise positive.</summary>
        public static double Area(List<PointF> poly)
        {
            double s = 0;
            for (int i = 0; i < poly.Count; i++) {
                var a = poly[i];
                var b = poly[(i + 1) % poly.Count];
                s += (double)a.X * b.Y - (double)b.X * a.Y;
            }
            return s / 2;
        }

        public static bool Inside(PointF p, List<PointF> poly)
        {
            bool inside = false;
            for (int i = 0, j = poly.Count - 1; i < poly.Count; j = i++) {
                if ((poly[i].Y > p.Y) != (poly[j].Y > p.Y) &&
                    p.X < (poly[j].X - poly[i].X) * (p.Y - poly[i].Y) / (poly[j].Y - poly[i].Y) + poly[i].X) {
                    inside = !inside;
                }
            }
            return inside;
        }

        public static bool Contains(Contour outer, Contour inner)
        {
            var o = outer.Outline;
            return inner.Outline.All(p => Inside(p, o));
        }

        /// <summary>0 apart, 1 a holds b, 2 b holds a, 3 they cross.</summary>
        public static int Relation(Contour a, Contour b)
        {
            List<PointF> oa = a.Outline, ob = b.Outline;
            int bInA = ob.Count(p => Inside(p, oa)), aInB = oa.Count(p => Inside(p, ob));
            if (bInA == ob.Count && aInB == 0) return 1;
            if (aInB == oa.Count && bInA == 0) return 2;
            if (bInA == 0 && aInB == 0 && !Cross(oa, ob)) return 0;
            return 3;
        }

        static bool Cross(List<PointF> a, List<PointF> b)
        {
            for (int i = 0; i < a.Count; i++) {
                for (int j = 0; j < b.Count; j++) {
                    if (SegmentsCross(a[i], a[(i + 1) % a.Count], b[j], b[(j + 1) % b.Count])) return true;
                }
            }
            return false;
        }

        static bool SegmentsCross(PointF p1, PointF p2, PointF q1, PointF q2)
        {
            double d1 = Side(q1, q2, p1), d2 = Side(q1, q2, p2), d3 = Side(p1, p2, q1), d4 = Side(p1, p2, q2);
            return ((d1 > 0 && d2 < 0) || (d1 < 0 && d2 > 0)) && ((d3 > 0 && d4 < 0) || (d3 < 0 && d4 > 0));
        }

        static double Side(PointF a, PointF b, PointF p)
        {
            return (double)(b.X - a.X) * (p.Y - a.Y) - (double)(b.Y - a.Y) * (p.X - a.X);
        }

        public static float SegmentDist(PointF p, PointF a, PointF b)
        {
            float dx = b.X - a.X, dy = b.Y - a.Y;
            float len2 = dx * dx + dy * dy;
            float t = len2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len2));
            return Dist(p, new PointF(a.X + t * dx, a.Y + t * dy));
        }

        /// <summary>The outline of a mark: a shape slot's points from dwgFile, else its box.</summary>
        public static List<PointF> MarkOutline(PLMark m)
        {
            int slash = m.dwgFile == null ? -1 : m.dwgFile.IndexOf('\\');
            if (slash >= 0 && m.dwgFile.Length > slash + 1) {
                var pts = new List<PLPoint>();
                foreach (var s in m.dwgFile.Substring(slash + 1).Split(';')) {
                    var f = s.Split(',');
                    pts.Add(new PLPoint {
                        fb = float.Parse(f[0], CultureInfo.InvariantCulture), lineType = int.Parse(f[1]),
                        pt = new Vec3f(m.pos_x + float.Parse(f[2], CultureInfo.InvariantCulture), m.pos_y + float.Parse(f[3], CultureInfo.InvariantCulture), float.Parse(f[4], CultureInfo.InvariantCulture))
                    });
                }
                return Flatten(pts);
            }
            float w = Math.Max(m.size_x, 1) / 2, h = Math.Max(m.size_y, 1) / 2;
            if (m.type == 0) {
                var circle = Arc(new PointF(m.pos_x + w, m.pos_y), new PointF(m.pos_x, m.pos_y + w), new PointF(m.pos_x - w, m.pos_y));
                circle.AddRange(Arc(new PointF(m.pos_x - w, m.pos_y), new PointF(m.pos_x, m.pos_y - w), new PointF(m.pos_x + w, m.pos_y)).Skip(1));
                return circle;
            }
            return new List<PointF> {
                new PointF(m.pos_x - w, m.pos_y - h), new PointF(m.pos_x + w, m.pos_y - h),
                new PointF(m.pos_x + w, m.pos_y + h), new PointF(m.pos_x - w, m.pos_y + h)
            };
        }
    }
}
