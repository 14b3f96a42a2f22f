/*
 * A fixed 52×52 user control showing one DMX channel: a bold one-based address label in the
 * corner, and, once a value is set, a small number with a vertical bar scaled to 0–255, plus an
 * optional name line below. The value and name labels are created lazily on first assignment.
 * DMXValue must therefore be set before DMXColorBar or PersonalName, because both use the value
 * labels. Clicks on any child label are passed on to the box itself, so the box's own Click
 * handler fires wherever the user clicks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;


namespace Ambilight
{
    public class dmxBox : UserControl
    {
        System.ComponentModel.IContainer components = null;

        private Label lblDMXAddress;
        private Label lblDMXValue;
        private Label lblDMXValueBar;
        private Label lblPersonalName;

        public char Type { get; set; } // F for frame
        public int TypeReference { get; set; }

        /// <summary>
        /// Setters keep these fields in range and refresh the labels, so they should only change
        /// through the properties.
        /// </summary>
        private int iDMXAddress;
        private int iDMXValue;
        private string sPersonalName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // dmxBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(52, 52);
            this.MinimumSize = new System.Drawing.Size(52, 52);
            this.Name = "dmxBox";
            this.Size = new System.Drawing.Size(52, 52);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Accepts 0–511 and stores 0 for anything else instead of throwing. The label shows the
        /// address one-based, so 0 displays "1" and 511 displays "512".
        /// </summary>
        public int DMXAddress
        {
            get
            {
                return iDMXAddress;
            }
            set
            {
                if (value >= 0 && value <= 511)
                {
                    iDMXAddress = value;
                }
                else
                {
                    iDMXAddress = 0;
                }
                lblDMXAddress.Text = (iDMXAddress + 1).ToString();
            }
        }

        /// <summary>
        /// Out-of-range values become 0, not 255; for example, 300 is stored and shown as 0.
        /// </summary>
        public int DMXValue
        {
            get
            {
                return iDMXValue;
            }
            set
            {
                if (value >= 0 && value <= 255)
                {
                    iDMXValue = value;
                }
                else
                {
                    iDMXValue = 0;
                }
                if (lblDMXValue == null)
                {
                    lblDMXValue = new Label();
                    Padding p = new Padding(0);
                    lblDMXValue.ForeColor = Color.White;
                    lblDMXValue.TextAlign = ContentAlignment.TopRight;
                    lblDMXValue.Width = 21;
                    lblDMXValue.Height = 10;
                    lblDMXValue.Font = new Font(lblDMXValue.Font.FontFamily, 6.35F);
                    lblDMXValue.Left = 30;
                    // This places the value label at y 2, one pixel below the address label.
                    lblDMXValue.Top = lblDMXAddress.Top + 1;
                    lblDMXValue.Margin = p;
                    lblDMXValue.Padding = p;
                    lblDMXValue.Click += new System.EventHandler(handleParent);
                    this.Controls.Add(lblDMXValue);

                    lblDMXValueBar = new Label();
                    lblDMXValueBar.BackColor = Color.White;
                    lblDMXValueBar.ForeColor = Color.White;
                    lblDMXValueBar.Width = 3;
                    lblDMXValueBar.Height = 0;
                    // The bar sits just left of the value label: 30 − 3 = 27.
                    lblDMXValueBar.Left = lblDMXValue.Left - lblDMXValueBar.Width;
                    lblDMXValueBar.Top = lblDMXValue.Top + lblDMXValue.Height - lblDMXValueBar.Height;
                    lblDMXValueBar.Padding = p;
                    lblDMXValueBar.Margin = p;
                    lblDMXValueBar.Click += new System.EventHandler(handleParent);
                    this.Controls.Add(lblDMXValueBar);
                }
                lblDMXValue.Text = iDMXValue.ToString();
                if (iDMXValue > 0)
                {
                    // Integer scaling to the 10-pixel label height. For example, 128 gives
                    // 1280/255 = 5 pixels and 255 gives 10 pixels, while 1–25 round down to 0, so
                    // the bar stays invisible.
                    lblDMXValueBar.Height = iDMXValue * lblDMXValue.Height / 255;
                    // Top is recomputed after each height change so the bar grows upward from a
                    // fixed bottom edge.
                    lblDMXValueBar.Top = lblDMXValue.Top + lblDMXValue.Height - lblDMXValueBar.Height;
                }
                else
                {
                    lblDMXValueBar.Height = 0;
                    lblDMXValueBar.Top = lblDMXValue.Top + lblDMXValue.Height - lblDMXValueBar.Height;
                }
            }
        }

        /// <summary>
        /// This is set-only and throws NullReferenceException if DMXValue has never been set,
        /// because the bar does not exist yet.
        /// </summary>
        public Color DMXColorBar
        {
            set
            {
                lblDMXValueBar.BackColor = value;
                lblDMXValueBar.ForeColor = value;
            }
        }

        public string PersonalName
        {
            get
            {
                return sPersonalName;
            }
            set
            {
                sPersonalName = value;
                if (lblPersonalName == null)
                {
                    lblPersonalName = new Label();
                    Padding p = new Padding(0);
                    lblPersonalName.Font = new Font(lblPersonalName.Font.FontFamily, 6.35F);
                    lblPersonalName.ForeColor = Color.White;
                    lblPersonalName.Width = 50;
                    // This reads lblDMXValue, so setting PersonalName before DMXValue throws.
                    lblPersonalName.Height = lblDMXValue.Height;
                    lblPersonalName.Left = 1;
                    // The name line sits below the address label at y 14 (1 + 12 + 1), spanning
                    // almost the full width.
                    lblPersonalName.Top = lblDMXAddress.Top + lblDMXAddress.Height + 1;
                    lblPersonalName.Padding = p;
                    lblPersonalName.Margin = p;
                    lblPersonalName.TextAlign = ContentAlignment.MiddleCenter;
                    lblPersonalName.Click += new System.EventHandler(handleParent);
                    this.Controls.Add(lblPersonalName);
                }
                lblPersonalName.Text = sPersonalName;
            }
        }

        public int iFrameEdit { get; set; }

        /// <summary>
        /// InitializeComponent runs last and sets BackColor to ControlDark, so the Gray set here
        /// does not survive. It also fixes the minimum and maximum size at 52×52.
        /// </summary>
        public dmxBox()
        {
            Type = 'F'; // default to frame type
            TypeReference = -1; // not linked to type

            this.Height = 52;
            this.Width = this.Height;
            this.BackColor = Color.Gray;
            Padding p = new Padding(0);
            this.Margin = p;
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            lblDMXAddress = new Label();
            lblDMXAddress.Font = new Font(lblDMXAddress.Font.FontFamily, 6.7F, FontStyle.Bold);
            lblDMXAddress.TextAlign = ContentAlignment.TopLeft;
            lblDMXAddress.ForeColor = Color.White;
            lblDMXAddress.Width = 26;
            lblDMXAddress.Height = 12;
            lblDMXAddress.Left = 1;
            lblDMXAddress.Top = 1;
            lblDMXAddress.Padding = p;
            lblDMXAddress.Margin = p;
            lblDMXAddress.Click += new System.EventHandler(handleParent);
            this.Controls.Add(lblDMXAddress);

            InitializeComponent();
        }

        /// <summary>
        /// The sender is a child label, so its Parent is this box. Reflection calls the protected
        /// OnClick on it, because that method cannot be called directly from an event handler on
        /// another object. Instance | NonPublic without DeclaredOnly also finds the OnClick
        /// inherited from Control.
        /// </summary>
        private void handleParent(Object sender, EventArgs e)
        {
            Control control = ((Control)sender).Parent;
            // get the type of the control.
            Type type = control.GetType();

            // get the OnClick method - NonPublic access means we take methods as protected
            MethodInfo info = type.GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
            // call it on the object
            info.Invoke(control, new object[] { e });
        }
    }
}
