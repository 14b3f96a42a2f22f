/*
 * Selects each output the window loads and checks what it sends to its device. The device is a
 * temporary file, and its name is put in DMX_DEVICE_FILE before the window starts. Choose switches
 * the output through the window's combo box and returns the instance now in use. Received polls
 * the file because some outputs send from their own thread in a loop. NoDeviceTests leaves the
 * variable unset and checks the messages shown when no device is found.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Ambilight.Tests
{
    /// <summary>
    /// The outputs as the program loads them from Modules, each on its stand-in device: the device
    /// is present while DMX_DEVICE_FILE names the file that records what it receives.
    /// </summary>
    public class OutputTests : IDisposable
    {
        readonly string deviceFile = Path.GetTempFileName();
        readonly frmMainWindow window;

        public OutputTests()
        {
            // The variable must be set before App.Start, because the first output is initialised
            // while the window starts.
            Environment.SetEnvironmentVariable("DMX_DEVICE_FILE", deviceFile);
            window = App.Start();
        }

        public void Dispose()
        {
            window.Close();
            Environment.SetEnvironmentVariable("DMX_DEVICE_FILE", null);
            File.Delete(deviceFile);
        }

        IDMXOutput Choose(string output)
        {
            App.Get<ComboBox>(window, "dmxPlugin").SelectedItem = output;
            return App.Get<IDMXOutput>(window, "dmx");
        }

        /// <summary>
        /// What the device has received once it holds the expected bytes, or after five seconds.
        /// </summary>
        byte[] Received(params byte[] expected)
        {
            byte[] received = null;
            // Up to 100 polls of 50 ms each; the loop stops early once the file matches the
            // expected bytes.
            for (int i = 0; i < 100 && (received == null || !received.SequenceEqual(expected)); i++)
            {
                App.Pump(50);
                try
                {
                    received = File.ReadAllBytes(deviceFile);
                }
                catch (EndOfStreamException)
                {
                    // The device started a new frame while the file was read.
                }
            }
            return received;
        }

        static void SendThreeChannels(IDMXOutput dmx)
        {
            // Sets the channel count first so the frames that are sent cover exactly channels 1 to
            // 3.
            dmx.MaxChannel(3);
            dmx.DMXOutput(1, 10);
            dmx.DMXOutput(2, 20);
            dmx.DMXOutput(3, 30);
        }

        [Fact]
        public void ChoosingAnotherOutputClosesTheOldOneAndInitialisesTheNew()
        {
            var first = Choose("DORVEREX Interfaces 1.1");
            Assert.True(first.Connected);

            var second = Choose("Enttec Open DMX 1.1");

            // Switching away must close the previous output, which then reports itself as closed.
            Assert.False(first.Connected);
            Assert.Equal("Closed", first.Message);
            Assert.True(second.Connected);
            // Shows the window so the tick updates the status and refresh rate labels from the new
            // output.
            App.Click(window, "showToolStripMenuItem_Click");
            App.Tick(window);
            Assert.Equal(second.Message, App.Get<Label>(window, "conStatus").Text);
            Assert.Equal(second.RefreshRate.ToString(), App.Get<Label>(window, "lblRefreshRate").Text);
        }

        [Fact]
        public void DorverexSendsEveryChangeAsEightCharacters()
        {
            var dmx = Choose("DORVEREX Interfaces 1.1");

            dmx.DMXOutput(5, 200);
            dmx.DMXOutput(1, 7);

            // Each change is written as C with the zero-based channel in three digits and L with
            // the value in three digits, so channel 5 at 200 becomes C004L200.
            Assert.EndsWith("C004L200C000L007", File.ReadAllText(deviceFile));
        }

        [Fact]
        public void OpenDmxSendsStartCodeAndChannelsAgainAndAgain()
        {
            var dmx = Choose("Enttec Open DMX 1.1");
            SendThreeChannels(dmx);
            // Start code 0 comes first, and then channels 1 to 3 in order.
            Assert.Equal(new byte[] { 0, 10, 20, 30 }, Received(0, 10, 20, 30));

            dmx.DMXOutput(2, 40);
            Assert.Equal(new byte[] { 0, 10, 40, 30 }, Received(0, 10, 40, 30));

            // The last address of the universe goes out too.
            dmx.DMXOutput(512, 50);
            var frame = new byte[513];
            new byte[] { 0, 10, 40, 30 }.CopyTo(frame, 0);
            frame[512] = 50;
            // Addressing channel 512 makes the frame grow to 513 bytes, and the channels in
            // between are zero.
            Assert.Equal(frame, Received(frame));
        }

        [Fact]
        public void ProDmxFramesEachSendWithLabelLengthAndEndCode()
        {
            var dmx = Choose("Enttec Pro DMX 1.0");
            SendThreeChannels(dmx);

            // After the header bytes 0x7E and 6, the length is given low byte first: 4 counts the
            // start code and three channels; then comes the start code 0, the data and the end
            // byte 0xE7.
            Assert.Equal(new byte[] { 0x7E, 6, 4, 0, 0, 10, 20, 30, 0xE7 }, Received(0x7E, 6, 4, 0, 0, 10, 20, 30, 0xE7));

            // Channel 512 makes a frame of 513 bytes after the header.
            dmx.DMXOutput(512, 50);
            var frame = new byte[4 + 513 + 1];
            // A length of 513 is 0x0201, so the low byte is 0x01 and the high byte is 0x02.
            new byte[] { 0x7E, 6, 0x01, 0x02, 0, 10, 20, 30 }.CopyTo(frame, 0);
            frame[4 + 512] = 50;
            frame[frame.Length - 1] = 0xE7;
            Assert.Equal(frame, Received(frame));
        }

        [Fact]
        public void ClosingAThreadedOutputEndsItsSenderBeforeItIsOpenedAgain()
        {
            foreach (var output in new[] { "Enttec Open DMX 1.1", "Enttec Pro DMX 1.0" })
            {
                var dmx = Choose(output);
                var sender = App.Get<System.Threading.Thread>(dmx, "tDMX");
                Assert.True(sender.IsAlive);

                Choose("DORVEREX Interfaces 1.1");
                // Switching away must stop the sending thread before the next output is used.
                Assert.False(sender.IsAlive);
                Choose(output);
                Assert.False(sender.IsAlive);
                // The old thread stays dead, and the same output instance now holds a new, running
                // thread.
                Assert.True(App.Get<System.Threading.Thread>(dmx, "tDMX").IsAlive);
            }
        }

        [Fact]
        public void VellemanStartsWithTheChannelCountSendsValuesAndStops()
        {
            var dmx = Choose("Velleman K8062D 1.0");
            // A value written before MaxChannel is recorded after the starting channel count of 8;
            // the later count of 20 and the stop come after it.
            dmx.DMXOutput(1, 10);
            dmx.MaxChannel(20);
            Choose("DORVEREX Interfaces 1.1");

            Assert.Equal(new[] { "started", "channels 8", "channel 1 value 10", "channels 20", "stopped" }, File.ReadAllLines(deviceFile));
        }
    }

    /// <summary>
    /// Runs without DMX_DEVICE_FILE, so no output finds a device.
    /// </summary>
    public class NoDeviceTests : IDisposable
    {
        readonly frmMainWindow window = App.Start();

        public void Dispose()
        {
            window.Close();
        }

        [Fact]
        public void WithoutADeviceEachFtdiOutputSaysSoAndSearchFindsNone()
        {
            foreach (var output in new[] { "DORVEREX Interfaces 1.1", "Enttec Open DMX 1.1", "Enttec Pro DMX 1.0" })
            {
                App.Get<ComboBox>(window, "dmxPlugin").SelectedItem = output;
                var dmx = App.Get<IDMXOutput>(window, "dmx");
                Assert.False(dmx.Connected);
                App.Tick(window);
                Assert.Equal("No device found", App.Get<Label>(window, "conStatus").Text);

                string shown = null;
                // The message box is picked out by its type name and closed, so the init click can
                // return.
                App.WhenOpen<Form>(box => { shown = box.Text; box.Close(); }, box => box.GetType().Name == "MessageBoxForm");
                App.Click(window, "btnInit_Click");
                Assert.Equal("No devices found", shown);
            }
        }
    }
}
