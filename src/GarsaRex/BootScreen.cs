/*
 * Builds the borderless, topmost 800×480 image form laid out in InitializeComponent.
 */
using System.Windows.Forms;


namespace GarsaRex
{
    public partial class BootScreen : Form
    {
        public BootScreen()
        {
             InitializeComponent();
        }

    }
}
