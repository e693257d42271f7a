/*
 * Holds one shared static reference per form type, so any code in the namespace can reach those
 * forms through these fields. Each FORM method stores the instance it receives in the matching
 * field and replaces any earlier one. A field stays null until its setter has run, so reads work
 * only after that form has been registered.
 */
using System.Windows.Forms;

namespace CylaVio
{
    class FormM
    {
        public static FormMain FM;
        public static FormFront FF;
        public static FormBack FB;
        public static FormDock FD;
        public static FormProgress FP;
        public static FormConsole FC;
        public static FormNotify FN;
        public static FormOptions FO;
		public static FormAbout FA;
		
        public static void FORMM(FormMain Form)
        {
            FM = Form;
        }

        public static void FORMF(FormFront Form)
        {
            FF = Form;
        }

        public static void FORMB(FormBack Form)
        {
            FB = Form;
        }

        public static void FORMD(FormDock Form)
        {
            FD = Form;
        }
		
		public static void FORMP(FormProgress Form)
		{
		    FP = Form;
		}
		
		public static void FORMC(FormConsole Form)
		{
		    FC = Form;
		}
		
		public static void FORMN(FormNotify Form)
		{
		    FN = Form;
		}

		public static void FORMO(FormOptions Form)
		{
		    FO = Form;
		}

		public static void FORMA(FormAbout Form)
		{
		    FA = Form;
		}
    }
}
