using System;
using System.Collections.Generic;
using System.Linq;
using netDxf;
using ycGraph;

namespace GraphUI
{
    /// <summary>
    /// Reads a shape slot's outline from a DXF file: the first closed polyline.
    /// </summary>
    public class Dxf
    {
        /// <summary>
        /// The polyline's vertices. A bulged segment adds its arc's midpoint with lineType 1. Null
        /// when the file has no closed polyline or can't be read.
        /// </summary>
        public List<PLPoint> OutLineList = null;

        public float Thickness = 0;

        public Dxf(string path)
        {
            DxfDocument doc;
            try {
                doc = DxfDocument.Load(path);
            }
            catch (Exception) {
                return;
            }
            var pl = doc.LwPolylines.FirstOrDefault(p => p.IsClosed && p.Vertexes.Count > 1);
            if (pl == null) {
                return;
            }
            Thickness = (float)pl.Thickness;
            OutLineList = new List<PLPoint>();
            int n = pl.Vertexes.Count;
            for (int i = 0; i < n; i++) {
                var a = pl.Vertexes[i].Position;
                OutLineList.Add(new PLPoint() { pt = new Vec3f((float)a.X, (float)a.Y, 0) });
                double bulge = pl.Vertexes[i].Bulge;
                if (bulge != 0) {
                    // The arc's midpoint lies off the chord's middle by the sagitta, bulge times
                    // half the chord, to the right of the chord for a positive bulge.
                    var b = pl.Vertexes[(i + 1) % n].Position;
                    double x = (a.X + b.X) / 2 + bulge / 2 * (b.Y - a.Y);
                    double y = (a.Y + b.Y) / 2 - bulge / 2 * (b.X - a.X);
                    OutLineList.Add(new PLPoint() { pt = new Vec3f((float)x, (float)y, 0), lineType = 1 });
                }
            }
        }
    }
}
