namespace GarsaRex.AICalWizard
{
	public class AICalWiz_ZeroWait : WizardBase.BaseInteriorStep
	{
		private System.ComponentModel.IContainer components = null;
		private int m_nTime;


		#region Custom Code
		public AICalWiz_ZeroWait()
		{
			InitializeComponent();
			Globalization.Lang.LoadStrings(this);
		}

		public AICalWiz_ZeroWait(string title, string desc)
		{
			InitializeComponent();
			Globalization.Lang.LoadStrings(this);
			StepTitle = title;
			StepDescription = desc;
		}

		/// <summary>
		/// Update shown message for remaining time on scan.
		/// </summary>
		private void UpdateMessage()
		{
			if (m_nTime > 0)
			{
				lblWait.Text = string.Format(Globalization.Lang.GetString("PLEASE_WAIT"), m_nTime);
			}
			else
			{
				lblWait.Text = Globalization.Lang.GetString("FINISHED_READING");
			}
		}

		private void UpdateNavButtons()
		{
			if (m_nTime > 0)
			{
				NextStep = "";
			}
			else
			{
				NextStep = "AICalWiz_Span";
			}
			PreviousStep = "AICalWiz_Zero";
		}
		
		/// <summary>
		/// Called for each tick on the Reading timer.
		/// </summary>
		private void OnWaitTimer(object sender, System.EventArgs e)
		{
			m_nTime--;
			
			if (m_nTime == 0)
			{
				WaitTimer.Enabled = false;
			}
			
			UpdateMessage();
			UpdateNavButtons();
		}
		
		/// <summary>
		/// Called when the step is shown to the user.
		/// Start the reading timer here.
		/// </summary>
		private void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
		{
      m_nTime = 30;
			UpdateMessage();
			UpdateNavButtons();
			WaitTimer.Enabled = true;
		}

		private void SaveData()
		{
			AICalWizard Wiz = (AICalWizard)Wizard;

			// set initial cal data
			Wiz.m_JalreRo.m_CalData.index = 2;

			if (Wiz.m_JalreRo.m_CalData.type == JalreRo.AI_CAL_TYPES.THERMOCOUPLE)
			{
				Wiz.m_JalreRo.m_CalData.temp = Wiz.m_fZeroPoint;

				// Send temperature via socket AICalData command
				Wiz.m_TickLoop.SendAICalDataEvent.Reset();
				Wiz.m_TickLoop.SendAICalData = true;
				Wiz.m_TickLoop.SendAICalDataEvent.WaitOne(5000, false);
			}
			else if (Wiz.m_JalreRo.m_CalData.type == JalreRo.AI_CAL_TYPES.ANALOG_INPUT)
			{
				Wiz.m_TickLoop.SendAICalDataEvent.Reset();
				Wiz.m_TickLoop.SendAICalData = true;
				Wiz.m_TickLoop.SendAICalDataEvent.WaitOne(5000, false);
			}
			else if (Wiz.m_JalreRo.m_CalData.type == JalreRo.AI_CAL_TYPES.RTD)
			{
				Wiz.m_JalreRo.m_CalData.temp = -100.626f;

				// Send temperature via socket AICalData command
				Wiz.m_TickLoop.SendAICalDataEvent.Reset();
				Wiz.m_TickLoop.SendAICalData = true;
				Wiz.m_TickLoop.SendAICalDataEvent.WaitOne(5000, false);
			}

			if (!Wiz.m_JalreRo.m_CalData.success)
			{
				Wiz.m_bCalError = true;
			}
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblWait = new System.Windows.Forms.Label();
			this.WaitTimer = new System.Windows.Forms.Timer();
			this.SuspendLayout();
			// 
			// Description
			// 
			this.Description.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
			this.Description.Text = "Please wait while a precise input reading is obtained.";
			// 
			// lblWait
			// 
			this.lblWait.Location = new System.Drawing.Point(51, 46);
			this.lblWait.Name = "lblWait";
			this.lblWait.Size = new System.Drawing.Size(371, 20);
			this.lblWait.Text = "Please Wait...";
			this.lblWait.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// WaitTimer
			// 
			this.WaitTimer.Interval = 1000;
			this.WaitTimer.Tick += new System.EventHandler(this.OnWaitTimer);
			// 
			// AICalWiz_ZeroWait
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		this.Controls.Add(this.lblWait);
			this.Controls.SetChildIndex(this.lblWait, 0);
			this.Controls.SetChildIndex(this.Description, 0);
			this.Name = "AICalWiz_ZeroWait";
			this.StepDescription = "Please wait while a precise input reading is obtained.";
			this.StepTitle = "Low Calibration Value";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.Label lblWait;
		private System.Windows.Forms.Timer WaitTimer;

		protected override void OnNext()
		{
			SaveData();
			base.OnNext ();
		}
	}
}
