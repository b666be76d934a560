/*
 * Windows Forms window that hosts the PDF reader ActiveX control in its panel.
 */
using System.Windows.Forms;
using SZPdfReaderLib;

namespace SZCA
{
    public partial class FrmSZCA : Form
    {
        public FrmSZCA()
        {
            InitializeComponent();
        }
    }
}
