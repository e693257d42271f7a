/*
 * Declares an internal class in this namespace with no members.
 */
using System.Windows.Forms;

namespace CylaVio
{
    internal class InterceptKeys
    {
    }
}
