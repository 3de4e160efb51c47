namespace GarsaRex.Setup
{
    using System;
    using System.Windows.Forms;

    public partial class SystemEventsPage : TabControlExtremePage
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblSE4;
		private System.Windows.Forms.TextBox textSEHigh4;
		private System.Windows.Forms.TextBox textSELow4;
		private System.Windows.Forms.ComboBox comboLogic4;
		private System.Windows.Forms.ComboBox comboVariable4;
		private System.Windows.Forms.ComboBox comboChannel4;
		private System.Windows.Forms.Label lblSE3;
		private System.Windows.Forms.TextBox textSEHigh3;
		private System.Windows.Forms.TextBox textSELow3;
		private System.Windows.Forms.ComboBox comboLogic3;
		private System.Windows.Forms.ComboBox comboVariable3;
		private System.Windows.Forms.ComboBox comboChannel3;
		private System.Windows.Forms.Label lblSE2;
		private System.Windows.Forms.TextBox textSEHigh2;
		private System.Windows.Forms.TextBox textSELow2;
		private System.Windows.Forms.ComboBox comboLogic2;
		private System.Windows.Forms.ComboBox comboVariable2;
		private System.Windows.Forms.ComboBox comboChannel2;
		private System.Windows.Forms.Label lblHigh;
		private System.Windows.Forms.Label lblLow;
		private System.Windows.Forms.Label lblLogic;
		private System.Windows.Forms.Label lblVariable;
		private System.Windows.Forms.Label lblChannel;
		private System.Windows.Forms.Label lblSE1;
		private System.Windows.Forms.TextBox textSEHigh1;
		private System.Windows.Forms.TextBox textSELow1;
		private System.Windows.Forms.ComboBox comboLogic1;
		private System.Windows.Forms.ComboBox comboVariable1;
		private System.Windows.Forms.ComboBox comboChannel1;

		#region Designer Stuff
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		
		#region Code

		void InitializeComponent()
		{
			this.lblSE4 = new System.Windows.Forms.Label();
			this.textSEHigh4 = new System.Windows.Forms.TextBox();
			this.textSELow4 = new System.Windows.Forms.TextBox();
			this.comboLogic4 = new System.Windows.Forms.ComboBox();
			this.comboVariable4 = new System.Windows.Forms.ComboBox();
			this.comboChannel4 = new System.Windows.Forms.ComboBox();
			this.lblSE3 = new System.Windows.Forms.Label();
			this.textSEHigh3 = new System.Windows.Forms.TextBox();
			this.textSELow3 = new System.Windows.Forms.TextBox();
			this.comboLogic3 = new System.Windows.Forms.ComboBox();
			this.comboVariable3 = new System.Windows.Forms.ComboBox();
			this.comboChannel3 = new System.Windows.Forms.ComboBox();
			this.lblSE2 = new System.Windows.Forms.Label();
			this.textSEHigh2 = new System.Windows.Forms.TextBox();
			this.textSELow2 = new System.Windows.Forms.TextBox();
			this.comboLogic2 = new System.Windows.Forms.ComboBox();
			this.comboVariable2 = new System.Windows.Forms.ComboBox();
			this.comboChannel2 = new System.Windows.Forms.ComboBox();
			this.lblHigh = new System.Windows.Forms.Label();
			this.lblLow = new System.Windows.Forms.Label();
			this.lblLogic = new System.Windows.Forms.Label();
			this.lblVariable = new System.Windows.Forms.Label();
			this.lblChannel = new System.Windows.Forms.Label();
			this.lblSE1 = new System.Windows.Forms.Label();
			this.textSEHigh1 = new System.Windows.Forms.TextBox();
			this.textSELow1 = new System.Windows.Forms.TextBox();
			this.comboLogic1 = new System.Windows.Forms.ComboBox();
			this.comboVariable1 = new System.Windows.Forms.ComboBox();
			this.comboChannel1 = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// lblSE4
			// 
			this.lblSE4.Location = new System.Drawing.Point(18, 144);
			this.lblSE4.Name = "lblSE4";
			this.lblSE4.Size = new System.Drawing.Size(32, 20);
			this.lblSE4.Text = "4";
			this.lblSE4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textSEHigh4
			// 
			this.textSEHigh4.Location = new System.Drawing.Point(600, 143);
			this.textSEHigh4.Name = "textSEHigh4";
			this.textSEHigh4.Size = new System.Drawing.Size(60, 23);
			this.textSEHigh4.TabIndex = 62;
			this.textSEHigh4.TabStop = false;
			this.textSEHigh4.GotFocus += new System.EventHandler(GotFocus_Text);
			// 
			// textSELow4
			// 
			this.textSELow4.Location = new System.Drawing.Point(510, 143);
			this.textSELow4.Name = "textSELow4";
			this.textSELow4.Size = new System.Drawing.Size(60, 23);
			this.textSELow4.TabIndex = 61;
			this.textSELow4.TabStop = false;
			this.textSELow4.GotFocus += new System.EventHandler(GotFocus_Text);
			// 
			// comboLogic4
			// 
			this.comboLogic4.Items.Add("Range");
			this.comboLogic4.Items.Add("Point");
			this.comboLogic4.Items.Add("Duty Cycle");
			this.comboLogic4.Items.Add("Repeat Cycle");
			this.comboLogic4.Location = new System.Drawing.Point(380, 143);
			this.comboLogic4.Name = "comboLogic4";
			this.comboLogic4.Size = new System.Drawing.Size(100, 23);
			this.comboLogic4.TabIndex = 60;
			this.comboLogic4.SelectedIndexChanged += new System.EventHandler(OnChange);
			// 
			// comboVariable4
			// 
			this.comboVariable4.Items.Add("Process Variable");
			this.comboVariable4.Items.Add("Setpoint");
			this.comboVariable4.Items.Add("Throttle");
			this.comboVariable4.Items.Add("Deviation");
			this.comboVariable4.Location = new System.Drawing.Point(220, 143);
			this.comboVariable4.Name = "comboVariable4";
			this.comboVariable4.Size = new System.Drawing.Size(130, 23);
			this.comboVariable4.TabIndex = 59;
			this.comboVariable4.SelectedIndexChanged += new System.EventHandler(OnChange);
			// 
			// comboChannel4
			// 
			this.comboChannel4.Location = new System.Drawing.Point(60, 143);
			this.comboChannel4.Name = "comboChannel4";
			this.comboChannel4.Size = new System.Drawing.Size(130, 23);
			this.comboChannel4.TabIndex = 58;
			this.comboChannel4.SelectedIndexChanged += new System.EventHandler(OnChange_Channel);
			// 
			// lblSE3
			// 
			this.lblSE3.Location = new System.Drawing.Point(18, 115);
			this.lblSE3.Name = "lblSE3";
			this.lblSE3.Size = new System.Drawing.Size(32, 20);
			this.lblSE3.Text = "3";
			this.lblSE3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textSEHigh3
			// 
			this.textSEHigh3.Location = new System.Drawing.Point(600, 114);
			this.textSEHigh3.Name = "textSEHigh3";
			this.textSEHigh3.Size = new System.Drawing.Size(60, 23);
			this.textSEHigh3.TabIndex = 57;
			this.textSEHigh3.TabStop = false;
			this.textSEHigh3.GotFocus += new System.EventHandler(GotFocus_Text);
			// 
			// textSELow3
			// 
			this.textSELow3.Location = new System.Drawing.Point(510, 114);
			this.textSELow3.Name = "textSELow3";
			this.textSELow3.Size = new System.Drawing.Size(60, 23);
			this.textSELow3.TabIndex = 56;
			this.textSELow3.TabStop = false;
			this.textSELow3.GotFocus += new System.EventHandler(GotFocus_Text);
			// 
			// comboLogic3
			// 
			this.comboLogic3.Items.Add("Range");
			this.comboLogic3.Items.Add("Point");
			this.comboLogic3.Items.Add("Duty Cycle");
			this.comboLogic3.Items.Add("Repeat Cycle");
			this.comboLogic3.Location = new System.Drawing.Point(380, 114);
			this.comboLogic3.Name = "comboLogic3";
			this.comboLogic3.Size = new System.Drawing.Size(100, 23);
			this.comboLogic3.TabIndex = 55;
			this.comboLogic3.SelectedIndexChanged += new System.EventHandler(OnChange);
			// 
			// comboVariable3
			// 
			this.comboVariable3.Items.Add("Process Variable");
			this.comboVariable3.Items.Add("Setpoint");
			this.comboVariable3.Items.Add("Throttle");
			this.comboVariable3.Items.Add("Deviation");
			this.comboVariable3.Location = new System.Drawing.Point(220, 114);
			this.comboVariable3.Name = "comboVariable3";
			this.comboVariable3.Size = new System.Drawing.Size(130, 23);
			this.comboVariable3.TabIndex = 54;
			this.comboVariable3.SelectedIndexChanged += new System.EventHandler(OnChange);
			// 
			// comboChannel3
			// 
			this.comboChannel3.Location = new System.Drawing.Point(60, 114);
			this.comboChannel3.Name = "comboChannel3";
			this.comboChannel3.Size = new System.Drawing.Size(130, 23);
			this.comboChannel3.TabIndex = 53;
			this.comboChannel3.SelectedIndexChanged += new System.EventHandler(OnChange_Channel);
			// 
			// lblSE2
			// 
			this.lblSE2.Location = new System.Drawing.Point(18, 86);
			this.lblSE2.Name = "lblSE2";
			this.lblSE2.Size = new System.Drawing.Size(32, 20);
			this.lblSE2.Text = "2";
			this.lblSE2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textSEHigh2
			// 
			this.textSEHigh2.Location = new System.Drawing.Point(600, 85);
			this.textSEHigh2.Name = "textSEHigh2";
			this.textSEHigh2.Size = new System.Drawing.Size(60, 23);
			this.textSEHigh2.TabIndex = 52;
			this.textSEHigh2.TabStop = false;
			this.textSEHigh2.GotFocus += new System.EventHandler(GotFocus_Text);
			// 
			// textSELow2
			// 
			this.textSELow2.Location = new System.Drawing.Point(510, 85);
			this.textSELow2.Name = "textSELow2";
			this.textSELow2.Size = new System.Drawing.Size(60, 23);
			this.textSELow2.TabIndex = 51;
			this.textSELow2.TabStop = false;
			this.textSELow2.GotFocus += new System.EventHandler(GotFocus_Text);
			// 
			// comboLogic2
			// 
			this.comboLogic2.Items.Add("Range");
			this.comboLogic2.Items.Add("Point");
			this.comboLogic2.Items.Add("Duty Cycle");
			this.comboLogic2.Items.Add("Repeat Cycle");
			this.comboLogic2.Location = new System.Drawing.Point(380, 85);
			this.comboLogic2.Name = "comboLogic2";
			this.comboLogic2.Size = new System.Drawing.Size(100, 23);
			this.comboLogic2.TabIndex = 50;
			this.comboLogic2.SelectedIndexChanged += new System.EventHandler(OnChange);
			// 
			// comboVariable2
			// 
			this.comboVariable2.Items.Add("Process Variable");
			this.comboVariable2.Items.Add("Setpoint");
			this.comboVariable2.Items.Add("Throttle");
			this.comboVariable2.Items.Add("Deviation");
			this.comboVariable2.Location = new System.Drawing.Point(220, 85);
			this.comboVariable2.Name = "comboVariable2";
			this.comboVariable2.Size = new System.Drawing.Size(130, 23);
			this.comboVariable2.TabIndex = 49;
			this.comboVariable2.SelectedIndexChanged += new System.EventHandler(OnChange);
			// 
			// comboChannel2
			// 
			this.comboChannel2.Location = new System.Drawing.Point(60, 85);
			this.comboChannel2.Name = "comboChannel2";
			this.comboChannel2.Size = new System.Drawing.Size(130, 23);
			this.comboChannel2.TabIndex = 48;
			this.comboChannel2.SelectedIndexChanged += new System.EventHandler(OnChange_Channel);
			// 
			// lblHigh
			// 
			this.lblHigh.Location = new System.Drawing.Point(600, 33);
			this.lblHigh.Name = "lblHigh";
			this.lblHigh.Size = new System.Drawing.Size(60, 20);
			this.lblHigh.Text = "High/On";
			// 
			// lblLow
			// 
			this.lblLow.Location = new System.Drawing.Point(510, 33);
			this.lblLow.Name = "lblLow";
			this.lblLow.Size = new System.Drawing.Size(60, 20);
			this.lblLow.Text = "Low/Off";
			// 
			// lblLogic
			// 
			this.lblLogic.Location = new System.Drawing.Point(380, 33);
			this.lblLogic.Name = "lblLogic";
			this.lblLogic.Size = new System.Drawing.Size(100, 20);
			this.lblLogic.Text = "Logic";
			// 
			// lblVariable
			// 
			this.lblVariable.Location = new System.Drawing.Point(220, 33);
			this.lblVariable.Name = "lblVariable";
			this.lblVariable.Size = new System.Drawing.Size(100, 20);
			this.lblVariable.Text = "Variable";
			// 
			// lblChannel
			// 
			this.lblChannel.Location = new System.Drawing.Point(60, 33);
			this.lblChannel.Name = "lblChannel";
			this.lblChannel.Size = new System.Drawing.Size(100, 20);
			this.lblChannel.Text = "Channel";
			// 
			// lblSE1
			// 
			this.lblSE1.Location = new System.Drawing.Point(18, 57);
			this.lblSE1.Name = "lblSE1";
			this.lblSE1.Size = new System.Drawing.Size(32, 20);
			this.lblSE1.Text = "1";
			this.lblSE1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textSEHigh1
			// 
			this.textSEHigh1.Location = new System.Drawing.Point(600, 56);
			this.textSEHigh1.Name = "textSEHigh1";
			this.textSEHigh1.Size = new System.Drawing.Size(60, 23);
			this.textSEHigh1.TabIndex = 47;
			this.textSEHigh1.TabStop = false;
			this.textSEHigh1.GotFocus += new System.EventHandler(GotFocus_Text);
			// 
			// textSELow1
			// 
			this.textSELow1.Location = new System.Drawing.Point(510, 56);
			this.textSELow1.Name = "textSELow1";
			this.textSELow1.Size = new System.Drawing.Size(60, 23);
			this.textSELow1.TabIndex = 46;
			this.textSELow1.TabStop = false;
			this.textSELow1.GotFocus += new System.EventHandler(GotFocus_Text);
			// 
			// comboLogic1
			// 
			this.comboLogic1.Items.Add("Range");
			this.comboLogic1.Items.Add("Point");
			this.comboLogic1.Items.Add("Duty Cycle");
			this.comboLogic1.Items.Add("Repeat Cycle");
			this.comboLogic1.Location = new System.Drawing.Point(380, 56);
			this.comboLogic1.Name = "comboLogic1";
			this.comboLogic1.Size = new System.Drawing.Size(100, 23);
			this.comboLogic1.TabIndex = 45;
			this.comboLogic1.SelectedIndexChanged += new System.EventHandler(OnChange);
			// 
			// comboVariable1
			// 
			this.comboVariable1.Items.Add("Process Variable");
			this.comboVariable1.Items.Add("Setpoint");
			this.comboVariable1.Items.Add("Throttle");
			this.comboVariable1.Items.Add("Deviation");
			this.comboVariable1.Location = new System.Drawing.Point(220, 56);
			this.comboVariable1.Name = "comboVariable1";
			this.comboVariable1.Size = new System.Drawing.Size(130, 23);
			this.comboVariable1.TabIndex = 44;
			this.comboVariable1.SelectedIndexChanged += new System.EventHandler(OnChange);
			// 
			// comboChannel1
			// 
			this.comboChannel1.Location = new System.Drawing.Point(60, 56);
			this.comboChannel1.Name = "comboChannel1";
			this.comboChannel1.Size = new System.Drawing.Size(130, 23);
			this.comboChannel1.TabIndex = 42;
			this.comboChannel1.SelectedIndexChanged += new System.EventHandler(OnChange_Channel);
			// 
			// SystemEventsPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.lblSE4);
			this.Controls.Add(this.textSEHigh4);
			this.Controls.Add(this.textSELow4);
			this.Controls.Add(this.comboLogic4);
			this.Controls.Add(this.comboVariable4);
			this.Controls.Add(this.comboChannel4);
			this.Controls.Add(this.lblSE3);
			this.Controls.Add(this.textSEHigh3);
			this.Controls.Add(this.textSELow3);
			this.Controls.Add(this.comboLogic3);
			this.Controls.Add(this.comboVariable3);
			this.Controls.Add(this.comboChannel3);
			this.Controls.Add(this.lblSE2);
			this.Controls.Add(this.textSEHigh2);
			this.Controls.Add(this.textSELow2);
			this.Controls.Add(this.comboLogic2);
			this.Controls.Add(this.comboVariable2);
			this.Controls.Add(this.comboChannel2);
			this.Controls.Add(this.lblHigh);
			this.Controls.Add(this.lblLow);
			this.Controls.Add(this.lblLogic);
			this.Controls.Add(this.lblVariable);
			this.Controls.Add(this.lblChannel);
			this.Controls.Add(this.lblSE1);
			this.Controls.Add(this.textSEHigh1);
			this.Controls.Add(this.textSELow1);
			this.Controls.Add(this.comboLogic1);
			this.Controls.Add(this.comboVariable1);
			this.Controls.Add(this.comboChannel1);
			this.Name = "SystemEventsPage";
			this.Size = new System.Drawing.Size(705, 338);
			this.ResumeLayout(false);

		}
		#endregion Code
		#endregion Designer Stuff

		#region Overrides
		public SystemEventsPage(JalreRo.Config jalrero) : base(jalrero)
		{
			   InitializeComponent();
			   InternationalificationizeText();
			   InitControlCollections();
		}

		private void InitControlCollections()
		{
			comboChannel.Add(comboChannel1);
			comboChannel.Add(comboChannel2);
			comboChannel.Add(comboChannel3);
			comboChannel.Add(comboChannel4);
			comboVariable.Add(comboVariable1);
			comboVariable.Add(comboVariable2);
			comboVariable.Add(comboVariable3);
			comboVariable.Add(comboVariable4);
			comboLogic.Add(comboLogic1);
			comboLogic.Add(comboLogic2);
			comboLogic.Add(comboLogic3);
			comboLogic.Add(comboLogic4);
			textLow.Add(textSELow1);
			textLow.Add(textSELow2);
			textLow.Add(textSELow3);
			textLow.Add(textSELow4);
			textHigh.Add(textSEHigh1);
			textHigh.Add(textSEHigh2);
			textHigh.Add(textSEHigh3);
			textHigh.Add(textSEHigh4);

			for (int se = 0; se < 4; se++)
			{
				comboChannel[se].DropDownStyle = ComboBoxStyle.DropDownList;
				comboLogic[se].DropDownStyle = ComboBoxStyle.DropDownList;
				comboVariable[se].DropDownStyle = ComboBoxStyle.DropDownList;
			}
		}

		void InitComboBoxes()
		{
			bLoading = true;
			int controlIndex = 0;
			for (int se = 0; se < (comboChannel.Count); se++)
			{
				controlIndex = comboChannel[se].SelectedIndex;
				comboChannel[se].Items.Clear();
				comboChannel[se].Items.Add(new ComboData(0, Globalization.Lang.GetString("UNUSED")));
				for (int i = 0; i < 8; i++)
				{
					if (m_JalreRo.m_AIConfig[i].nType != 0)
					{
						comboChannel[se].Items.Add(new ComboData(i + 1, m_JalreRo.m_AIConfig[i].name));
					}
				}
				for (int i = 0; i < 16; i++)
				{
					if (m_JalreRo.m_AIConfig[i + 12].nType != 0)
					{
						comboChannel[se].Items.Add(new ComboData(i + 13, m_JalreRo.m_AIConfig[i+12].name));
					}
				}
				// Did an index exist before the items were Cleared
				if (controlIndex >= comboChannel[se].Items.Count)
				{
					// It doesn't exist, so select the first item in the list.
					controlIndex = 0;
				}
				// It exists, select the same item that was selected on the Control
				comboChannel[se].SelectedIndex = controlIndex;
				controlIndex = comboVariable[se].SelectedIndex;
				comboVariable[se].Items.Clear();
				comboVariable[se].Items.Add(Globalization.Lang.GetString("PROCESS_VARIABLE"));
				comboVariable[se].Items.Add(Globalization.Lang.GetString("SETPOINT"));
				comboVariable[se].Items.Add(Globalization.Lang.GetString("THROTTLE"));
				comboVariable[se].Items.Add(Globalization.Lang.GetString("DEVIATION"));
				comboVariable[se].SelectedIndex = controlIndex;
				controlIndex = comboLogic[se].SelectedIndex;
				comboLogic[se].Items.Clear();
				comboLogic[se].Items.Add(Globalization.Lang.GetString("RANGE"));
				comboLogic[se].Items.Add(Globalization.Lang.GetString("POINT"));
				comboLogic[se].Items.Add(Globalization.Lang.GetString("DUTY_CYCLE"));
				comboLogic[se].Items.Add(Globalization.Lang.GetString("REPEAT_CYCLE"));
				comboLogic[se].SelectedIndex = controlIndex;
			}
			bLoading = false;
		}

		public override void LoadData()
		{
			InitComboBoxes();
			bLoading = true;
			for (int i = 0; i < comboChannel.Count; i++)
			{
				comboChannel[i].SelectedIndex = TranslateToComboIdx(m_JalreRo.m_SysEvents[i].channel);
				comboVariable[i].SelectedIndex = m_JalreRo.m_SysEvents[i].variable;
				comboLogic[i].SelectedIndex = m_JalreRo.m_SysEvents[i].logic;
				textLow[i].Text = m_JalreRo.m_SysEvents[i].lowlim.ToString();
				textHigh[i].Text = m_JalreRo.m_SysEvents[i].highlim.ToString();
			}
			bLoading = false;
			base.LoadData();
		}																

		public override void SaveData()
		{
			try
			{
				for (int i = 0; i < comboChannel.Count; i++)
				{
                    m_JalreRo.m_SysEvents[i].channel = (byte)TranslateFromComboIdx(i);
                    m_JalreRo.m_SysEvents[i].variable = (byte)comboVariable[i].SelectedIndex;
                    m_JalreRo.m_SysEvents[i].logic = (byte)comboLogic[i].SelectedIndex;
					m_JalreRo.m_SysEvents[i].lowlim = Globalization.Lang.ParseFloat(textLow[i].Text);
					m_JalreRo.m_SysEvents[i].highlim = Globalization.Lang.ParseFloat(textHigh[i].Text);
				}
			}
			catch
			{
				MsgBox.Show("SaveSEConfig() Error!");
			}
			base.SaveData();
		}

		int TranslateToComboIdx(int ch)
		{
			int idx = 0; // default to unused
			
				if(ch == 0)
				{
					idx = 0;
				}	
				else if(ch < 37)
				{
					idx = comboChannel[0].Items.IndexOf(new ComboData(ch, m_JalreRo.m_AIConfig[ch-1].name));
				}
				else
				{
					switch (ch)
					{	
						case (hs + 0):
						case (hs + 4):
						case (hs + 8):
						case (hs + 12):
							idx = comboChannel[0].Items.IndexOf(new ComboData(ch, string.Format(Globalization.Lang.GetString("RFGX_HS_SP"), (ch-hs)/4)));
							break;

						case (hs + 1):
						case (hs + 5):
						case (hs + 9):
						case (hs + 13):
							idx = comboChannel[0].Items.IndexOf(new ComboData(ch, string.Format(Globalization.Lang.GetString("RFGX_HS_DP"), (ch-(hs+1))/4)));
							break;

						case (ls + 0):
						case (ls + 4):
						case (ls + 8):
						case (ls + 12):
							idx = comboChannel[0].Items.IndexOf(new ComboData(ch, string.Format(Globalization.Lang.GetString("RFGX_LS_SP"), (ch-ls)/4)));
							break;

						case (ls + 1):
						case (ls + 5):
						case (ls + 9):
						case (ls + 13):
							idx = comboChannel[0].Items.IndexOf(new ComboData(ch, string.Format(Globalization.Lang.GetString("RFGX_LS_DP"), (ch-(ls+1))/4)));
							break;

						case DI:
							idx = comboChannel[0].Items.IndexOf(new ComboData(ch, Globalization.Lang.GetString("DIGITAL_INPUT")));
							break;

						case RunMode:
							idx = comboChannel[0].Items.IndexOf(new ComboData(ch, Globalization.Lang.GetString("RUN_MODE")));
							break;

						case StopMode:
							idx = comboChannel[0].Items.IndexOf(new ComboData(ch, Globalization.Lang.GetString("STOP_MODE")));
							break;

						case HoldMode:
							idx = comboChannel[0].Items.IndexOf(new ComboData(ch, Globalization.Lang.GetString("HOLD_MODE")));
							break;

						case PlcEvent:
							idx = comboChannel[0].Items.IndexOf(new ComboData(ch, Globalization.Lang.GetString("PLC_EVENT")));
							break;
				}
			}
			if (idx == -1)
				idx = 0;
			return idx;
		}
		int TranslateFromComboIdx(int i)
        {
			return ((ComboData)comboChannel[i].SelectedItem).Data;
        }

		public override void OnSetActive()
		{
			base.OnSetActive();
			InitComboBoxes();
			Program.GetMainForm().EnableOpenButton(false);
			Program.GetMainForm().EnableSaveAsButton(false);
			UpdateControls();
		}

		public override void OnUpdate()
		{
			UpdateControls();
			base.OnUpdate();
		}

		private void UpdateControls()
		{
			bool bEditable = (int)m_JalreRo.m_AccessLevel >= ConfigAccessLevel;
			for (int i = 0; i < 4; i++)
			{

				comboChannel[i].Enabled = bEditable;
				int chan = ((ComboData)comboChannel[i].SelectedItem).Data;
				switch (chan)
				{
					case (0):
					case (RunMode):
					case (StopMode):
					case (HoldMode):
						comboVariable[i].Enabled = false;
						comboLogic[i].Enabled = false;
						textLow[i].Enabled = false;
						textHigh[i].Enabled = false;
						break;
					default:
						if (chan < 13)
						{
							// Analog Input
							comboVariable[i].Enabled = bEditable;
							comboLogic[i].Enabled = bEditable;
							textLow[i].Enabled = bEditable;
							textHigh[i].Enabled = bEditable;
						}
						else if (chan < hs)
						{
							comboVariable[i].Enabled = false;
							comboLogic[i].Enabled = bEditable;
							textLow[i].Enabled = bEditable;
							textHigh[i].Enabled = bEditable;
						}
						else if ((chan >= hs) && (chan <= ls + 13))
						{
							// RFGX
							comboVariable[i].Enabled = false;
							comboLogic[i].Enabled = bEditable;
							textLow[i].Enabled = bEditable;
							textHigh[i].Enabled = bEditable;
						}
						else if (chan == DI)
						{
							comboVariable[i].Enabled = false;
							comboLogic[i].Enabled = false;
							textLow[i].Enabled = bEditable;
							textHigh[i].Enabled = bEditable;
						}
						else if (chan == PlcEvent)
						{
							comboVariable[i].Enabled = false;
							comboLogic[i].Enabled = false;
							textLow[i].Enabled = false;
							textHigh[i].Enabled = bEditable;
						}
						break;
				}
			}
		}
		#endregion Overides

		#region Event Handlers
		void OnChange_Channel(object sender, EventArgs args)
		{
			if (bLoading)
				return;
			UpdateControls();
			ConfigChanged = true;
		}

		void OnChange(object sender, EventArgs args)
		{
			if (bLoading)
				return;
			ConfigChanged = true;
		}

		void GotFocus_Text(object sender, EventArgs args)
		{
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				TextBox txt = (TextBox)sender;
				txt.Parent.Focus();
				if (UserInput.Input.GetNumericInput((Control)sender, m_JalreRo))
				{
					ConfigChanged = true;
				}
				m_LastFocusControl = null;
			}
		}
		#endregion Event Handlers
	}
}
