/*
 * Keeps working copies of user settings as static fields, each read from
 * Properties.Settings.Default once when Options is first used, so later changes to the settings do
 * not update them. tempAutoSave is seeded from the HideDock setting.
 */
using System.Media;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using CylaVio.Properties;

namespace CylaVio
{
    public class Options
    {

        public static bool tempAudio = Properties.Settings.Default.Audio;
        public static bool tempMic = Properties.Settings.Default.AudioMic;
        public static object[,] capDevices { get; set; }
        public static object[,] micDevices { get; set; }
        public static bool tempAutoSave = Properties.Settings.Default.HideDock;
        public static int tempQuality = Properties.Settings.Default.Quality;
        public static bool tempAutoHideReg = Properties.Settings.Default.AutoHideReg;
        public static bool tempAutoHideFull = Properties.Settings.Default.AutoHideFull;
        /// <summary>
        /// tempPreview always starts false, and tempFolderD and tempFolderDCap start empty,
        /// whatever the settings hold.
        /// </summary>
        public static bool tempPreview = false;
        public static string tempFormat = Properties.Settings.Default.VideoFormat;
        public static string tempFolder = Properties.Settings.Default.Folder;
        public static string tempFolderD = "";
        public static string tempFolderDCap = "";
        public static string tempFilename = Properties.Settings.Default.Filename;
        public static int capDeviceIndex { get; set; }
        public static int micDeviceIndex { get; set; }
        public static bool tempAutoHideDockFull = Properties.Settings.Default.AutoHideDockFull;
    }
}
