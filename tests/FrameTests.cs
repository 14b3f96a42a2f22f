/*
 * Checks how frames are created, edited and deleted through the frame dialog, and how the overview
 * boxes and the output follow these changes. App.WhenOpen registers a handler for the next
 * frmFrame dialog before the click that opens it, because the dialog blocks until that handler
 * accepts or cancels it. The Frames, FrameList and Boxes properties read the window's private
 * state again on every access. The overview has one box per channel, so box i shows channel i + 1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Ambilight.Tests
{
    public class FrameTests : IDisposable
    {
        static readonly Rectangle Anywhere = new Rectangle(10, 10, 20, 20);
        readonly frmMainWindow window = App.Start();

        public void Dispose()
        {
            window.Close();
        }

        List<Frame> Frames { get { return App.Get<List<Frame>>(window, "Frames"); } }
        ComboBox FrameList { get { return App.Get<ComboBox>(window, "frameSelect"); } }
        /// <summary>
        /// The boxes live in the window's DMXBoxes object, so they are reached in two steps.
        /// </summary>
        dmxBox[] Boxes { get { return App.Get<dmxBox[]>(App.Get<object>(window, "DMXBoxes"), "boxes"); } }

        [Fact]
        public void NewFrameSuggestsTheNextChannelsAndListsFramesByRedAddress()
        {
            // Frame B takes channels 10, 11 and 12.
            App.AddFrame(window, "B", 10, Anywhere);
            decimal[] suggested = null;
            App.WhenOpen<frmFrame>(dialog =>
            {
                suggested = new[] { dialog.conDMXRed.Value, dialog.conDMXGreen.Value, dialog.conDMXBlue.Value };
                dialog.conName.Text = "A";
                dialog.conDMXRed.Value = 1;
                dialog.conDMXGreen.Value = 2;
                dialog.conDMXBlue.Value = 3;
                dialog.AcceptButton.PerformClick();
            });

            App.Click(window, "btnNewFrame_Click");

            // The new dialog suggests the three channels after the highest one in use, 13 to 15
            // after B's 12.
            Assert.Equal(new decimal[] { 13, 14, 15 }, suggested);
            // A is listed first because its red address 1 is lower than B's 10, even though it was
            // added second.
            Assert.Equal(new[] { "A", "B" }, FrameList.Items.Cast<string>());
            Assert.Equal("A", FrameList.SelectedItem);
            Assert.Equal("Red", Boxes[0].PersonalName);
        }

        [Fact]
        public void CancelOrAnEmptyNameAddsNoFrame()
        {
            // Cancel discards the name that was typed; the accepted second dialog has an empty
            // name, which adds nothing either.
            App.WhenOpen<frmFrame>(dialog => { dialog.conName.Text = "X"; dialog.CancelButton.PerformClick(); });
            App.Click(window, "btnNewFrame_Click");
            App.WhenOpen<frmFrame>(dialog => dialog.AcceptButton.PerformClick());
            App.Click(window, "btnNewFrame_Click");

            Assert.Empty(Frames);
            // With no frames there is nothing to edit, so the edit button stays disabled.
            Assert.False(App.Get<Button>(window, "btnEditFrame").Enabled);
        }

        [Fact]
        public void EditChangesTheSelectedFrameAndMovesItsBoxes()
        {
            App.AddFrame(window, "A", 1, Anywhere);
            App.AddFrame(window, "B", 10, Anywhere);
            FrameList.SelectedItem = "B";
            string opened = null;
            App.WhenOpen<frmFrame>(dialog =>
            {
                opened = dialog.conName.Text;
                dialog.conName.Text = "C";
                dialog.conDMXRed.Value = 20;
                dialog.conDMXGreen.Value = 21;
                dialog.conDMXBlue.Value = 22;
                // The dialog takes corners in percent of the screen, so 90 gives a right edge at
                // 90% of the primary screen's width, as asserted below.
                dialog.conBottomX.Value = 90;
                dialog.AcceptButton.PerformClick();
            });

            App.Click(window, "btnEditFrame_Click");

            Assert.Equal("B", opened);
            Assert.Equal(new[] { "A", "C" }, Frames.Select(f => f.Name));
            Assert.Equal(20, Frames[1].DMXAddressRed);
            Assert.Equal(90 * Screen.PrimaryScreen.Bounds.Width / 100, Frames[1].renderBottomRight.X);
            // Moving red from channel 10 to 20 clears box 9 and labels box 19.
            Assert.Equal("", Boxes[9].PersonalName);
            Assert.Equal("Red", Boxes[19].PersonalName);
        }

        [Fact]
        public void DeleteRemovesTheSelectedFrameAndClearsItsBoxes()
        {
            App.AddFrame(window, "A", 1, Anywhere);
            App.AddFrame(window, "B", 4, Anywhere);
            FrameList.SelectedItem = "A";

            App.Click(window, "btnRemove_Click");

            Assert.Equal(new[] { "B" }, Frames.Select(f => f.Name));
            Assert.Equal("", Boxes[0].PersonalName);
            // 'N' is the type of a box that no frame uses.
            Assert.Equal('N', Boxes[0].Type);
            Assert.Equal("Red", Boxes[3].PersonalName);
        }

        [Fact]
        public void TheOutputsChannelCountFollowsTheHighestAddress()
        {
            string deviceFile = Path.GetTempFileName();
            // The device file makes the output find a device and record what it receives as lines.
            Environment.SetEnvironmentVariable("DMX_DEVICE_FILE", deviceFile);
            try
            {
                App.Get<ComboBox>(window, "dmxPlugin").SelectedItem = "Velleman K8062D 1.0";
                App.AddFrame(window, "A", 20, Anywhere);
                // With red at 20, blue is at 22, and that highest address becomes the channel
                // count.
                Assert.Equal("channels 22", File.ReadAllLines(deviceFile).Last());

                App.Click(window, "btnRemove_Click");
                // With no frames left, the count goes back to 8, the value the output starts with
                // in the output tests.
                Assert.Equal("channels 8", File.ReadAllLines(deviceFile).Last());
            }
            finally
            {
                Environment.SetEnvironmentVariable("DMX_DEVICE_FILE", null);
                File.Delete(deviceFile);
            }
        }

        [Fact]
        public void OverviewShowsEachChannelsValueNameAndItsDevice()
        {
            // The dimmer on channel 4 fills the gap before the next frame at 5.
            App.AddFrame(window, "Left", 1, Anywhere, dialog => dialog.conDimmerAddress.Value = 4);
            // Channels 5 to 7 end the first row of seven boxes: one label covers them.
            App.AddFrame(window, "Right", 5, Anywhere);
            App.Enter(window, "conStrobeDMXDimmer", 10);
            App.Enter(window, "conStrobeDMXTrigger", 11);
            App.Enter(window, "conStrobeDMXMode", 12);

            App.Tick(window);

            var dmx = App.Get<IDMXOutput>(window, "dmx");
            Assert.Equal(new[] { "Red", "Green", "Blue", "Dimmer" }, Boxes.Take(4).Select(b => b.PersonalName));
            // Each box shows the value the output holds on its channel.
            Assert.Equal(Enumerable.Range(1, 4).Select(dmx.DMXOutputValue), Boxes.Take(4).Select(b => b.DMXValue));
            // No dimmer value is set in the dialog, and the dimmer still sends 255.
            Assert.Equal(255, Boxes[3].DMXValue);
            Assert.Equal(new[] { "Dimmer", "Trigger", "Mode" }, Boxes.Skip(9).Take(3).Select(b => b.PersonalName));
            var labels = App.Get<object>(window, "DMXBoxes").GetType().GetField("pnlDMX").GetValue(App.Get<object>(window, "DMXBoxes"));
            // The labels are sorted because their order in the panel isn't asserted.
            Assert.Equal(new[] { "Left", "Right", "Strobe" }, ((Panel)labels).Controls.OfType<Label>().Select(l => l.Text).OrderBy(t => t));
        }

        [Fact]
        public void ClickingABoxEditsItsFrameShowsTheStrobeOrStartsANewFrame()
        {
            App.AddFrame(window, "Left", 1, Anywhere, dialog => dialog.conDimmerAddress.Value = 5);
            App.Enter(window, "conStrobeDMXDimmer", 10);
            var opened = new List<decimal[]>();
            // Registers a cancelling dialog handler, clicks box index, which is channel index + 1,
            // and records the three addresses the dialog opened with.
            Action<int> click = index =>
            {
                App.WhenOpen<frmFrame>(dialog =>
                {
                    opened.Add(new[] { dialog.conDMXRed.Value, dialog.conDMXGreen.Value, dialog.conDMXBlue.Value });
                    dialog.CancelButton.PerformClick();
                });
                App.Call(Boxes[index], "OnClick", EventArgs.Empty);
                // Gives the dialog time to open and be cancelled before the next click.
                App.Pump(200);
            };

            click(1);
            // Box 9 is channel 10, the strobe dimmer; clicking it switches to tab 3 and opens no
            // dialog, so nothing is recorded.
            App.Call(Boxes[9], "OnClick", EventArgs.Empty);
            Assert.Equal(3, App.Get<TabControl>(window, "tab").SelectedIndex);
            // Channel 100 is free, so the dialog proposes a new frame that starts there.
            click(99);
            click(511);
            // Once the frame is deleted, channel 4 between its blue and dimmer is free again.
            App.Click(window, "btnRemove_Click");
            click(3);

            // The frame's own channels, then a new frame at the box, green and blue past 512 wrapping to 1.
            Assert.Equal(new[] { new decimal[] { 1, 2, 3 }, new decimal[] { 100, 101, 102 }, new decimal[] { 512, 1, 1 }, new decimal[] { 4, 5, 6 } }, opened);
            Assert.Empty(Frames);
        }
    }
}
