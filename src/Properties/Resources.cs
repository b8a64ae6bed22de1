/*
 * Supplies the ribbon's button images. Each named property goes through Blank, and Blank builds a
 * new Bitmap from the assembly's embedded blank.png on every read. Every caller therefore gets its
 * own image instance, and two reads of one property never return the same object.
 */
namespace GraphUI.Properties
{
    using System.Drawing;

    /// <summary>
    /// The ribbon's button images. All of them are one blank placeholder image, Properties/blank.png.
    /// </summary>
    internal class Resources
    {
        static Bitmap Blank
        {
            // The stream is left open, which GDI+ needs for as long as a Bitmap made from it
            // lives. A resource name that matches nothing gives a null stream, and then the Bitmap
            // constructor throws.
            get { return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("GraphUI.Properties.blank.png")); }
        }

        internal static Bitmap measure { get { return Blank; } }
        internal static Bitmap RemovePoint { get { return Blank; } }
        internal static Bitmap chamfer { get { return Blank; } }
        internal static Bitmap fillet { get { return Blank; } }
        internal static Bitmap CutRec { get { return Blank; } }
        internal static Bitmap AxuLine { get { return Blank; } }
        internal static Bitmap AxuArc { get { return Blank; } }
        internal static Bitmap ClearAxu { get { return Blank; } }
        internal static Bitmap drawLine { get { return Blank; } }
        internal static Bitmap drawArc { get { return Blank; } }
        internal static Bitmap drawRec { get { return Blank; } }
        internal static Bitmap drawCircle { get { return Blank; } }
        internal static Bitmap FileNew { get { return Blank; } }
        internal static Bitmap restore { get { return Blank; } }
        internal static Bitmap Undo { get { return Blank; } }
        internal static Bitmap Redo { get { return Blank; } }
    }
}
