/*
 * Appends a line of text to the main form's rich text box and scrolls to it, re-invoking itself on
 * the UI thread when called from another thread and silently ignoring any exception.
 */
using System;
using System.Media;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace CylaVio
{
    class FConsole
    {
        public static void Write(string text)
        {
            try
            {
                if (FormM.FC.InvokeRequired)
                {
                    FormM.FC.Invoke(new MethodInvoker(() => Write(text)));
                    return;
                }
                text += Environment.NewLine;
                FormM.FC.richTextBox1.AppendText(text);
                FormM.FC.richTextBox1.ScrollToCaret();

            }
            catch
            {

            }
        }
    }
}
