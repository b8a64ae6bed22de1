/*
 * Draws on the editor canvas through toolbar buttons, simulated clicks and mouse moves, and
 * through the DimBoxFrm value boxes that show a live length or radius and accept typed values.
 * Boxes reaches the editor's private box list, and TypeInBox fills one box and raises its KeyUp
 * handler. Finished shapes are read back as the last entry of GraphUInterface's inner-contour list
 * and compared with Near: loosely for clicked positions and exactly for typed distances. Other
 * tests inspect private canvas state such as _drawing and _draft, and the scene's auxiliary list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ycGraph;
using Xunit;

namespace GraphUI.Tests
{
    /// <summary>Drawing contours and auxiliary lines by clicks and typed values.</summary>
    public class DrawingTests
    {
        /// <summary>
        /// Reads the editor's private box list; index 0 is the first value box, and the line test
        /// shows the list holds eight.
        /// </summary>
        static List<DimBoxFrm> Boxes(EditPL dlg)
        {
            return Ui.Get<List<DimBoxFrm>>(dlg, "ListDimBox");
        }

        /// <summary>Types a value into a value box and ends it with the key given, as a user does.</summary>
        static void TypeInBox(EditPL dlg, int box, string text, Keys key = Keys.Enter)
        {
            // Calls the KeyUp handler directly with a null sender and the chosen key, then pumps
            // pending messages so later asserts see its effect.
            var b = Boxes(dlg)[box];
            b.DimText = text;
            Ui.Call(b, "textBox_DimText_KeyUp", null, new KeyEventArgs(key));
            Ui.Pump();
        }

        static List<PLPoint> Last()
        {
            // Returns an empty list while only the starting inner contour exists, so a test that
            // drew nothing fails on the count in Near rather than on an index.
            var all = GraphUInterface.GetPLInnerPointArray();
            return all.Count < 2 ? new List<PLPoint>() : all.Last();
        }

        /// <summary>
        /// Clicks land on whole pixels, so a clicked point is checked to within a pixel or so;
        /// what is typed is checked exactly by the differences it makes.
        /// </summary>
        static void Near(float[,] expected, List<PLPoint> actual)
        {
            // The count is checked first, so a missing or extra vertex fails here before any index
            // is read.
            Assert.Equal(expected.GetLength(0), actual.Count);
            for (int i = 0; i < actual.Count; i++) {
                Assert.InRange(actual[i].pt._x, expected[i, 0] - 1.5f, expected[i, 0] + 1.5f);
                Assert.InRange(actual[i].pt._y, expected[i, 1] - 1.5f, expected[i, 1] + 1.5f);
                // lineType is compared exactly; the circle and arc tests expect 1 on their second
                // and fourth vertices and 0 elsewhere.
                Assert.Equal((int)expected[i, 2], actual[i].lineType);
            }
        }

        [Fact]
        public void LineTakesClicksAndATypedLengthAndClosesOnTheFirstVertex()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                Ui.Press(dlg, "buttonItem_DrawLine");
                // Moving from 450,50 to 600,50 shows a live length of about 150 in box 0.
                Ui.Click(dlg, 450, 50);
                Ui.Move(dlg, 600, 50);
                Assert.True(Boxes(dlg)[0].Visible);
                Assert.InRange(float.Parse(Boxes(dlg)[0].DimText), 148.5f, 151.5f);
                // Neither "." nor "1.2." ended with Tab adds a vertex: Near later finds exactly
                // four, with the second one exactly 200 to the right of the first.
                TypeInBox(dlg, 0, ".");
                TypeInBox(dlg, 0, "1.2.", Keys.Tab);
                TypeInBox(dlg, 0, "200");
                // Three clicks finish the shape; the last, on the first vertex at 450,50, closes
                // it as a new inner contour and hides box 0.
                Ui.Click(dlg, 650, 150);
                Ui.Click(dlg, 450, 150);
                Ui.Click(dlg, 450, 50);
                var line = Last();
                Near(new float[,] { { 450, 50, 0 }, { 650, 50, 0 }, { 650, 150, 0 }, { 450, 150, 0 } }, line);
                Assert.Equal(200f, line[1].pt._x - line[0].pt._x, 3);
                Assert.Equal(new[] { "外轮廓", "内轮廓1", "内轮廓2" }, Ui.Rows(dlg, "superGridControl_CC", 1));
                Assert.False(Boxes(dlg)[0].Visible);

                // Undo removes the closed contour, leaving only the starting one.
                Ui.Press(dlg, "buttonItem_Undo");
                Assert.Single(GraphUInterface.GetPLInnerPointArray());

                // More points than the eight boxes, the last two off the canvas.
                var points = Enumerable.Range(0, 10).Select(i => new EditBoxPoint(i < 8 ? 50 + 50 * i : -100, 100, i, 0)).ToList();
                // Ten points are given, but only eight boxes are filled, each showing the third
                // argument of its point from 0 to 7, and all of them are visible.
                GraphUInterface._showEditBoxEven(points, 2);
                Ui.Pump();
                Assert.Equal(new[] { "0", "1", "2", "3", "4", "5", "6", "7" }, Boxes(dlg).Select(b => b.DimText));
                Assert.All(Boxes(dlg), b => Assert.True(b.Visible));
            });
        }

        [Fact]
        public void RectangleTakesItsTwoTypedSides()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                Ui.Press(dlg, "buttonItem_DrawRec");
                Ui.Click(dlg, 50, 300);
                // A move of 50 in both directions shows about 50 in the first two boxes; typing 80
                // with Tab and then 120 with Enter gives a rectangle from 50,300 to 130,420.
                Ui.Move(dlg, 100, 350);
                Assert.All(Boxes(dlg).Take(2), b => Assert.InRange(float.Parse(b.DimText), 48.5f, 51.5f));
                TypeInBox(dlg, 0, "80", Keys.Tab);
                TypeInBox(dlg, 1, "120");
                var rect = Last();
                Near(new float[,] { { 50, 300, 0 }, { 130, 300, 0 }, { 130, 420, 0 }, { 50, 420, 0 } }, rect);
                Assert.Equal(80f, rect[1].pt._x - rect[0].pt._x, 3);
                Assert.Equal(120f, rect[2].pt._y - rect[1].pt._y, 3);
                // getIsCloseLoopLegal returns 0 after the typed rectangle and -1 after two further
                // clicks at 900,300 and 950,350.
                Assert.Equal(0, Ui.Canvas(dlg).getIsCloseLoopLegal());

                Ui.Click(dlg, 900, 300);
                Ui.Click(dlg, 950, 350);
                Assert.Equal(-1, Ui.Canvas(dlg).getIsCloseLoopLegal());
            });
        }

        [Fact]
        public void CircleTakesItsTypedRadiusAndArcsPassThroughTheirMiddleClick()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                Ui.Press(dlg, "buttonItem_DrawCircle");
                // The centre is at 700,420 with a live radius of 30; typing 40 puts the vertices
                // at 740,420, 700,460, 660,420 and 700,380, so the diameter is exactly 80.
                Ui.Click(dlg, 700, 420);
                Ui.Move(dlg, 730, 420);
                TypeInBox(dlg, 0, "40");
                var circle = Last();
                Near(new float[,] { { 740, 420, 0 }, { 700, 460, 1 }, { 660, 420, 0 }, { 700, 380, 1 } }, circle);
                Assert.Equal(80f, circle[0].pt._x - circle[2].pt._x, 3);

                // Five clicks: ends at 200,30 and 350,30, middle clicks at 275,80 and 275,5, and
                // the last click back on the start; the middle clicks become the vertices with
                // lineType 1.
                Ui.Press(dlg, "buttonItem_DrawArc");
                foreach (var p in new[] { new[] { 200f, 30 }, new[] { 275f, 80 }, new[] { 350f, 30 }, new[] { 275f, 5 }, new[] { 200f, 30 } }) {
                    Ui.Click(dlg, p[0], p[1]);
                }
                Near(new float[,] { { 200, 30, 0 }, { 275, 80, 1 }, { 350, 30, 0 }, { 275, 5, 1 } }, Last());
            });
        }

        [Fact]
        public void RightClickDropsTheUnfinishedShapeAndEndsDrawing()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                Ui.Press(dlg, "buttonItem_DrawLine");
                Ui.Click(dlg, 450, 50);
                Ui.Click(dlg, 650, 50);
                // A right click on the third point ends drawing, hides every box and drops the two
                // clicked points, so the later clicks at 450,150 and 450,50 close nothing.
                Ui.Click(dlg, 650, 150, MouseButtons.Right);
                Assert.False(Ui.Get<bool>(Ui.Canvas(dlg), "_drawing"));
                Assert.All(Boxes(dlg), b => Assert.False(b.Visible));
                Ui.Click(dlg, 450, 150);
                Ui.Click(dlg, 450, 50);
                Assert.Single(GraphUInterface.GetPLInnerPointArray());
            });
        }

        [Fact]
        public void DeleteInALengthBoxDropsTheContourBeingDrawnNotTheSelectedOne()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                // The pocket is selected before drawing starts, which shows that Delete acts on
                // the draft and not on the selection.
                Ui.Click(dlg, 250, 200);
                Ui.Press(dlg, "buttonItem_DrawLine");
                Ui.Click(dlg, 450, 50);
                Ui.Click(dlg, 650, 50);
                Ui.Move(dlg, 650, 150);
                // Delete pressed in a length box clears the canvas draft list, while the selected
                // pocket stays in the inner list.
                Ui.Call(Boxes(dlg)[0], "DimBoxFrm_KeyDown", null, new KeyEventArgs(Keys.Delete));
                Ui.Pump();
                Assert.Empty(Ui.Get<List<PLPoint>>(Ui.Canvas(dlg), "_draft"));
                Assert.Single(GraphUInterface.GetPLInnerPointArray());
            });
        }

        [Fact]
        public void AuxiliaryLinesAreDrawnApartNeverHandedBackAndCleared()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                Ui.Press(dlg, "buttonItem_DrawAxuLine");
                // A horizontal line typed to 300 and a circle typed to 50 go into the scene's Aux
                // list, not the inner-contour list, which keeps its single entry.
                Ui.Click(dlg, 20, 470);
                Ui.Move(dlg, 100, 470);
                TypeInBox(dlg, 0, "300");
                Ui.Press(dlg, "buttonItem_DrawAxuCir");
                Ui.Click(dlg, 100, 200);
                Ui.Move(dlg, 150, 200);
                TypeInBox(dlg, 0, "50");
                var scene = Ui.Get<object>(typeof(GraphUInterface), "Scene");
                var aux = Ui.Get<System.Collections.IList>(scene, "Aux");
                Assert.Equal(2, aux.Count);
                // A and B of the first auxiliary item are its end points: 300 apart in X at the
                // same Y.
                System.Drawing.PointF a = Ui.Get<System.Drawing.PointF>(aux[0], "A"), b = Ui.Get<System.Drawing.PointF>(aux[0], "B");
                Assert.Equal(300f, b.X - a.X, 3);
                Assert.Equal(a.Y, b.Y);
                Assert.Single(GraphUInterface.GetPLInnerPointArray());

                // ClearAxu empties Aux, which is read back through a fresh lookup of Scene.
                Ui.Press(dlg, "buttonItem_ClearAxu");
                Assert.Empty(Ui.Get<System.Collections.IList>(Ui.Get<object>(typeof(GraphUInterface), "Scene"), "Aux"));
            });
        }
    }
}
