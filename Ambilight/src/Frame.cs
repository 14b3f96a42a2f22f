/*
 * Holds the settings and live state of one screen region: its corner points, the DMX channel
 * addresses for red, green, blue and dimmer, per-channel balance values and the current color,
 * plus render-prefixed fields that the code here only initialises. The constructor starts a frame
 * black with dimmer and balances at 255, and getColor turns Red, Green and Blue into an opaque
 * Color.
 */
using System;
using System.Drawing;

namespace Ambilight
{
    public class Frame
    {
        public int Red { get; set; }
        public int Blue { get; set; }
        public int Green { get; set; }
        public int Dimmer { get; set; }
        public int DimmerTrigger { get; set; }
        public Boolean DimmerAsStrobe { get; set; }
        public string Name { get; set; }
        public Point UpperLeft { get; set; }
        public Point BottomRight { get; set; }
        public int DMXAddressRed { get; set; }
        public int DMXAddressBlue { get; set; }
        public int DMXAddressGreen { get; set; }
        public int DMXAddressDimmer { get; set; }
        public Point renderBottomRight { get; set; }
        public Point renderUpperLeft { get; set; }
        public int RedBalance { get; set; }
        public int GreenBalance { get; set; }
        public int BlueBalance { get; set; }
        public int renderRed { get; set; }
        public int renderGreen { get; set; }
        public int renderBlue { get; set; }
        public int renderCounter { get; set; }

        /// <summary>
        /// Name stays null and the corner points stay at (0,0) until set.
        /// </summary>
        public Frame()
        {
            Red = 0;
            Green = 0;
            Blue = 0;
            Dimmer = 255;
            DMXAddressDimmer = 0;
            DimmerTrigger = 0;
            DimmerAsStrobe = false;
            RedBalance = 255;
            GreenBalance = 255;
            BlueBalance = 255;
            renderRed = renderGreen = renderBlue = 0;
            renderCounter = 0;
        }

        /// <summary>
        /// Color.FromArgb throws ArgumentException if any channel lies outside 0–255.
        /// </summary>
        public Color getColor()
        {
            return System.Drawing.Color.FromArgb(Red, Green, Blue);
        }

        public Point[] apt { get; set; }
        public Rectangle rect { get; set; }
    }
}
