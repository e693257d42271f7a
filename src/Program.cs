using System;
using System.Windows.Forms;
namespace CylaVio
{
	/// <summary>
	/// Entry type; it only sets up Windows Forms and hands control to the main window.
	/// </summary>
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>

		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			Application.Run(new FormMain());
		}
	}



}
