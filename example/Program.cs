// The start: plays the calling program's part and no more. It builds a sample panel, opens the
// editor on it and prints what OK hands back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GraphUI;
using ycGraph;

namespace GraphUIExample
{
    static class Program
    {
        static List<PLPoint> Rect(float x0, float y0, float x1, float y1, float z, float fb)
        {
            return new[] { new[] { x0, y0 }, new[] { x1, y0 }, new[] { x1, y1 }, new[] { x0, y1 } }
                .Select(p => new PLPoint { pt = new Vec3f(p[0], p[1], z), fb = fb }).ToList();
        }

        static string Points(List<PLPoint> pts)
        {
            return string.Join("; ", pts.Select(p => $"({p.pt._x}, {p.pt._y}, {p.pt._z}) fb={p.fb} lineType={p.lineType}"));
        }

        [STAThread]
        static void Main()
        {
            // As .NET's default does, an error in a handler is shown and the editor goes on; Mono
            // would end the dialog and lose the edit.
            Application.ThreadException += (s, e) => MessageBox.Show(e.Exception.Message, "错误");
            var outer = Rect(0, 0, 800, 500, 0, 1);
            var inners = new List<List<PLPoint>> { Rect(150, 120, 350, 280, -8, 0) };
            var marks = new List<PLMark> {
                new PLMark { name = "垂直孔", type = 0, dwgFile = "VERTICAL.dwg", pos_x = 600, pos_y = 250, size_x = 35, size_y = 35, depth = 12 }
            };
            var dlg = new EditPL(outer, inners, marks) { PanelName = "侧板", PanelDirection = "正面" };
            if (dlg.ShowDialog() != DialogResult.OK) {
                Console.WriteLine("Cancelled: no lists handed back.");
                return;
            }
            Console.WriteLine("PLPtList: " + Points(dlg.PLPtList));
            foreach (var l in dlg.PLInnerPtList) {
                Console.WriteLine("PLInnerPtList: " + Points(l));
            }
            float minX = dlg.PLPtList.Count > 0 ? dlg.PLPtList.Min(p => p.pt._x) : 0;
            float maxY = dlg.PLPtList.Count > 0 ? dlg.PLPtList.Max(p => p.pt._y) : 0;
            foreach (var l in dlg.getExprInnerPtList(minX, maxY)) {
                Console.WriteLine("getExprInnerPtList: " + Points(l));
            }
            foreach (var m in dlg.PLMarks) {
                Console.WriteLine($"PLMark: name={m.name} type={m.type} faceIndex={m.faceIndex} pos=({m.pos_x}, {m.pos_y}) size=({m.size_x}, {m.size_y}, {m.size_z}) angle={m.angle} depth={m.depth} dwgFile={m.dwgFile}");
            }
        }
    }
}
