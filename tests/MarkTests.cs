/*
 * Covers marks in the contour editor: adding holes, slots and shape slots through MarkPropForm,
 * placing a mark by typed distances, editing and deleting it, and measuring on the canvas. Marks
 * are read back through GraphUInterface.GetAllPLMarks. Modal forms are handled by callbacks given
 * to Ui.Answer before the button that opens them is pressed. Message texts are collected into the
 * list passed to Ui.AnswerMessage and asserted afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ycGraph;
using Xunit;

namespace GraphUI.Tests
{
    /// <summary>Holes, slots and shape slots: add, arrange, edit, delete; measurements.</summary>
    public class MarkTests
    {
        /// <summary>
        /// Sets the position to 300,60 and fills the four size fields with the given text; an empty
        /// string leaves that field blank.
        /// </summary>
        static void Fill(MarkPropForm f, string length, string width, string slotDepth, string depth)
        {
            Ui.Type(f, "textBoxX_Pos_x", "300");
            Ui.Type(f, "textBoxX_Pos_y", "60");
            Ui.Type(f, "textBoxX_Size_x", length);
            Ui.Type(f, "textBoxX_Size_y", width);
            Ui.Type(f, "textBoxX_Size_z", slotDepth);
            Ui.Type(f, "textBoxX_Depth", depth);
        }

        /// <summary>
        /// Writes a DXF with one LWPOLYLINE in an ENTITIES section to a uniquely named temp file;
        /// body supplies the entity's group codes and values, each on its own line.
        /// </summary>
        static string Dxf(string body)
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dxf");
            File.WriteAllText(path, "0\nSECTION\n2\nENTITIES\n0\nLWPOLYLINE\n" + body + "0\nENDSEC\n0\nEOF\n");
            return path;
        }

        [Fact]
        public void TheFourMarkButtonsAddWhatMarkPropFormConfirms()
        {
            Ui.Run(() => {
                var dlg = Ui.Open(marks: new List<PLMark>());
                // Each press opens a new MarkPropForm, so each press needs its own handler
                // registered first; the asserts expect type codes 1, 3, 0 and 2 in button order,
                // with all six typed values on every mark.
                foreach (var button in new[] { "buttonItem_hHole", "buttonItem_hSlot", "buttonItem_vHole", "buttonItem_vSlot" }) {
                    Ui.Answer<MarkPropForm>(f => {
                        Fill(f, "20", "10", "4", "8");
                        Ui.Press(f, "buttonX_Ok");
                    });
                    Ui.Press(dlg, button);
                }
                var marks = GraphUInterface.GetAllPLMarks();
                Assert.Equal(new[] { "水平孔:1", "水平槽:3", "垂直孔:0", "垂直槽:2" }, marks.Select(m => m.name + ":" + m.type));
                Assert.All(marks, m => Assert.Equal("300,60,20,10,4,8", $"{m.pos_x},{m.pos_y},{m.size_x},{m.size_y},{m.size_z},{m.depth}"));
            });
        }

        [Fact]
        public void MarkPropFormKeepsAskingWhileALengthIsMissingAndCancelAddsNothing()
        {
            Ui.Run(() => {
                var dlg = Ui.Open(marks: new List<PLMark>());
                var texts = new List<string>();
                bool openAfterCheck = false;
                Ui.Answer<MarkPropForm>(f => {
                    // A blank length shows the message while the form stays visible; Cancel then
                    // closes the form and no mark is added.
                    Fill(f, "", "10", "4", "8");
                    Ui.AnswerMessage(DialogResult.OK, texts);
                    Ui.Press(f, "buttonX_Ok");
                    Ui.Pump();
                    openAfterCheck = f.Visible;
                    Ui.Press(f, "buttonX_Cancel");
                });
                Ui.Press(dlg, "buttonItem_hHole");
                Assert.Equal(new[] { "请输入孔槽的长度！" }, texts);
                Assert.True(openAfterCheck);
                Assert.Empty(GraphUInterface.GetAllPLMarks());
            });
        }

        [Fact]
        public void AShapeSlotTakesTheCentredOutlineOfADxfFile()
        {
            Ui.Run(() => {
                var dlg = Ui.Open(marks: new List<PLMark>());
                // In DXF group codes, 90 is the vertex count, 70 = 1 marks the polyline closed, 39
                // is the thickness −5, 10 and 20 are x and y, and 42 = 1 is a half-circle bulge on
                // the edge from 50,20 to 50,60.
                var file = Dxf("90\n4\n70\n1\n39\n-5\n10\n10\n20\n20\n10\n50\n20\n20\n42\n1\n10\n50\n20\n60\n10\n10\n20\n60\n");
                Ui.Answer<MarkPropForm>(f => {
                    Ui.AnswerFile(file);
                    Fill(f, "", "", "", "6");
                    Ui.Press(f, "buttonX_Ok");
                });
                Ui.Press(dlg, "buttonItem_hShapeSlot");
                var mark = GraphUInterface.GetAllPLMarks().Single();
                // That bulge reaches x 70, so the outline spans 10..70 by 20..60 with centre
                // 40,40. 10,20 becomes −30,−20, 50,20 becomes 10,−20, and the arc midpoint 70,40
                // becomes 30,0, flagged 1 in its second field. The thickness −5 gives 5 as the
                // last field and as size_z.
                Assert.Equal("1\\0,0,-30,-20,5;0,0,10,-20,5;0,1,30,0,5;0,0,10,20,5;0,0,-30,20,5", mark.dwgFile);
                Assert.Equal(5f, mark.size_z);
            });
        }

        [Fact]
        public void ADxfWithoutAClosedPolylineIsRefused()
        {
            Ui.Run(() => {
                var dlg = Ui.Open(marks: new List<PLMark>());
                // An open polyline (70 = 0) with two vertices: the form shows its error message
                // and adds no mark.
                var file = Dxf("90\n2\n70\n0\n10\n0\n20\n0\n10\n50\n20\n0\n");
                var texts = new List<string>();
                Ui.Answer<MarkPropForm>(f => {
                    Ui.AnswerFile(file);
                    Fill(f, "", "", "", "6");
                    Ui.Press(f, "buttonX_Ok");
                    Ui.AnswerMessage(DialogResult.OK, texts);
                });
                Ui.Press(dlg, "buttonItem_vShapeSlot");
                Assert.Equal(new[] { "CAD图形有误，请检查。" }, texts);
                Assert.Empty(GraphUInterface.GetAllPLMarks());
            });
        }

        [Fact]
        public void ArrangeMovesTheMarkToTheDistanceTypedTabGoesOnEnterEnds()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                // The click at 600,250 picks the panel's mark; the four boxes show 600, 200, 250
                // and 250, pairs that add up to the panel's width of 800 and height of 500.
                Ui.Click(dlg, 600, 250);
                Ui.Handler(dlg, "ToolStripMenuItem_ArrangeMark_Click");
                var boxes = Ui.Get<List<LayoutMark.DimBoxFrm>>(EditPL.DimBoxMgr, "_boxes");
                Assert.Equal(new[] { "600", "200", "250", "250" }, boxes.Select(b => b.DimText));
                Assert.All(boxes, b => Assert.True(b.Visible));

                // Tab applies 550 to the first box, moving the mark to x 550, then unlocks the
                // second box and locks the first.
                boxes[0].DimText = "550";
                Ui.Call(boxes[0], "textBox_DimText_KeyUp", null, new KeyEventArgs(Keys.Tab));
                Ui.Pump();
                Assert.Equal(550f, GraphUInterface.GetAllPLMarks()[0].pos_x);
                Assert.False(Ui.Get<TextBox>(boxes[1], "textBox_DimText").ReadOnly);
                Assert.True(Ui.Get<TextBox>(boxes[0], "textBox_DimText").ReadOnly);

                // Enter applies 100 to the second box: the mark moves to 800 − 100 = 700, so that
                // box is measured from the right edge, and every box hides.
                boxes[1].DimText = "100";
                Ui.Call(boxes[1], "textBox_DimText_KeyUp", null, new KeyEventArgs(Keys.Return));
                Ui.Pump();
                Assert.Equal(700f, GraphUInterface.GetAllPLMarks()[0].pos_x);
                Assert.All(boxes, b => Assert.False(b.Visible));

                // A lone minus sign does not parse: DimVal keeps 100 and the mark stays at 700.
                boxes[1].DimText = "-";
                Ui.Call(boxes[1], "textBox_DimText_KeyUp", null, new KeyEventArgs(Keys.Return));
                Assert.Equal(100f, boxes[1].DimVal);
                Assert.Equal(700f, GraphUInterface.GetAllPLMarks()[0].pos_x);
            });
        }

        [Fact]
        public void EditSavesTheSelectedMarkAndFollowsTheNextOneSelected()
        {
            Ui.Run(() => {
                var dlg = Ui.Open(marks: new List<PLMark> {
                    new PLMark { name = "a", type = 0, pos_x = 600, pos_y = 250, size_x = 35, size_y = 35, depth = 12 },
                    new PLMark { name = "b", type = 0, pos_x = 100, pos_y = 400, size_x = 35, size_y = 35, depth = 12 }
                });
                Ui.Click(dlg, 600, 250);
                Ui.Handler(dlg, "ToolStripMenuItem_editMark_Click");
                // Editing leaves a modeless MarkPropForm in _markFrm, so the test drives it
                // directly without Ui.Answer.
                var form = Ui.Get<MarkPropForm>(dlg, "_markFrm");
                Assert.Equal("a", Ui.Get<TextBox>(form, "textBoxX_Name").Text);
                var texts = new List<string>();
                Ui.Type(form, "textBoxX_Name", "c");
                // An invalid Pos_y blocks the whole save: the new name c is not applied either,
                // and the form stays open.
                Ui.Type(form, "textBoxX_Pos_y", "abc");
                Ui.AnswerMessage(DialogResult.OK, texts);
                Ui.Press(form, "buttonX_Ok");
                Assert.Equal(new[] { "请输入正确的数值！" }, texts);
                Assert.True(form.Visible);
                Assert.Equal("a", GraphUInterface.GetAllPLMarks()[0].name);
                Ui.Type(form, "textBoxX_Pos_y", "250");
                Ui.Type(form, "textBoxX_Pos_x", "500");
                Ui.Press(form, "buttonX_Ok");
                Assert.Equal(500f, GraphUInterface.GetAllPLMarks()[0].pos_x);

                // With the form already open, clicking mark b at 100,400 refills it with b's
                // values.
                Ui.Handler(dlg, "ToolStripMenuItem_editMark_Click");
                Ui.Click(dlg, 100, 400);
                Assert.Equal("b", Ui.Get<TextBox>(form, "textBoxX_Name").Text);
            });
        }

        [Fact]
        public void DeleteAsksFirstFromTheMenuAndFromTheDeleteKey()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                var texts = new List<string>();
                Ui.Click(dlg, 600, 250);
                // The Delete key asks first; Cancel keeps the mark and OK removes it.
                Ui.AnswerMessage(DialogResult.Cancel, texts);
                Ui.Call(Ui.Canvas(dlg), "OnKeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Single(GraphUInterface.GetAllPLMarks());
                Ui.AnswerMessage(DialogResult.OK, texts);
                Ui.Call(Ui.Canvas(dlg), "OnKeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Empty(GraphUInterface.GetAllPLMarks());

                // Undo brings the mark back for the menu path, whose question differs from the
                // key's.
                Ui.Press(dlg, "buttonItem_Undo");
                Ui.Click(dlg, 600, 250);
                Ui.AnswerMessage(DialogResult.OK, texts);
                Ui.Handler(dlg, "ToolStripMenuItem_deleteMark_Click");
                Assert.Empty(GraphUInterface.GetAllPLMarks());
                Assert.Equal(new[] { "确定删除该孔槽？", "确定删除该孔槽？", "确定删除选中的孔槽？" }, texts);
            });
        }

        [Fact]
        public void MeasureTakesTwoClicksAndItsMenuDeletesIt()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                Ui.Press(dlg, "buttonItem_measure");
                // Measure mode takes the next two clicks as end points; 0,0 to 300,400 is 500
                // long, checked within 498 to 502 rather than exactly.
                Ui.Click(dlg, 0, 0);
                Ui.Click(dlg, 300, 400);
                var measures = Ui.Get<List<System.Drawing.PointF[]>>(Ui.Get<object>(typeof(GraphUInterface), "Scene"), "Measures");
                var m = Assert.Single(measures);
                Assert.InRange(Math.Sqrt(Math.Pow(m[1].X - m[0].X, 2) + Math.Pow(m[1].Y - m[0].Y, 2)), 498, 502);

                // 150,200 is that segment's midpoint, so the right click selects measure 0; its
                // context menu is closed before the delete handler is called directly.
                Ui.Click(dlg, 150, 200, MouseButtons.Right);
                Assert.Equal(0, Ui.Get<int>(typeof(GraphUInterface), "SelectedMeasure"));
                Ui.Get<ContextMenuStrip>(dlg, "contextMenuStrip_measureDim").Close();
                Ui.Handler(dlg, "ToolStripMenuItem_deleteMeasureDim_Click");
                Assert.Empty(Ui.Get<List<System.Drawing.PointF[]>>(Ui.Get<object>(typeof(GraphUInterface), "Scene"), "Measures"));
            });
        }
    }
}
