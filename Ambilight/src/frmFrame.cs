using System;
using System.Windows.Forms;

namespace Ambilight
{
    /// <summary>
    /// Edits one frame: its name, DMX channels, dimmer, corners as percentages of the screen and
    /// colour balance. OK and Cancel close it with their DialogResult; the caller reads the controls.
    /// </summary>
    public partial class frmFrame : Form
    {
        public frmFrame()
        {
            InitializeComponent();
        }
    }
}
