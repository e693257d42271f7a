using System.Drawing;
using System.Windows.Forms;

namespace CylaVio
{
    /// <summary>
    /// The backdrop behind the overlay: it covers the virtual screen and draws the selection as a
    /// dashed outline. Its background colour is its transparency key.
    /// </summary>
    public partial class FormBack : Form
    {
        public FormBack()
        {
            InitializeComponent();
            FormM.FORMB(this);
        }

        /// <summary>
        /// Raises the backdrop, then the overlay and the dock above it again: where its background
        /// is neither see-through nor click-through, as under Mono, it would otherwise hide them
        /// and take their clicks.
        /// </summary>
        public new void BringToFront()
        {
            base.BringToFront();
            FormM.FF.BringToFront();
            if (FormM.FD != null)
            {
                FormM.FD.BringToFront();
            }
        }

        private void FormBack_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Global.sc, 2))
            {
                pen.DashPattern = Global.dashValues;
                e.Graphics.DrawRectangle(pen, Global.selection_rectangle);
            }
        }
    }
}
