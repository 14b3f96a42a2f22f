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
            Assert.Equal(new[] { "DORVEREX Interfaces 1.1", "Enttec Open DMX 1.1", "Enttec Pro DMX 1.0", "Velleman K8062D 1.0" }, outputs.Items.Cast<string>().OrderBy(s => s));
            var dmx = App.Get<IDMXOutput>(window, "dmx");
            Assert.Equal(outputs.Items[0], dmx.Name + " " + dmx.Version);
            Assert.NotEqual("Not connected", dmx.Message);
            window.Close();
        }
    }
}
