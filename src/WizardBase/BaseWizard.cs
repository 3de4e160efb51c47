/*
 * Hosts named step controls in one dialog and moves between them. AddStep parks each step hidden
 * in panelSteps, and OnLoad shows FirstStepName once. Each MoveTo hides the old step, shows the
 * new one, and refreshes the header and buttons around the new step's ShowStep event. The Back,
 * Next and Finish buttons hand the click to the current step, while Cancel closes the dialog
 * directly. FirstStepName has to be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WizardBase {

  /// <summary>
  /// A dialog that shows one step at a time. Steps are added by name with AddStep; each step
  /// names the steps its Back and Next buttons lead to, and FirstStepName is shown first. Back and
  /// Next are enabled only while they lead to a step the wizard holds; Finish closes the dialog
  /// with DialogResult.OK, Cancel with DialogResult.Cancel.
  /// </summary>
  public class BaseWizard : Form {
    /// <summary>
    /// Keyed by step name; adding a name already present replaces the entry, while the earlier
    /// control stays in panelSteps, hidden.
    /// </summary>
    private Dictionary<string, BaseStep> m_Steps = new Dictionary<string, BaseStep>();
    /// <summary>
    /// Null until the first MoveTo that finds its step, which is why the button handlers check it
    /// before use.
    /// </summary>
    private BaseStep m_CurrentStep;
    private string m_strFirstStepName = "";

    private Panel panelHeader;
    private Label lblTitle;
    private Label lblDescription;
    private Panel panelSteps;
    private Panel panelButtons;
    private Label lblLine;
    private Button btnBack;
    private Button btnNext;
    private Button btnFinish;
    private Button btnCancel;

    public BaseWizard() {
      InitializeComponent();
    }

    /// <summary>
    /// The name of the step shown when the wizard opens.
    /// </summary>
    public string FirstStepName {
      get { return m_strFirstStepName; }
      set { m_strFirstStepName = value; }
    }

    public void AddStep(string name, BaseStep step) {
      step.Attach(this);
      step.Visible = false;
      step.Dock = DockStyle.Fill;
      step.AutoScroll = true;
      panelSteps.Controls.Add(step);
      m_Steps[name] = step;
    }

    /// <summary>
    /// Shows the named step and raises its ShowStep event; FinishStep ends the wizard and a name
    /// the wizard does not hold is ignored.
    /// </summary>
    internal void MoveTo(string name) {
      if (name == BaseStep.FinishStep) {
        Finish();
        return;
      }
      BaseStep step;
      // Checked for null first because Dictionary.TryGetValue throws on a null key.
      if (name == null || !m_Steps.TryGetValue(name, out step))
        return;

      // Focus leaves the old step first, so that hiding it does not pass focus to a box of the
      // new one (their GotFocus handlers open input dialogs).
      btnCancel.Focus();
      // Moving to the step already shown keeps it visible rather than hiding and reshowing it.
      if (m_CurrentStep != null && m_CurrentStep != step)
        m_CurrentStep.Visible = false;
      m_CurrentStep = step;
      step.Visible = true;
      step.BringToFront();
      // Refreshed before the ShowStep event so handlers see a matching header and buttons, and
      // again after it so any title, description or links the handlers change are shown.
      RefreshStep(step);
      step.RaiseShowStep();
      RefreshStep(step);

      // If neither Next nor Finish can take focus, focus stays on Cancel, where it was put above.
      if (btnNext.Visible && btnNext.Enabled)
        btnNext.Focus();
      else if (btnFinish.Visible)
        btnFinish.Focus();
    }

    internal void Finish() {
      this.DialogResult = DialogResult.OK;
      Close();
    }

    /// <summary>
    /// Brings the header and the buttons up to date with the shown step.
    /// </summary>
    internal void RefreshStep(BaseStep step) {
      if (step != m_CurrentStep)
        return;

      panelHeader.Visible = step is BaseInteriorStep;
      lblTitle.Text = step.StepTitle;
      lblDescription.Text = step.StepDescription;

      // Next and Finish sit at the same point, so these two lines swap one for the other in place.
      btnFinish.Visible = step.IsFinished;
      btnNext.Visible = !step.IsFinished;
      btnNext.Enabled = step.NextStep == BaseStep.FinishStep || m_Steps.ContainsKey(step.NextStep);
      btnBack.Enabled = m_Steps.ContainsKey(step.PreviousStep);
    }

    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);
      MoveTo(m_strFirstStepName);
    }

    private void OnClick_Back(object sender, EventArgs e) {
      if (m_CurrentStep != null)
        m_CurrentStep.DoBack();
    }

    private void OnClick_Next(object sender, EventArgs e) {
      if (m_CurrentStep != null)
        m_CurrentStep.DoNext();
    }

    private void OnClick_Finish(object sender, EventArgs e) {
      if (m_CurrentStep != null)
        m_CurrentStep.DoFinish();
    }

    private void OnClick_Cancel(object sender, EventArgs e) {
      this.DialogResult = DialogResult.Cancel;
      Close();
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// panelSteps is added to Controls first, so it is docked last and fills only the space left
    /// between the header at the top and the buttons at the bottom.
    /// </summary>
    private void InitializeComponent() {
      this.panelHeader = new System.Windows.Forms.Panel();
      this.lblTitle = new System.Windows.Forms.Label();
      this.lblDescription = new System.Windows.Forms.Label();
      this.panelSteps = new System.Windows.Forms.Panel();
      this.panelButtons = new System.Windows.Forms.Panel();
      this.lblLine = new System.Windows.Forms.Label();
      this.btnBack = new System.Windows.Forms.Button();
      this.btnNext = new System.Windows.Forms.Button();
      this.btnFinish = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.panelHeader.SuspendLayout();
      this.panelButtons.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelHeader
      // 
      this.panelHeader.BackColor = System.Drawing.Color.White;
      this.panelHeader.Controls.Add(this.lblDescription);
      this.panelHeader.Controls.Add(this.lblTitle);
      this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelHeader.Name = "panelHeader";
      this.panelHeader.Size = new System.Drawing.Size(488, 56);
      // 
      // lblTitle
      // 
      this.lblTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.lblTitle.Location = new System.Drawing.Point(12, 5);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(464, 20);
      // 
      // lblDescription
      // 
      this.lblDescription.Location = new System.Drawing.Point(24, 25);
      this.lblDescription.Name = "lblDescription";
      this.lblDescription.Size = new System.Drawing.Size(452, 30);
      // 
      // panelSteps
      // 
      this.panelSteps.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelSteps.Name = "panelSteps";
      // 
      // panelButtons
      // 
      this.panelButtons.Controls.Add(this.btnCancel);
      this.panelButtons.Controls.Add(this.btnFinish);
      this.panelButtons.Controls.Add(this.btnNext);
      this.panelButtons.Controls.Add(this.btnBack);
      this.panelButtons.Controls.Add(this.lblLine);
      this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelButtons.Name = "panelButtons";
      this.panelButtons.Size = new System.Drawing.Size(488, 50);
      // 
      // lblLine
      // 
      this.lblLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblLine.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblLine.Name = "lblLine";
      this.lblLine.Size = new System.Drawing.Size(488, 2);
      // 
      // btnBack
      // 
      this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.btnBack.Location = new System.Drawing.Point(218, 10);
      this.btnBack.Name = "btnBack";
      this.btnBack.Size = new System.Drawing.Size(84, 32);
      this.btnBack.TabIndex = 0;
      this.btnBack.Text = "< Back";
      this.btnBack.Click += new System.EventHandler(this.OnClick_Back);
      // 
      // btnNext
      // 
      this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.btnNext.Location = new System.Drawing.Point(306, 10);
      this.btnNext.Name = "btnNext";
      this.btnNext.Size = new System.Drawing.Size(84, 32);
      this.btnNext.TabIndex = 1;
      this.btnNext.Text = "Next >";
      this.btnNext.Click += new System.EventHandler(this.OnClick_Next);
      // 
      // btnFinish
      // 
      this.btnFinish.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.btnFinish.Location = new System.Drawing.Point(306, 10);
      this.btnFinish.Name = "btnFinish";
      this.btnFinish.Size = new System.Drawing.Size(84, 32);
      this.btnFinish.TabIndex = 2;
      this.btnFinish.Text = "Finish";
      this.btnFinish.Visible = false;
      this.btnFinish.Click += new System.EventHandler(this.OnClick_Finish);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.btnCancel.Location = new System.Drawing.Point(396, 10);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(84, 32);
      this.btnCancel.TabIndex = 3;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.Click += new System.EventHandler(this.OnClick_Cancel);
      // 
      // BaseWizard
      // 
      this.ClientSize = new System.Drawing.Size(488, 355);
      this.Controls.Add(this.panelSteps);
      this.Controls.Add(this.panelHeader);
      this.Controls.Add(this.panelButtons);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "BaseWizard";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.panelHeader.ResumeLayout(false);
      this.panelButtons.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
