using System.Windows.Forms;

namespace CylaVio
{
    /// <summary>
    /// Only named so far: nothing creates or shows it.
    /// </summary>
    public class FormNotify : Form
    {
        public FormNotify()
        {
            FormM.FORMN(this);
        }
    }
}
