using System.Collections.Generic;
using System.Windows.Forms;
using ycGraph;

namespace GraphUI.LayoutMark
{
    /// <summary>
    /// The distance boxes of the mark being arranged: one DimBoxFrm per side, owned by MainForm,
    /// and one of them enabled at a time.
    /// </summary>
    public class DimBoxMgr
    {
        public Form MainForm { get; set; }
        public Control Ctrl { get; set; }

        private List<DimBoxFrm> _boxes = new List<DimBoxFrm>();
        private int _enabled = -1;

        /// <summary>
        /// Shows a box per point, the first enabled. Boxes already shown for as many points keep
        /// their enabled one and only follow the new positions and values.
        /// </summary>
        public void ShowDimText(List<EditBoxPoint> points) {
            bool reuse = _boxes.Count == points.Count && _boxes.Exists(b => b.Visible);
            if (!reuse) {
                HideDimText();
                foreach (var b in _boxes) {
                    b.Dispose();
                }
                _boxes.Clear();
                foreach (var p in points) {
                    var box = new DimBoxFrm((int)p.x, (int)p.y, p.fVal, p.nType);
                    box.Owner = MainForm;
                    _boxes.Add(box);
                }
            }
            for (int i = 0; i < points.Count; i++) {
                if (reuse) {
                    _boxes[i].Update((int)points[i].x, (int)points[i].y, points[i].fVal);
                }
                if (!_boxes[i].Visible && _boxes[i].IsLocationVaild(_boxes[i].Location)) {
                    _boxes[i].Show();
                }
            }
            if (!reuse) {
                for (int i = _boxes.Count - 1; i >= 0; i--) {
                    _boxes[i].Enable(i == 0);
                }
                _enabled = 0;
            }
        }

        /// <summary>
        /// Disables the enabled box and enables the next one, the first after the last.
        /// </summary>
        public void OnTab() {
            int n = _boxes.Count;
            if (n == 0) return;
            if (_enabled >= 0 && _enabled < n) {
                _boxes[_enabled].Enable(false);
            }
            _enabled = (_enabled + 1) % n;
            _boxes[_enabled].Enable(true);
        }

        public void HideDimText() {
            foreach (var b in _boxes) {
                b.Hide();
            }
        }
    }
}
