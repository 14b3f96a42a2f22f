/*
 * Writes the frame list, the strobe settings and general options to config.xml in the application
 * folder, and reads them back into caller-supplied variables. Each value is stored as the text of
 * its own child element under one of three sections: frames, strobe and config. Booleans are
 * written as "1" or "0". Saving and loading both sort the frames by red DMX address. Loading
 * swallows every error: a damaged or missing file falls back to a few hard-coded defaults, and any
 * values read before the failure are kept.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;

namespace Ambilight
{
    class XMLSettings
    {
        /// <summary>
        /// Starts an empty document with an XML declaration. InsertBefore with a null reference
        /// node (the empty document has no first child) simply appends it.
        /// </summary>
        private XmlDocument CreateXMLDoc()
        {
            XmlDocument doc = new XmlDocument();
            XmlProcessingInstruction processing = doc.CreateProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");
            doc.InsertBefore(processing, doc.ChildNodes[0]);

            return doc;
        }

        /// <summary>
        /// An empty value leaves the element without text, so it is written as an empty tag. The
        /// element is returned so callers can add children to it, as with the frame and section
        /// nodes.
        /// </summary>
        private XmlElement CreateXMLElement(string strName, XmlElement objParent, string strValue, XmlDocument objXML)
        {
            XmlElement element = objXML.CreateElement(strName);

            if (strValue != "")
            {
                element.InnerText = strValue;
            }
            objParent.AppendChild(element);
            return element;
        }

        /// <summary>
        /// The XPath is evaluated relative to the given node, so a bare name matches only that
        /// node's direct children. The first match's text is returned, or "" if there is none;
        /// Convert.ToInt32 rejects "" with a FormatException, which is how a missing element aborts
        /// loadSettings.
        /// </summary>
        private string getNodeValue(string xPath, XmlNode node)
        {
            if (node.SelectNodes(xPath).Count > 0)
            {
                return node.SelectNodes(xPath)[0].InnerText;
            }
            return "";
        }

        /// <summary>
        /// The caller's list is reordered by this call because it is sorted in place before
        /// writing. Exceptions are not caught here, so a failed write, or a null frames or strobe
        /// argument, reaches the caller. An existing config.xml is overwritten.
        /// </summary>
        public void saveSettings(List<Frame> frames, int autoOffset, int offset, int pixelStepX, int pixelStepY, int colorUpdateSpeed, int timerInterval, int monitor, int color, Strobe strobe, int captureMode, Boolean aeroEnable, string outputPlugin)
        {
            XmlDocument doc = CreateXMLDoc();

            XmlElement nodeRoot = doc.CreateElement("Ambilight");
            doc.AppendChild(nodeRoot);

            XmlElement nodeFrames = CreateXMLElement("frames", nodeRoot, "", doc);
            // Sorting by red address gives a stable file order. List.Sort is not a stable sort, so
            // frames with equal red addresses may swap places.
            frames.Sort(delegate(Frame f1, Frame f2) { return f1.DMXAddressRed.CompareTo(f2.DMXAddressRed); });
            foreach (Frame f in frames)
            {
                XmlElement nodeFrame = CreateXMLElement("frame", nodeFrames, "", doc);
                CreateXMLElement("name", nodeFrame, f.Name, doc);
                CreateXMLElement("DMXAddressRed", nodeFrame, f.DMXAddressRed.ToString(), doc);
                CreateXMLElement("DMXAddressGreen", nodeFrame, f.DMXAddressGreen.ToString(), doc);
                CreateXMLElement("DMXAddressBlue", nodeFrame, f.DMXAddressBlue.ToString(), doc);
                CreateXMLElement("DMXAddressDimmer", nodeFrame, f.DMXAddressDimmer.ToString(), doc);
                // Booleans are stored as 1/0; on load this flag counts as true only when it equals
                // 1.
                if (f.DimmerAsStrobe)
                {
                    CreateXMLElement("DMXDimmerAsStrobe", nodeFrame, "1", doc);
                }
                else
                {
                    CreateXMLElement("DMXDimmerAsStrobe", nodeFrame, "0", doc);
                }
                CreateXMLElement("DMXDimmerValue", nodeFrame, f.Dimmer.ToString(), doc);
                CreateXMLElement("DMXDimmerTriggerValue", nodeFrame, f.DimmerTrigger.ToString(), doc);
                CreateXMLElement("UpperLeftX", nodeFrame, f.UpperLeft.X.ToString(), doc);
                CreateXMLElement("UpperLeftY", nodeFrame, f.UpperLeft.Y.ToString(), doc);
                CreateXMLElement("BottomRightX", nodeFrame, f.BottomRight.X.ToString(), doc);
                CreateXMLElement("BottomRightY", nodeFrame, f.BottomRight.Y.ToString(), doc);
                CreateXMLElement("redBalance", nodeFrame, f.RedBalance.ToString(), doc);
                CreateXMLElement("greenBalance", nodeFrame, f.GreenBalance.ToString(), doc);
                CreateXMLElement("blueBalance", nodeFrame, f.BlueBalance.ToString(), doc);
                nodeFrame = null;
            }

            XmlElement nodeStrobe = CreateXMLElement("strobe", nodeRoot, "", doc);

            if (strobe.useStrobe)
            {
                CreateXMLElement("useStrobe", nodeStrobe, "1", doc);
            }
            else
            {
                CreateXMLElement("useStrobe", nodeStrobe, "0", doc);
            }

            if (strobe.useFramesToFlash)
            {
                CreateXMLElement("useFramesToFlash", nodeStrobe, "1", doc);
            }
            else
            {
                CreateXMLElement("useFramesToFlash", nodeStrobe, "0", doc);
            }

            CreateXMLElement("colorChange", nodeStrobe, strobe.colorChanges.ToString(), doc);
            CreateXMLElement("screenChange", nodeStrobe, strobe.screenChanged.ToString(), doc);
            CreateXMLElement("DMXDimmerAddress", nodeStrobe, strobe.DMXDimmerAddress.ToString(), doc);
            CreateXMLElement("DMXTriggerAddress", nodeStrobe, strobe.DMXTriggerAddress.ToString(), doc);
            CreateXMLElement("DMXModeAddress", nodeStrobe, strobe.DMXModeAddress.ToString(), doc);
            CreateXMLElement("DMXDimmerValue", nodeStrobe, strobe.DMXDimmerValue.ToString(), doc);
            CreateXMLElement("DMXTriggerValueOff", nodeStrobe, strobe.DMXTriggerValueOff.ToString(), doc);
            CreateXMLElement("DMXTriggerValueFlash", nodeStrobe, strobe.DMXTriggerValueFlash.ToString(), doc);
            CreateXMLElement("DMXModeValue", nodeStrobe, strobe.DMXModeValue.ToString(), doc);
            

            XmlElement nodeConfig = CreateXMLElement("config", nodeRoot, "", doc);
            CreateXMLElement("autoOffset", nodeConfig, autoOffset.ToString(), doc);
            CreateXMLElement("offset", nodeConfig, offset.ToString(), doc);
            CreateXMLElement("pixelStepX", nodeConfig, pixelStepX.ToString(), doc);
            CreateXMLElement("pixelStepY", nodeConfig, pixelStepY.ToString(), doc);
            CreateXMLElement("colorUpdateSpeed", nodeConfig, colorUpdateSpeed.ToString(), doc);
            CreateXMLElement("timerInterval", nodeConfig, timerInterval.ToString(), doc);
            CreateXMLElement("monitor", nodeConfig, monitor.ToString(), doc);
            CreateXMLElement("color", nodeConfig, color.ToString(), doc);
            CreateXMLElement("captureMode", nodeConfig, captureMode.ToString(), doc);
            CreateXMLElement("outputPlugin", nodeConfig, outputPlugin, doc);
            if (aeroEnable)
            {
                CreateXMLElement("aero", nodeConfig, "1", doc);
            }
            else
            {
                CreateXMLElement("aero", nodeConfig, "0", doc);
            }

            // The fixed file name in the startup folder is the same path loadSettings reads.
            doc.Save(Application.StartupPath + @"\config.xml");
        }

        /// <summary>
        /// Frames are appended to the passed list, which is not cleared, so loading into a
        /// non-empty list adds duplicates. Any ref value the file does not reach keeps its incoming
        /// value. The ref on frames and strobe is not needed here because only their contents are
        /// changed.
        /// </summary>
        public void loadSettings(ref List<Frame> frames, ref int autoOffset, ref int offset, ref int pixelStepX, ref int pixelStepY, ref int colorUpdateSpeed, ref int timerInterval, ref int monitor, ref int color, ref Strobe strobe, ref int captureMode, ref Boolean aeroEnable, ref string outputPlugin)
        {
            try
            {
                XmlDocument doc = CreateXMLDoc();
                // With no resolver, the loader does not fetch external DTDs or entities named in
                // the file.
                doc.XmlResolver = null;
                doc.Load(Application.StartupPath + @"\config.xml");

                // GetElementsByTagName matches "frame" elements at any depth. The "frames"
                // container has a different name, so it is not matched.
                XmlNodeList framesList = doc.GetElementsByTagName("frame");
                for (int i = 0; i < framesList.Count; i++)
                {
                    Frame f = new Frame();
                    // Corner, balance, name and red/green/blue address are required. A missing or
                    // non-numeric value throws, ends the whole load and falls through to the outer
                    // catch, with earlier frames already added.
                    f.UpperLeft = new Point(Convert.ToInt32(getNodeValue("UpperLeftX", framesList[i])), Convert.ToInt32(getNodeValue("UpperLeftY", framesList[i])));
                    f.BottomRight = new Point(Convert.ToInt32(getNodeValue("BottomRightX", framesList[i])), Convert.ToInt32(getNodeValue("BottomRightY", framesList[i])));
                    f.RedBalance = Convert.ToInt32(getNodeValue("redBalance", framesList[i]));
                    f.GreenBalance = Convert.ToInt32(getNodeValue("greenBalance", framesList[i]));
                    f.BlueBalance = Convert.ToInt32(getNodeValue("blueBalance", framesList[i]));
                    f.Name = getNodeValue("name", framesList[i]);
                    f.DMXAddressRed = Convert.ToInt32(getNodeValue("DMXAddressRed", framesList[i]));
                    f.DMXAddressGreen = Convert.ToInt32(getNodeValue("DMXAddressGreen", framesList[i]));
                    f.DMXAddressBlue = Convert.ToInt32(getNodeValue("DMXAddressBlue", framesList[i]));
                    // The dimmer fields are optional. Whatever fails here leaves the rest of the
                    // block at the constructor defaults. For example, with DMXAddressDimmer
                    // present but DMXDimmerValue missing, the address is set while Dimmer stays
                    // 255, DimmerTrigger 0 and DimmerAsStrobe false.
                    try
                    {
                        f.DMXAddressDimmer = Convert.ToInt32(getNodeValue("DMXAddressDimmer", framesList[i]));
                        f.Dimmer = Convert.ToInt32(getNodeValue("DMXDimmerValue", framesList[i]));
                        f.DimmerTrigger = Convert.ToInt32(getNodeValue("DMXDimmerTriggerValue", framesList[i]));
                        // Only the value 1 counts as true here, while the strobe and aero flags
                        // below accept any positive number. A stored 2 is false here and true
                        // there.
                        if (Convert.ToInt32(getNodeValue("DMXDimmerAsStrobe", framesList[i])) == 1)
                        {
                            f.DimmerAsStrobe = true;
                        }
                        else
                        {
                            f.DimmerAsStrobe = false;
                        }
                    }
                    catch { }
                    frames.Add(f);
                    f = null;
                }
                // The frames are sorted again, so the in-memory order follows red address even if
                // the file was edited by hand.
                frames.Sort(delegate(Frame f1, Frame f2) { return f1.DMXAddressRed.CompareTo(f2.DMXAddressRed); });

                XmlNodeList strobeData = doc.GetElementsByTagName("strobe");
                // If there is no strobe element, strobeData[0] is null and the lookup throws,
                // which sends control to the outer catch.
                if (Convert.ToInt32(getNodeValue("useStrobe", strobeData[0])) > 0)
                {
                    strobe.useStrobe = true;
                }
                else
                {
                    strobe.useStrobe = false;
                }
                if (Convert.ToInt32(getNodeValue("useFramesToFlash", strobeData[0])) > 0)
                {
                    strobe.useFramesToFlash = true;
                }
                else
                {
                    strobe.useFramesToFlash = false;
                }
                strobe.colorChanges = Convert.ToInt32(getNodeValue("colorChange", strobeData[0]));
                strobe.screenChanged = Convert.ToInt32(getNodeValue("screenChange", strobeData[0]));
                strobe.DMXDimmerAddress = Convert.ToInt32(getNodeValue("DMXDimmerAddress", strobeData[0]));
                strobe.DMXTriggerAddress = Convert.ToInt32(getNodeValue("DMXTriggerAddress", strobeData[0]));
                strobe.DMXModeAddress = Convert.ToInt32(getNodeValue("DMXModeAddress", strobeData[0]));
                // The same element name appears inside each frame, but the relative lookup reads
                // only the strobe section's own child.
                strobe.DMXDimmerValue = Convert.ToInt32(getNodeValue("DMXDimmerValue", strobeData[0]));
                strobe.DMXTriggerValueOff = Convert.ToInt32(getNodeValue("DMXTriggerValueOff", strobeData[0]));
                strobe.DMXTriggerValueFlash = Convert.ToInt32(getNodeValue("DMXTriggerValueFlash", strobeData[0]));
                strobe.DMXModeValue = Convert.ToInt32(getNodeValue("DMXModeValue", strobeData[0]));

                XmlNodeList configData = doc.GetElementsByTagName("config");
                autoOffset = Convert.ToInt32(getNodeValue("autoOffset", configData[0]));
                offset = Convert.ToInt32(getNodeValue("offset", configData[0]));
                pixelStepX = Convert.ToInt32(getNodeValue("pixelStepX", configData[0]));
                pixelStepY = Convert.ToInt32(getNodeValue("pixelStepY", configData[0]));
                colorUpdateSpeed = Convert.ToInt32(getNodeValue("colorUpdateSpeed", configData[0]));
                timerInterval = Convert.ToInt32(getNodeValue("timerInterval", configData[0]));
                monitor = Convert.ToInt32(getNodeValue("monitor", configData[0]));
                color = Convert.ToInt32(getNodeValue("color", configData[0]));
                captureMode = Convert.ToInt32(getNodeValue("captureMode", configData[0]));
                // A missing outputPlugin yields "" without an exception, unlike the numeric
                // fields.
                outputPlugin = getNodeValue("outputPlugin", configData[0]);
                if (Convert.ToInt32(getNodeValue("aero", configData[0])) > 0)
                {
                    aeroEnable = true;
                }
                else
                {
                    aeroEnable = false;
                }
                doc = null;
            }
            catch
            {
                // Only these six values get defaults. autoOffset, offset, captureMode, aeroEnable,
                // outputPlugin and the strobe fields keep whatever they held, including values
                // already read from the file before the failure.
                pixelStepX = 52;
                pixelStepY = 32;
                colorUpdateSpeed = 10;
                timerInterval = 40;
                monitor = 0;
                color = 30;
            }
        }
    }
}
