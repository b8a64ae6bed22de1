/*
 * Covers the point tools on the editor's outer contour (remove point, chamfer, fillet, rectangular
 * corner cut and moving a vertex) plus undo, redo, clear and restore. Outer renders the outer
 * contour as a string. Panel is that string for the untouched 800 by 500 rectangle, so asserting
 * Panel shows nothing changed. Setting dialogs are modal and are answered by handlers passed to
 * Ui.Answer before the click that opens them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ycGraph;
using Xunit;

namespace GraphUI.Tests
{
    /// <summary>Point editing on the canvas, undo and redo, clear and restore.</summary>
    public class PointEditTests
    {
        /// <summary>
        /// Joins each outer point's x, y and line type with commas and the points with semicolons;
        /// line type 1 marks the arc point in the fillet test.
        /// </summary>
        static string Outer()
        {
            return string.Join(";", GraphUInterface.GetPLPointArray().Select(p => $"{p.pt._x},{p.pt._y},{p.lineType}"));
        }

        const string Panel = "0,0,0;800,0,0;800,500,0;0,500,0";

        [Fact]
        public void RemovePointRemovesTheClickedVertexKeepsThreeAndEndsOnRightClick()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                // _nToolTip is 0 while the tool is active and −1 after the right click ends it.
                // Removing 800,500 leaves three points, and no later click removes another: not
                // 800,0 at three points, and not 0,0 after the tool has ended.
                Ui.Press(dlg, "buttonItem_RemovePoint");
                Assert.Equal(0, Ui.Get<int>(dlg, "_nToolTip"));
                Ui.Click(dlg, 800, 500);
                Assert.Equal("0,0,0;800,0,0;0,500,0", Outer());
                Ui.Click(dlg, 800, 0);
                Assert.Equal("0,0,0;800,0,0;0,500,0", Outer());
                Ui.Click(dlg, 400, 250, MouseButtons.Right);
                Assert.Equal(-1, Ui.Get<int>(dlg, "_nToolTip"));
                Ui.Click(dlg, 0, 0);
                Assert.Equal("0,0,0;800,0,0;0,500,0", Outer());
            });
        }

        [Fact]
        public void ChamferCutsThePickedCornerCounterClockwise()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                // Chamfer 50 and 80 at 800,500: the first length runs back along the edge from
                // 800,0, giving 800,450, and the second along the edge toward 0,500, giving
                // 720,500.
                Ui.Press(dlg, "buttonItem_chamfer");
                Ui.Answer<ChamferSetting>(f => {
                    Ui.Type(f, "textBoxX1", "50");
                    Ui.Type(f, "textBoxX2", "80");
                    Ui.Press(f, "buttonX_Ok");
                });
                Ui.Click(dlg, 800, 500);
                Assert.Equal("0,0,0;800,0,0;800,450,0;720,500,0;0,500,0", Outer());
            });
        }

        [Fact]
        public void ACancelledDialogAClickOnNoVertexOrAnEmptyLengthChangesNothing()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                // Cancel leaves nothing picked, a blank length shows the numeric message and keeps
                // the dialog open, and 400,250 is on no vertex, so no dialog opens. Undo staying
                // disabled shows that none of these recorded a step.
                Ui.Press(dlg, "buttonItem_chamfer");
                Ui.Answer<ChamferSetting>(f => Ui.Press(f, "buttonX_Cancel"));
                Ui.Click(dlg, 800, 500);
                Assert.Null(Ui.Get<object>(Ui.Canvas(dlg), "_picked"));
                var texts = new List<string>();
                bool keptOpen = false;
                Ui.Answer<ChamferSetting>(f => {
                    Ui.Type(f, "textBoxX1", "");
                    Ui.AnswerMessage(DialogResult.OK, texts);
                    Ui.Press(f, "buttonX_Ok");
                    keptOpen = f.Visible;
                    Ui.Press(f, "buttonX_Cancel");
                });
                Ui.Click(dlg, 800, 500);
                Assert.Equal(new[] { "请输入正确的数值！" }, texts);
                Assert.True(keptOpen);
                bool asked = false;
                Ui.Answer<ChamferSetting>(f => { asked = true; Ui.Press(f, "buttonX_Cancel"); });
                Ui.Click(dlg, 400, 250);
                Assert.False(asked);
                Assert.Equal(Panel, Outer());
                Assert.False(Ui.Get<DevComponents.DotNetBar.ButtonItem>(dlg, "buttonItem_Undo").Enabled);
            });
        }

        [Fact]
        public void FilletRoundsTheCornerWithAnArc()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                // Radius 100 at 800,500 gives tangent points 800,400 and 700,500 around centre
                // 700,400; the arc midpoint is 700 + 100/√2 ≈ 770.7107 on both axes, with line
                // type 1.
                Ui.Press(dlg, "buttonItem_fillet");
                Ui.Answer<FilletSetting>(f => {
                    Ui.Type(f, "textBoxX1", "100");
                    Ui.Press(f, "buttonX_Ok");
                });
                Ui.Click(dlg, 800, 500);
                var pts = GraphUInterface.GetPLPointArray();
                Assert.Equal("0,0,0;800,0,0;800,400,0;770.7107,470.7107,1;700,500,0;0,500,0",
                    string.Join(";", pts.Select(p => $"{p.pt._x:0.####},{p.pt._y:0.####},{p.lineType}")));
            });
        }

        [Fact]
        public void CutCornerCutsARectangularNotch()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                // These are the same lengths as the chamfer, but the notch adds the inner corner
                // 720,450 between 800,450 and 720,500.
                Ui.Press(dlg, "buttonItem_CutRec");
                Ui.Answer<CutCornerSettingX>(f => {
                    Ui.Type(f, "textBoxX1", "50");
                    Ui.Type(f, "textBoxX2", "80");
                    Ui.Press(f, "buttonX_OK");
                });
                Ui.Click(dlg, 800, 500);
                Assert.Equal("0,0,0;800,0,0;800,450,0;720,450,0;720,500,0;0,500,0", Outer());
            });
        }

        [Fact]
        public void DoubleClickOnAVertexMovesItByTheOffsetTyped()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                var texts = new List<string>();
                // The blank offset is refused once; then 10 and −5 move 800,500 to 810,495.
                Ui.Answer<MovePtSetting>(f => {
                    Ui.Type(f, "textBoxX1", "");
                    Ui.AnswerMessage(DialogResult.OK, texts);
                    Ui.Press(f, "buttonX_Ok");
                    Ui.Type(f, "textBoxX1", "10");
                    Ui.Type(f, "textBoxX2", "-5");
                    Ui.Press(f, "buttonX_Ok");
                });
                Ui.Click(dlg, 800, 500, MouseButtons.Left, 2);
                Assert.Equal(new[] { "请输入正确的数值！" }, texts);
                Assert.Equal("0,0,0;800,0,0;810,495,0;0,500,0", Outer());
            });
        }

        [Fact]
        public void MovingAPointThatIsNotThereReportsTheFailure()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                var texts = new List<string>();
                Ui.Answer<MovePtSetting>(f => {
                    Ui.AnswerMessage(DialogResult.OK, texts);
                    Ui.Press(f, "buttonX_Ok");
                });
                // Called directly with 3,3, MovePoint fails after the dialog's OK, shows its
                // failure message and leaves the outline as Panel.
                Ui.Call(dlg, "MovePoint", 3f, 3f);
                Ui.Pump();
                Assert.Equal(new[] { "编辑点位置失败。" }, texts);
                Assert.Equal(Panel, Outer());
            });
        }

        [Fact]
        public void UndoAndRedoRestoreTheContoursExactly()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                var undo = Ui.Get<DevComponents.DotNetBar.ButtonItem>(dlg, "buttonItem_Undo");
                var redo = Ui.Get<DevComponents.DotNetBar.ButtonItem>(dlg, "buttonItem_Redo");
                // editPoint moves 800,500 to 900,600 as one undo step. A second Undo with nothing
                // left changes nothing, and Redo reapplies 900,600 and then disables.
                Ui.Call(Ui.Canvas(dlg), "editPoint", 800f, 500f, 900f, 600f);
                Assert.True(undo.Enabled);
                Assert.False(redo.Enabled);

                Ui.Press(dlg, "buttonItem_Undo");
                Assert.Equal(Panel, Outer());
                Assert.False(undo.Enabled);
                Assert.True(redo.Enabled);
                Ui.Press(dlg, "buttonItem_Undo");
                Assert.Equal(Panel, Outer());

                Ui.Press(dlg, "buttonItem_Redo");
                Assert.Equal("0,0,0;800,0,0;900,600,0;0,500,0", Outer());
                Assert.False(redo.Enabled);
            });
        }

        [Fact]
        public void ClearEmptiesTheDrawingAndRestorePutsBackThePanel()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                // Clear empties the contour list and the outer points but keeps the mark at x 600.
                // Restore brings back both contours and their points, and Undo after Restore
                // returns to the cleared drawing.
                Ui.Press(dlg, "buttonItem_Clear");
                Assert.Empty(Ui.Rows(dlg, "superGridControl_CC", 1));
                Assert.Empty(GraphUInterface.GetPLPointArray());
                Assert.Equal(600f, GraphUInterface.GetAllPLMarks().Single().pos_x);

                Ui.Press(dlg, "buttonItem_Restore");
                Assert.Equal(new[] { "外轮廓", "内轮廓1" }, Ui.Rows(dlg, "superGridControl_CC", 1));
                Assert.Equal(Panel, Outer());
                Assert.Equal("150,120,-8,0,0;350,120,-8,0,0;350,280,-8,0,0;150,280,-8,0,0", Ui.Points(GraphUInterface.GetPLInnerPointArray().Single()));
                Assert.Equal(600f, GraphUInterface.GetAllPLMarks().Single().pos_x);

                Ui.Press(dlg, "buttonItem_Undo");
                Assert.Empty(GraphUInterface.GetPLPointArray());
            });
        }
    }
}
