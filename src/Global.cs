/*
 * Holds the program's shared state as static members: external process handles, recording flags
 * and timings, the capture selection, output paths and preview settings. Several property setters
 * reach into the main form through FormM.FM, so setting status, previewShow or selectionMode
 * repaints or changes controls and needs that form to exist. The selection rectangle setter
 * normalizes sizes before storing them. The output-directory helpers return the folder settings
 * either raw or as quoted, escaped strings. save_image writes the current image to a user-chosen
 * file in one of four formats.
 */
using System;
using System.IO;
using System.Media;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Diagnostics;
using System.Net.NetworkInformation;
namespace CylaVio
{
    public class Global
    {
        /// <summary>
        /// Each process handle starts null.
        /// </summary>
        public static Process pBuild;
        public static Process pAudio;
        public static Process pPreBuild;
        public static Process pCapture;
        public static Process pInput;

        /// <summary>
        /// Every assignment invalidates FormM.FM.panelStatus so the panel repaints; writing the
        /// public _status field directly skips that repaint.
        /// </summary>
        public static string status { get { return _status; } set { _status = value; FormM.FM.panelStatus.Invalidate(); } }
        public static string _status;
        public static bool isBuilding { get; set; }
        public static bool deleteTemp = true;
        public static int filter = 0;
        public static Image new_Img { get; set; }
        public static int recFps = 0;
        public static int rectangleMin = 20;
        public static double countdownSec = 0;

        public static Bitmap new_bm_small;

        public static bool fdHide { get; set; }

        public static Rectangle selection_rectangle_saved { get; set; }
        /// <summary>
        /// Backing field; writing it directly bypasses the size rules of selection_rectangle.
        /// </summary>
        public static Rectangle _sr = new Rectangle();
        /// <summary>
        /// Each side is raised to at least rectangleMin, then an odd size is rounded up to even;
        /// since rectangleMin is 20, a raised side is already even. Example: width 15 becomes 20,
        /// width 21 becomes 22, height 40 stays 40. X and Y are stored as given.
        /// </summary>
        public static Rectangle selection_rectangle { get { return _sr; }
            set {
                _sr = value;
                if (value.Width < rectangleMin)
                {
                    value.Width = rectangleMin;
                }
                if (value.Height < rectangleMin)
                {
                    value.Height = rectangleMin;
                }
                if (!IsDivisble(value.Width, 2))
                {
                    value.Width += 1;
                }
                if (!IsDivisble(value.Height, 2))
                {
                    value.Height += 1;
                }
                _sr = value;
            }
        }
        public static TimeSpan tsv = new TimeSpan();
        public static TimeSpan tsa = new TimeSpan();
        public static double tsaSS { get; set; }
        public static TimeSpan tsm = new TimeSpan();

        public static double tsmSS { get; set; }

        public static float[] dashValues = new float[] { 5, 2, 15, 4 };
        public static Color sc = Color.FromArgb(255, 20, 50, 90);
        public static string _modeText;
        /// <summary>
        /// The setter ignores the assigned value and derives the text from selectionMode: region
        /// gives Fullscreen, full gives Region, and anything else, including null, gives
        /// Fullscreen.
        /// </summary>
        public static string modeText {
            get {return  _modeText; }
            set {
                string mT = "Fullscreen";
                if(selectionMode == "region")
                {
                    mT = "Fullscreen";
                }else if(selectionMode == "full")
                {
                    mT = "Region";
                }
                _modeText = mT;
            }
        }

        public static int buttonSpacing { get; set; }
        public static Rectangle selection_rectangle_displayed = new Rectangle();

        public static TimeSpan elapsedFinished { get; set; }


        public static TimeSpan elapsed { get; set; }
        public static int elapsedFinishedFrames { get; set; }
        public static double elapsedFinishedFPS { get; set; }

        public static double pts { get; set; }

        /// <summary>
        /// Turning the preview off always restores the gradient background; turning it on shows
        /// the captured image, when there is one.
        /// </summary>
        public static bool previewShow {
            get { return _previewShow; } set
            {
                _previewShow = value;
                if (_previewShow == true)
                {
                    if (new_Img != null)
                    {
                        FormM.FM.pbHelp.BackgroundImageLayout = ImageLayout.Zoom;
                        FormM.FM.pbHelp.BackgroundImage = new_Img;
                        FormM.FM.pbHelp.Invalidate();
                    }
                }
                else if (_previewShow == false)
                {
                    FormM.FM.pbHelp.BackgroundImageLayout = ImageLayout.Stretch;
                    FormM.FM.pbHelp.BackgroundImage = Properties.Resources.gradStatus;
                }
            } }
        /// <summary>
        /// Backing field for previewShow; assigning it directly leaves pbHelp untouched.
        /// </summary>
        public static bool _previewShow = false;
        public static int vidRecordTime = 0;

        public static double fpsRecord = 25;


