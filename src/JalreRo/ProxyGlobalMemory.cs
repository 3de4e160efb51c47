using System.IO.Ports;
using System.Windows.Forms;

namespace JalreRo
{
}
