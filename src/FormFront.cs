/*
 * Turns a nearly invisible, always-on-top, borderless window into the surface on which the user
 * draws, moves and resizes a screen selection, and copies the screen pixels inside it. The mouse
 * work is done in PB1's handlers, which read and write the shared Global.selection_rectangle and
 * follow the state held in Global.selectionStatus and Global.selectionMode ("new", "ss", "made",
 * "region"), handing the old and new rectangles to FormM.FM.RefreshIPB and the new one to
 * RefreshDock after each change. Releasing the left button on a new region shrinks the form to the
 * selection plus Global.region_padding on every side and marks it "made". From then on a press on
 * a corner arms a resize, the next move stretches the form over the whole virtual screen, and
 * release shrinks it back. crop_image captures the screen inside the selection's one-pixel border
 * into the clipboard and Global.new_Img.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using CylaVio.Properties;


namespace CylaVio
{
    public partial class FormFront : Form
    {
        #region variables
        private FormMain parent;
        /// <summary>
        /// True from a mouse-down on a corner handle until the left button is released; while true,
        /// resizeCheck keeps the form stretched over the virtual screen and measures handles in
        /// screen space.
        /// </summary>
        public bool resize_working = false;
        /// <summary>
        /// Set on the first move of a left drag so the anchor point is recorded once per drag;
        /// cleared on left mouse up.
        /// </summary>
        private bool selection_started = false;
        public bool left_mouse_is_down = false;
        /// <summary>
        /// Fixed corner of a drawn selection; the rectangle spans from here to the current cursor
        /// in any direction.
        /// </summary>
        private Point rectangle_start_point;
        public static Size DockSize;
        /// <summary>
        /// Selection as it was when the resize was armed; A, B, C and D in resizeCheck are measured
        /// from it, so the edges opposite the dragged corner stay put.
        /// </summary>
        private Rectangle savedResizedRectangle;
        /// <summary>
        /// Previous selection, passed to RefreshIPB together with the new one on each change.
        /// </summary>
        private Rectangle saved_rectangle;
        private bool right_mouse_down = false;
        /// <summary>
        /// These two flags are true until the first move event of a drag has taken its offset;
        /// mouse up sets them back to true so the next drag takes a fresh one.
        /// </summary>
        private bool left_click_start = true;
        private bool right_click_start = true;
        /// <summary>
        /// Compared with saved_mouse_pointUP to tell a plain click from a drag.
        /// </summary>
        private Point saved_mouse_pointDOWN;
        private Point saved_mouse_pointUP;
        /// <summary>
        /// Selection location minus the screen cursor position at the press; adding the current
        /// Cursor.Position gives the moved location.
        /// </summary>
        private Point saved_loc_after_rClick_start;
        #endregion

        #region upon loading 
        public FormFront()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            FormM.FORMF(this);

          

            // Reading this.Handle creates the window if needed; the current extended style is
            // read, the composited bit is ORed in and written back, so styles already set stay in
            // place.
            int ex = NativeWinAPI.GetWindowLong(this.Handle, NativeWinAPI.GWL_EXSTYLE);
            ex |= NativeWinAPI.WS_EX_COMPOSITED;
            NativeWinAPI.SetWindowLong(this.Handle, NativeWinAPI.GWL_EXSTYLE, ex);


            // PB1 has no docking, so its size is copied from the form here and again in
            // FormFront_SizeChanged to keep it catching mouse input over the whole form.
            PB1.Size = this.Size;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // ORs an extra extended style bit into the parameters used when the window handle
                // is created, on top of whatever the base form requests.
                createParams.ExStyle |= 0x80;
                return createParams;
            }
        }

        /// <summary>
        /// The user32 calls that read and set the overlay's extended window style.
        /// </summary>
        internal static class NativeWinAPI
        {
            /// <summary>
            /// Index for the extended window style in the Win32 GetWindowLong/SetWindowLong calls.
            /// </summary>
            internal static readonly int GWL_EXSTYLE = -20;
            internal static readonly int WS_EX_COMPOSITED = 0x02000000;

            [DllImport("user32", EntryPoint = "SetWindowLong")]
            internal static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

            [DllImport("user32", EntryPoint = "GetWindowLong")]
            internal static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        }

        #endregion

        
        #region Form mouse controls
        private void FormFront_MouseDown(object sender, MouseEventArgs e)
        {

                
        }
      
        #endregion





        #region Image Manipulation methods

        /// <summary>
        /// Captures the screen pixels inside the selection, excluding its one-pixel frame, into the
        /// clipboard, Global.new_Img and Global.new_bm_small, and shows the image on pbHelp when
        /// the Preview setting is on.
        /// </summary>
        public void crop_image()
        {
            Rectangle ir = Global.selection_rectangle;

            // Selections smaller than 6x6 are ignored; nothing is copied and Global.coppied is
            // left as it was.
            if (ir.Width >= 6 && ir.Height >= 6)
            {
                // The bitmap is two pixels smaller in each direction so the frame is left out; a
                // 100x50 selection at (10,20) gives a 98x48 bitmap copied from screen point
                // (11,21).
                Bitmap oBitmap = new Bitmap(ir.Width - 2, ir.Height - 2, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

                Graphics oGraphics = Graphics.FromImage(oBitmap);
                oGraphics.CopyFromScreen(ir.Left + 1, ir.Top + 1, 0, 0, oBitmap.Size, CopyPixelOperation.SourceCopy);
           
                // new_Img is its own Bitmap, so it stays valid after oBitmap is disposed below.
                Global.new_Img = new Bitmap(oBitmap);

                // The clipboard gets the captured bitmap before oBitmap is disposed further down.
                Clipboard.SetImage(oBitmap);

               
                
                Global.coppied = true;

               

                // A second independent full-size copy, not a scaled one.
                Global.new_bm_small = new Bitmap(Global.new_Img);
                if (Settings.Default.Preview)
                {
                    Global.previewShow = true;
                    FormM.FM.pbHelp.BackgroundImageLayout = ImageLayout.Zoom;
                    FormM.FM.pbHelp.BackgroundImage = Global.new_Img;
                    FormM.FM.pbHelp.Invalidate();
                }

                FormM.FM.pbHelp.Invalidate();
                oGraphics.Dispose();
                oBitmap.Dispose();
                FormM.FB.Invalidate();
            }
        }




        #region Save methods

        /// <summary>
        /// Stretches the image to exactly the given size, ignoring its aspect ratio.
        /// </summary>
        public Image resizeImage(Image imgToResize, Size size)
        {
            return new Bitmap(imgToResize, size);
        }
        /// <summary>
        /// Fits the image inside maxWidth by maxHeight keeping its aspect ratio, using the smaller
        /// of the two scale factors.
        /// </summary>
        public static Image ScaleImage(Image image, int maxWidth, int maxHeight)
        {
            var ratioX = (double)maxWidth / image.Width;
            var ratioY = (double)maxHeight / image.Height;
            // For a 400x200 image into 100x100: ratioX 0.25, ratioY 0.5, ratio 0.25, giving
            // 100x50. Both ratios above 1 enlarge the image.
            var ratio = Math.Min(ratioX, ratioY);

            var newWidth = (int)(image.Width * ratio);
            var newHeight = (int)(image.Height * ratio);

            var newImage = new Bitmap(newWidth, newHeight);

            var g1 = Graphics.FromImage(newImage);
            g1.DrawImage(image, 0, 0, newWidth, newHeight);
            g1.Dispose();
            return newImage;
        }


        #endregion
        #endregion
        private void timer1_Tick(object sender, EventArgs e)
        {

        }



        #region Paint methods
        private void FormFront_Paint(object sender, PaintEventArgs e)
        {

        }
       
        #endregion

        /// <summary>
        /// Before a selection is made, this only records which button is down and, for the left
        /// one, the press point. On a made region, it first lets resizeCheck arm a resize at a
        /// corner, then stores the move offset for either button.
        /// </summary>
        private void PB1_MouseDown(object sender, MouseEventArgs e)
        {
          
            // States "new" and "ss" mean no region is fixed yet, so a press only begins drawing
            // (left) or moving (right).
            if (Global.selectionStatus == "new" || Global.selectionStatus== "ss")
            {
               
                if (e.Button == MouseButtons.Left)
                {
                    if (Global.selectionStatus == "new" || Global.selectionStatus == "ss")
                    {                        
                        this.left_mouse_is_down = true;
                        saved_mouse_pointDOWN = new Point(e.X, e.Y);
                        return;
                    }
                    else if (Global.selectionMode == "region" && Global.selectionStatus == "made")
                    {
                        this.left_mouse_is_down = true;
                        return;
                    }
                    
                }
                else if (e.Button == MouseButtons.Right)
                {
                    right_mouse_down = true;
                    return;
                }
            }
            else if(Global.selectionStatus=="made" && Global.selectionMode == "region")
            {
                FormM.FB.BringToFront();
                if (e.Button == MouseButtons.Left)
                {
                    // e.X and e.Y are PB1 client coordinates; resizeCheck hit-tests them against
                    // corner squares laid out in the same coordinates.
                    Point loc = new Point(e.X, e.Y);
                    this.resizeCheck(loc, "mousedown");//for resizig border
                }
                if (e.Button == MouseButtons.Right || e.Button == MouseButtons.Left) 
                {
                    if (Global.selectionStatus == "made" && Global.selectionMode == "region")
                    {
                        saved_loc_after_rClick_start = Global.selection_rectangle.Location;//for mvoing border

                        // Uses the screen cursor rather than e; selection at (300,200) and cursor
                        // at (350,260) gives (-50,-60), so a later cursor at (400,300) places the
                        // selection at (350,240).
                        saved_loc_after_rClick_start.Offset(new Point( -System.Windows.Forms.Cursor.Position.X,-System.Windows.Forms.Cursor.Position.Y));
                    }
                    
                    if(e.Button==MouseButtons.Right)
                    {
                        right_mouse_down = true;
                      
                        return;
                    }
                    else if(e.Button==MouseButtons.Left)
                    {                     
                        left_mouse_is_down = true;
                    }
                }
            }
        }
        /// <summary>
        /// Every key press on the overlay is passed on to FormM.FM.KeyDownArguments.
        /// </summary>
        public void FormFront_KeyDown(object sender, KeyEventArgs e)
        {
            FormM.FM.KeyDownArguments(e);
        }

        /// <summary>
        /// Ends a draw, move or resize: clears the button flags and fits the form back around the
        /// selection with Global.region_padding on every side.
        /// </summary>
        private void PB1_MouseUp(object sender, MouseEventArgs e)
        {
            Rectangle r = Global.selection_rectangle;
            int pd = Global.region_padding;
            if (e.Button == MouseButtons.Left)
            {
                left_mouse_is_down = false;
                left_click_start = true;
                selection_started = false;
                saved_mouse_pointUP = new Point(e.X, e.Y);
                if (Global.selectionStatus == "new")
                {
                   
                    // Up and down at the same client point means a click without a drag, which
                    // creates a default selection instead of a zero-size one.
                    if (saved_mouse_pointUP == saved_mouse_pointDOWN)//if click with left mouse button and no drag
                    {
                        // The click point becomes the top-left corner of a 40x40 selection.
                        Global.selection_rectangle = new Rectangle(e.X, e.Y, 40, 40);//create 40x40 rectangle
                        r = Global.selection_rectangle;
                        FormM.FM.RefreshIPB(saved_rectangle, r, false);
                        saved_rectangle = Global.selection_rectangle;
                    }

                }

                if (Global.selectionMode != "ss" && Global.selectionStatus == "new")
                {
                   
                    // With r (100,80,200,150) and pd 5 the form becomes 210x160 at (95,75), so the
                    // corner handles in resizeCheck sit centred on the selection's corners.
                    this.Size = new System.Drawing.Size(r.Width + 2 * pd, r.Height + 2 * pd);

                    this.Location = new Point(r.X - pd, r.Y - pd);


                    // A FormDock is created on every release in this branch; it is shown only when
                    // the region becomes "made", but Refresh is called on it in every case.
                    FormDock fd = new FormDock();                    
                    FormM.FM.RefreshDock(Global.selection_rectangle);

                    // Changing to "made" here moves later presses and moves into the resize and
                    // move branches.
                    if (Global.selectionMode == "region" && Global.selectionStatus == "new")
                    {                        
                        Global.selectionStatus = "made";
                        fd.Show();
                    }

                    fd.Refresh();
                }
                else if(Global.selectionMode=="region"&&Global.selectionStatus=="made")
                {
                    // Ends the resize armed in resizeCheck; the form was stretched over the
                    // virtual screen while resizing and is shrunk back to the padded selection
                    // below.
                    this.resize_working = false;

                    this.Size = new System.Drawing.Size(r.Width + 2 * pd, r.Height + 2 * pd);

                    this.Location = new Point(r.X - pd, r.Y - pd);
                }
               

             

                this.Refresh();
            }
            else if (e.Button == MouseButtons.Right)
            {
                right_mouse_down = false;
                right_click_start = true;

                // After a right-drag move of a made region, the form follows the selection to its
                // new place.
                if (Global.selectionStatus == "made" && Global.selectionMode == "region")
                {

                    this.Size = new System.Drawing.Size(r.Width + pd * 2, r.Height + pd * 2);
                    Point l = new Point(r.X - pd, r.Y - pd);
                    this.Location = l;                     
                }

            }
        }

        /// <summary>
        /// Handles three cases in turn: resizing through a corner handle, drawing a selection with
        /// the left button, or moving one with the right button (state "ss") or either button (made
        /// region). Moving and drawing are skipped whenever the cursor is over a handle.
        /// </summary>
        private void PB1_MouseMove(object sender, MouseEventArgs e)
        {
            Rectangle r = Global.selection_rectangle;
            bool chng = false;

            Point loc = new Point(e.X, e.Y);
            bool moving = false;

            if (Global.selectionMode == "region" && Global.selectionStatus == "made")
            {
                #region resize rect
                // True when the cursor is over a handle, which blocks the drawing and moving
                // branches below for this event.
                moving = this.resizeCheck(loc, "mousemove");
                #endregion
            }
           
            
             #region select
            if (this.left_mouse_is_down && !moving)
            {

                // Drawing happens in "ss" mode or before a region is made; a made region ignores
                // left drags here and is moved further down instead.
                if (Global.selectionMode == "ss" || (Global.selectionStatus != "made"))
                {// if mouse left btn is down

                    // First move of the drag: the anchor is taken at the cursor and chng is set so
                    // RefreshIPB gets the flag for a new selection.
                    if (!this.selection_started)
                    {
                        r = new Rectangle(loc.X, loc.Y, 1, 1);
                        this.rectangle_start_point = new Point(loc.X, loc.Y);
                        this.selection_started = true;
                        chng = true;
                    }

                    if (this.selection_started)
                    {
                        this.saved_rectangle = Global.selection_rectangle;

                        int width = loc.X - this.rectangle_start_point.X;
                        int height = loc.Y - this.rectangle_start_point.Y;

                        // Square root of the square gives the absolute distance, so a drag in any
                        // direction yields a positive width and height.
                        width = Convert.ToInt32(Math.Sqrt(Math.Pow(width, 2)));
                        height = Convert.ToInt32(Math.Sqrt(Math.Pow(height, 2)));

                        Point start = new Point(0, 0);

                        // The top-left corner is picked per quadrant: anchor (200,150) and cursor
                        // (120,180) give dx -80, dy 30, so start is (120,150) with size 80x30.
                        if (loc.X - this.rectangle_start_point.X >= 0 && loc.Y - this.rectangle_start_point.Y >= 0)
                        {
                            start = this.rectangle_start_point;
                        }
                        else if (loc.X - this.rectangle_start_point.X >= 0 && loc.Y - this.rectangle_start_point.Y < 0)
                        {
                            start.X = this.rectangle_start_point.X;
                            start.Y = loc.Y;
                        }
                        else if (loc.X - this.rectangle_start_point.X < 0 && loc.Y - this.rectangle_start_point.Y >= 0)
                        {
                            start.X = loc.X;
                            start.Y = this.rectangle_start_point.Y;
                        }
                        else if (loc.X - this.rectangle_start_point.X < 0 && loc.Y - this.rectangle_start_point.Y < 0)
                        {
                            start = loc;
                        }


                        r = new Rectangle(start.X, start.Y, width, height);

                        Global.selection_rectangle = r;

                        // Passes the previous and new rectangles so both areas can be redrawn.
                        FormM.FM.RefreshIPB(saved_rectangle, r, chng);

                    }
                }
            }
            #endregion
            #region move rect
            else if (this.right_mouse_down && !moving)
            {
                // Right-drag moving without clamping applies only in state "ss"; the first move
                // stores cursor-to-corner offset, later moves place the corner at cursor plus
                // offset.
                if(Global.selectionStatus=="ss")
                {
                    if (this.right_click_start == true)
                    {
                        // Corner at (300,200) and cursor at (320,230) gives offset (-20,-30);
                        // cursor at (400,300) then puts the corner at (380,270).
                        Global.mouse_point_offset = new Point(-1 * (loc.X - Global.selection_rectangle.X), -1 * (loc.Y - Global.selection_rectangle.Y));
                        this.right_click_start = false;
                        chng = true;
                    }



                    if (!this.right_click_start)
                    {
                        this.saved_rectangle = Global.selection_rectangle;

                        Point curr_loc = loc;
                        curr_loc.Offset(Global.mouse_point_offset);
                        r.Location = curr_loc;

                        Rectangle rtemp;
                        rtemp = Global.selection_rectangle;
                        rtemp.Location = curr_loc;
                        Global.selection_rectangle = rtemp;

                        FormM.FM.RefreshIPB(saved_rectangle, r, chng);
                    }
                }


            }
            #endregion
            #region move selection
            // Moves a made region with either button held, unless the cursor is on a handle; the
            // new position comes from saved_loc_after_rClick_start and the screen cursor.
            if (Global.selectionStatus == "made" && Global.selectionMode == "region" && !moving)
            {

                if (e.Button == MouseButtons.Right || e.Button == MouseButtons.Left)
                {
                    // On the first move of a drag one of the start flags is cleared so this block
                    // runs once per drag; the right flag is checked first.
                    if (this.right_click_start == true || this.left_click_start == true)
                    {
                        Global.mouse_point_offset = new Point(-1 * (loc.X - Global.selection_rectangle.X), -1 * (loc.Y - Global.selection_rectangle.Y));
                        if (right_click_start == true)
                        {
                            this.right_click_start = false;
                        }
                        else if (this.left_click_start == true)
                        {
                            this.left_click_start = false;
                        }
                        chng = true;
                    }

                  
                    if (!this.right_click_start || !this.left_click_start)
                    {
                        // Margin kept between the selection and the screen edges; at 0 the
                        // selection may touch them.
                        int safety_zone = 0;
                        
                        Point curr_loc = saved_loc_after_rClick_start;

                        // Adds the screen cursor to the offset stored on mouse down, giving the
                        // new top-left corner.
                        curr_loc.Offset(Cursor.Position);
                        r.Location = curr_loc;

                        // Clamps against VirtualScreen's width measured from 0: with width 1920
                        // and a 200-wide selection, X 1800 becomes 1720.
                        if (r.X < (safety_zone))
                        {
                            //outside left edge of a screen
                            r.Location = new Point(safety_zone, r.Y);//move to inside of left edge a screen
                        }
                        else if (r.X > (SystemInformation.VirtualScreen.Width - safety_zone - r.Width))
                        {
                            //outside right edge of a screen
                            Rectangle scr = SystemInformation.VirtualScreen;
                            r.Location = new Point(scr.Width - safety_zone - r.Width, r.Y);//move to inside right edge of a screen
                        }

                        // Same clamping vertically, against VirtualScreen's height.
                        if (r.Y < (safety_zone))
                        {
                            //above a screen
                            r.Location = new Point(r.X, safety_zone);
                        }
                        else if (r.Y > (SystemInformation.VirtualScreen.Height - safety_zone - r.Height))
                        {
                            //below a screen
                            r.Location = new Point(r.X, SystemInformation.VirtualScreen.Height - safety_zone - r.Height);
                        }                        
                                                
                        Global.selection_rectangle = r;                        

                        FormM.FM.RefreshIPB(saved_rectangle, r, chng);
                        // The dock is refreshed on every step of the move so it follows the
                        // selection.
                        FormM.FM.RefreshDock(Global.selection_rectangle);
                    }
                }

            }
            #endregion
        }
        /// <summary>
        /// Returns true when the cursor is in one of the four corner squares. A mouse-down there
        /// arms a resize and returns at once; while armed, each call stretches the form over the
        /// virtual screen and sets the corner being dragged to the cursor.
        /// </summary>
        private bool resizeCheck(Point cursor, string mouseState)
        {
            bool moving = false;
            int padd = Global.region_padding;
            bool chng = false;

            Rectangle r = Global.selection_rectangle;
           
            Rectangle temp_p1 = new Rectangle(0, 0, 0, 0);
            Rectangle temp_p2 = new Rectangle(0, 0, 0, 0);
            Rectangle temp_p3 = new Rectangle(0, 0, 0, 0);
            Rectangle temp_p4 = new Rectangle(0, 0, 0, 0);
            int A=0; int B=0; int C=0;int D=0;


            
            #region if (!resize_working)
            // Before a resize the form is the selection plus padd on each side, so squares of side
            // 2*padd at the form's corners centre on the selection's corners; with padd 5 and a
            // 210x160 form the bottom-right one is (200,150,10,10).
            if (!resize_working)
            {
                
                temp_p1 = new Rectangle(0, 0, padd * 2, padd * 2);
                temp_p2 = new Rectangle(this.Width - padd * 2, 0, padd * 2, padd * 2);
                temp_p3 = new Rectangle(0, this.Height - padd * 2, padd * 2, padd * 2);
                temp_p4 = new Rectangle(this.Width - padd * 2, this.Height - padd * 2, padd * 2, padd * 2);
            }
            #endregion            
            #region if resize_was working
            else if (resize_working)
            {
                // Puts the form at (0,0) over the whole virtual screen so client coordinates match
                // screen coordinates used by the squares below.
                resizeFrontForm();

              

                // Tripling padd makes each handle 6*padd wide (30 pixels for padd 5), so the
                // cursor stays inside the handle being dragged even when it jumps between events.
                padd = padd * 3;

                temp_p1 = new Rectangle(r.X - padd, r.Y - padd, padd * 2, padd * 2);
                temp_p2 = new Rectangle(r.X + r.Width - padd, r.Y - padd, padd * 2, padd * 2);
                temp_p3 = new Rectangle(r.X - padd, r.Y + r.Height - padd, padd * 2, padd * 2);
                temp_p4 = new Rectangle(r.X + r.Width - padd, r.Y + r.Height - padd, padd * 2, padd * 2);
            }
            #endregion            
            #region for saving
            if (resize_working)
            {
                // A and B are the width and height that keep the right and bottom edges at their
                // saved positions. With saved (100,100,200,150) and the cursor now at X 80, A =
                // 200-(80-100) = 220, so the right edge stays at 300.
                A = savedResizedRectangle.Width - (Cursor.Position.X - savedResizedRectangle.X);
                B = savedResizedRectangle.Height - (Cursor.Position.Y - savedResizedRectangle.Y);
                // C and D keep the left and top edges fixed with the far edge at the cursor: saved
                // (100,100,200,150) and cursor X 350 give C = 200 + (350 - 300) = 250, right edge
                // at 350.
                C = savedResizedRectangle.Width + (Cursor.Position.X - (savedResizedRectangle.Width + savedResizedRectangle.X));
                D = savedResizedRectangle.Height + (Cursor.Position.Y - (savedResizedRectangle.Height + savedResizedRectangle.Y));
            }
            #endregion

            if (temp_p1.Contains(cursor.X, cursor.Y) || temp_p2.Contains(cursor.X, cursor.Y) ||
               temp_p3.Contains(cursor.X, cursor.Y) || temp_p4.Contains(cursor.X, cursor.Y))
            {
               moving = true;
                // The first press on a handle only arms the resize and snapshots the selection;
                // the form is stretched and the selection changed on the following moves.
                if (mouseState == "mousedown" && !resize_working)
                {
                    this.resize_working = true;
                    savedResizedRectangle = Global.selection_rectangle;                    
                    return moving;                    
                }
            }

            #region resizing
            #region top-left handle
            // The squares are tested in order top-left, top-right, bottom-left, bottom-right, so
            // where they overlap on a small selection the earlier one wins.
            if (temp_p1.Contains(cursor.X, cursor.Y))
            {

                Cursor.Current = Cursors.SizeNWSE;
                if (this.resize_working)
                {
                    this.saved_rectangle = Global.selection_rectangle;
                    Rectangle temp;

                    temp = Global.selection_rectangle;
                    // The top-left corner follows the cursor while A and B keep the bottom-right
                    // corner at its saved place.
                    temp.X = Cursor.Position.X;
                    temp.Y = Cursor.Position.Y;
                    temp.Width = A;
                    temp.Height = B;

                    Global.selection_rectangle = temp;
                    r = Global.selection_rectangle;


                    FormM.FM.RefreshIPB(saved_rectangle, r, chng);

                    

                }
            }
            #endregion
            #region top-right handle
            else if (temp_p2.Contains(cursor.X, cursor.Y))
            {

                Cursor.Current = Cursors.SizeNESW;
                if (this.resize_working)
                {
                    this.saved_rectangle = Global.selection_rectangle;
                    Rectangle temp;

                    temp = Global.selection_rectangle;
                    // Left edge and bottom stay fixed; width C and height B put the top-right
                    // corner at the cursor.
                    temp.X = savedResizedRectangle.X;
                    temp.Y = Cursor.Position.Y;
                    temp.Width = C;
                    temp.Height = B;

                    Global.selection_rectangle = temp;
                    r = Global.selection_rectangle;


                    FormM.FM.RefreshIPB(saved_rectangle, r, chng);
                }
            }
            #endregion
            #region bottom-left handle
            else if (temp_p3.Contains(cursor.X, cursor.Y))
            {


                Cursor.Current = Cursors.SizeNESW;
                if (this.resize_working)
                {
                    this.saved_rectangle = Global.selection_rectangle;
                    Rectangle temp;

                    temp = Global.selection_rectangle;
                    // Right edge and top stay fixed; width A and height D put the bottom-left
                    // corner at the cursor.
                    temp.X = Cursor.Position.X;
                    temp.Y = savedResizedRectangle.Y;
                    temp.Width = A;
                    temp.Height = D;

                    Global.selection_rectangle = temp;
                    r = Global.selection_rectangle;


                    FormM.FM.RefreshIPB(saved_rectangle, r, chng);
                }

            }
            #endregion
            #region bottom-right handle
            else if (temp_p4.Contains(cursor.X, cursor.Y))
            {

                Cursor.Current = Cursors.SizeNWSE;
                if (this.resize_working)
                {
                    this.saved_rectangle = Global.selection_rectangle;
                    Rectangle temp;

                    temp = Global.selection_rectangle;
                    // Top-left stays at the saved corner; width C and height D put the
                    // bottom-right corner at the cursor.
                    temp.X = savedResizedRectangle.X;
                    temp.Y = savedResizedRectangle.Y; 
                    temp.Width = C;
                    temp.Height = D;

                    Global.selection_rectangle = temp;
                    r = Global.selection_rectangle;


                    FormM.FM.RefreshIPB(saved_rectangle, r, chng);
                }

            }
            #endregion
            #endregion resizing



            // Runs on every call, including when the cursor is over no handle and the selection is
            // unchanged.
            FormM.FM.RefreshDock(Global.selection_rectangle);
            return moving;
        }

        /// <summary>
        /// Covers the virtual screen from (0,0) so a resize handle can be dragged anywhere on
        /// screen.
        /// </summary>
        private void resizeFrontForm()
        {
            this.Location = new Point(0, 0);
            this.Size = new System.Drawing.Size(SystemInformation.VirtualScreen.Width, SystemInformation.VirtualScreen.Height);
        }

       
        private void FormFront_FormClosed(object sender, FormClosedEventArgs e)
        {


        }

        private void FormFront_Activated(object sender, EventArgs e)
        {


        }

        private void PB1_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// When the overlay loses activation, TopMost is set again on each of FormM.FB and FormM.FD
        /// that is not null.
        /// </summary>
        private void FormFront_Deactivate(object sender, EventArgs e)
        {
            if (FormM.FB != null)
            {
                FormM.FB.TopMost = true;
            }
            if (FormM.FD != null)
            {
                FormM.FD.TopMost = true;
            }

        }

        /// <summary>
        /// Keeps PB1 covering the whole form after every resize so its mouse handlers receive all
        /// input.
        /// </summary>
        private void FormFront_SizeChanged(object sender, EventArgs e)
        {
            PB1.Size = this.Size;
        }
    }
}
