using System.Windows.Forms;

namespace CylaVio
{
    /// <summary>
    /// Shows the lines written with FConsole.Write. It lives as long as the program: closing it
    /// only hides it, so later lines still land.
    /// </summary>
    public partial class FormConsole : Form
    {
        public FormConsole()
        {
            InitializeComponent();
            FormM.FORMC(this);
        }

        private void FormConsole_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
