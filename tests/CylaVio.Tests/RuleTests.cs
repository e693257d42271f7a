/*
 * Tests for the rules the capture jobs rely on, each calling a helper or setting a static Global
 * field and checking the exact result. Several tests write Global fields and leave them changed,
 * so other code reading Global.selection_rectangle, Global._selM or Global.modeText sees those
 * values afterwards.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CylaVio.Tests
{
    /// <summary>
    /// The rules the jobs rest on: the selection's normalizing, the mode text, and the helpers.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void SelectionRectangle_IsAtLeast20AndEven()
        {
            // An odd width 19 and odd height 31 are each rounded up by one to even.
            Global.selection_rectangle = new Rectangle(5, 6, 19, 31);
            Assert.Equal(new Rectangle(5, 6, 20, 32), Global.selection_rectangle);
            // A width of 3 is raised to the minimum of 20, while height 41 only rises to even.
            Global.selection_rectangle = new Rectangle(0, 0, 3, 41);
            Assert.Equal(new Rectangle(0, 0, 20, 42), Global.selection_rectangle);
        }

        [Fact]
        public void ModeText_NamesTheOtherMode()
        {
            Global._selM = "full";
            // The assigned text is discarded; the getter derives the label from _selM, naming the
            // mode the user can switch to.
            Global.modeText = "ignored";
            Assert.Equal("Region", Global.modeText);
            Global._selM = "region";
            Global.modeText = "";
            Assert.Equal("Fullscreen", Global.modeText);
            // A null mode falls into the same branch as "region".
            Global._selM = null;
            Global.modeText = "";
            Assert.Equal("Fullscreen", Global.modeText);
        }

        [Fact]
        public void IsFileLocked_TrueWhileOpenOrMissing()
        {
            string path = Path.GetTempFileName();
            var file = new FileInfo(path);
            Assert.False(Files.IsFileLocked(file));
            // FileShare.None makes any second open of the file fail while this stream lives.
            using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                Assert.True(Files.IsFileLocked(file));
            }
            // A missing file also reports as locked, since opening it fails too.
            File.Delete(path);
            Assert.True(Files.IsFileLocked(file));
        }

        [Fact]
        public void ScaleImage_KeepsAspectResizeImageStretches()
        {
            using (var image = new Bitmap(400, 200))
            using (var front = new FormFront())
            {
                // Fitting 400x200 into 100x100 uses the smaller factor, 0.25, giving 100x50.
                Assert.Equal(new Size(100, 50), FormFront.ScaleImage(image, 100, 100).Size);
                // resizeImage takes the target size as given and ignores aspect ratio.
                Assert.Equal(new Size(30, 70), front.resizeImage(image, new Size(30, 70)).Size);
            }
        }

        [Fact]
        public void OutputDir_PlainOrQuotedLiteral()
        {
            // Backslash and quote are each escaped, then the whole string is wrapped in quotes.
            Assert.Equal("\"C:\\\\a\\\"b\"", Global.ToLiteral("C:\\a\"b"));
            Assert.Equal(Properties.Settings.Default.Folder, Global.getOutputDir(true));
            Assert.Equal("\"\"\"\"", Global.getOutputDir(false));
            Assert.Equal("\"\"\"\"", Global.getOutputDirCap(false));
        }

        [Fact]
        public void EnableButton_EmptyCaptionKeepsText()
        {
            var button = new Button { Text = "Capture" };
            // An empty caption changes only Enabled and keeps the current text.
            FormControls.EnableButton(button, false, "");
            Assert.False(button.Enabled);
            Assert.Equal("Capture", button.Text);
            FormControls.EnableButton(button, true, "Go");
            Assert.True(button.Enabled);
            Assert.Equal("Go", button.Text);
        }
    }
}
