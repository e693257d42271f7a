using System.Windows.Forms;

namespace CylaVio
{
    /// <summary>
    /// Only named so far: nothing creates or shows it.
    /// </summary>
    public class FormOptions : Form
    {
        public FormOptions()
        {
            FormM.FORMO(this);
        }
    }
}
