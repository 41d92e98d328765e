/*
 * A fixed About dialog showing the program's name, then Defines.Version, closed by OK.
 */
using System.Windows.Forms;

namespace IXTENOR
{
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            lblVersion.Text = "Version " + Defines.Version;
        }
    }
}
