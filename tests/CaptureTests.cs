/*
 * Drives the main window's capture loop end to end and checks the DMX values it produces. Each
 * test adds frames through App, covers the screen with coloured forms, and calls App.Tick to run
 * one capture by hand. The results are then read from the output's channels, the overview boxes or
 * the window's private fields. The constructor starts a window and Dispose closes every cover
 * before the window, so each test begins with an empty screen and a fresh window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Ambilight.Tests
{
    public class CaptureTests : IDisposable
    {
        readonly frmMainWindow window = App.Start();
        /// <summary>
        /// Full-screen forms painted in one colour, which the capture reads as screen content; they
        /// are closed in Dispose.
        /// </summary>
        readonly List<Form> covers = new List<Form>();

        public void Dispose()
        {
            covers.ForEach(c => c.Close());
            window.Close();
        }

        /// <summary>
        /// Read on every access, so it always returns whatever output the window currently holds.
        /// </summary>
        IDMXOutput Output { get { return App.Get<IDMXOutput>(window, "dmx"); } }

        /// <summary>
        /// A colour value of 10 with an update value of 0 lets a tick send the sampled colour
        /// unchanged; the exact expected channel values in these tests depend on that.
        /// </summary>
        void PassColoursThrough()
        {
            App.Enter(window, "conColor", 10);
            App.Enter(window, "conColorUpdate", 0);
        }

        [Fact]
        public void GdiModeSendsTheColourUnderTheFrame()
        {
            App.AddFrame(window, "Right", 1, new Rectangle(60, 60, 30, 30));
            PassColoursThrough();
            // A frame at red address 1 sends red, green and blue on channels 1, 2 and 3.
            covers.Add(App.Cover(Color.FromArgb(200, 100, 50)));

            App.Tick(window);

            Assert.Equal(new[] { 200, 100, 50 }, App.Channels(Output, 1, 2, 3));
            var boxes = App.Get<object>(window, "DMXBoxes");
            // Box 0 shows channel 1, so the overview must show the same 200 that went to the
            // output.
            Assert.Equal(200, App.Get<dmxBox[]>(boxes, "boxes")[0].DMXValue);
            // Leaves the timers running for over a second so the refresh label can show a count
            // above zero.
            App.Pump(1200);
            Assert.NotEqual("0", App.Get<Label>(window, "lblRefresh").Text);
        }

        [Fact]
        public void DirectXModeSendsTheColourOfTheFrontBuffer()
        {
            App.AddFrame(window, "Right", 1, new Rectangle(60, 60, 30, 30));
            PassColoursThrough();
            // Index 1 selects the DirectX mode, and the device asserted below only exists once a
            // tick has used that mode.
            App.Get<ComboBox>(window, "conCaptureMode").SelectedIndex = 1;
            covers.Add(App.Cover(Color.FromArgb(20, 150, 250)));

            App.Tick(window);

            Assert.NotNull(App.Get<object>(window, "dxDevice"));
            Assert.Equal(new[] { 20, 150, 250 }, App.Channels(Output, 1, 2, 3));
        }

        [Fact]
        public void SaturationSmoothingAndBalanceShapeTheColour()
        {
            // With the capture timer off, only the explicit ticks below run, so each tick's
            // smoothing step can be counted exactly.
            App.Get<Timer>(window, "tmrCapture").Enabled = false;
            App.AddFrame(window, "Right", 1, new Rectangle(60, 60, 30, 30), d => d.conRedBalance.Value = 128);
            App.Enter(window, "conColor", 5);
            App.Enter(window, "conColorUpdate", 3);
            covers.Add(App.Cover(Color.FromArgb(200, 100, 50)));

            // Grey average 116, half saturation: 158, 108, 83, red scaled by 128/255 to 79. Each
            // tick moves a quarter of the way there.
            App.Tick(window);
            // Each channel moves a quarter of its distance from 0, truncated: 79/4 gives 19, 108/4
            // gives 27 and 83/4 gives 20.
            Assert.Equal(new[] { 19, 27, 20 }, App.Channels(Output, 1, 2, 3));
            App.Tick(window);
            // The second step starts from the first: 19 + (79-19)/4 = 34, 27 + (108-27)/4 = 47, 20
            // + (83-20)/4 = 35.
            Assert.Equal(new[] { 34, 47, 35 }, App.Channels(Output, 1, 2, 3));
        }

        [Fact]
        public void AutoOffsetSkipsBlackBarsAtTopAndBottom()
        {
            App.AddFrame(window, "All", 1, new Rectangle(0, 0, 100, 100));
            var cover = App.Cover(Color.Black);
            int height = Screen.PrimaryScreen.Bounds.Height;
            // The white panel leaves black bars 200 pixels high at the top and bottom of the
            // cover.
            cover.Controls.Add(new Panel { BackColor = Color.White, Bounds = new Rectangle(0, 200, cover.Width, height - 400) });
            covers.Add(cover);
            // Lets the panel paint before the capture reads the screen.
            App.Pump(300);

            App.Get<CheckBox>(window, "conAutoOffset").Checked = true;
            App.Tick(window);

            // The detected bar height becomes the vertical offset, which pulls the frame's top
            // down to 200 and its bottom up to height - 200.
            Assert.Equal(200, App.Get<int>(window, "renderOffSetY"));
            var frame = App.Get<List<Frame>>(window, "Frames")[0];
            Assert.Equal(200, frame.renderUpperLeft.Y);
            Assert.Equal(height - 200, frame.renderBottomRight.Y);
        }

        [Fact]
        public void StrobeFlashesOnABrighterScreenAndFallsBack()
        {
            App.AddFrame(window, "Lamp", 1, new Rectangle(0, 0, 100, 100));
            // This frame takes channels 4 to 6 and a dimmer on 7 that takes part in the strobe.
            App.AddFrame(window, "Strobe lamp", 4, new Rectangle(0, 0, 100, 100), d =>
            {
                d.conDimmerAddress.Value = 7;
                d.conDimmerTriggerValue.Value = 99;
                d.conDimmerAsStrobe.Checked = true;
            });
            PassColoursThrough();
            App.Get<CheckBox>(window, "conStrobeUse").Checked = true;
            App.Enter(window, "conStrobeDMXDimmer", 10);
            App.Enter(window, "conStrobeDMXMode", 11);
            App.Enter(window, "conStrobeDMXModeValue", 5);
            App.Enter(window, "conStrobeDMXTrigger", 12);
            App.Enter(window, "conStrobeDMXTriggerValueFlash", 200);
            App.Enter(window, "conStrobeDMXTriggerValueOff", 3);
            App.Get<TrackBar>(window, "conStrobeDMXDimmerValue").Value = 180;
            // Setting Value in code doesn't raise Scroll, so the handler is called directly to
            // store 180 as the strobe dimmer value.
            App.Call(window, "conStrobeDMXDimmerValue_Scroll", null, EventArgs.Empty);
            App.Get<Timer>(window, "tmrCapture").Enabled = false;

            covers.Add(App.Cover(Color.Black));
            App.Tick(window);
            // On a black screen there is no flash, so the trigger channel holds its off value.
            Assert.Equal(3, Output.DMXOutputValue(12));

            covers.Add(App.Cover(Color.White));
            // Going from black to a white screen is the brighter change that starts a flash.
            App.Tick(window);
            // Frames flash their RGB channels at the strobe's dimmer value, a strobe dimmer its trigger value.
            Assert.Equal(new[] { 180, 180, 180, 99, 180, 5, 200 }, App.Channels(Output, 1, 2, 3, 7, 10, 11, 12));

            // The screen stays white, so the next tick sends no flash: the frames return to full
            // white and the trigger returns to its off value.
            App.Tick(window);
            Assert.Equal(new[] { 255, 255, 255, 3 }, App.Channels(Output, 1, 2, 3, 12));
        }
    }
}
