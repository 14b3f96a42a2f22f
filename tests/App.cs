using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ambilight.Tests
{
    /// <summary>
    /// Starts Ambilight's main window in the test process as the README's command starts it: from
    /// the folder that holds Ambilight.exe, its Modules and the stand-ins (see the project file).
    /// </summary>
    static class App
    {
        public static readonly string Folder = Path.GetDirectoryName(new Uri(typeof(App).Assembly.CodeBase).LocalPath);

        // Application.StartupPath is the folder of the process's first argument; under Mono the
        // test host lives elsewhere, so the first argument is pointed at Ambilight.exe.
        [DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        static App()
        {
            StartFrom(Folder);
        }

        /// <summary>
        /// The next window starts as if Ambilight.exe lay in the given folder: its Modules and config.xml are read there.
        /// </summary>
        public static void StartFrom(string folder)
        {
            mono_runtime_set_main_args(1, new[] { Path.Combine(folder, "Ambilight.exe") });
        }

        public static string ConfigFile { get { return Path.Combine(Folder, "config.xml"); } }

        /// <summary>
        /// Opens the main window; without keepSettings it starts from no config.xml, that is the defaults.
        /// </summary>
        public static frmMainWindow Start(bool keepSettings = false)
        {
            if (!keepSettings)
                File.Delete(ConfigFile);
            var window = new frmMainWindow();
            window.Show();
            Pump();
            return window;
        }

        /// <summary>
        /// Lets the windows handle their messages and timers for a while.
        /// </summary>
        public static void Pump(int milliseconds = 100)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < end);
        }

        public static T Get<T>(object target, string name)
        {
            return (T)Field(target, name).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            Field(target, name).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, args);
        }

        /// <summary>
        /// Calls a control event handler of the window with empty event arguments, as a click does.
        /// </summary>
        public static void Click(object target, string handler)
        {
            Call(target, handler, target, EventArgs.Empty);
        }

        static FieldInfo Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }

        /// <summary>
        /// Acts on the next window of type T once it is open, as a person would on a modal dialog.
        /// </summary>
        public static void WhenOpen<T>(Action<T> act, Func<T, bool> which = null) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (which == null || which(f)));
                if (form == null)
                    return;
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>
        /// "New Frame" on the Frames tab, filled in and confirmed in the frame dialog. The corners
        /// are percentages of the screen.
        /// </summary>
        public static void AddFrame(frmMainWindow window, string name, int red, Rectangle corners, Action<frmFrame> more = null)
        {
            WhenOpen<frmFrame>(dialog =>
            {
                dialog.conName.Text = name;
                dialog.conDMXRed.Value = red;
                dialog.conDMXGreen.Value = red + 1;
                dialog.conDMXBlue.Value = red + 2;
                dialog.conLeftX.Value = corners.Left;
                dialog.conLeftY.Value = corners.Top;
                dialog.conBottomX.Value = corners.Right;
                dialog.conBottomY.Value = corners.Bottom;
                if (more != null)
                    more(dialog);
                dialog.AcceptButton.PerformClick();
            });
            Click(window, "btnNewFrame_Click");
        }

        /// <summary>
        /// Sets a number box of the window, as typing into it does.
        /// </summary>
        public static void Enter(object window, string control, int value)
        {
            Get<NumericUpDown>(window, control).Value = value;
        }

        /// <summary>
        /// Covers the whole screen with one colour, above the program's window.
        /// </summary>
        public static Form Cover(Color color)
        {
            var cover = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.Manual,
                Bounds = Screen.PrimaryScreen.Bounds,
                BackColor = color,
                TopMost = true,
                ShowInTaskbar = false
            };
            cover.Show();
            Pump(300);
            return cover;
        }

        public static int[] Channels(IDMXOutput dmx, params int[] addresses)
        {
            return addresses.Select(dmx.DMXOutputValue).ToArray();
        }

        /// <summary>
        /// Clicks the button of a window that carries the given text.
        /// </summary>
        public static void Press(Control window, string text)
        {
            foreach (Control control in window.Controls)
            {
                if (control is Button && control.Text == text)
                {
                    ((Button)control).PerformClick();
                    return;
                }
                Press(control, text);
            }
        }

        public static void Tick(frmMainWindow window)
        {
            Call(window, "tmrCapture_Tick", null, EventArgs.Empty);
        }
    }
}
