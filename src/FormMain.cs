using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace CylaVio
{
    /// <summary>
    /// The main window: starts selections, switches the mode, captures, saves and shows the
    /// console. The overlay forms call back into it while a selection is drawn.
    /// </summary>
    public partial class FormMain : Form
    {
        public FormMain()
        {
            InitializeComponent();
            FormM.FORMM(this);

            // Created hidden; the selection buttons show them.
            new FormBack();
            new FormFront();
            new FormConsole();

            ShowModeText();
            Global.status = "Ready";
        }

        private void panelStatus_Paint(object sender, PaintEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, Global.status, panelStatus.Font, panelStatus.ClientRectangle, Color.Black, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }

        private void buttonSS_Click(object sender, EventArgs e)
        {
            Global.selectionMode = "ss";
            Global.selectionStatus = "ss";
            ShowSelection();
        }

        private void buttonRegion_Click(object sender, EventArgs e)
        {
            Global.selectionMode = "region";
            Global.selectionStatus = "new";
            ShowSelection();
        }

        /// <summary>
        /// Closes a dock left from an earlier region and lays the backdrop, then the overlay, over
        /// the virtual screen, so the overlay's mouse coordinates are screen coordinates.
        /// </summary>
        private void ShowSelection()
        {
            if (FormM.FD != null)
            {
                FormM.FD.Close();
            }
            FormM.FB.Bounds = SystemInformation.VirtualScreen;
            FormM.FB.Show();
            FormM.FF.Bounds = SystemInformation.VirtualScreen;
            FormM.FF.Show();
            FormM.FF.Activate();
            ShowModeText();
        }

        /// <summary>
        /// The mode button names the mode it switches to; Global.modeText derives it from the mode.
        /// </summary>
        private void ShowModeText()
        {
            Global.modeText = "";
            buttonFull.Text = Global.modeText;
        }

        /// <summary>
        /// Switches between region and fullscreen; the region is kept while fullscreen is on.
        /// </summary>
        private void buttonFull_Click(object sender, EventArgs e)
        {
            if (Global.selectionMode == "full")
            {
                Global.selectionMode = "region";
                Global.selection_rectangle = Global.selection_rectangle_saved;
            }
            else
            {
                Global.selection_rectangle_saved = Global.selection_rectangle;
                Global.selectionMode = "full";
                Global.selection_rectangle = SystemInformation.VirtualScreen;
            }
            ShowModeText();
            FormM.FB.Invalidate();
        }

        private void buttonCapture_Click(object sender, EventArgs e)
        {
            CaptureSelection();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            Global.save_image();
        }

        private void buttonConsole_Click(object sender, EventArgs e)
        {
            FormM.FC.Show();
            FormM.FC.BringToFront();
        }

        /// <summary>
        /// Keys forwarded by the overlay: Enter captures the selection, Escape ends it.
        /// </summary>
        public void KeyDownArguments(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                CaptureSelection();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                EndSelection();
            }
        }

        /// <summary>
        /// Hides the overlay, the backdrop and the dock and lets the screen repaint, so none of
        /// them is in the picture, then copies the selection's pixels.
        /// </summary>
        public void CaptureSelection()
        {
            FormM.FF.Hide();
            FormM.FB.Hide();
            if (FormM.FD != null)
            {
                FormM.FD.Hide();
            }
            Application.DoEvents();
            Thread.Sleep(200);
            Application.DoEvents();

            FormM.FF.crop_image();
            if (Global.new_Img == null)
            {
                return;
            }
            Rectangle r = Global.selection_rectangle;
            Global.status = "Captured " + Global.new_Img.Width + "x" + Global.new_Img.Height;
            FConsole.Write(Global.status + " at " + (r.X + 1) + "," + (r.Y + 1));
        }

        /// <summary>
        /// Hides the overlay and the backdrop, closes the dock and gets ready for a new selection.
        /// </summary>
        public void EndSelection()
        {
            FormM.FF.Hide();
            FormM.FB.Hide();
            if (FormM.FD != null)
            {
                FormM.FD.Close();
            }
            Global.selectionStatus = "ss";
        }

        /// <summary>
        /// Repaints the backdrop where the old and the new rectangle lie, each grown by the
        /// padding, or all of it when changed is true.
        /// </summary>
        public void RefreshIPB(Rectangle oldRect, Rectangle newRect, bool changed)
        {
            if (changed)
            {
                FormM.FB.Invalidate();
                return;
            }
            oldRect.Inflate(Global.region_padding, Global.region_padding);
            newRect.Inflate(Global.region_padding, Global.region_padding);
            FormM.FB.Invalidate(oldRect);
            FormM.FB.Invalidate(newRect);
        }

        /// <summary>
        /// Places the dock just below the region, or just above it where there is no room below.
        /// </summary>
        public void RefreshDock(Rectangle r)
        {
            int y = r.Bottom + Global.region_padding;
            if (y + FormM.FD.Height > SystemInformation.VirtualScreen.Bottom)
            {
                y = r.Top - Global.region_padding - FormM.FD.Height;
            }
            FormM.FD.Location = new Point(r.X, y);
        }
    }
}
