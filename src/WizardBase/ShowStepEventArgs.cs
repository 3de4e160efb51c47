using System;

namespace WizardBase {

  public enum AllowClose {
    Ask,
    /// <summary>
    /// AskIfNotFinish is kept so existing code still compiles, but using it produces a compiler
    /// warning.
    /// </summary>
    [Obsolete("Use AllowClose.Ask instead")]
    AskIfNotFinish,
    AlwaysAllow
  }

  public enum PageLayout {
    InteriorPage,
    ExteriorPage,
    None
  }

  /// <summary>
  /// The arguments of the ShowStep event, raised each time a step is shown.
  /// </summary>
  public class ShowStepEventArgs : EventArgs {
  }

  /// <summary>
  /// The event handler delegate for the ShowStep event.
  /// The methods created to handle this event should have the appropriate signature.
  /// For example, the following method will simply display a message box:
  /// <example><code>
  ///	private void Wizard_ShowStep(object sender, ShowStepEventArgs e) { 
  ///     MessageBox.Show("You've just been moved to a new step.","New step",MessageBoxButtons.OK);
  /// } 
  /// </code></example>
  /// </summary>
  public delegate void ShowStepEventHandler(Object sender, ShowStepEventArgs e );
}
