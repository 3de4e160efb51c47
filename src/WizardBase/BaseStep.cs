using System;
using System.Drawing;
using System.Windows.Forms;

namespace WizardBase {

  /// <summary>
  /// What the interior and exterior steps share: the step names the Back and Next buttons lead
  /// to, the title and description, the owning wizard and the ShowStep event.
  /// </summary>
  public class BaseStep : UserControl {
    /// <summary>
    /// A NextStep of FinishStep makes Next end the wizard.
    /// </summary>
    public const string FinishStep = "FinishStep";

    /// <summary>
    /// Holds the step description; interior steps show it in the wizard's header, exterior
    /// steps as their heading.
    /// </summary>
    protected Label Description;

    private BaseWizard m_Wizard;
    private string m_strNextStep = "";
    private string m_strPreviousStep = "";
    private string m_strStepTitle = "";
    private bool m_bIsFinished;
    private int m_nNumLinesToDraw;

    public event ShowStepEventHandler ShowStep;

    public BaseStep() {
      this.Description = new Label();
      this.Description.Name = "lblWizStepDesc";
      this.Controls.Add(this.Description);
    }

    public BaseWizard Wizard {
      get { return m_Wizard; }
    }

    public string NextStep {
      get { return m_strNextStep; }
      set { m_strNextStep = value == null ? "" : value; RefreshWizard(); }
    }

    public string PreviousStep {
      get { return m_strPreviousStep; }
      set { m_strPreviousStep = value == null ? "" : value; RefreshWizard(); }
    }

    public string StepTitle {
      get { return m_strStepTitle; }
      set { m_strStepTitle = value == null ? "" : value; RefreshWizard(); }
    }

    public string StepDescription {
      get { return Description.Text; }
      set { Description.Text = value; RefreshWizard(); }
    }

    /// <summary>
    /// A finished step shows the Finish button in place of Next.
    /// </summary>
    public bool IsFinished {
      get { return m_bIsFinished; }
      set { m_bIsFinished = value; RefreshWizard(); }
    }

    /// <summary>
    /// The number of etched lines drawn along the top edge of the step.
    /// </summary>
    public int NumLinesToDraw {
      get { return m_nNumLinesToDraw; }
      set { m_nNumLinesToDraw = value; Invalidate(); }
    }

    /// <summary>
    /// Called by the Next button; moves to NextStep.
    /// </summary>
    protected virtual void OnNext() {
      if (m_Wizard != null)
        m_Wizard.MoveTo(NextStep);
    }

    /// <summary>
    /// Called by the Back button; moves to PreviousStep.
    /// </summary>
    protected virtual void OnBack() {
      if (m_Wizard != null)
        m_Wizard.MoveTo(PreviousStep);
    }

    /// <summary>
    /// Called by the Finish button; closes the wizard with DialogResult.OK.
    /// </summary>
    protected virtual void OnFinish() {
      if (m_Wizard != null)
        m_Wizard.Finish();
    }

    internal void Attach(BaseWizard wizard) { m_Wizard = wizard; }
    internal void DoNext() { OnNext(); }
    internal void DoBack() { OnBack(); }
    internal void DoFinish() { OnFinish(); }

    internal void RaiseShowStep() {
      if (ShowStep != null)
        ShowStep(this, new ShowStepEventArgs());
    }

    private void RefreshWizard() {
      if (m_Wizard != null)
        m_Wizard.RefreshStep(this);
    }

    protected override void OnPaint(PaintEventArgs e) {
      base.OnPaint(e);
      for (int i = 0; i < m_nNumLinesToDraw; i++) {
        e.Graphics.DrawLine(SystemPens.ControlDark, 0, 4 * i, Width, 4 * i);
        e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, 4 * i + 1, Width, 4 * i + 1);
      }
    }
  }
}
