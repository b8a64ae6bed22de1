// Stand-in for the netDxf library, which no package registry here serves. It is not netDxf: it
// reads only the LWPOLYLINE entities of an ASCII DXF file (vertices, bulges, closed flag,
// thickness), which is all GraphUI's Dxf class asks of it.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace netDxf
{
    public struct Vector2
    {
        public double X;
        public double Y;

        public Vector2(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    public class LwPolylineVertex
    {
        public Vector2 Position;
        public double Bulge;
    }

    public class LwPolyline
    {
        public List<LwPolylineVertex> Vertexes { get; } = new List<LwPolylineVertex>();
        public bool IsClosed { get; set; }
        public double Thickness { get; set; }
    }

    public class DxfDocument
    {
        public List<LwPolyline> LwPolylines { get; } = new List<LwPolyline>();

        /// <summary>
        /// Reads the file as pairs of lines, a group code and its value. Throws IOException when it
        /// can't be read and FormatException when a pair is malformed.
        /// </summary>
        public static DxfDocument Load(string file)
        {
            var doc = new DxfDocument();
            string[] lines = File.ReadAllLines(file);
            LwPolyline current = null;
            for (int i = 0; i + 1 < lines.Length; i += 2) {
                int code = int.Parse(lines[i].Trim(), CultureInfo.InvariantCulture);
                string value = lines[i + 1].Trim();
                if (code == 0) {
                    current = null;
                    if (value == "LWPOLYLINE") {
                        current = new LwPolyline();
                        doc.LwPolylines.Add(current);
                    }
                    continue;
                }
                if (current == null) continue;
                switch (code) {
                    case 70:
                        current.IsClosed = (int.Parse(value, CultureInfo.InvariantCulture) & 1) != 0;
                        break;
                    case 39:
                        current.Thickness = Number(value);
                        break;
                    case 10:
                        current.Vertexes.Add(new LwPolylineVertex { Position = new Vector2(Number(value), 0) });
                        break;
                    case 20:
                        current.Vertexes[current.Vertexes.Count - 1].Position.Y = Number(value);
                        break;
                    case 42:
                        current.Vertexes[current.Vertexes.Count - 1].Bulge = Number(value);
                        break;
                }
            }
            return doc;
        }

        static double Number(string s)
        {
            return double.Parse(s, CultureInfo.InvariantCulture);
        }
    }
}
