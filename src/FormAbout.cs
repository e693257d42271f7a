using System.Windows.Forms;

namespace CylaVio
{
    /// <summary>
    /// Only named so far: nothing creates or shows it.
    /// </summary>
    public class FormAbout : Form
    {
        public FormAbout()
        {
            FormM.FORMA(this);
        }
    }
}
