/*
 * Dialog form whose controls and OK/Cancel results are set by InitializeComponent.
 */
using System.Windows.Forms;

namespace VPSController
{
    public partial class VMProperty : Form
    {
        public VMProperty()
        {
            InitializeComponent();
        }
    }
}
