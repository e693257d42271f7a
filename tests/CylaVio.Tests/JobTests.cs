/*
 * Tests each user-facing job of the screen-capture program through a FormMain built as at
 * start-up, reading the shared static state in FormM and Global afterwards. Each test gets a fresh
 * main window from the constructor, and Dispose clears the forms and selection state so the next
 * test starts clean. Most mouse input is fed straight into the overlay's picture box through
 * reflection. The move test instead sends real pointer events through xdotool, because there the
 * stacking of windows matters. The save test answers the modal file dialog from a timer while the
 * dialog runs.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CylaVio.Properties;
using Xunit;

namespace CylaVio.Tests
{
    /// <summary>
    /// One test for each job the program offers, each through a main window started as
    /// Program.Main starts it. Mouse events reach the overlay's own handlers, with the pointer at
    /// the same screen position, as X delivers them.
    /// </summary>
    public class JobTests : IDisposable
    {
        private readonly FormMain main;

        public JobTests()
        {
            // The constructor registers itself and the backdrop, overlay and console in FormM, so
            // every test can reach them there.
            main = new FormMain();
            main.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            // Global and FormM are static and outlive each test instance, so whatever this test
            // left behind must be disposed or reset here. FD is cleared because no later
            // constructor replaces it, and a stale value would point at this test's disposed dock.
            foreach (Form f in new Form[] { FormM.FF, FormM.FB, FormM.FD, FormM.FC, main })
            {
                if (f != null) f.Dispose();
            }
            FormM.FD = null;
            Global.selectionMode = null;
            Global.selectionStatus = "ss";
        }

        private static void Mouse(string what, MouseButtons button, int x, int y)
        {
            // The cursor is moved too, so handlers that read Cursor.Position see the same screen
            // point as the event. Client coordinates are screen coordinates less the overlay's
            // origin.
            Cursor.Position = new Point(x, y);
            var args = new MouseEventArgs(button, 1, x - FormM.FF.Left, y - FormM.FF.Top, 0);
            // OnMouseDown, OnMouseMove and OnMouseUp are protected on Control; invoking them
            // raises the picture box's own Mouse events as real input would.
            typeof(Control).GetMethod("OnMouse" + what, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(FormM.FF.PB1, new object[] { args });
        }

        /// <summary>Press at the first point, move through the others, release at the last.</summary>
        private static void Drag(MouseButtons button, params int[] xy)
        {
            Mouse("Down", button, xy[0], xy[1]);
            // The coordinates are read as pairs, so an odd count makes xy[i + 1] run past the end.
            // With a single pair the loop is skipped and the press and release fall on the same
            // point.
            for (int i = 2; i < xy.Length; i += 2)
            {
                Mouse("Move", button, xy[i], xy[i + 1]);
            }
            Mouse("Up", button, xy[xy.Length - 2], xy[xy.Length - 1]);
            Application.DoEvents();
        }

        private static Bitmap Draw(Control c)
        {
            // Renders the control off screen, so the result does not depend on what covers it;
            // callers dispose the bitmap.
            var bmp = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(bmp, new Rectangle(Point.Empty, c.Size));
            return bmp;
        }

        private void MakeRegion(int x1, int y1, int x2, int y2)
        {
            main.buttonRegion.PerformClick();
            // The press lands one pixel before the start point, and the first move anchors the
            // drag at x1,y1, so the region starts exactly there.
            Drag(MouseButtons.Left, x1 - 1, y1 - 1, x1, y1, x2, y2);
        }

        [Fact]
        public void Start_ShowsStatusPreviewAndRegistersForms()
        {
            Assert.True(main.Visible);
            Assert.Same(main, FormM.FM);
            Assert.NotNull(FormM.FF);
            Assert.NotNull(FormM.FB);
            Assert.NotNull(FormM.FC);
            Assert.False(FormM.FF.Visible || FormM.FB.Visible || FormM.FC.Visible);
            Assert.Equal("Ready", Global.status);
            Assert.NotNull(main.pbHelp.BackgroundImage);
            Assert.Equal(ImageLayout.Stretch, main.pbHelp.BackgroundImageLayout);
            using (Bitmap panel = Draw(main.panelStatus))
            {
                // Status text is drawn in black, left-aligned and centred on the 24-pixel panel,
                // so some dark pixel must lie in the first 60 columns of row 12.
                Assert.Contains(Enumerable.Range(0, 60), x => panel.GetPixel(x, 12).GetBrightness() < 0.3);
            }
        }

        [Fact]
        public void ScreenshotSelection_LeftDragDrawsRightDragMovesBackdropPaints()
        {
            main.buttonSS.PerformClick();
            Assert.Equal("ss", Global.selectionMode);
            Assert.True(FormM.FF.Visible && FormM.FB.Visible);
            Assert.Equal(SystemInformation.VirtualScreen, FormM.FF.Bounds);

            // The first move of each drag anchors it; 49x30 is stored as 50x30.
            Drag(MouseButtons.Left, 100, 100, 101, 101, 150, 131);
            Assert.Equal(new Rectangle(101, 101, 50, 30), Global.selection_rectangle);
            Drag(MouseButtons.Left, 300, 300, 301, 301, 351, 331);
            Assert.Equal(new Rectangle(301, 301, 50, 30), Global.selection_rectangle);
            // A right drag moves the selection by the pointer's travel from the anchor, 321,311 to
            // 221,161, which is -100,-150: 301,301 becomes 201,151.
            Drag(MouseButtons.Right, 320, 310, 321, 311, 221, 161);
            Assert.Equal(new Rectangle(201, 151, 50, 30), Global.selection_rectangle);
            Assert.Equal("ss", Global.selectionStatus);

            using (Bitmap back = Draw(FormM.FB))
            {
                // The outline is dashed, so only some pixels along the top edge have the selection
                // colour; 20 rows lower the inside must have none.
                Assert.Contains(Enumerable.Range(201, 50), x => back.GetPixel(x, 151).ToArgb() == Global.sc.ToArgb());
                Assert.DoesNotContain(Enumerable.Range(205, 40), x => back.GetPixel(x, 171).ToArgb() == Global.sc.ToArgb());
            }
        }

        [Fact]
        public void RegionSelection_DragOrClickMakesRegionAndShowsDock()
        {
            MakeRegion(301, 301, 401, 361);
            Assert.Equal("made", Global.selectionStatus);
            Assert.Equal(new Rectangle(301, 301, 100, 60), Global.selection_rectangle);
            // The overlay shrinks to the region grown by the padding on every side: 301 - 15 = 286
            // and 100 + 30 = 130. The dock sits at the region's bottom plus the same padding, 361
            // + 15 = 376.
            Assert.Equal(new Rectangle(286, 286, 130, 90), FormM.FF.Bounds);
            Assert.True(FormM.FD.Visible);
            Assert.Equal(new Point(301, 376), FormM.FD.Location);

            main.buttonRegion.PerformClick();
            Assert.Equal("new", Global.selectionStatus);
            Assert.Equal(SystemInformation.VirtualScreen, FormM.FF.Bounds);
            // A click without travel still makes a region, 40 by 40 from the click point; the dock
            // lands at 440 + 15 = 455.
            Drag(MouseButtons.Left, 500, 400, 500, 400);
            Assert.Equal(new Rectangle(500, 400, 40, 40), Global.selection_rectangle);
            Assert.Equal(new Rectangle(485, 385, 70, 70), FormM.FF.Bounds);
            Assert.Equal(new Point(500, 455), FormM.FD.Location);
        }

        /// <summary>Real pointer input through the X server, so the windows' stacking counts.</summary>
        private static void X(params string[] commands)
        {
            foreach (string command in commands)
            {
                // Messages are pumped while xdotool runs, so the forms can handle the input it
                // generates.
                using (Process xdotool = Process.Start("xdotool", command))
                {
                    while (!xdotool.HasExited) Application.DoEvents();
                }
                // About 100 ms of further pumping lets the events that follow the command arrive
                // before the next one.
                for (int i = 0; i < 10; i++)
                {
                    Thread.Sleep(10);
                    Application.DoEvents();
                }
            }
        }

        [Fact]
        public void MoveRegion_FollowsPointerStaysOnScreenDockFollows()
        {
            MakeRegion(301, 301, 401, 361);
            X("mousemove 350 330", "mousedown 1", "mousemove 352 332", "mousemove 452 382", "mouseup 1");
            // The region moves by the pointer's offset from the press, 452 - 350 = 102 and 382 -
            // 330 = 52, so 301,301 becomes 403,353; the dock follows at 353 + 60 + 15 = 428.
            Assert.Equal(new Rectangle(403, 353, 100, 60), Global.selection_rectangle);
            Assert.Equal(new Rectangle(388, 338, 130, 90), FormM.FF.Bounds);
            Assert.Equal(new Point(403, 428), FormM.FD.Location);

            // The first press raised the backdrop; a second drag must still reach the overlay. The
            // region stops at the screen's edge.
            Rectangle screen = SystemInformation.VirtualScreen;
            // This press starts where the last drag released, at 452,382, so the 1-pixel step
            // gives y = 354. The far move is clamped, so the right edge stops at screen.Right.
            X("mousedown 1", "mousemove 453 383", "mousemove " + (screen.Right - 1) + " 383", "mouseup 1");
            Assert.Equal(new Rectangle(screen.Right - 100, 354, 100, 60), Global.selection_rectangle);
        }

        [Fact]
        public void ResizeRegion_CornerFollowsOppositeEdgesStay()
        {
            MakeRegion(301, 301, 401, 361);
            // Dragging the top-left corner moves only the left and top edges: 401 - 281 = 120 wide
            // and 361 - 291 = 70 high.
            Drag(MouseButtons.Left, 301, 301, 300, 300, 281, 291);
            Assert.Equal(new Rectangle(281, 291, 120, 70), Global.selection_rectangle);
            Assert.Equal(new Rectangle(266, 276, 150, 100), FormM.FF.Bounds);

            // The bottom-right corner follows the pointer to 431,401 while the left and top stay
            // at 281,291, giving 150 by 110.
            Drag(MouseButtons.Left, 401, 361, 402, 362, 431, 401);
            Assert.Equal(new Rectangle(281, 291, 150, 110), Global.selection_rectangle);
        }

        [Fact]
        public void FullscreenMode_TogglesModeTextAndSelection()
        {
            Assert.Equal("Fullscreen", main.buttonFull.Text);
            Global.selection_rectangle = new Rectangle(10, 10, 40, 40);
            main.buttonFull.PerformClick();
            Assert.Equal("full", Global.selectionMode);
            Assert.Equal("Region", main.buttonFull.Text);
            Assert.Equal(SystemInformation.VirtualScreen, Global.selection_rectangle);
            main.buttonFull.PerformClick();
            Assert.Equal("region", Global.selectionMode);
            Assert.Equal("Fullscreen", main.buttonFull.Text);
            Assert.Equal(new Rectangle(10, 10, 40, 40), Global.selection_rectangle);

            main.buttonFull.PerformClick();
            // Region sets the mode back to "region" and its ShowSelection refreshes the button
            // text.
            main.buttonRegion.PerformClick();
            Assert.Equal("Fullscreen", main.buttonFull.Text);
        }

        [Fact]
        public void Capture_EnterDockAndMainButtonTakeTheScreensPixels()
        {
            Color red = Color.FromArgb(200, 30, 30);
            // A solid red borderless window gives the capture a known colour to find under the
            // selection.
            using (var target = new Form { FormBorderStyle = FormBorderStyle.None, BackColor = red, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(600, 300, 200, 150) })
            {
                target.Show();
                Application.DoEvents();
                Action[] ways =
                {
                    () => FormM.FF.FormFront_KeyDown(FormM.FF, new KeyEventArgs(Keys.Enter)),
                    () => FormM.FD.buttonCapture.PerformClick(),
                    () => main.buttonCapture.PerformClick(),
                };
                foreach (Action capture in ways)
                {
                    // Each capture hides the overlay, backdrop and dock, so a new region is made
                    // for every way in. new_Img is cleared so a picture from an earlier pass
                    // cannot satisfy the checks.
                    MakeRegion(620, 320, 720, 400);
                    Global.new_Img = null;
                    capture();
                    Assert.False(FormM.FF.Visible || FormM.FB.Visible || FormM.FD.Visible);
                    var img = (Bitmap)Global.new_Img;
                    // The 100 by 80 region yields a 98 by 78 image; both corner pixels are red, so
                    // the image lies within the target.
                    Assert.Equal(new Size(98, 78), img.Size);
                    Assert.Equal(red.ToArgb(), img.GetPixel(0, 0).ToArgb());
                    Assert.Equal(red.ToArgb(), img.GetPixel(97, 77).ToArgb());
                    Assert.Same(Global.new_Img, main.pbHelp.BackgroundImage);
                    Assert.Equal("Captured 98x78", Global.status);
                }
                // CaptureSelection logs the region's X and Y plus one, 620 + 1 = 621 and 320 + 1 =
                // 321.
                Assert.EndsWith("Captured 98x78 at 621,321\n", FormM.FC.richTextBox1.Text);
                Global.previewShow = false;
                Global.previewShow = true;
                Assert.Same(Global.new_Img, main.pbHelp.BackgroundImage);
            }
        }

        [Fact]
        public void EndSelection_EscapeOrDockCloseHidesEverything()
        {
            MakeRegion(301, 301, 401, 361);
            FormM.FF.FormFront_KeyDown(FormM.FF, new KeyEventArgs(Keys.Escape));
            Assert.False(FormM.FF.Visible || FormM.FB.Visible);
            Assert.True(FormM.FD.IsDisposed);
            Assert.Equal("ss", Global.selectionStatus);

            MakeRegion(301, 301, 401, 361);
            FormM.FD.buttonClose.PerformClick();
            Assert.False(FormM.FF.Visible || FormM.FB.Visible);
            Assert.True(FormM.FD.IsDisposed);
            Assert.Equal("ss", Global.selectionStatus);
        }

        /// <summary>
        /// Answers the save dialog that opens next: picks the filter and the name and presses
        /// Save, or Cancel where name is null. Returns whether a dialog was seen.
        /// </summary>
        private static bool AnswerSaveDialog(Action open, int filterIndex, string name)
        {
            bool seen = false;
            // ShowDialog runs its own message loop, so this Windows Forms timer still ticks while
            // the dialog is open.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The search relies on the save dialog being a Form listed in
                // Application.OpenForms, with its controls reachable through Controls.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                timer.Stop();
                seen = true;
                var controls = All(dialog).ToList();
                var types = controls.OfType<ComboBox>().First(c => c.Items.Count == 4);
                // The combo box with four entries is taken as the file-type list; filterIndex
                // counts from 1, like FileDialog.FilterIndex.
                types.SelectedIndex = filterIndex - 1;
                controls.OfType<ComboBox>().First(c => c != types && c.Visible).Text = name;
                controls.OfType<Button>().First(b => b.Text == (name == null ? "Cancel" : "Save")).PerformClick();
            };
            timer.Start();
            // When open returns without a modal form appearing, the timer never finds one and seen
            // stays false.
            open();
            timer.Dispose();
            return seen;
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        [Fact]
        public void Save_WritesEachFilterFormatAndNothingOtherwise()
        {
            string dir = Path.Combine(Path.GetTempPath(), "cylavio-save-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Global.new_Img = null;
            // With no image, Save must open no dialog at all.
            Assert.False(AnswerSaveDialog(() => main.buttonSave.PerformClick(), 1, Path.Combine(dir, "none.jpg")));

            Global.new_Img = new Bitmap(30, 20);
            ImageFormat[] formats = { ImageFormat.Jpeg, ImageFormat.Bmp, ImageFormat.Gif, ImageFormat.Png };
            for (int i = 0; i < formats.Length; i++)
            {
                // Format i is chosen as filter i + 1. The name comes from ImageFormat.ToString,
                // such as "jpeg", and the Guid check proves the file content, not just its name,
                // matches.
                string file = Path.Combine(dir, "capture." + formats[i].ToString().ToLower());
                Assert.True(AnswerSaveDialog(() => main.buttonSave.PerformClick(), i + 1, file));
                using (Image saved = Image.FromFile(file))
                {
                    Assert.Equal(formats[i].Guid, saved.RawFormat.Guid);
                    Assert.Equal(new Size(30, 20), saved.Size);
                }
            }
            Assert.True(AnswerSaveDialog(() => main.buttonSave.PerformClick(), 4, null));
            // Four formats saved once each and the cancelled dialog wrote nothing.
            Assert.Equal(4, Directory.GetFiles(dir).Length);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void Console_LinesFromAnyThreadLandAndClosingHides()
        {
            main.buttonConsole.PerformClick();
            Assert.True(FormM.FC.Visible);
            FConsole.Write("from the UI thread");
            var other = new Thread(() => FConsole.Write("from another thread"));
            other.Start();
            // Messages are pumped instead of a plain Join, so a write from the other thread that
            // must wait on the UI thread can still finish.
            while (other.IsAlive)
            {
                Application.DoEvents();
            }
            FormM.FC.Close();
            Assert.False(FormM.FC.Visible);
            // Closing by the user only hides the console, so the later write still reaches its
            // text box.
            Assert.False(FormM.FC.IsDisposed);
            FConsole.Write("while hidden");
            Assert.Equal("from the UI thread\nfrom another thread\nwhile hidden\n", FormM.FC.richTextBox1.Text);
        }

        [Fact]
        public void Settings_ExistWithPlainDefaults()
        {
            Assert.True(Settings.Default.Preview);
            Assert.False(Options.tempAudio || Options.tempMic || Options.tempAutoSave || Options.tempAutoHideReg || Options.tempAutoHideFull || Options.tempAutoHideDockFull);
            Assert.Equal(0, Options.tempQuality);
            Assert.Equal("", Options.tempFormat + Options.tempFolder + Options.tempFilename + Settings.Default.FolderCap);
        }

        [Fact]
        public void RefreshDock_GoesAboveWhereNoRoomBelow()
        {
            // The constructor registers the new dock as FormM.FD, which RefreshDock places.
            new FormDock();
            Rectangle screen = SystemInformation.VirtualScreen;
            // The region's bottom is 10 pixels above the screen's, so the padding and the dock's
            // height would overflow below and the dock must go above.
            var low = new Rectangle(100, screen.Bottom - 50, 100, 40);
            main.RefreshDock(low);
            Assert.Equal(new Point(100, low.Top - Global.region_padding - FormM.FD.Height), FormM.FD.Location);
        }
    }
}
