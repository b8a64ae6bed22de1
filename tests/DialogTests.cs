/*
 * Builds each settings dialog directly, shows it modally, and reads back both the text it
 * displayed and the values it returns. Because ShowDialog blocks, each test first registers with
 * Ui.Answer what to do once that dialog type is open: read controls, type into text boxes, switch
 * radio buttons and press the OK button. The assertions after ShowDialog check the DialogResult,
 * the title and label texts, and the typed values as floats, read from the dialog's properties or,
 * for the mark form, from the object passed in.
 */
using System.Windows.Forms;
using ycGraph;
using Xunit;

namespace GraphUI.Tests
{
    /// <summary>Each dialog opens with its layout and returns what is typed.</summary>
    public class DialogTests
    {
        /// <summary>
        /// Reads the text of any named control, whether a text box or a label.
        /// </summary>
        static string Text(Form f, string name)
        {
            return Ui.Get<Control>(f, name).Text;
        }

        [Fact]
        public void ChamferSettingReturnsBothLengths()
        {
            Ui.Run(() => {
                var dlg = new ChamferSetting();
                // The answer is registered before ShowDialog, which would otherwise wait for a
                // user.
                Ui.Answer<ChamferSetting>(f => {
                    Ui.Type(f, "textBoxX1", "10");
                    Ui.Type(f, "textBoxX2", "20.5");
                    Ui.Press(f, "buttonX_Ok");
                });
                Assert.Equal(DialogResult.OK, dlg.ShowDialog());
                Assert.Equal("倒角", dlg.Text);
                Assert.Equal("请输入倒角长度1：", Text(dlg, "labelX1"));
                // Typed text is parsed to float, so "20.5" comes back as 20.5f.
                Assert.Equal(10f, dlg.ChamferLength1);
                Assert.Equal(20.5f, dlg.ChamferLength2);
            });
        }

        [Fact]
        public void FilletSettingShowsTheValueGivenAndReturnsTheOneTyped()
        {
            Ui.Run(() => {
                // The title, label and starting value are set before the dialog is shown; the
                // value 2 appears in the box as "2".
                var dlg = new FilletSetting { FormTile = "设置封边厚度", LabelText = "请输入封边厚度", FilletRadius = 2 };
                string shown = null;
                Ui.Answer<FilletSetting>(f => {
                    shown = Text(f, "textBoxX1");
                    Ui.Type(f, "textBoxX1", "5");
                    Ui.Press(f, "buttonX_Ok");
                });
                Assert.Equal(DialogResult.OK, dlg.ShowDialog());
                Assert.Equal("2", shown);
                Assert.Equal("设置封边厚度", dlg.Text);
                Assert.Equal("请输入封边厚度", Text(dlg, "labelX1"));
                Assert.Equal(5f, dlg.FilletRadius);
            });
        }

        [Fact]
        public void CutCornerSettingReturnsBothLengths()
        {
            Ui.Run(() => {
                var dlg = new CutCornerSettingX();
                // Only the second length is typed, so the first keeps its starting 0; the OK
                // button here is named buttonX_OK, not buttonX_Ok.
                Ui.Answer<CutCornerSettingX>(f => {
                    Ui.Type(f, "textBoxX2", "4");
                    Ui.Press(f, "buttonX_OK");
                });
                Assert.Equal(DialogResult.OK, dlg.ShowDialog());
                Assert.Equal(0f, dlg.CutLength1);
                Assert.Equal(4f, dlg.CutLength2);
            });
        }

