/*
 * Builds a scrollable grid of 512 DMX channel boxes, seven per row on a 52-pixel pitch, and lays
 * grey name labels over the channels each registered device spans. The caller fills dmxDevices
 * (resetDevices empties it) and then calls renderDevices. That method clears the old labels,
 * stamps each box with its device's type and reference, and draws the labels anew. A click on a
 * box goes through action to the main window, which opens a frame, shows the strobe tab or starts
 * a new frame.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
namespace Ambilight
{
    class dmxBoxes
    {
        /// <summary>
        /// Holds every box and every device label; AutoScroll is needed because 74 rows at 52
        /// pixels make the grid 3848 pixels tall.
        /// </summary>
        public Panel pnlDMX;
        /// <summary>
        /// Indexed by 0-based channel, so boxes[k] shows channel k+1 and sits at row k / 7, column
        /// k % 7.
        /// </summary>
        public dmxBox[] boxes;
        public frmMainWindow frmMain;

        public List<dmxDevice> dmxDevices { get; set; }

        public dmxBoxes(frmMainWindow frmMain)
        {
            this.frmMain = frmMain;

            int count = 0;

            pnlDMX = new Panel();
            pnlDMX.AutoScroll = true;
            dmxDevices = new List<dmxDevice>();
            boxes = new dmxBox[512];

            for (int i = 0; i < 512; i++)
            {
                boxes[i] = new dmxBox();
                boxes[i].DMXAddress = i;
                boxes[i].DMXValue = 0;
                boxes[i].Click += new EventHandler(dmxBoxes_Click);
            }
            count = 0;

            // 74 rows of 7 give 518 slots; the count < 512 guard leaves the last six empty, so box
            // 511 sits alone on row 73.
            for (int i = 0; i < 74; i++)
            {
                for (int j = 0; j < 7; j++)
                {
                    if (count < 512)
                    {
                        pnlDMX.Controls.Add(boxes[count]);                 
                        boxes[count].Top = i * 52;
                        boxes[count].Left = j * 52;
                    }
                    count++;
                }
            }            
        }

        void dmxBoxes_Click(object sender, EventArgs e)
        {
            dmxBox box = (dmxBox)sender;
            // A negative TypeReference marks a box that no device spans; such a box starts a new
            // frame from its own 0-based address, so channel 1 passes 0.
            if (box.TypeReference >= 0)
            {
                action(box.Type, box.TypeReference);  
            }
            else
                action('N', box.DMXAddress);
        }

        /// <summary>
        /// Frames open in the editor, the strobe switches to tab 3, and every other case starts a
        /// new frame from the reference.
        /// </summary>
        void action(char type, int reference)
        {
            if (type == 'F' && reference >= 0) //It's supposed to be a frame
            {
                frmMain.editFrame(reference);
            }
            else if (type == 'S')//It's supposed to be the strobe
            {
                frmMain.tab.SelectedIndex = 3; //Switch to the Strobe Tab
            }
            else
            {
                // Also reached by device types other than 'F' and 'S', which pass their
                // TypeReferece rather than a channel address.
                frmMain.newFrame(reference);
            }
        }

        public void resetDevices()
        {
            dmxDevices.Clear();
        }

        public void renderDevices()
        {
            Padding padding = new Padding(0);
            List<Label> remove = new List<Label>();
            // Labels are gathered first and removed afterwards, because removing from Controls
            // while enumerating it would throw. The exact type-name match catches only plain
            // Labels, never the dmxBox controls.
            foreach (Control c in pnlDMX.Controls)
            {                
                if (c.GetType().ToString() == "System.Windows.Forms.Label")
                {
                    remove.Add((Label)c);
                }
            }
            
            while (remove.Count > 0)
            {
                pnlDMX.Controls.Remove(remove[0]);
                remove[0].Dispose();
                remove.RemoveAt(0);
            }
            remove = null;

            // Every box is freed first, so a channel that no device spans any more starts a new
            // frame when clicked.
            foreach (dmxBox box in boxes)
            {
                box.Type = 'N';
                box.TypeReference = -1;
            }

            foreach (dmxDevice d in dmxDevices)
            {
                
                // DMXStartAddress is 1-based while boxes is 0-based, so start 1 maps to boxes[0].
                for (int i = d.DMXStartAddress-1; i < d.DMXStartAddress+d.DMXAddresses-1; i++)
                {

                    boxes[i].Type = d.Type;
                    boxes[i].TypeReference = d.TypeReferece;
                }
                
                
                Label background = new Label();
                pnlDMX.Controls.Add(background);
                background.Font = new Font(background.Font.FontFamily, 6.35f);
                background.Padding = padding;
                background.Margin = padding;
                background.BringToFront();
                background.BackColor = Color.LightGray;
                background.Height = 12;
                background.ForeColor = Color.Black;
                int extraRows;
                // Compares the row of the last box, boxes[start + count - 2], with the row of the
                // first box. A nonzero difference makes the label span two rows.
                if (d.DMXStartAddress + d.DMXAddresses - 1 <= 512)
                {
                    // For start 6 with 4 channels, the last box is boxes[8] on row 1 and the first
                    // is boxes[5] on row 0, giving 1. Spans that end past channel 512 skip this
                    // and keep 0.
                    extraRows = (boxes[(d.DMXStartAddress + d.DMXAddresses - 2)].Top - boxes[d.DMXStartAddress - 1].Top) / 52;
                }
                else
                {
                    extraRows = 0;
                }

                background.Text = d.name;
                    background.AutoEllipsis = true;
                    background.Top = boxes[d.DMXStartAddress - 1].Top + 30;
                    background.Left = boxes[d.DMXStartAddress - 1].Left + 5;
 

                if (extraRows == 0)
                {
                    // A 3-channel span gets 3 * 52 - 10 = 146 pixels, beginning 5 pixels into its
                    // first box.
                    background.Width = (d.DMXAddresses * 52) - 10;
                }
                else
                {
                    int width = 42;
                    int start = d.DMXStartAddress - 1;
                    // Keeps widening the label while channel i stays on the first row. Afterwards
                    // start equals the last first-row channel, which is also the 0-based index of
                    // the first box on the next row. For start 6 with 4 channels this yields width
                    // 94 and start 7.
                    for (int i = d.DMXStartAddress; i < d.DMXStartAddress + d.DMXAddresses; i++)
                    {
                        if (((boxes[i - 1].Top - boxes[d.DMXStartAddress - 1].Top) / 52) == 0)
                        {
                            width = ((i - d.DMXStartAddress + 1) * 52) - 10;
                            start = i;
                        }
                    }
                    
                    background.Width = width;
                    // Draws a textless strip under the channels that wrap onto the next row.
                    Label backgroundNextRow = new Label();
                    pnlDMX.Controls.Add(backgroundNextRow);
                    backgroundNextRow.Padding = padding;
                    backgroundNextRow.Margin = padding;
                    backgroundNextRow.BringToFront();
                    backgroundNextRow.BackColor = Color.LightGray;
                    backgroundNextRow.Height = 12;
                    backgroundNextRow.Top = boxes[start].Top + 30;
                    backgroundNextRow.Left = boxes[start].Left;
                    // Covers the remaining channels from the row start; in the example (9 - 7) *
                    // 52 - 5 = 99 pixels at Left 0.
                    backgroundNextRow.Width = ((d.DMXStartAddress + d.DMXAddresses - 1) - start) * 52 - 5;
                }
            }
        }
    }

    /// <summary>
    /// Plain data for one device: its label text, its 1-based first channel, its channel count and
    /// the type/reference pair that its boxes hand to action when clicked.
    /// </summary>
    class dmxDevice
    {
        public string name { get; set; }
        public int DMXStartAddress { get; set; }
        public int DMXAddresses { get; set; }
        public int TypeReferece { get; set; }
        public char Type { get; set; }

        public dmxDevice(string sName, int startAddress, int addresses, int reference, char type)
        {
            name = sName;
            DMXStartAddress = startAddress;
            DMXAddresses = addresses;
            TypeReferece = reference;
            Type = type;
        }
    }
}
