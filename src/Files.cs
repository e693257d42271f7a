using System.IO;
using System.Media;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace CylaVio
{
    class Files
    {
        /// <summary>
        /// Tries to open the file for exclusive read and write access; any IOException counts as
        /// locked.
        /// </summary>
        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                // A file that does not exist raises FileNotFoundException, an IOException, so it
                // also reports true. Access denied throws UnauthorizedAccessException, which is
                // not caught here.
                stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            //file is not locked
            return false;
        }
    }
}
