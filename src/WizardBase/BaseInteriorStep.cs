namespace WizardBase {

  /// <summary>
  /// A step inside the wizard; the wizard shows its title and description in its header.
  /// </summary>
  public class BaseInteriorStep : BaseStep {
    public BaseInteriorStep() {
      this.Description.Visible = false;
    }
  }
}
