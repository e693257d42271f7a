/*
 * Static helpers set a caption, progress value or enabled state on a Windows Forms control the
 * caller passes in.
 */
using System;
using System.Windows.Forms;

namespace CylaVio
{
	class FormControls
	{
		public static void SetLabel(Label label, string text)
		{
			label.Text = text;
			label.Invalidate();
		}
		
		public static void SetBar(ProgressBar progBar, int value)
		{
			progBar.Value = value;
		}
		
		public static void EnableButton(Button button, Boolean buttonEnabled, String text)
		{
			if (buttonEnabled == true)
			{
				button.Enabled = true;
			}
			else if (buttonEnabled == false)
			{
				button.Enabled = false;
			}
			
			// An empty string keeps the current caption, so the enabled state can change on its
			// own.
			if (text != "")
			{
				button.Text = text;
			}
		}
	}
}
