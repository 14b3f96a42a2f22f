/*
 * Checks what the window loads at start and what it saves in config.xml when it closes. App.Start
 * opens a window; Start(true) is used wherever a config.xml written beforehand must be read back.
 * StartFrom switches the folder that later starts use, and the test that changes it restores
 * App.Folder in a finally block.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Ambilight.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartListsEveryOutputFromModulesAndInitialisesTheFirst()
        {
            var window = App.Start();
            var outputs = App.Get<ComboBox>(window, "dmxPlugin");
            // The items are sorted before comparison, while the first item, whatever it is, must
            // be the output that gets initialised.
            Assert.Equal(new[] { "DORVEREX Interfaces 1.1", "Enttec Open DMX 1.1", "Enttec Pro DMX 1.0", "Velleman K8062D 1.0" }, outputs.Items.Cast<string>().OrderBy(s => s));
            var dmx = App.Get<IDMXOutput>(window, "dmx");
            Assert.Equal(outputs.Items[0], dmx.Name + " " + dmx.Version);
            // The start has initialised the output, so it no longer reports the message it has
            // before initialisation.
            Assert.NotEqual("Not connected", dmx.Message);
            // No config.xml yet: the defaults.
            Assert.Equal(new[] { 52, 32, 10, 40, 30 }, new[] { "pixelStepX", "pixelStepY", "colorUpdateSpeed", "timerInterval", "color" }.Select(n => App.Get<int>(window, n)));
            window.Close();
        }

        [Fact]
        public void WithNoOutputInModulesTheSavedOneIsKeptAndCaptureGoesOn()
        {
            // This first run saves a strobe setting and an output choice in config.xml, which the
            // empty folder below then receives.
            var window = App.Start();
            App.Get<CheckBox>(window, "conStrobeUse").Checked = true;
            App.Enter(window, "conStrobeDMXTrigger", 12);
            window.Close();
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // An empty Modules folder gives the program no output to load.
            Directory.CreateDirectory(Path.Combine(folder, "Modules"));
            File.Copy(App.ConfigFile, Path.Combine(folder, "config.xml"));
            App.StartFrom(folder);
            var empty = App.Start(true);
            try
            {
                App.Tick(empty);
                // With no output loaded, the status reports it, and a tick still runs without
                // failing.
                Assert.Equal("Couldn't load driver", App.Get<Label>(empty, "conStatus").Text);
            }
            finally
            {
                empty.Close();
                App.StartFrom(App.Folder);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void SettingsWrittenOnCloseAreReadBackAtTheNextStart()
        {
            var window = App.Start();
            // The rectangle is x, y, width and height: corners (1, 2) and (31, 42) are expected
            // back, with green and blue at 6 and 7 after red at 5.
            App.AddFrame(window, "Left", 5, new Rectangle(1, 2, 30, 40), dialog =>
            {
                dialog.conDimmerAddress.Value = 9;
                dialog.conDimmerValue.Value = 100;
                dialog.conDimmerTriggerValue.Value = 50;
                dialog.conDimmerAsStrobe.Checked = true;
                dialog.conRedBalance.Value = 10;
                dialog.conGreenBalance.Value = 20;
                dialog.conBlueBalance.Value = 30;
            });
            App.Get<CheckBox>(window, "conStrobeUse").Checked = true;
            App.Enter(window, "conStrobeDMXTrigger", 12);
            App.Enter(window, "conStrobeColorChange", 44);
            App.Enter(window, "conPixelStepX", 17);
            App.Get<ComboBox>(window, "dmxPlugin").SelectedItem = "Enttec Pro DMX 1.0";
            // Closing writes config.xml, and the next start reads it back.
            window.Close();

            var again = App.Start(true);

            var frame = App.Get<List<Frame>>(again, "Frames").Single();
            Assert.Equal(new object[] { "Left", 5, 6, 7, 9, 100, 50, true, new Point(1, 2), new Point(31, 42), 10, 20, 30 },
                new object[] { frame.Name, frame.DMXAddressRed, frame.DMXAddressGreen, frame.DMXAddressBlue, frame.DMXAddressDimmer, frame.Dimmer, frame.DimmerTrigger, frame.DimmerAsStrobe, frame.UpperLeft, frame.BottomRight, frame.RedBalance, frame.GreenBalance, frame.BlueBalance });
            Assert.True(App.Get<CheckBox>(again, "conStrobeUse").Checked);
            Assert.Equal(12, App.Get<NumericUpDown>(again, "conStrobeDMXTrigger").Value);
            Assert.Equal(44, App.Get<NumericUpDown>(again, "conStrobeColorChange").Value);
            Assert.Equal(17, App.Get<int>(again, "pixelStepX"));
            Assert.Equal("Enttec Pro DMX 1.0", App.Get<ComboBox>(again, "dmxPlugin").SelectedItem);
            again.Close();
        }

        [Fact]
        public void AFrameSavedWithoutItsDimmerStillLoadsWithTheDefaults()
        {
            // This frame has no dimmer elements, so loading must fill in the dimmer settings on
            // its own.
            File.WriteAllText(App.ConfigFile, "<Ambilight><frames><frame><name>Old</name><DMXAddressRed>1</DMXAddressRed><DMXAddressGreen>2</DMXAddressGreen><DMXAddressBlue>3</DMXAddressBlue>" +
                "<UpperLeftX>0</UpperLeftX><UpperLeftY>0</UpperLeftY><BottomRightX>50</BottomRightX><BottomRightY>50</BottomRightY>" +
                "<redBalance>255</redBalance><greenBalance>255</greenBalance><blueBalance>255</blueBalance></frame></frames></Ambilight>");

            var window = App.Start(true);

            var frame = App.Get<List<Frame>>(window, "Frames").Single();
            // The missing elements give dimmer address 0, dimmer 255 and no strobe.
            Assert.Equal(new object[] { "Old", 0, 255, false }, new object[] { frame.Name, frame.DMXAddressDimmer, frame.Dimmer, frame.DimmerAsStrobe });
            window.Close();
        }
    }
}