        public static string _selM;
        public static string selectionMode
        {
            get { return _selM; }
            set
            {
                // Only the value region has an effect beyond being stored:
                // FormControls.EnableButton is called for buttonFull with true and an empty
                // string.
                _selM = value;
                if (_selM == "region")
                {
                    FormControls.EnableButton(FormM.FM.buttonFull, true, "");
                    if (FormM.FD != null && FormM.FD.Visible && FormM.FB.Visible && FormM.FF.Visible)
                    {
                        return;
                    }
                }
            }
        }
   
        public static string selectionStatus = "ss";
        public static bool showOptionsTT = false;



        public static string tempVideoPath = "";
        /// <summary>
        /// Read once when Global is first initialized, so later changes to the Folder setting are
        /// not reflected here; outputFolder below behaves the same way.
        /// </summary>
        public static string tempVideoFolderPath = Properties.Settings.Default.Folder;
        public static Size preview_size;
        public static int previewPBW;
        public static int previewPBH;
        public static bool recordVideo = false;

        public static bool paint = false;
        public static bool coppied = false;



        public static string OutputFilename { get; set; }
        public static string OutputFilenameTemp { get; set; }
        public static string OutputFolder { get; set; }
        public static string OutputFolderTemp { get; set; }

        public static string OutputFilenamePre { get; set; }
        public static string _OutputDir;
        public static string OutputDir
        {
            get { return _OutputDir; }
            set { _OutputDir = "\"" + _OutputDir + "\"";
                _OutputDir = value;
            }
        }

        public static int region_padding = 15;
        public static Point mouse_point = new Point(0, 0);
        public static Point mouse_point_offset = new Point(0, 0);
        public static int op_tickFB = 0;
        public static int op_tickFF = 0;


        /// <summary>
        /// With BasicFormat true the Folder setting comes back unchanged; otherwise ToLiteral turns
        /// it into a quoted C# literal and another pair of quotes is added. Example: C:\out becomes
        /// "C:\\out" from ToLiteral, then ""C:\\out"" after wrapping.
        /// </summary>
        public static string getOutputDir(bool BasicFormat)
        {
            string endDir = "";
            if (BasicFormat)
            {
                endDir = Properties.Settings.Default.Folder;
         
            }
            else
            {
                endDir = Properties.Settings.Default.Folder;
                endDir = ToLiteral(endDir);
                endDir = "\"" + endDir + "\"";
            }
            return endDir;
        }
        /// <summary>
        /// Same two output forms as getOutputDir, but built from the FolderCap setting.
        /// </summary>
        public static string getOutputDirCap(bool BasicFormat)
        {
            string endDir = "";
            if (BasicFormat)
            {

                endDir = Properties.Settings.Default.FolderCap;

            }
            else
            {
                endDir = Properties.Settings.Default.FolderCap;
                endDir = ToLiteral(endDir);
                endDir = "\"" + endDir + "\"";
            }
            return endDir;
        }
        /// <summary>
        /// The C# CodeDom provider renders the string as a C# literal expression, escaping
        /// backslashes, quotes and control characters and enclosing it in double quotes; a new
        /// provider is created and disposed on every call.
        /// </summary>
        public static string ToLiteral(string input)
        {
            using (var writer = new StringWriter())
            {
                using (var provider = System.CodeDom.Compiler.CodeDomProvider.CreateProvider("CSharp"))
                {
                    provider.GenerateCodeFromExpression(new System.CodeDom.CodePrimitiveExpression(input), writer, null);
                    return writer.ToString();
                }
            }
        }

        public static string tempDir = @"temp\video\";
        public static string outputFolder = Properties.Settings.Default.Folder;
        public static bool isRecording = false;
        public static bool recordWait = false;


        /// <summary>
        /// Works on the remainder, so a negative odd x yields -1 and is also reported as not
        /// divisible; an n of zero throws DivideByZeroException.
        /// </summary>
        public static bool IsDivisble(int x, int n)
        {
            return (x % n) == 0;
        }

        /// <summary>
        /// Does nothing when new_Img is null. FilterIndex is 1-based and follows the order of the
        /// Filter entries, so the image format comes from the chosen filter, not from any extension
        /// typed in the name; on Cancel nothing is written, and the dialog is disposed either way.
        /// </summary>
        public static void save_image()
        {
            if (new_Img != null)
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = "Select output file:";
                sfd.Filter = "JPEG (*.jpg)|*.jpg|BMP (*.bmp)|*.bmp|GIF (*.gif)|*.gif|PNG (*.png)|*.png";

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    switch (sfd.FilterIndex)
                    {
                        case 1:
                            new_Img.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                            break;
                        case 2:
                            new_Img.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                            break;
                        case 3:
                            new_Img.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Gif);
                            break;
                        case 4:
                            new_Img.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Png);
                            break;
                    }
                }
                sfd.Dispose();
            }
        }
    }
}
