using System.Drawing;
using System.Windows.Forms;

namespace WizardBase {

  /// <summary>
  /// A first or last page of a wizard: it has no header and shows its description as its heading.
  /// </summary>
  public class BaseExteriorStep : BaseStep {
    public BaseExteriorStep() {
      this.Description.Font = new Font("Tahoma", 12F, FontStyle.Bold);
      this.Description.Location = new Point(25, 16);
      this.Description.Size = new Size(430, 52);
    }
  }
}
