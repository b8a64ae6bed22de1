using System.Windows.Forms;

namespace GraphUI
{
    /// <summary>
    /// 确定前检查对话框输入的数值
    /// </summary>
    static class NumberInput
    {
        /// <summary>
        /// Keeps a dialog that is closing with OK open while a box holds no number, so its caller
        /// never reads an empty or non-numeric value.
        /// </summary>
        public static void CheckOnOk(Form dlg, FormClosingEventArgs e, params Control[] boxes)
        {
            if (dlg.DialogResult == DialogResult.OK && !AreNumbers(boxes))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// True when every box holds a number; else says so to the user.
        /// </summary>
        public static bool AreNumbers(params Control[] boxes)
        {
            float fVal;
            foreach (var box in boxes)
            {
                if (!float.TryParse(box.Text, out fVal))
                {
                    MessageBox.Show("请输入正确的数值！", "提示");
                    return false;
                }
            }
            return true;
        }
    }
}
