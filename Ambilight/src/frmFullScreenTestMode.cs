/*
 * A borderless, topmost, maximised black test screen. setPictureBoxes draws one clickable box per
 * frame, treating each frame's corners as percentages of the panel size. Clicking a box opens a
 * color picker for that box. While the checkbox is ticked, a one-second timer gives every box a
 * random color. The boxes only change color on screen; no frame values are written back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Ambilight
{
    public partial class frmFullScreenTestMode : Form
    {
        /// <summary>
        /// This is the caller's list, kept by reference and only read.
        /// </summary>
        private List<Frame> frames;
        Random random;

        public frmFullScreenTestMode(List<Frame> frames)
        {
            InitializeComponent();
            this.frames = frames;
            random = new Random();
        }

        /// <summary>
        /// This must run after the form has its final, maximised size, because positions come from
        /// the panel's current size. For example, X = 10 on a 1920-wide panel gives 10 × 1920 / 100
        /// = 192. Each call adds a new set of boxes without removing the old ones.
        /// </summary>
        public void setPictureBoxes()
        {
            if (frames != null)
            {
                int left, right, top, bottom;
                PictureBox pic;

                foreach (Frame f in frames)
                {
                    pic = new PictureBox();
                    left = f.UpperLeft.X * pnlScreenMode.Width / 100;
                    right = f.BottomRight.X * pnlScreenMode.Width / 100;
                    top = f.UpperLeft.Y * pnlScreenMode.Height / 100;
                    bottom = f.BottomRight.Y * pnlScreenMode.Height / 100;

                    pic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    // to make sure the frame is not checked as colorless square we use this color
                    pic.BackColor = Color.FromArgb(32, 32, 32);
                    pic.Top = top;
                    pic.Left = left;
                    pic.Width = right - left;
                    pic.Height = bottom - top;
                    pic.Cursor = Cursors.Hand;
                    pic.Click += new System.EventHandler(pic_Click);

                    pnlScreenMode.Controls.Add(pic);
                }                
            }
            // The message panel is re-centred for the same reason, since its designer position
            // assumes a smaller form.
            pnlMessage.Left = pnlScreenMode.Width / 2 - pnlMessage.Width / 2;
            pnlMessage.Top = pnlScreenMode.Height / 2 - pnlMessage.Height / 2;
        }

        private void pic_Click(object sender, EventArgs e)
        {
            PictureBox pic;
            pic = (PictureBox)sender;
            dialogColor.Color = pic.BackColor;
            dialogColor.FullOpen = true;
            DialogResult result = dialogColor.ShowDialog();
            if (result == DialogResult.OK)
            {
                pic.BackColor = dialogColor.Color;
            }
        }

        private void chkAutoUpdate_CheckedChanged(object sender, EventArgs e)
        {
            tmrAutoUpdate.Enabled = chkAutoUpdate.Checked;
        }

        private void tmrAutoUpdate_Tick(object sender, EventArgs e)
        {
            foreach (Control c in pnlScreenMode.Controls)
            {
                // The exact type-name check skips the message panel and would also skip any
                // PictureBox subclass.
                if (c.GetType().ToString() == "System.Windows.Forms.PictureBox")
                {
                    // Random.Next treats its upper bound as exclusive, so each channel ranges from
                    // 0 to 254.
                    c.BackColor = Color.FromArgb(random.Next(0, 255), random.Next(0, 255), random.Next(0, 255));
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmFullScreenTestMode_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped first so a tick cannot run while the form is closing.
            tmrAutoUpdate.Enabled = false;
            dialogColor.Dispose();
        }        
    }
}