        [Fact]
        public void MovePtSettingTakesOffsetsOrCoordinatesAndTheOutlineFormOnlyOffsets()
        {
            Ui.Run(() => {
                // The two-argument form opens in offset mode with both boxes at 0; checking
                // radioButton_axis switches both boxes to the coordinates 12 and 34 and changes
                // the label.
                var dlg = new MovePtSetting(12, 34);
                string[] offsets = null, coordinates = null;
                Ui.Answer<MovePtSetting>(f => {
                    offsets = new[] { Text(f, "textBoxX1"), Text(f, "textBoxX2"), Text(f, "labelX1") };
                    Ui.Get<RadioButton>(f, "radioButton_axis").Checked = true;
                    coordinates = new[] { Text(f, "textBoxX1"), Text(f, "textBoxX2"), Text(f, "labelX1") };
                    // Only X is retyped, so MoveY keeps the coordinate 34, and move_type is false
                    // in coordinate mode.
                    Ui.Type(f, "textBoxX1", "15");
                    Ui.Press(f, "buttonX_Ok");
                });
                Assert.Equal(DialogResult.OK, dlg.ShowDialog());
                Assert.Equal(new[] { "0", "0", "请输入X方向移动量：" }, offsets);
                Assert.Equal(new[] { "12", "34", "请输入X坐标：" }, coordinates);
                Assert.False(dlg.move_type);
                Assert.Equal(15f, dlg.MoveX);
                Assert.Equal(34f, dlg.MoveY);

                // The one-argument form is titled for moving a contour, hides the coordinate radio
                // button and reports move_type true; only Y is typed here.
                var outline = new MovePtSetting(1);
                bool axisShown = true;
                Ui.Answer<MovePtSetting>(f => {
                    axisShown = Ui.Get<RadioButton>(f, "radioButton_axis").Visible;
                    Ui.Type(f, "textBoxX2", "-7");
                    Ui.Press(f, "buttonX_Ok");
                });
                Assert.Equal(DialogResult.OK, outline.ShowDialog());
                Assert.Equal("轮廓移动", outline.Text);
                Assert.False(axisShown);
                Assert.True(outline.move_type);
                Assert.Equal(-7f, outline.MoveY);
            });
        }

        [Fact]
        public void ContourDepthFormShowsTheSideByRadioAndReturnsASignedDepth()
        {
            Ui.Run(() => {
                // A depth of -2.5 is shown unsigned as 2.5 with the back radio button checked;
                // typing 4 and keeping back returns -4, while fOldContourDepth still holds the
                // -2.5 it was given.
                var dlg = new ContourDepthForm(-2.5f);
                string shown = null;
                bool back = false;
                Ui.Answer<ContourDepthForm>(f => {
                    shown = Text(f, "textBoxX_ContourDepth");
                    back = Ui.Get<RadioButton>(f, "radioButton_Back").Checked;
                    Ui.Type(f, "textBoxX_ContourDepth", "4");
                    Ui.Press(f, "buttonX_Ok");
                });
                Assert.Equal(DialogResult.OK, dlg.ShowDialog());
                Assert.Equal("2.5", shown);
                Assert.True(back);
                Assert.Equal(-4f, dlg.ContourDepth);
                Assert.Equal(-2.5f, dlg.fOldContourDepth);
            });
        }

        [Fact]
        public void MarkPropFormShowsTheMarkAndSavesWhatIsTyped()
        {
            Ui.Run(() => {
                // The form is given this object and writes the typed values into it, so the
                // asserts read mark rather than dlg.
                var mark = new PLMark { name = "垂直孔", type = 0, dwgFile = "VERTICAL.dwg", pos_x = 100, size_x = 8, size_y = 8, depth = 5 };
                var dlg = new MarkPropForm(mark, true);
                string shown = null;
                Ui.Answer<MarkPropForm>(f => {
                    // Joins three shown texts with '|': the position and size taken from the mark,
                    // and the label in labelX4.
                    shown = Text(f, "textBoxX_Pos_x") + "|" + Text(f, "textBoxX_Size_x") + "|" + Text(f, "labelX4");
                    Ui.Type(f, "textBoxX_Pos_y", "60");
                    Ui.Type(f, "textBoxX_Depth", "12");
                    // Checking radioButton_face5 stores 5 in faceIndex.
                    Ui.Get<RadioButton>(f, "radioButton_face5").Checked = true;
                    Ui.Press(f, "buttonX_Ok");
                });
                Assert.Equal(DialogResult.OK, dlg.ShowDialog());
                Assert.Equal("100|8|长度：", shown);
                Assert.Equal(60f, mark.pos_y);
                Assert.Equal(12f, mark.depth);
                Assert.Equal(5, mark.faceIndex);
            });
        }
    }
}
