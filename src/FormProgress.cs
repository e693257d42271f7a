using System.Windows.Forms;

namespace CylaVio
{
    /// <summary>
    /// Only named so far: nothing creates or shows it.
    /// </summary>
    public class FormProgress : Form
    {
        public FormProgress()
        {
            FormM.FORMP(this);
        }
    }
}
