/*
 * Holds strobe settings as plain mutable properties: an on/off flag, a frame-mode flag, two change
 * thresholds, and DMX address and value pairs for a dimmer, a mode and a trigger.
 */
namespace Ambilight
{
    class Strobe
    {
        #region Variables

        public bool useStrobe { get; set; }
        public bool useFramesToFlash { get; set; }
        public int colorChanges { get; set; }
        public int screenChanged { get; set; }

        public int DMXDimmerAddress { get; set; }
        public int DMXDimmerValue { get; set; }

        public int DMXModeAddress { get; set; }
        public int DMXModeValue { get; set; }

        public int DMXTriggerAddress { get; set; }
        public int DMXTriggerValueOff { get; set; }
        public int DMXTriggerValueFlash { get; set; }
        #endregion

        #region Constructor

        public Strobe()
        {
            this.useStrobe = false;
            this.useFramesToFlash = true;
            this.screenChanged = 50;
            this.colorChanges = 30;

            // Every address starts at 0, while the dimmer and trigger flash values start at 255,
            // the top of the 0–255 range of one DMX channel.
            this.DMXDimmerAddress = 0;
            this.DMXModeAddress = 0;
            this.DMXTriggerAddress = 0;

            this.DMXDimmerValue = 255;
            this.DMXModeValue = 0;
            this.DMXTriggerValueFlash = 255;
            this.DMXTriggerValueOff = 0;
        }
        #endregion
    }
}
