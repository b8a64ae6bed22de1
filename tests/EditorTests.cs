/*
 * Drives the contour editor dialog EditPL through its grids, its canvas and its OK and Cancel
 * buttons. It then checks the grid rows, the static GraphUInterface state and the lists handed
 * back through PLPtList, PLInnerPtList and PLMarks. Tests that close the dialog pass a handler to
 * Ui.Answer before calling ShowDialog, which blocks until a button ends the modal loop. The last
 * test checks TextBoxEx on a form of its own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using GraphUI.LayoutMark;
using ycGraph;
using Xunit;

namespace GraphUI.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// Returns the PrimaryGrid of the named SuperGridControl, whose rows, Tags and selection
        /// the tests read and set.
        /// </summary>
        static GridPanel Grid(EditPL dlg, string name)
        {
            return Ui.Get<SuperGridControl>(dlg, name).PrimaryGrid;
        }

        [Fact]
        public void OpensOnThePanelAndSelectsContoursInTheListAndOnTheCanvas()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                Assert.Equal(new[] { "外轮廓", "内轮廓1" }, Ui.Rows(dlg, "superGridControl_CC", 1));

                // 250,200 lies inside the inner rectangle 150,120 to 350,280, so row 1 becomes the
                // only selected contour and column 2 of the point grid shows that rectangle's x
                // values.
                Ui.Click(dlg, 250, 200);
                var cc = Grid(dlg, "superGridControl_CC");
                Assert.Equal(cc.Rows[1].Tag, cc.GetSelectedRows().Cast<GridRow>().Single().Tag);
                Assert.Equal(new[] { "150", "350", "350", "150" }, Ui.Rows(dlg, "superGridControl_Point", 2));

                // The RowClick handler is called by hand after the selection; it is expected to
                // reload the points with the panel's x values and to store row 0's Tag as
                // SelectedKey.
                cc.Select((GridRow)cc.Rows[0]);
                Ui.Call(dlg, "superGridControl_CC_RowClick", null, null);
                Assert.Equal(new[] { "0", "800", "800", "0" }, Ui.Rows(dlg, "superGridControl_Point", 2));
                Assert.Equal(cc.Rows[0].Tag, Ui.Get<string>(typeof(GraphUInterface), "SelectedKey"));

                // Row 2 is the panel's third vertex, 800,500, which the canvas is expected to hold
                // in _highlight.
                var points = Grid(dlg, "superGridControl_Point");
                points.Select((GridRow)points.Rows[2]);
                Ui.Call(dlg, "superGridControl_Point_RowClick", Ui.Get<SuperGridControl>(dlg, "superGridControl_Point"), null);
                Assert.Equal(new PointF(800, 500), Ui.Get<PointF?>(Ui.Canvas(dlg), "_highlight"));
            });
        }

        [Fact]
        public void EmptyCanvasClickClearsTheSelectionAndThePointList()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                Ui.Click(dlg, 250, 200);
                // 900,600 lies outside the 800 by 500 panel, so this click clears the selection,
                // the point rows and SelectedKey together.
                Ui.Click(dlg, 900, 600);
                Assert.Empty(Grid(dlg, "superGridControl_CC").GetSelectedRows());
                Assert.Empty(Ui.Rows(dlg, "superGridControl_Point", 2));
                Assert.Null(Ui.Get<string>(typeof(GraphUInterface), "SelectedKey"));
            });
        }

        [Fact]
        public void EditingAPointsEdgeBandChangesThatPoint()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                Ui.Click(dlg, 250, 200);
                // Row 1, column 5 is the fourth value of the inner contour's second vertex,
                // 350,120; only that field goes from 0 to 2.5 once Enter commits the edit.
                var view = Ui.Get<DataGridView>(Grid(dlg, "superGridControl_Point"), "_view");
                view.CurrentCell = view.Rows[1].Cells[5];
                view.BeginEdit(true);
                view.EditingControl.Text = "2.5";
                Ui.Call(view, "ProcessDialogKey", Keys.Enter);
                Ui.Pump();
                Assert.Equal("150,120,-8,0,0;350,120,-8,2.5,0;350,280,-8,0,0;150,280,-8,0,0", Ui.Points(GraphUInterface.GetPLInnerPointArray()[0]));
                Assert.Equal("2.5", Ui.Rows(dlg, "superGridControl_Point", 5)[1]);
            });
        }

        [Fact]
        public void OkHandsBackTheEditedLists()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                Ui.Click(dlg, 250, 200);
                // With the inner contour selected, setClosedContourFb(3) writes 3 into the fourth
                // field of that contour's four points only; the outer list keeps 1 there.
                Ui.Call(Ui.Canvas(dlg), "setClosedContourFb", 3f);
                Ui.Answer<EditPL>(f => Ui.Press(f, "buttonX_OK"));
                // ShowDialog throws on a form that is already visible, so the editor is hidden
                // before it is shown modally.
                dlg.Hide();
                Assert.Equal(DialogResult.OK, dlg.ShowDialog());
                Assert.Equal("0,0,0,1,0;800,0,0,1,0;800,500,0,1,0;0,500,0,1,0", Ui.Points(dlg.PLPtList));
                Assert.Equal("150,120,-8,3,0;350,120,-8,3,0;350,280,-8,3,0;150,280,-8,3,0", Ui.Points(dlg.PLInnerPtList.Single()));
                Assert.Equal(600, dlg.PLMarks.Single().pos_x);
                Assert.Null(EditPL.DimBoxMgr);
            });
        }

        [Fact]
        public void OkWithNoSingleOuterContourWarnsAbortKeepsTheEditorIgnoreCloses()
        {
            Ui.Run(() => {
                // With these two separate rectangles, OK reports that no single outer contour
                // exists.
                var dlg = Ui.Open(new List<List<PLPoint>> { Ui.Rect(150, 120, 350, 280), Ui.Rect(900, 0, 1000, 100) });
                var texts = new List<string>();
                bool openAfterAbort = false;
                // editorAlone matches the editor only while no MessageBoxForm is open, so each
                // handler acts after the previous warning has been answered.
                Func<Form, bool> editorAlone = f => f is EditPL && !Application.OpenForms.Cast<Form>().Any(x => x.GetType().Name == "MessageBoxForm");
                // Abort on the first warning keeps the editor visible; the nested handler presses
                // OK again and answers Ignore, which closes with OK and keeps both rectangles.
                Ui.Answer(editorAlone, f => {
                    Ui.AnswerMessage(DialogResult.Abort, texts);
                    Ui.Press(f, "buttonX_OK");
                    Ui.Answer(editorAlone, g => {
                        openAfterAbort = g.Visible;
                        Ui.AnswerMessage(DialogResult.Ignore, texts);
                        Ui.Press(g, "buttonX_OK");
                    });
                });
                dlg.Hide();
                Assert.Equal(DialogResult.OK, dlg.ShowDialog());
                Assert.True(openAfterAbort);
                Assert.Equal(new[] { "不存在单个最外轮廓", "不存在单个最外轮廓" }, texts);
                Assert.Equal(2, dlg.PLInnerPtList.Count);
            });
        }

        [Fact]
        public void CancelClosesWithoutReadingTheLists()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                // Cancel must return the very four-point list that was given, even though ClearAll
                // emptied the canvas.
                var given = dlg.PLPtList;
                Ui.Call(Ui.Canvas(dlg), "ClearAll");
                Ui.Answer<EditPL>(f => Ui.Press(f, "buttonX_Cancel"));
                dlg.Hide();
                Assert.Equal(DialogResult.Cancel, dlg.ShowDialog());
                Assert.Same(given, dlg.PLPtList);
                Assert.Equal(4, dlg.PLPtList.Count);
            });
        }

        [Fact]
        public void ExprInnerPointsAreShiftedByMinXAndMaxY()
        {
            Ui.Run(() => {
                var dlg = Ui.Open();
                // Points shift by the arguments: x 150 − 20 = 130 and y 120 − 500 = −380, while
                // the other fields pass through unchanged.
                Assert.Equal("130,-380,-8,0,0;330,-380,-8,0,0;330,-220,-8,0,0;130,-220,-8,0,0", Ui.Points(dlg.getExprInnerPtList(20, 500).Single()));
                // Built with null inner lists, the dialog returns null rather than an empty list.
                Assert.Null(new EditPL(Ui.Rect(0, 0, 10, 10), null, null).getExprInnerPtList(0, 0));
            });
        }

        /// <summary>
        /// Pastes on WM_PASTE as the Windows edit control does; Mono's TextBox pastes only from
        /// its own Ctrl+V handling, so the message would otherwise do nothing.
        /// </summary>
        class EditBox : TextBoxEx
        {
            protected override void DefWndProc(ref Message m)
            {
                if (m.Msg == 770) Paste();
                else base.DefWndProc(ref m);
            }
        }

        [DllImport("user32.dll", EntryPoint = "SendMessageA")]
        static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, ref Rectangle lParam);

        [Fact]
        public void TextBoxExPadsItsTextAndTakesNoLineBreaks()
        {
            Ui.Run(() => {
                var form = new Form();
                var box = new EditBox { Width = 100, Height = 20 };
                form.Controls.Add(box);
                form.Show();
                box.Text = "abc";
                box.TextPadding = new Padding(2, 3, 4, 0);
                var r = default(Rectangle);
                // Rectangle's four int fields are filled in order, so Width and Height here hold
                // the right and bottom edges: 100 − 4 = 96, and the full height because the bottom
                // padding is 0.
                SendMessage(box.Handle, 178, IntPtr.Zero, ref r);
                Assert.Equal(new Rectangle(2, 3, 96, box.Height), r);

                // A carriage return key press is marked Handled, so Enter adds no line break.
                var enter = new KeyPressEventArgs('\r');
                Ui.Call(box, "OnKeyPress", enter);
                Assert.True(enter.Handled);

                box.Text = "";
                Clipboard.SetText("ab\r\ncd");
                // A pasted line break is dropped, so ab and cd join as abcd, while the clipboard
                // keeps its text.
                var paste = new object[] { Message.Create(box.Handle, 770, IntPtr.Zero, IntPtr.Zero) };
                Ui.Call(box, "WndProc", paste);
                Assert.Equal("abcd", box.Text);
                Assert.Equal("ab\r\ncd", Clipboard.GetText());

                // Clipboard text made only of a line break pastes nothing.
                Clipboard.SetText("\r\n");
                Ui.Call(box, "WndProc", paste);
                Assert.Equal("abcd", box.Text);
                Assert.Equal("\r\n", Clipboard.GetText());
            });
        }
    }
}
