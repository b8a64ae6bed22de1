/*
 * Drives the contour context-menu handlers of the editor opened by Ui.Open, where the editor
 * starts with one inner contour whose points equal Pocket. Each handler's result is checked in
 * three places: the inner-contour point lists from GraphUInterface, the contour and point grids,
 * and any message texts. A click at 250,200 selects that pocket, while 600,450 lands inside the
 * outer contour but outside the pocket. Where a handler opens a dialog, the answer for that dialog
 * type is set up with Ui.Answer before the handler is invoked, and message boxes are answered with
 * OK and their texts collected into a list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ycGraph;
using Xunit;

namespace GraphUI.Tests
{
    /// <summary>The contour menu: delete, move, depth and edge-band thickness.</summary>
    public class ContourTests
    {
        /// <summary>
        /// Serialises the one inner contour; Single() fails the test if the inner list does not
        /// hold exactly one contour, for example after a delete or a stray new shape.
        /// </summary>
        static string Inner()
        {
            return Ui.Points(GraphUInterface.GetPLInnerPointArray().Single());
        }

        /// <summary>
        /// Vertices are separated by ';', each giving x, y, z and two further fields; the z of -8
        /// is the starting depth that the depth test expects to see shown as 8 with the back side
        /// checked.
        /// </summary>
        const string Pocket = "150,120,-8,0,0;350,120,-8,0,0;350,280,-8,0,0;150,280,-8,0,0";

        [Fact]
        public void DeleteRemovesTheSelectedContourFromBothListsAndTheCanvas()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                Ui.Click(dlg, 250, 200);
                // The click at 250,200 selected the pocket, so only the outer-contour row is left
                // in column 1 of the contour grid, and the point grid has no rows.
                Ui.Handler(dlg, "toolStripMenuItem_delete_Click");
                Assert.Equal(new[] { "外轮廓" }, Ui.Rows(dlg, "superGridControl_CC", 1));
                Assert.Empty(GraphUInterface.GetPLInnerPointArray());
                Assert.Empty(Ui.Rows(dlg, "superGridControl_Point", 2));
            });
        }

        [Fact]
        public void MoveShiftsTheSelectedContourByTheOffsets()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                Ui.Click(dlg, 250, 200);
                // Offsets of 10 in X and 20 in Y turn 150,120 into 160,140 and 350,280 into
                // 360,300, with z and the other fields untouched.
                Ui.Answer<MovePtSetting>(f => {
                    Ui.Type(f, "textBoxX1", "10");
                    Ui.Type(f, "textBoxX2", "20");
                    Ui.Press(f, "buttonX_Ok");
                });
                Ui.Handler(dlg, "ToolStripMenuItem_move_Click");
                Assert.Equal("160,140,-8,0,0;360,140,-8,0,0;360,300,-8,0,0;160,300,-8,0,0", Inner());
            });
        }

        [Fact]
        public void MoveWithNoContourOrOutOfTheOuterOneMovesNothingAndSaysWhy()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                // Both failures go to the same list, so its order shows which message came from
                // which attempt.
                var texts = new List<string>();
                // The first attempt runs with nothing selected and is refused because there is no
                // independent closed contour.
                Ui.Answer<MovePtSetting>(f => {
                    Ui.AnswerMessage(DialogResult.OK, texts);
                    Ui.Type(f, "textBoxX1", "10");
                    Ui.Press(f, "buttonX_Ok");
                });
                Ui.Handler(dlg, "ToolStripMenuItem_move_Click");
                Ui.Click(dlg, 250, 200);
                // The second attempt selects the pocket and shifts it 500 in X, to x 650 to 850,
                // which is refused because it interferes with another contour.
                Ui.Answer<MovePtSetting>(f => {
                    Ui.AnswerMessage(DialogResult.OK, texts);
                    Ui.Type(f, "textBoxX1", "500");
                    Ui.Press(f, "buttonX_Ok");
                });
                Ui.Handler(dlg, "ToolStripMenuItem_move_Click");
                Assert.Equal(new[] { "移动轮廓失败,该轮廓不是独立的闭合轮廓！", "移动轮廓失败,移动后轮廓与其他轮廓干涉!" }, texts);
                // Neither refusal may change the pocket's points.
                Assert.Equal(Pocket, Inner());
            });
        }

        [Fact]
        public void DepthOfAnInnerContourOpensOnItsSideAndSetsEveryVertex()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                var depthItem = Ui.Get<ToolStripMenuItem>(dlg, "ToolStripMenuItem_SetContourDepth");
                // A right click inside the pocket makes the depth item available; the menu is then
                // closed so it does not stay open across the following steps.
                Ui.Click(dlg, 250, 200, MouseButtons.Right);
                Assert.True(depthItem.Available);
                Ui.Get<ContextMenuStrip>(dlg, "contextMenuStrip_closeLoop").Close();
                string shown = null;
                bool back = false;
                // The stored z of -8 is shown as the unsigned 8 with back checked; typing 5 with
                // front checked stores +5 on all four vertices, and column 4 of the point grid
                // shows it.
                Ui.Answer<ContourDepthForm>(f => {
                    shown = Ui.Get<TextBox>(f, "textBoxX_ContourDepth").Text;
                    back = Ui.Get<RadioButton>(f, "radioButton_Back").Checked;
                    Ui.Type(f, "textBoxX_ContourDepth", "5");
                    Ui.Get<RadioButton>(f, "radioButton_front").Checked = true;
                    Ui.Press(f, "buttonX_Ok");
                });
                Ui.Handler(dlg, "ToolStripMenuItem_SetContourDepth_Click");
                Assert.Equal("8", shown);
                Assert.True(back);
                Assert.Equal("150,120,5,0,0;350,120,5,0,0;350,280,5,0,0;150,280,5,0,0", Inner());
                Assert.Equal(new[] { "5", "5", "5", "5" }, Ui.Rows(dlg, "superGridControl_Point", 4));

                // A right click at 600,450 selects no inner contour, so the depth item is hidden.
                Ui.Click(dlg, 600, 450, MouseButtons.Right);
                Assert.False(depthItem.Available);
                Ui.Get<ContextMenuStrip>(dlg, "contextMenuStrip_closeLoop").Close();
            });
        }

        [Fact]
        public void DepthOfTheOuterContourOrOfNoneIsRefusedWithItsMessage()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                var texts = new List<string>();
                // Pass 0 runs with nothing selected and pass 1 after clicking inside the outer
                // contour; each is refused with its own message, in that order.
                for (int i = 0; i < 2; i++) {
                    if (i == 1) Ui.Click(dlg, 600, 450);
                    Ui.Answer<ContourDepthForm>(f => {
                        Ui.AnswerMessage(DialogResult.OK, texts);
                        Ui.Type(f, "textBoxX_ContourDepth", "3");
                        Ui.Press(f, "buttonX_Ok");
                    });
                    Ui.Handler(dlg, "ToolStripMenuItem_SetContourDepth_Click");
                }
                Assert.Equal(new[] { "轮廓深度设置失败,该轮廓不是独立的闭合轮廓！", "轮廓深度设置失败,不支持最外轮廓设置深度！" }, texts);
                // No vertex of any contour, the outer one included, receives the typed depth of 3.
                Assert.All(GraphUInterface.GetPLPointArray(), p => Assert.Equal(0f, p.pt._z));
            });
        }

        [Fact]
        public void EdgeBandThicknessSetsEveryEdgeOfTheSelectedContour()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                // This click selects the outer contour, whose edges are the ones set here.
                Ui.Click(dlg, 600, 450);
                string[] shown = null;
                // The dialog is reused with the edge-band title and label and opens showing the
                // current thickness of 1; typing 1.5 sets fb on every point and fills column 5 of
                // the point grid.
                Ui.Answer<FilletSetting>(f => {
                    shown = new[] { f.Text, Ui.Get<Control>(f, "labelX1").Text, Ui.Get<TextBox>(f, "textBoxX1").Text };
                    Ui.Type(f, "textBoxX1", "1.5");
                    Ui.Press(f, "buttonX_Ok");
                });
                Ui.Handler(dlg, "ToolStripMenuItem_SetFB_Click");
                Assert.Equal(new[] { "设置封边厚度", "请输入封边厚度", "1" }, shown);
                Assert.All(GraphUInterface.GetPLPointArray(), p => Assert.Equal(1.5f, p.fb));
                Assert.Equal(new[] { "1.5", "1.5", "1.5", "1.5" }, Ui.Rows(dlg, "superGridControl_Point", 5));
            });
        }
    }
}
