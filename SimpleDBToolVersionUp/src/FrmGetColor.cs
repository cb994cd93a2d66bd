/*
 * Empty form titled in its designer, with no behaviour of its own.
 */
using System.Windows.Forms;

namespace SimpleDBToolVersionUp
{
    public partial class FrmGetColor : Form
    {
        
        public FrmGetColor()
        {
            InitializeComponent();
        }
    }
}
