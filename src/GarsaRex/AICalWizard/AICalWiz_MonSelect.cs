/*
 * A wizard step lists up to 16 configured analog-input channels as rows, each with a check box and
 * labels for signal type, CM and input, and stores the user's choice in the owning AICalWizard.
 * Each time the step is shown, OnShowStep clears the calibration arrays, fills rows from
 * configuration entries 12 to 27 whose CM is present, and hides the rows left over. OnCheck keeps
 * a count of checked rows, sets the calibration type from the clicked row's type text, and
 * disables rows of other types while any row is checked. UpdateNavButtons sets NextStep only when
 * the count is above zero, and OnNext calls SaveData, which copies the selection, CM and input
 * numbers, and per-CM summary strings into the wizard before sending calibration status.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Controls;
using GarsaRex.Globalization;
using WizardBase;

namespace GarsaRex.AICalWizard
{
	public class AICalWiz_MonSelect : WizardBase.BaseInteriorStep
	{
		private System.ComponentModel.IContainer components;
		private Label lblInput1;
		private Label lblCM1;
		private Label lblSignalType1;
		private CheckBox checkMon1;
		private EtchedLine etchedLine1;
		private Label lblCMInput1;
		private Label lblType1;
		private Label lblMonitorCh1;
		private Label lblCM9;
		private CheckBox checkMon9;
		private EtchedLine etchedLine2;
		private Label lblCMInput2;
		private Label lblType2;
		private Label label9;
		private Label lblCM10;
		private CheckBox checkMon10;
		private Label lblInput2;
		private CheckBox checkMon2;
		private Label lblInput11;
		private CheckBox checkMon11;
		private CheckBox checkMon3;
		private CheckBox checkMon4;
		private Label lblCM13;
		private Label lblSignalType13;
		private Label lblInput14;
		private Label lblSignalType6;
		private Label lblCM15;
		private Label lblInput16;
		private Label lblCM16;
		private Label lblSignalType16;
		private CheckBox checkMon16;
		private Label lblSignalType8;
		private CheckBox checkMon8;
		private CheckBox checkMon12;
		private CheckBox checkMon13;
		private CheckBox checkMon5;
		private CheckBox checkMon14;
		private CheckBox checkMon6;
		private CheckBox checkMon15;
		private CheckBox checkMon7;
		private Label lblInput9;
		private Label lblSignalType9;
		private Label lblInput10;
		private Label lblSignalType10;
		private Label lblCM2;
		private Label lblSignalType2;
		private Label lblCM11;
		private Label lblSignalType11;
		private Label lblInput3;
		private Label lblCM3;
		private Label lblSignalType3;
		private Label lblInput12;
		private Label lblCM12;
		private Label lblSignalType12;
		private Label lblInput4;
		private Label lblCM4;
		private Label lblSignalType4;
		private Label lblInput13;
		private Label lblInput5;
		private Label lblCM5;
		private Label lblSignalType5;
		private Label lblCM14;
		private Label lblSignalType14;
		private Label lblInput6;
		private Label lblCM6;
		private Label lblInput15;
		private Label lblSignalType15;
		private Label lblInput7;
		private Label lblCM7;
		private Label lblSignalType7;
		private Label lblInput8;
		private Label lblCM8;
		private Label lblMonitorCh2;
		private Label label2;
		private Label label8;
		private Label label4;
		private Label label7;
		/// <summary>
		/// Count of checked rows. Each click adds or removes one, and OnShowStep does not reset it.
		/// </summary>
		private int m_nNumSelected;
		/// <summary>
		/// Maps a row index to its 1-based channel number, which is the configuration index minus
		/// 11. Rows with no channel hold 0.
		/// </summary>
		private int[] m_nChanNum = new int[16];
		/// <summary>
		/// Calibration type taken from the most recently clicked row. It starts as THERMOCOUPLE and
		/// is written into the calibration data by SaveData.
		/// </summary>
		private JalreRo.AI_CAL_TYPES m_nType;
		/// <summary>
		/// These four collections are parallel: index n holds row n's check box and labels. The
		/// rest of the class reaches rows only through these indices.
		/// </summary>
		private Collection<CheckBox> checkMon = new Collection<CheckBox>();
		private Collection<Label> lblSignalType = new Collection<Label>();
		private Collection<Label> lblCM = new Collection<Label>();
		private Collection<Label> lblInput = new Collection<Label>();

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.lblInput9 = new System.Windows.Forms.Label();
			this.lblSignalType9 = new System.Windows.Forms.Label();
			this.lblInput10 = new System.Windows.Forms.Label();
			this.lblSignalType10 = new System.Windows.Forms.Label();
			this.lblCM2 = new System.Windows.Forms.Label();
			this.lblSignalType2 = new System.Windows.Forms.Label();
			this.lblCM11 = new System.Windows.Forms.Label();
			this.lblSignalType11 = new System.Windows.Forms.Label();
			this.lblInput3 = new System.Windows.Forms.Label();
			this.lblCM3 = new System.Windows.Forms.Label();
			this.lblSignalType3 = new System.Windows.Forms.Label();
			this.lblInput12 = new System.Windows.Forms.Label();
			this.lblCM12 = new System.Windows.Forms.Label();
			this.lblSignalType12 = new System.Windows.Forms.Label();
			this.lblInput4 = new System.Windows.Forms.Label();
			this.lblCM4 = new System.Windows.Forms.Label();
			this.lblSignalType4 = new System.Windows.Forms.Label();
			this.lblInput13 = new System.Windows.Forms.Label();
			this.lblInput5 = new System.Windows.Forms.Label();
			this.lblCM5 = new System.Windows.Forms.Label();
			this.lblSignalType5 = new System.Windows.Forms.Label();
			this.lblCM14 = new System.Windows.Forms.Label();
			this.lblSignalType14 = new System.Windows.Forms.Label();
			this.lblInput6 = new System.Windows.Forms.Label();
			this.lblCM6 = new System.Windows.Forms.Label();
			this.lblInput15 = new System.Windows.Forms.Label();
			this.lblSignalType15 = new System.Windows.Forms.Label();
			this.lblInput7 = new System.Windows.Forms.Label();
			this.lblCM7 = new System.Windows.Forms.Label();
			this.lblSignalType7 = new System.Windows.Forms.Label();
			this.lblInput8 = new System.Windows.Forms.Label();
			this.lblCM8 = new System.Windows.Forms.Label();
			this.checkMon12 = new System.Windows.Forms.CheckBox();
			this.checkMon13 = new System.Windows.Forms.CheckBox();
			this.checkMon5 = new System.Windows.Forms.CheckBox();
			this.checkMon14 = new System.Windows.Forms.CheckBox();
			this.checkMon6 = new System.Windows.Forms.CheckBox();
			this.checkMon15 = new System.Windows.Forms.CheckBox();
			this.checkMon7 = new System.Windows.Forms.CheckBox();
			this.lblInput1 = new System.Windows.Forms.Label();
			this.lblCM1 = new System.Windows.Forms.Label();
			this.lblSignalType1 = new System.Windows.Forms.Label();
			this.checkMon1 = new System.Windows.Forms.CheckBox();
			this.etchedLine1 = new GarsaRex.Controls.EtchedLine();
			this.lblCMInput1 = new System.Windows.Forms.Label();
			this.lblType1 = new System.Windows.Forms.Label();
			this.lblMonitorCh1 = new System.Windows.Forms.Label();
			this.lblCM9 = new System.Windows.Forms.Label();
			this.checkMon9 = new System.Windows.Forms.CheckBox();
			this.etchedLine2 = new GarsaRex.Controls.EtchedLine();
			this.lblCMInput2 = new System.Windows.Forms.Label();
			this.lblType2 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.lblCM10 = new System.Windows.Forms.Label();
			this.checkMon10 = new System.Windows.Forms.CheckBox();
			this.lblInput2 = new System.Windows.Forms.Label();
			this.checkMon2 = new System.Windows.Forms.CheckBox();
			this.lblInput11 = new System.Windows.Forms.Label();
			this.checkMon11 = new System.Windows.Forms.CheckBox();
			this.checkMon3 = new System.Windows.Forms.CheckBox();
			this.checkMon4 = new System.Windows.Forms.CheckBox();
			this.lblCM13 = new System.Windows.Forms.Label();
			this.lblSignalType13 = new System.Windows.Forms.Label();
			this.lblInput14 = new System.Windows.Forms.Label();
			this.lblSignalType6 = new System.Windows.Forms.Label();
			this.lblCM15 = new System.Windows.Forms.Label();
			this.lblInput16 = new System.Windows.Forms.Label();
			this.lblCM16 = new System.Windows.Forms.Label();
			this.lblSignalType16 = new System.Windows.Forms.Label();
			this.checkMon16 = new System.Windows.Forms.CheckBox();
			this.lblSignalType8 = new System.Windows.Forms.Label();
			this.checkMon8 = new System.Windows.Forms.CheckBox();
			this.lblMonitorCh2 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblInput9
			// 
			this.lblInput9.Location = new System.Drawing.Point(438, 31);
			this.lblInput9.Name = "lblInput9";
			this.lblInput9.Size = new System.Drawing.Size(29, 20);
			this.lblInput9.Text = "static";
			this.lblInput9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblSignalType9
			// 
			this.lblSignalType9.Location = new System.Drawing.Point(346, 31);
			this.lblSignalType9.Name = "lblSignalType9";
			this.lblSignalType9.Size = new System.Drawing.Size(52, 20);
			this.lblSignalType9.Text = "T/C 'T'";
			this.lblSignalType9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblInput10
			// 
			this.lblInput10.Location = new System.Drawing.Point(438, 57);
			this.lblInput10.Name = "lblInput10";
			this.lblInput10.Size = new System.Drawing.Size(29, 20);
			this.lblInput10.Text = "static";
			this.lblInput10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblSignalType10
			// 
			this.lblSignalType10.Location = new System.Drawing.Point(346, 57);
			this.lblSignalType10.Name = "lblSignalType10";
			this.lblSignalType10.Size = new System.Drawing.Size(52, 20);
			this.lblSignalType10.Text = "T/C 'T'";
			this.lblSignalType10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblCM2
			// 
			this.lblCM2.Location = new System.Drawing.Point(165, 57);
			this.lblCM2.Name = "lblCM2";
			this.lblCM2.Size = new System.Drawing.Size(27, 20);
			this.lblCM2.Text = "static";
			this.lblCM2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblSignalType2
			// 
			this.lblSignalType2.Location = new System.Drawing.Point(106, 57);
			this.lblSignalType2.Name = "lblSignalType2";
			this.lblSignalType2.Size = new System.Drawing.Size(52, 20);
			this.lblSignalType2.Text = "T/C 'T'";
			this.lblSignalType2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblCM11
			// 
			this.lblCM11.Location = new System.Drawing.Point(405, 83);
			this.lblCM11.Name = "lblCM11";
			this.lblCM11.Size = new System.Drawing.Size(27, 20);
			this.lblCM11.Text = "static";
			this.lblCM11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblSignalType11
			// 
			this.lblSignalType11.Location = new System.Drawing.Point(346, 83);
			this.lblSignalType11.Name = "lblSignalType11";
			this.lblSignalType11.Size = new System.Drawing.Size(52, 20);
			this.lblSignalType11.Text = "T/C 'T'";
			this.lblSignalType11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblInput3
			// 
			this.lblInput3.Location = new System.Drawing.Point(198, 83);
			this.lblInput3.Name = "lblInput3";
			this.lblInput3.Size = new System.Drawing.Size(29, 20);
			this.lblInput3.Text = "static";
			this.lblInput3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblCM3
			// 
			this.lblCM3.Location = new System.Drawing.Point(165, 83);
			this.lblCM3.Name = "lblCM3";
			this.lblCM3.Size = new System.Drawing.Size(27, 20);
			this.lblCM3.Text = "static";
			this.lblCM3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblSignalType3
			// 
			this.lblSignalType3.Location = new System.Drawing.Point(106, 83);
			this.lblSignalType3.Name = "lblSignalType3";
			this.lblSignalType3.Size = new System.Drawing.Size(52, 20);
			this.lblSignalType3.Text = "T/C 'T'";
			this.lblSignalType3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblInput12
			// 
			this.lblInput12.Location = new System.Drawing.Point(438, 109);
			this.lblInput12.Name = "lblInput12";
			this.lblInput12.Size = new System.Drawing.Size(29, 20);
			this.lblInput12.Text = "static";
			this.lblInput12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblCM12
			// 
			this.lblCM12.Location = new System.Drawing.Point(405, 109);
			this.lblCM12.Name = "lblCM12";
			this.lblCM12.Size = new System.Drawing.Size(27, 20);
			this.lblCM12.Text = "static";
			this.lblCM12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblSignalType12
			// 
			this.lblSignalType12.Location = new System.Drawing.Point(346, 109);
			this.lblSignalType12.Name = "lblSignalType12";
			this.lblSignalType12.Size = new System.Drawing.Size(52, 20);
			this.lblSignalType12.Text = "T/C 'T'";
			this.lblSignalType12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblInput4
			// 
			this.lblInput4.Location = new System.Drawing.Point(198, 109);
			this.lblInput4.Name = "lblInput4";
			this.lblInput4.Size = new System.Drawing.Size(29, 20);
			this.lblInput4.Text = "static";
			this.lblInput4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblCM4
			// 
			this.lblCM4.Location = new System.Drawing.Point(165, 109);
			this.lblCM4.Name = "lblCM4";
			this.lblCM4.Size = new System.Drawing.Size(27, 20);
			this.lblCM4.Text = "static";
			this.lblCM4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblSignalType4
			// 
			this.lblSignalType4.Location = new System.Drawing.Point(106, 109);
			this.lblSignalType4.Name = "lblSignalType4";
			this.lblSignalType4.Size = new System.Drawing.Size(52, 20);
			this.lblSignalType4.Text = "T/C 'T'";
			this.lblSignalType4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblInput13
			// 
			this.lblInput13.Location = new System.Drawing.Point(438, 135);
			this.lblInput13.Name = "lblInput13";
			this.lblInput13.Size = new System.Drawing.Size(29, 20);
			this.lblInput13.Text = "static";
			this.lblInput13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblInput5
			// 
			this.lblInput5.Location = new System.Drawing.Point(198, 135);
			this.lblInput5.Name = "lblInput5";
			this.lblInput5.Size = new System.Drawing.Size(29, 20);
			this.lblInput5.Text = "static";
			this.lblInput5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblCM5
			// 
			this.lblCM5.Location = new System.Drawing.Point(165, 135);
			this.lblCM5.Name = "lblCM5";
			this.lblCM5.Size = new System.Drawing.Size(27, 20);
			this.lblCM5.Text = "static";
			this.lblCM5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblSignalType5
			// 
			this.lblSignalType5.Location = new System.Drawing.Point(106, 135);
			this.lblSignalType5.Name = "lblSignalType5";
			this.lblSignalType5.Size = new System.Drawing.Size(52, 20);
			this.lblSignalType5.Text = "T/C 'T'";
			this.lblSignalType5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblCM14
			// 
			this.lblCM14.Location = new System.Drawing.Point(405, 161);
			this.lblCM14.Name = "lblCM14";
			this.lblCM14.Size = new System.Drawing.Size(27, 20);
			this.lblCM14.Text = "static";
			this.lblCM14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblSignalType14
			// 
			this.lblSignalType14.Location = new System.Drawing.Point(346, 161);
			this.lblSignalType14.Name = "lblSignalType14";
			this.lblSignalType14.Size = new System.Drawing.Size(52, 20);
			this.lblSignalType14.Text = "T/C 'T'";
			this.lblSignalType14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblInput6
			// 
			this.lblInput6.Location = new System.Drawing.Point(198, 161);
			this.lblInput6.Name = "lblInput6";
			this.lblInput6.Size = new System.Drawing.Size(29, 20);
			this.lblInput6.Text = "static";
			this.lblInput6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblCM6
			// 
			this.lblCM6.Location = new System.Drawing.Point(165, 161);
			this.lblCM6.Name = "lblCM6";
			this.lblCM6.Size = new System.Drawing.Size(27, 20);
			this.lblCM6.Text = "static";
			this.lblCM6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblInput15
			// 
			this.lblInput15.Location = new System.Drawing.Point(438, 187);
			this.lblInput15.Name = "lblInput15";
			this.lblInput15.Size = new System.Drawing.Size(29, 20);
			this.lblInput15.Text = "static";
			this.lblInput15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblSignalType15
			// 
			this.lblSignalType15.Location = new System.Drawing.Point(346, 187);
			this.lblSignalType15.Name = "lblSignalType15";
			this.lblSignalType15.Size = new System.Drawing.Size(52, 20);
			this.lblSignalType15.Text = "T/C 'T'";
			this.lblSignalType15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblInput7
			// 
			this.lblInput7.Location = new System.Drawing.Point(198, 187);
			this.lblInput7.Name = "lblInput7";
			this.lblInput7.Size = new System.Drawing.Size(29, 20);
			this.lblInput7.Text = "static";
			this.lblInput7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblCM7
			// 
			this.lblCM7.Location = new System.Drawing.Point(165, 187);
			this.lblCM7.Name = "lblCM7";
			this.lblCM7.Size = new System.Drawing.Size(27, 20);
			this.lblCM7.Text = "static";
			this.lblCM7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblSignalType7
			// 
			this.lblSignalType7.Location = new System.Drawing.Point(106, 187);
			this.lblSignalType7.Name = "lblSignalType7";
			this.lblSignalType7.Size = new System.Drawing.Size(52, 20);
			this.lblSignalType7.Text = "T/C 'T'";
			this.lblSignalType7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblInput8
			// 
			this.lblInput8.Location = new System.Drawing.Point(198, 213);
			this.lblInput8.Name = "lblInput8";
			this.lblInput8.Size = new System.Drawing.Size(29, 20);
			this.lblInput8.Text = "static";
			this.lblInput8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblCM8
			// 
			this.lblCM8.Location = new System.Drawing.Point(165, 213);
			this.lblCM8.Name = "lblCM8";
			this.lblCM8.Size = new System.Drawing.Size(27, 20);
			this.lblCM8.Text = "static";
			this.lblCM8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkMon12
			// 
			this.checkMon12.Location = new System.Drawing.Point(249, 109);
			this.checkMon12.Name = "checkMon12";
			this.checkMon12.Size = new System.Drawing.Size(91, 20);
			this.checkMon12.TabIndex = 72;
			this.checkMon12.Text = "Proc Var 1";
			this.checkMon12.Click += new System.EventHandler(this.OnCheck);
			// 
			// checkMon13
			// 
			this.checkMon13.Location = new System.Drawing.Point(249, 135);
			this.checkMon13.Name = "checkMon13";
			this.checkMon13.Size = new System.Drawing.Size(91, 20);
			this.checkMon13.TabIndex = 86;
			this.checkMon13.Text = "Proc Var 1";
			this.checkMon13.Click += new System.EventHandler(this.OnCheck);
			// 
			// checkMon5
			// 
			this.checkMon5.Location = new System.Drawing.Point(9, 135);
			this.checkMon5.Name = "checkMon5";
			this.checkMon5.Size = new System.Drawing.Size(91, 20);
			this.checkMon5.TabIndex = 85;
			this.checkMon5.Text = "Proc Var 1";
			this.checkMon5.Click += new System.EventHandler(this.OnCheck);
			// 
			// checkMon14
			// 
			this.checkMon14.Location = new System.Drawing.Point(249, 161);
			this.checkMon14.Name = "checkMon14";
			this.checkMon14.Size = new System.Drawing.Size(91, 20);
			this.checkMon14.TabIndex = 100;
			this.checkMon14.Text = "Proc Var 1";
			this.checkMon14.Click += new System.EventHandler(this.OnCheck);
			// 
			// checkMon6
			// 
			this.checkMon6.Location = new System.Drawing.Point(9, 161);
			this.checkMon6.Name = "checkMon6";
			this.checkMon6.Size = new System.Drawing.Size(91, 20);
			this.checkMon6.TabIndex = 99;
			this.checkMon6.Text = "Proc Var 1";
			this.checkMon6.Click += new System.EventHandler(this.OnCheck);
			// 
			// checkMon15
			// 
			this.checkMon15.Location = new System.Drawing.Point(249, 187);
			this.checkMon15.Name = "checkMon15";
			this.checkMon15.Size = new System.Drawing.Size(91, 20);
			this.checkMon15.TabIndex = 114;
			this.checkMon15.Text = "Proc Var 1";
			this.checkMon15.Click += new System.EventHandler(this.OnCheck);
			// 
			// checkMon7
			// 
			this.checkMon7.Location = new System.Drawing.Point(9, 187);
			this.checkMon7.Name = "checkMon7";
			this.checkMon7.Size = new System.Drawing.Size(91, 20);
			this.checkMon7.TabIndex = 113;
			this.checkMon7.Text = "Proc Var 1";
			this.checkMon7.Click += new System.EventHandler(this.OnCheck);
			// 
			// lblInput1
			// 
			this.lblInput1.Location = new System.Drawing.Point(198, 31);
			this.lblInput1.Name = "lblInput1";
			this.lblInput1.Size = new System.Drawing.Size(29, 20);
			this.lblInput1.Text = "static";
			this.lblInput1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblCM1
			// 
			this.lblCM1.Location = new System.Drawing.Point(165, 31);
			this.lblCM1.Name = "lblCM1";
			this.lblCM1.Size = new System.Drawing.Size(27, 20);
			this.lblCM1.Text = "static";
			this.lblCM1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblSignalType1
			// 
			this.lblSignalType1.Location = new System.Drawing.Point(106, 31);
			this.lblSignalType1.Name = "lblSignalType1";
			this.lblSignalType1.Size = new System.Drawing.Size(52, 20);
			this.lblSignalType1.Text = "T/C 'T'";
			this.lblSignalType1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkMon1
			// 
			this.checkMon1.Location = new System.Drawing.Point(9, 31);
			this.checkMon1.Name = "checkMon1";
			this.checkMon1.Size = new System.Drawing.Size(91, 20);
			this.checkMon1.TabIndex = 18;
			this.checkMon1.Text = "Proc Var 1";
			this.checkMon1.Click += new System.EventHandler(this.OnCheck);
			// 
			// etchedLine1
			// 
			this.etchedLine1.Location = new System.Drawing.Point(9, 22);
			this.etchedLine1.Name = "etchedLine1";
			this.etchedLine1.Size = new System.Drawing.Size(220, 2);
			this.etchedLine1.TabIndex = 17;
			this.etchedLine1.Text = "etchedLine1";
			// 
			// lblCMInput1
			// 
			this.lblCMInput1.Location = new System.Drawing.Point(165, 1);
			this.lblCMInput1.Name = "lblCMInput1";
			this.lblCMInput1.Size = new System.Drawing.Size(62, 20);
			this.lblCMInput1.Text = "CM:Input";
			this.lblCMInput1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblType1
			// 
			this.lblType1.Location = new System.Drawing.Point(106, 1);
			this.lblType1.Name = "lblType1";
			this.lblType1.Size = new System.Drawing.Size(52, 20);
			this.lblType1.Text = "Type";
			this.lblType1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblMonitorCh1
			// 
			this.lblMonitorCh1.Location = new System.Drawing.Point(9, 1);
			this.lblMonitorCh1.Name = "lblMonitorCh1";
			this.lblMonitorCh1.Size = new System.Drawing.Size(91, 20);
			this.lblMonitorCh1.Text = "Monitor Ch.";
			this.lblMonitorCh1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblCM9
			// 
			this.lblCM9.Location = new System.Drawing.Point(405, 31);
			this.lblCM9.Name = "lblCM9";
			this.lblCM9.Size = new System.Drawing.Size(27, 20);
			this.lblCM9.Text = "static";
			this.lblCM9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkMon9
			// 
			this.checkMon9.Location = new System.Drawing.Point(249, 31);
			this.checkMon9.Name = "checkMon9";
			this.checkMon9.Size = new System.Drawing.Size(91, 20);
			this.checkMon9.TabIndex = 30;
			this.checkMon9.Text = "Proc Var 1";
			this.checkMon9.Click += new System.EventHandler(this.OnCheck);
			// 
			// etchedLine2
			// 
			this.etchedLine2.Location = new System.Drawing.Point(249, 22);
			this.etchedLine2.Name = "etchedLine2";
			this.etchedLine2.Size = new System.Drawing.Size(220, 2);
			this.etchedLine2.TabIndex = 29;
			this.etchedLine2.Text = "etchedLine2";
			// 
			// lblCMInput2
			// 
			this.lblCMInput2.Location = new System.Drawing.Point(405, 1);
			this.lblCMInput2.Name = "lblCMInput2";
			this.lblCMInput2.Size = new System.Drawing.Size(62, 20);
			this.lblCMInput2.Text = "CM:Input";
			this.lblCMInput2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblType2
			// 
			this.lblType2.Location = new System.Drawing.Point(346, 1);
			this.lblType2.Name = "lblType2";
			this.lblType2.Size = new System.Drawing.Size(52, 20);
			this.lblType2.Text = "Type";
			this.lblType2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(249, 1);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(91, 20);
			this.label9.Text = "Monitor Ch.";
			this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblCM10
			// 
			this.lblCM10.Location = new System.Drawing.Point(405, 57);
			this.lblCM10.Name = "lblCM10";
			this.lblCM10.Size = new System.Drawing.Size(27, 20);
			this.lblCM10.Text = "static";
			this.lblCM10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkMon10
			// 
			this.checkMon10.Location = new System.Drawing.Point(249, 57);
			this.checkMon10.Name = "checkMon10";
			this.checkMon10.Size = new System.Drawing.Size(91, 20);
			this.checkMon10.TabIndex = 44;
			this.checkMon10.Text = "Proc Var 1";
			this.checkMon10.Click += new System.EventHandler(this.OnCheck);
			// 
			// lblInput2
			// 
			this.lblInput2.Location = new System.Drawing.Point(198, 57);
			this.lblInput2.Name = "lblInput2";
			this.lblInput2.Size = new System.Drawing.Size(29, 20);
			this.lblInput2.Text = "static";
			this.lblInput2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkMon2
			// 
			this.checkMon2.Location = new System.Drawing.Point(9, 57);
			this.checkMon2.Name = "checkMon2";
			this.checkMon2.Size = new System.Drawing.Size(91, 20);
			this.checkMon2.TabIndex = 43;
			this.checkMon2.Text = "Proc Var 1";
			this.checkMon2.Click += new System.EventHandler(this.OnCheck);
			// 
			// lblInput11
			// 
			this.lblInput11.Location = new System.Drawing.Point(438, 83);
			this.lblInput11.Name = "lblInput11";
			this.lblInput11.Size = new System.Drawing.Size(29, 20);
			this.lblInput11.Text = "static";
			this.lblInput11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkMon11
			// 
			this.checkMon11.Location = new System.Drawing.Point(249, 83);
			this.checkMon11.Name = "checkMon11";
			this.checkMon11.Size = new System.Drawing.Size(91, 20);
			this.checkMon11.TabIndex = 58;
			this.checkMon11.Text = "Proc Var 1";
			this.checkMon11.Click += new System.EventHandler(this.OnCheck);
			// 
			// checkMon3
			// 
			this.checkMon3.Location = new System.Drawing.Point(9, 83);
			this.checkMon3.Name = "checkMon3";
			this.checkMon3.Size = new System.Drawing.Size(91, 20);
			this.checkMon3.TabIndex = 57;
			this.checkMon3.Text = "Proc Var 1";
			this.checkMon3.Click += new System.EventHandler(this.OnCheck);
			// 
			// checkMon4
			// 
			this.checkMon4.Location = new System.Drawing.Point(9, 109);
			this.checkMon4.Name = "checkMon4";
			this.checkMon4.Size = new System.Drawing.Size(91, 20);
			this.checkMon4.TabIndex = 71;
			this.checkMon4.Text = "Proc Var 1";
			this.checkMon4.Click += new System.EventHandler(this.OnCheck);
			// 
			// lblCM13
			// 
			this.lblCM13.Location = new System.Drawing.Point(405, 135);
			this.lblCM13.Name = "lblCM13";
			this.lblCM13.Size = new System.Drawing.Size(27, 20);
			this.lblCM13.Text = "static";
			this.lblCM13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblSignalType13
			// 
			this.lblSignalType13.Location = new System.Drawing.Point(346, 135);
			this.lblSignalType13.Name = "lblSignalType13";
			this.lblSignalType13.Size = new System.Drawing.Size(52, 20);
			this.lblSignalType13.Text = "T/C 'T'";
			this.lblSignalType13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblInput14
			// 
			this.lblInput14.Location = new System.Drawing.Point(438, 161);
			this.lblInput14.Name = "lblInput14";
			this.lblInput14.Size = new System.Drawing.Size(29, 20);
			this.lblInput14.Text = "static";
			this.lblInput14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblSignalType6
			// 
			this.lblSignalType6.Location = new System.Drawing.Point(106, 161);
			this.lblSignalType6.Name = "lblSignalType6";
			this.lblSignalType6.Size = new System.Drawing.Size(52, 20);
			this.lblSignalType6.Text = "T/C 'T'";
			this.lblSignalType6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblCM15
			// 
			this.lblCM15.Location = new System.Drawing.Point(405, 187);
			this.lblCM15.Name = "lblCM15";
			this.lblCM15.Size = new System.Drawing.Size(27, 20);
			this.lblCM15.Text = "static";
			this.lblCM15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblInput16
			// 
			this.lblInput16.Location = new System.Drawing.Point(438, 213);
			this.lblInput16.Name = "lblInput16";
			this.lblInput16.Size = new System.Drawing.Size(29, 20);
			this.lblInput16.Text = "static";
			this.lblInput16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblCM16
			// 
			this.lblCM16.Location = new System.Drawing.Point(405, 213);
			this.lblCM16.Name = "lblCM16";
			this.lblCM16.Size = new System.Drawing.Size(27, 20);
			this.lblCM16.Text = "static";
			this.lblCM16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblSignalType16
			// 
			this.lblSignalType16.Location = new System.Drawing.Point(346, 213);
			this.lblSignalType16.Name = "lblSignalType16";
			this.lblSignalType16.Size = new System.Drawing.Size(52, 20);
			this.lblSignalType16.Text = "T/C 'T'";
			this.lblSignalType16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkMon16
			// 
			this.checkMon16.Location = new System.Drawing.Point(249, 213);
			this.checkMon16.Name = "checkMon16";
			this.checkMon16.Size = new System.Drawing.Size(91, 20);
			this.checkMon16.TabIndex = 128;
			this.checkMon16.Text = "Proc Var 1";
			this.checkMon16.Click += new System.EventHandler(this.OnCheck);
			// 
			// lblSignalType8
			// 
			this.lblSignalType8.Location = new System.Drawing.Point(106, 213);
			this.lblSignalType8.Name = "lblSignalType8";
			this.lblSignalType8.Size = new System.Drawing.Size(52, 20);
			this.lblSignalType8.Text = "T/C 'T'";
			this.lblSignalType8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkMon8
			// 
			this.checkMon8.Location = new System.Drawing.Point(9, 213);
			this.checkMon8.Name = "checkMon8";
			this.checkMon8.Size = new System.Drawing.Size(91, 20);
			this.checkMon8.TabIndex = 127;
			this.checkMon8.Text = "Proc Var 1";
			this.checkMon8.Click += new System.EventHandler(this.OnCheck);
			// 
			// lblMonitorCh2
			// 
			this.lblMonitorCh2.Location = new System.Drawing.Point(9, 1);
			this.lblMonitorCh2.Name = "lblMonitorCh2";
			this.lblMonitorCh2.Size = new System.Drawing.Size(91, 20);
			this.lblMonitorCh2.Text = "Monitor Ch.";
			this.lblMonitorCh2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(106, 1);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(52, 20);
			this.label2.Text = "Type";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(346, 1);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(52, 20);
			this.label8.Text = "Type";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(165, 1);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(62, 20);
			this.label4.Text = "CM:Input";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(405, 1);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(62, 20);
			this.label7.Text = "CM:Input";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// AICalWiz_MonSelect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.lblInput16,
			this.lblCM16,
			this.lblSignalType16,
			this.checkMon16,
			this.lblInput8,
			this.lblCM8,
			this.lblSignalType8,
			this.checkMon8,
			this.lblInput15,
			this.lblCM15,
			this.lblSignalType15,
			this.checkMon15,
			this.lblInput7,
			this.lblCM7,
			this.lblSignalType7,
			this.checkMon7,
			this.lblInput14,
			this.lblCM14,
			this.lblSignalType14,
			this.checkMon14,
			this.lblInput6,
			this.lblCM6,
			this.lblSignalType6,
			this.checkMon6,
			this.lblInput13,
			this.lblCM13,
			this.lblSignalType13,
			this.checkMon13,
			this.lblInput5,
			this.lblCM5,
			this.lblSignalType5,
			this.checkMon5,
			this.lblInput12,
			this.lblCM12,
			this.lblSignalType12,
			this.checkMon12,
			this.lblInput4,
			this.lblCM4,
			this.lblSignalType4,
			this.checkMon4,
			this.lblInput11,
			this.lblCM11,
			this.lblSignalType11,
			this.checkMon11,
			this.lblInput3,
			this.lblCM3,
			this.lblSignalType3,
			this.checkMon3,
			this.lblInput10,
			this.lblCM10,
			this.lblSignalType10,
			this.checkMon10,
			this.lblInput2,
			this.lblCM2,
			this.lblSignalType2,
			this.checkMon2,
			this.lblInput9,
			this.lblCM9,
			this.lblSignalType9,
			this.checkMon9,
			this.etchedLine2,
			this.lblCMInput2,
			this.lblType2,
			this.label9,
			this.lblInput1,
			this.lblCM1,
			this.lblSignalType1,
			this.checkMon1,
			this.etchedLine1,
			this.lblCMInput1,
			this.lblType1,
			this.lblMonitorCh1});
			this.Name = "AICalWiz_MonSelect";
			this.NumLinesToDraw = 0;
			this.Size = new System.Drawing.Size(489, 258);
			this.StepDescription = "Select the channels you wish to calibrate.";
			this.StepTitle = "Monitor Channels";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);
		}
		#endregion

		public AICalWiz_MonSelect()
		{
			InitializeComponent();
			Lang.LoadStrings(this);

			// This must follow InitializeComponent, because the control fields are null until that
			// call creates them.
			InitControlCollections();

			m_nNumSelected = 0;
			m_nType = JalreRo.AI_CAL_TYPES.THERMOCOUPLE;
		}
		public AICalWiz_MonSelect(string title, string desc)
		{
			InitializeComponent();
			Lang.LoadStrings(this);

			InitControlCollections();

			StepTitle = title;
			StepDescription = desc;

			m_nNumSelected = 0;
			m_nType = JalreRo.AI_CAL_TYPES.THERMOCOUPLE;
		}

		/// <summary>
		/// Rows 0 to 7 are the left column and rows 8 to 15 the right. OnShowStep fills rows in
		/// this order, so it packs channels top-down in the left column first.
		/// </summary>
		private void InitControlCollections()
		{
			// Add each control to the collection
			checkMon.Add(checkMon1);				lblSignalType.Add(lblSignalType1);				lblCM.Add(lblCM1);				lblInput.Add(lblInput1);
			checkMon.Add(checkMon2);				lblSignalType.Add(lblSignalType2);				lblCM.Add(lblCM2);				lblInput.Add(lblInput2);
			checkMon.Add(checkMon3);				lblSignalType.Add(lblSignalType3);				lblCM.Add(lblCM3);				lblInput.Add(lblInput3);
			checkMon.Add(checkMon4);				lblSignalType.Add(lblSignalType4);				lblCM.Add(lblCM4);				lblInput.Add(lblInput4);
			checkMon.Add(checkMon5);				lblSignalType.Add(lblSignalType5);				lblCM.Add(lblCM5);				lblInput.Add(lblInput5);
			checkMon.Add(checkMon6);				lblSignalType.Add(lblSignalType6);				lblCM.Add(lblCM6);				lblInput.Add(lblInput6);
			checkMon.Add(checkMon7);				lblSignalType.Add(lblSignalType7);				lblCM.Add(lblCM7);				lblInput.Add(lblInput7);
			checkMon.Add(checkMon8);				lblSignalType.Add(lblSignalType8);				lblCM.Add(lblCM8);				lblInput.Add(lblInput8);

			checkMon.Add(checkMon9);				lblSignalType.Add(lblSignalType9);				lblCM.Add(lblCM9);				lblInput.Add(lblInput9);
			checkMon.Add(checkMon10);				lblSignalType.Add(lblSignalType10);				lblCM.Add(lblCM10);				lblInput.Add(lblInput10);
			checkMon.Add(checkMon11);				lblSignalType.Add(lblSignalType11);				lblCM.Add(lblCM11);				lblInput.Add(lblInput11);
			checkMon.Add(checkMon12);				lblSignalType.Add(lblSignalType12);				lblCM.Add(lblCM12);				lblInput.Add(lblInput12);
			checkMon.Add(checkMon13);				lblSignalType.Add(lblSignalType13);				lblCM.Add(lblCM13);				lblInput.Add(lblInput13);
			checkMon.Add(checkMon14);				lblSignalType.Add(lblSignalType14);				lblCM.Add(lblCM14);				lblInput.Add(lblInput14);
			checkMon.Add(checkMon15);				lblSignalType.Add(lblSignalType15);				lblCM.Add(lblCM15);				lblInput.Add(lblInput15);
			checkMon.Add(checkMon16);				lblSignalType.Add(lblSignalType16);				lblCM.Add(lblCM16);				lblInput.Add(lblInput16);
		}

		private void OnShowStep(object sender, ShowStepEventArgs e)
		{
			AICalWizard wizard = (AICalWizard)Wizard;
			int i;

			// Clear Analog Input Calibration Structure
			//---
			for (i = 0; i < 4; i++)
			{
				// Only the first four entries of ain_cal and tc_cal are zeroed, on every show of
				// the step.
				wizard.m_JalreRo.m_CalData.ain_cal[i] = 0;
				wizard.m_JalreRo.m_CalData.tc_cal[i] = 0;
			}

			// Configure type of UI
			//---
			int nAINum = 0;
			int nChanNum, nCM, nInput;
			// Row channels come from configuration slots offset by 12. For example, nChanNum 0
			// reads m_AIConfig[12] and nChanNum 15 reads m_AIConfig[27].
			for (nChanNum = 0; nChanNum < 16; nChanNum++)
			{
				if (wizard.m_JalreRo.m_AIConfig[nChanNum+12].nType != 0)				// any input that is not 'unused'
				{																		// update its display
					// This is written before the CM check. If the check fails, nAINum does not
					// advance, so the next accepted channel overwrites this slot.
					m_nChanNum[nAINum] = nChanNum + 1;

					nCM = wizard.m_JalreRo.m_AIConfig[nChanNum+12].nSourceCM;
					// The nCM < 4 test runs first and short-circuits, so m_bCM is never indexed
					// past 3. A channel whose CM is absent gets no row at all.
					if (nCM < 4 && wizard.m_TickLoop.TBus.m_bCM[nCM])
					{
						nInput = wizard.m_JalreRo.m_AIConfig[nChanNum+12].nSourceInput;
						
						checkMon[nAINum].Text = wizard.m_JalreRo.m_AIConfig[nChanNum+12].name;

						// Type
						if (wizard.m_JalreRo.m_AIConfig[nChanNum+12].nType < 3 ||			// if the input is taking its input from one of the cards...
							wizard.m_JalreRo.m_AIConfig[nChanNum+12].nType == 10)			// ...or a thermo on an ICM-2
						{
							// The resource key is the signal type plus one. For example, a
							// GetAISignalType result of 0 selects "SIGNAL_TYPES1", the same key
							// OnCheck treats as RTD.
							lblSignalType[nAINum].Text = Lang.GetString(string.Format("SIGNAL_TYPES{0:D}", (wizard.m_JalreRo.GetAISignalType((byte)nInput, (byte)nCM) + 1)));
						}
						else																// otherwise it must be processed variable of some sort
						{
							lblSignalType[nAINum].Text = Lang.GetString("SIGNAL_TYPES6");	// 6 = Processed Var
						}

						// CM is shown as stored, and the input is shown one higher. SaveData
						// parses both labels back and subtracts the one from the input.
						lblCM[nAINum].Text = wizard.m_JalreRo.m_AIConfig[nChanNum+12].nSourceCM.ToString();

						// Input
						lblInput[nAINum].Text = (wizard.m_JalreRo.m_AIConfig[nChanNum+12].nSourceInput + 1).ToString();

						// increment # of monitored channels
						nAINum++;
					}
				}
			}

			// Accepted channels fill rows 0 to nAINum-1. Every later row is hidden and its channel
			// number zeroed.
			for (i = nAINum; i < 16; i++)
			{
				m_nChanNum[i] = 0;
				checkMon[i].Hide();
				lblSignalType[i].Hide();
				lblCM[i].Hide();
				lblInput[i].Hide();
			}
			
			UpdateNavButtons();
		}
		private void OnCheck(object sender, System.EventArgs e)
		{
			CheckBox cbSender = (CheckBox)sender;
			// Because the collections are parallel, this index also addresses the clicked row's
			// labels.
			int checkNum = checkMon.IndexOf(cbSender);		// position of the clicked check box in the collection

			// Update # Selected
			//---
			if (checkMon[checkNum].Checked)
				m_nNumSelected++;
			else
				m_nNumSelected--;
			
			// If the Signal Type = Proc Var
			//---
			if (lblSignalType[checkNum].Text == Lang.GetString("SIGNAL_TYPES6"))
			{
				// Row kinds are told apart by comparing label text with localized strings, so the
				// text set in OnShowStep must match Lang.GetString exactly. Rows of another kind
				// are disabled while the count is above zero and re-enabled when it returns to
				// zero.
				m_nType = JalreRo.AI_CAL_TYPES.ANALOG_INPUT;
				for (int i = 0; i < 16; i++)
				{
					if (checkMon[i].Visible && lblSignalType[i].Text != Lang.GetString("SIGNAL_TYPES6"))	// if this one is visible but not a proc var
					{											
						// Rows of another kind are disabled while any channel is checked, and
						// they are re-enabled only once the count reaches zero, which keeps one
						// calibration type at a time.
						if (m_nNumSelected > 0)									// and a channel is checked, it should be disabled
							checkMon[i].Enabled = false;
						else if (m_nNumSelected == 0)								// else if it's unchecked and none are checked
							checkMon[i].Enabled = true;								// make sure it's enabled
					}
				}
			}
			// If the Signal Type = RTD (1)
			//---
			else if (lblSignalType[checkNum].Text == Lang.GetString("SIGNAL_TYPES1"))	// else if the Signal Type = RTD (1)
			{
				// Same pattern as the processed-variable branch, but RTD rows stay enabled and
				// every other visible row is disabled.
				m_nType = JalreRo.AI_CAL_TYPES.RTD;
				for (int i = 0; i < 16; i++)
				{
					if (checkMon[i].Visible && lblSignalType[i].Text != Lang.GetString("SIGNAL_TYPES1"))	// if this one is visible but not an RTD
					{											
						if (m_nNumSelected > 0)									// and a channel is checked, it should be disabled
							checkMon[i].Enabled = false;
						else if (m_nNumSelected == 0)								// else if it's unchecked and none are checked
							checkMon[i].Enabled = true;								// make sure it's enabled
					}
				}
			}
			else
			{
				// The user has checked a thermo input
				// We need to gray out all analog inputs and RTD inputs
				m_nType = JalreRo.AI_CAL_TYPES.THERMOCOUPLE;
				// Any type text other than processed variable or RTD is treated as thermocouple.
				// That disables processed-variable and RTD rows while leaving other
				// thermocouple-type rows enabled.
				for (int i = 0; i < 16; i++)
				{
					if (checkMon[i].Visible)										// if the channel is there
					{
						if (lblSignalType[i].Text == Lang.GetString("SIGNAL_TYPES6") ||	// and it's a proc var...
							lblSignalType[i].Text == Lang.GetString("SIGNAL_TYPES1"))	// or its an RTD...
						{
							if (m_nNumSelected > 0)								// and a channel is checked, it should be disabled
								checkMon[i].Enabled = false;
							else if (m_nNumSelected == 0)							// else if it's unchecked and none are checked
								checkMon[i].Enabled = true;							// make sure it's enabled
						}
					}
				}
			}

			UpdateNavButtons();
		}

		/// <summary>
		/// While nothing is checked, NextStep is cleared, so the step leads forward only to
		/// AICalWiz_Zero after at least one check. Previous always returns to AICalWiz_Intro.
		/// </summary>
		private void UpdateNavButtons()
		{
			if (m_nNumSelected > 0)		// > 0 means at least one channel is checked
			{
				NextStep = "AICalWiz_Zero";
				PreviousStep = "AICalWiz_Intro";
			}
			else
			{
				NextStep = "";
				PreviousStep = "AICalWiz_Intro";
			}
		}

		protected override void OnNext()
		{
			SaveData();

			// SaveData runs before the base call, so the wizard holds this step's selection before
			// the next step is reached.
			base.OnNext ();
		}

		private void SaveData()
		{
			// Save the data in our wizard for the following steps
			AICalWizard wizard = (AICalWizard)Wizard;

			// Boolean # of cal: 1 CM = CM1, 3 CMs = CM4
			wizard.m_JalreRo.m_CalData.index = 1;

			int i;
			for (i = 0; i < 16; i++)
			{
				// Every row's checked state is copied, including hidden rows.
				wizard.m_bCalChan[i] = checkMon[i].Checked;
				if (checkMon[i].Visible)
				{
					// Only visible rows are parsed. Rows that OnShowStep never filled still carry
					// the designer text "static", which int.Parse would reject.
					wizard.m_nCM[i] = int.Parse(lblCM[i].Text);
					// The input label is 1-based, so one is subtracted to get the zero-based
					// input.
					wizard.m_nInput[i] = int.Parse(lblInput[i].Text) - 1;	// the label is 1 - 64
				}
			}		

			string[] strTemp = new string[4];
			// strTemp keeps the summary built so far for each of the four CMs. Both it and
			// m_strCMInputs start empty, so the first input per CM takes the "CM" prefix branch.
			strTemp[0] = strTemp[1] = strTemp[2] = strTemp[3] = "";
			wizard.m_strCMInputs[0] = wizard.m_strCMInputs[1] = wizard.m_strCMInputs[2] = wizard.m_strCMInputs[3] = "";

			int nCM, nChan;
			for (i = 0; i < 16; i++)
			{
				// The per-CM summary lists the displayed 1-based inputs. For example, checked rows
				// on CM 1 with inputs 3 and then 5 give "CM1: 3" and then "CM1: 3, 5".
				if (checkMon[i].Visible && checkMon[i].Checked)
				{
					// nCM indexes four-element arrays. It stays below 4 because OnShowStep only
					// shows rows whose CM passed the nCM < 4 test.
					nCM = int.Parse(lblCM[i].Text);
					nChan = int.Parse(lblInput[i].Text);

					if (wizard.m_strCMInputs[nCM] == "")				// no input for last CM. create one (W8CM1: #)
						wizard.m_strCMInputs[nCM] = string.Format("CM{0:D}: {1:D}", nCM, nChan);
					else												// new input for this CM group that already exists (W1CM1: #1, #2)
						wizard.m_strCMInputs[nCM] = string.Format("{0:S}, {1:D}", strTemp[nCM], nChan);

					strTemp[nCM] = wizard.m_strCMInputs[nCM];
				}
			}

			// The type stored here comes from the last clicked row, not from a scan of all checked
			// rows.
			wizard.m_JalreRo.m_CalData.type = m_nType;		// Analog Inputs or Thermocouples?
			
			// This runs after the calibration type and index are set, so the status sent includes
			// them.
			wizard.SendCalStat();	// The output channel will be updated to ZERO
		}
	}
}
