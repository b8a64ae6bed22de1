// Test helpers: run a test on a UI thread, open the editor as the example does, answer the
// modal dialogs a handler opens, and click the canvas through its mouse handlers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GraphUI;
using ycGraph;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace GraphUI.Tests
{
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Runs the body on a fresh STA thread and closes every form it left open.</summary>
        public static void Run(Action body)
        {
            Exception error = null;
            var t = new Thread(() => {
                try {
                    body();
                }
                catch (Exception e) {
                    error = e;
                }
                finally {
                    foreach (var f in Application.OpenForms.Cast<Form>().Reverse().ToList()) {
                        f.Close();
                        f.Dispose();
                    }
                    Application.ExitThread();
                }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (error != null) throw new Exception(error.Message, error);
        }

        public static List<PLPoint> Rect(float x0, float y0, float x1, float y1, float z = 0, float fb = 0)
        {
            return new[] { new[] { x0, y0 }, new[] { x1, y0 }, new[] { x1, y1 }, new[] { x0, y1 } }
                .Select(p => new PLPoint { pt = new Vec3f(p[0], p[1], z), fb = fb }).ToList();
        }

        /// <summary>The example's panel: outer 800 x 500, an inner rectangle 8 deep, one vertical hole.</summary>
        public static EditPL Open(List<List<PLPoint>> inners = null, List<PLMark> marks = null)
        {
            var dlg = new EditPL(Rect(0, 0, 800, 500, 0, 1), inners ?? new List<List<PLPoint>> { Rect(150, 120, 350, 280, -8) },
                marks ?? new List<PLMark> { new PLMark { name = "垂直孔", type = 0, dwgFile = "VERTICAL.dwg", pos_x = 600, pos_y = 250, size_x = 35, size_y = 35, depth = 12 } }) {
                PanelName = "侧板", PanelDirection = "正面"
            };
            dlg.Show();
            Pump();
            return dlg;
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++) {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Get<T>(object o, string name)
        {
            var t = o is Type ? (Type)o : o.GetType();
            for (; t != null; t = t.BaseType) {
                var f = t.GetField(name, Any);
                if (f != null) return (T)f.GetValue(o is Type ? null : o);
                var p = t.GetProperty(name, Any);
                if (p != null) return (T)p.GetValue(o is Type ? null : o);
            }
            throw new MissingMemberException(name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType) {
                var m = t.GetMethods(Any).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                if (m != null) return m.Invoke(o, args);
            }
            throw new MissingMethodException(name);
        }

        /// <summary>A handler of the editor, called as its control would: (sender, EventArgs).</summary>
        public static void Handler(EditPL dlg, string name, object sender = null)
        {
            Call(dlg, name, sender, EventArgs.Empty);
            Pump();
        }

        public static EditPLCtrl Canvas(EditPL dlg)
        {
            return Get<EditPLCtrl>(dlg, "_ctrl");
        }

        /// <summary>Presses a mouse button on the canvas at a point of the drawing.</summary>
        public static void Click(EditPL dlg, float x, float y, MouseButtons button = MouseButtons.Left, int clicks = 1)
        {
            var ctrl = Canvas(dlg);
            var p = (PointF)Call(ctrl, "WorldToScreen", new PointF(x, y));
            var e = new MouseEventArgs(button, clicks, (int)Math.Round(p.X), (int)Math.Round(p.Y), 0);
            Call(ctrl, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, e.X, e.Y, 0));
            Call(ctrl, clicks == 2 ? "OnMouseDoubleClick" : "OnMouseDown", e);
            Pump();
        }

        /// <summary>Moves the mouse over the canvas to a point of the drawing.</summary>
        public static void Move(EditPL dlg, float x, float y)
        {
            var p = (PointF)Call(Canvas(dlg), "WorldToScreen", new PointF(x, y));
            Call(Canvas(dlg), "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, (int)Math.Round(p.X), (int)Math.Round(p.Y), 0));
            Pump();
        }

        /// <summary>Answers the next modal form of type T once it shows: act fills and closes it.</summary>
        public static void Answer<T>(Action<T> act) where T : Form
        {
            Answer(f => f is T, f => act((T)f));
        }

        public static void Answer(Func<Form, bool> match, Action<Form> act)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 30 };
            timer.Tick += (s, e) => {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null) return;
                timer.Stop();
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>Chooses a file in the next open-file dialog.</summary>
        public static void AnswerFile(string path)
        {
            Answer(f => f.GetType().Name == "DialogForm", f => {
                var dialog = Get<object>(f, "owner");
                Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Call(Get<Button>(dialog, "openSaveButton"), "OnClick", EventArgs.Empty);
            });
        }

        /// <summary>Answers the next message box with result, and records its text.</summary>
        public static void AnswerMessage(DialogResult result, List<string> texts = null)
        {
            Answer(f => f.GetType().Name == "MessageBoxForm", f => {
                texts?.Add(Get<string>(f, "msgbox_text"));
                f.DialogResult = result;
            });
        }

        public static void Type(Form f, string box, string text)
        {
            Get<TextBox>(f, box).Text = text;
        }

        /// <summary>Clicks a button, or a ribbon ButtonItem, as a user would; Mono's PerformClick
        /// ignores an unfocused form.</summary>
        public static void Press(Form f, string button)
        {
            var item = Get<object>(f, button);
            Call(item as Button ?? Get<Button>(item, "Button"), "OnClick", EventArgs.Empty);
            Pump();
        }

        public static string[] Rows(EditPL dlg, string grid, int column)
        {
            var g = Get<DevComponents.DotNetBar.SuperGrid.SuperGridControl>(dlg, grid);
            return g.PrimaryGrid.Rows.Cast<DevComponents.DotNetBar.SuperGrid.GridRow>().Select(r => Convert.ToString(r[column].Value)).ToArray();
        }

        public static string Points(List<PLPoint> pts)
        {
            return string.Join(";", pts.Select(p => $"{p.pt._x},{p.pt._y},{p.pt._z},{p.fb},{p.lineType}"));
        }
    }
}
