/*
 * Tests the main window's test screen, its configuration tab, minimising and its tray icon. Each
 * test works on the window started by the constructor; Dispose closes it only if it is still open,
 * because some tests close it themselves. Dispose also clears DMX_DEVICE_FILE, which the tray test
 * sets so that its output finds a device.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Ambilight.Tests
{
    public class WindowTests : IDisposable
    {
        readonly frmMainWindow window = App.Start();

        public void Dispose()
        {
            if (!window.IsDisposed)
                window.Close();
            Environment.SetEnvironmentVariable("DMX_DEVICE_FILE", null);
        }

        [Fact]
        public void TestScreenShowsABoxPerFrameThatPicksItsColour()
        {
            App.AddFrame(window, "Left", 1, new Rectangle(0, 0, 50, 100));
            App.AddFrame(window, "Right", 4, new Rectangle(50, 0, 50, 100));

            foreach (var button in new[] { "btnTestColor_Click", "btnTestColor2_Click" })
            {
                App.Click(window, button);
                var screen = App.Get<frmFullScreenTestMode>(window, "frmTestScreen");
                var panel = App.Get<Panel>(screen, "pnlScreenMode");
                // Sorted by left edge so that box 0 belongs to the left frame and box 1 to the
                // right one.
                var boxes = panel.Controls.OfType<PictureBox>().OrderBy(b => b.Left).ToArray();
                Assert.Equal(2, boxes.Length);
                // The right frame starts at 50% of the screen, so its box starts halfway across
                // the panel.
                Assert.Equal(panel.Width / 2, boxes[1].Left);
                Assert.Equal(panel.Height, boxes[0].Height);

                App.WhenOpen<Form>(dialog =>
                {
                    App.Get<ColorDialog>(screen, "dialogColor").Color = Color.Red;
                    // The colour is set on the screen's ColorDialog before OK is pressed, so the
                    // clicked box takes red.
                    App.Press(dialog, "OK");
                }, dialog => dialog.GetType().Name == "DialogForm");
                App.Call(boxes[0], "OnClick", EventArgs.Empty);
                Assert.Equal(Color.Red.ToArgb(), boxes[0].BackColor.ToArgb());

                App.Get<CheckBox>(screen, "chkAutoUpdate").Checked = true;
                App.Pump(1300);
                // Over 1.3 seconds of auto update, the box takes a captured colour instead of the
                // 32, 32, 32 grey.
                Assert.NotEqual(Color.FromArgb(32, 32, 32).ToArgb(), boxes[1].BackColor.ToArgb());

                App.Press(screen, "Close");
                Assert.True(screen.IsDisposed);
            }
        }

        [Fact]
        public void ConfigureTabChangesTheNextTickAndIsSavedOnClose()
        {
            App.AddFrame(window, "All", 1, new Rectangle(0, 0, 100, 100));
            App.Enter(window, "conPixelStepX", 10);
            App.Enter(window, "conPixelStepY", 20);
            App.Enter(window, "conRefreshRate", 30);
            App.Enter(window, "conColor", 7);
            App.Enter(window, "conColorUpdate", 2);
            App.Enter(window, "conOffset", 100);
            App.Get<ComboBox>(window, "conMonitor").SelectedIndex = 0;
            App.Get<ComboBox>(window, "conCaptureMode").SelectedIndex = 1;
            var aero = App.Get<CheckBox>(window, "conAero");
            Assert.True(aero.Enabled);
            string told = null;
            App.WhenOpen<Form>(box => { told = box.Text; box.Close(); }, box => box.GetType().Name == "MessageBoxForm");
            aero.Checked = true;
            // Turning on the aero option only asks for a restart.
            Assert.Equal("Please restart the program", told);

            App.Tick(window);

            var bounds = Screen.PrimaryScreen.Bounds;
            // Rows from the offset to the height less the offset.
            Assert.Equal((bounds.Width + 9) / 10 * ((bounds.Height - 200 + 19) / 20), App.Get<int>(window, "pixelCount"));
            Assert.Equal(100, App.Get<List<Frame>>(window, "Frames")[0].renderUpperLeft.Y);
            Assert.Equal(30, App.Get<Timer>(window, "tmrCapture").Interval);
            // The refresh setting is passed both to the capture timer and to the output's sleep
            // time.
            Assert.Equal(30, App.Get<IDMXOutput>(window, "dmx").ThreadSleep);

            window.Close();
            var config = new XmlDocument();
            config.Load(App.ConfigFile);
            Func<string, string> saved = name => config.SelectSingleNode("/Ambilight/config/" + name).InnerText;
            // The two ones at the end are capture mode index 1 and aero turned on.
            Assert.Equal(new[] { "10", "20", "30", "7", "2", "100", "0", "1", "1" },
                new[] { "pixelStepX", "pixelStepY", "timerInterval", "color", "colorUpdateSpeed", "offset", "monitor", "captureMode", "aero" }.Select(saved));
        }

        [Fact]
        public void MinimisingHidesTheWindow()
        {
            // Minimising is the window manager's work: one runs for this test.
            using (var windowManager = Process.Start("openbox"))
            {
                try
                {
                    App.Pump(1000);
                    // Once minimised, the window hides itself, so Visible reads false.
                    window.WindowState = FormWindowState.Minimized;
                    App.Pump(500);
                    Assert.False(window.Visible);
                }
                finally
                {
                    windowManager.Kill();
                    windowManager.WaitForExit();
                }
            }
        }

        [Fact]
        public void AConnectedOutputHidesTheWindowToTheTrayWhoseMenuBringsItBackOrExits()
        {
            string deviceFile = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("DMX_DEVICE_FILE", deviceFile);
            // The window from the constructor is closed, and the new window starts with a device
            // present.
            window.Close();
            var connected = App.Start(true);

            // The first tick sees that the output is connected and hides the window to the tray.
            App.Tick(connected);
            Assert.False(connected.Visible);
            App.Click(connected, "systemIcon_DoubleClick");
            App.Pump(300);
            Assert.True(connected.Visible);
            Assert.Equal(FormWindowState.Normal, connected.WindowState);

            App.Call(connected, "minimizeWindow");
            Assert.False(connected.Visible);
            App.Click(connected, "showToolStripMenuItem_Click");
            App.Pump(300);
            Assert.True(connected.Visible);

            // The config file is deleted first, so its existence afterwards shows that exiting
            // from the tray menu wrote it again.
            File.Delete(App.ConfigFile);
            App.Click(connected, "exitToolStripMenuItem_Click");
            Assert.True(connected.IsDisposed);
            Assert.True(File.Exists(App.ConfigFile));
            File.Delete(deviceFile);
        }
    }
}
