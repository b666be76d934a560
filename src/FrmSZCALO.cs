/*
 * Windows Forms window that hosts the PKI ActiveX control used for signing.
 */
using System.Windows.Forms;

namespace SZCA
{
    public partial class FrmSZCALO : Form
    {
        public FrmSZCALO()
        {
            InitializeComponent();
        }
    }
}
