using System;
using System.Windows.Forms;

namespace CylaVio
{
    /// <summary>
    /// The small window beside a made region with its two actions, Capture and Close.
    /// </summary>
    public partial class FormDock : Form
    {
        public FormDock()
        {
            InitializeComponent();
            FormM.FORMD(this);
        }

        private void buttonCapture_Click(object sender, EventArgs e)
        {
            FormM.FM.CaptureSelection();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            FormM.FM.EndSelection();
        }
    }
}
