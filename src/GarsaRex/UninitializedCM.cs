/*
 * Form that shows an image warning that an uninitialized control module was detected.
 */
using System.Windows.Forms;

namespace GarsaRex
{
    public partial class UninitializedCM : Form
    {
        public UninitializedCM()
        {
            InitializeComponent();
        }
    }
}
