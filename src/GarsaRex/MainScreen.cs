/*
 * Shows up to four channel panels, each with a name, a large value, a setpoint and a throttle.
 * Construction builds the designer controls, then indexes them per channel and records their
 * design-time bounds as layout slots. OnLoad and a one-second timer, running only between ShowTab
 * and HideTab, call UpdateControls, which reads the active channels from the shared config object,
 * lays out the visible panels by how many are active and refreshes their text. A right click asks
 * the parent MainForm to toggle its cursor.
 */
using System;
using System.Drawing;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

using GarsaRex.Globalization;

namespace GarsaRex
{
	/// <summary>
	/// Summary description for MainScreen.
	/// AN00009.0
	/// </summary>
	public class MainScreen : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel	panelCh4;
		private System.Windows.Forms.Label	lblTH4;
		private System.Windows.Forms.Label	lblSP4;
		private System.Windows.Forms.Label	lblPV4;
		private System.Windows.Forms.Label	lblCH4;
		private System.Windows.Forms.Panel	panelCh3;
		private System.Windows.Forms.Label	lblTH3;
		private System.Windows.Forms.Label	lblSP3;
		private System.Windows.Forms.Label	lblPV3;
		private System.Windows.Forms.Label	lblCH3;
		private System.Windows.Forms.Panel	panelCh2;
		private System.Windows.Forms.Label	lblTH2;
		private System.Windows.Forms.Label	lblSP2;
		private System.Windows.Forms.Label	lblPV2;
		private System.Windows.Forms.Label	lblCH2;
		private System.Windows.Forms.Panel	panelCh1;
		private System.Windows.Forms.Label	lblTH1;
		private System.Windows.Forms.Label	lblSP1;
		private System.Windows.Forms.Label	lblPV1;
		private System.Windows.Forms.Label	lblCH1;

		private System.Windows.Forms.Timer	tmr_Update;
		private System.Windows.Forms.PictureBox pbLogo;
		private System.Windows.Forms.Panel panelCenter;

		private JalreRo.Config				m_JalreRo;
		/// <summary>
		/// Index i of every per-channel collection belongs to channel i; InitControlCollections
		/// fills all five in the same order.
		/// </summary>
		private Collection<Panel>			panelCH				= new Collection<Panel>();
		private Collection<Label>			lblCH				= new Collection<Label>();
		private Collection<Label>			lblPV				= new Collection<Label>();
		private Collection<Label>			lblSP				= new Collection<Label>();
		private Collection<Label>			lblTH				= new Collection<Label>();
		/// <summary>
		/// Design-time bounds of the four panels, used as layout slots by position among active
		/// channels, not by channel number.
		/// </summary>
		private Rectangle[]					rectCH				= new Rectangle[4];
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainScreen));
			this.panelCh4 = new System.Windows.Forms.Panel();
			this.lblTH4 = new System.Windows.Forms.Label();
			this.lblSP4 = new System.Windows.Forms.Label();
			this.lblPV4 = new System.Windows.Forms.Label();
			this.lblCH4 = new System.Windows.Forms.Label();
			this.panelCh3 = new System.Windows.Forms.Panel();
			this.lblTH3 = new System.Windows.Forms.Label();
			this.lblSP3 = new System.Windows.Forms.Label();
			this.lblPV3 = new System.Windows.Forms.Label();
			this.lblCH3 = new System.Windows.Forms.Label();
			this.panelCh2 = new System.Windows.Forms.Panel();
			this.lblTH2 = new System.Windows.Forms.Label();
			this.lblSP2 = new System.Windows.Forms.Label();
			this.lblPV2 = new System.Windows.Forms.Label();
			this.lblCH2 = new System.Windows.Forms.Label();
			this.panelCh1 = new System.Windows.Forms.Panel();
			this.lblTH1 = new System.Windows.Forms.Label();
			this.lblSP1 = new System.Windows.Forms.Label();
			this.lblPV1 = new System.Windows.Forms.Label();
			this.lblCH1 = new System.Windows.Forms.Label();
			this.tmr_Update = new System.Windows.Forms.Timer();
			this.pbLogo = new System.Windows.Forms.PictureBox();
			this.panelCenter = new System.Windows.Forms.Panel();
			this.panelCh4.SuspendLayout();
			this.panelCh3.SuspendLayout();
			this.panelCh2.SuspendLayout();
			this.panelCh1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelCh4
			// 
			this.panelCh4.Controls.Add(this.lblTH4);
			this.panelCh4.Controls.Add(this.lblSP4);
			this.panelCh4.Controls.Add(this.lblPV4);
			this.panelCh4.Controls.Add(this.lblCH4);
			this.panelCh4.Location = new System.Drawing.Point(375, 221);
			this.panelCh4.Name = "panelCh4";
			this.panelCh4.Size = new System.Drawing.Size(300, 118);
			this.panelCh4.Visible = false;
			// 
			// lblTH4
			// 
			this.lblTH4.BackColor = System.Drawing.Color.Black;
			this.lblTH4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.lblTH4.ForeColor = System.Drawing.Color.White;
			this.lblTH4.Location = new System.Drawing.Point(150, 93);
			this.lblTH4.Name = "lblTH4";
			this.lblTH4.Size = new System.Drawing.Size(145, 20);
			this.lblTH4.Text = "Throttle: -100.0%";
			this.lblTH4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblSP4
			// 
			this.lblSP4.BackColor = System.Drawing.Color.Black;
			this.lblSP4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.lblSP4.ForeColor = System.Drawing.Color.White;
			this.lblSP4.Location = new System.Drawing.Point(5, 93);
			this.lblSP4.Name = "lblSP4";
			this.lblSP4.Size = new System.Drawing.Size(145, 20);
			this.lblSP4.Text = "Setpoint: -200.0.C";
			// 
			// lblPV4
			// 
			this.lblPV4.BackColor = System.Drawing.Color.Black;
			this.lblPV4.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Regular);
			this.lblPV4.ForeColor = System.Drawing.Color.White;
			this.lblPV4.Location = new System.Drawing.Point(5, 30);
			this.lblPV4.Name = "lblPV4";
			this.lblPV4.Size = new System.Drawing.Size(290, 63);
			this.lblPV4.Text = "31.0";
			this.lblPV4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblCH4
			// 
			this.lblCH4.BackColor = System.Drawing.Color.SteelBlue;
			this.lblCH4.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.lblCH4.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblCH4.Location = new System.Drawing.Point(5, 5);
			this.lblCH4.Name = "lblCH4";
			this.lblCH4.Size = new System.Drawing.Size(290, 24);
			this.lblCH4.Text = "Channel 1";
			this.lblCH4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panelCh3
			// 
			this.panelCh3.Controls.Add(this.lblTH3);
			this.panelCh3.Controls.Add(this.lblSP3);
			this.panelCh3.Controls.Add(this.lblPV3);
			this.panelCh3.Controls.Add(this.lblCH3);
			this.panelCh3.Location = new System.Drawing.Point(43, 221);
			this.panelCh3.Name = "panelCh3";
			this.panelCh3.Size = new System.Drawing.Size(300, 118);
			this.panelCh3.Visible = false;
			// 
			// lblTH3
			// 
			this.lblTH3.BackColor = System.Drawing.Color.Black;
			this.lblTH3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.lblTH3.ForeColor = System.Drawing.Color.White;
			this.lblTH3.Location = new System.Drawing.Point(150, 93);
			this.lblTH3.Name = "lblTH3";
			this.lblTH3.Size = new System.Drawing.Size(145, 20);
			this.lblTH3.Text = "Throttle: -100.0%";
			this.lblTH3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblSP3
			// 
			this.lblSP3.BackColor = System.Drawing.Color.Black;
			this.lblSP3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.lblSP3.ForeColor = System.Drawing.Color.White;
			this.lblSP3.Location = new System.Drawing.Point(5, 93);
			this.lblSP3.Name = "lblSP3";
			this.lblSP3.Size = new System.Drawing.Size(145, 20);
			this.lblSP3.Text = "Setpoint: -200.0.C";
			// 
			// lblPV3
			// 
			this.lblPV3.BackColor = System.Drawing.Color.Black;
			this.lblPV3.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Regular);
			this.lblPV3.ForeColor = System.Drawing.Color.White;
			this.lblPV3.Location = new System.Drawing.Point(5, 30);
			this.lblPV3.Name = "lblPV3";
			this.lblPV3.Size = new System.Drawing.Size(290, 63);
			this.lblPV3.Text = "31.0";
			this.lblPV3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblCH3
			// 
			this.lblCH3.BackColor = System.Drawing.Color.SteelBlue;
			this.lblCH3.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.lblCH3.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblCH3.Location = new System.Drawing.Point(5, 5);
			this.lblCH3.Name = "lblCH3";
			this.lblCH3.Size = new System.Drawing.Size(290, 24);
			this.lblCH3.Text = "Channel 1";
			this.lblCH3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panelCh2
			// 
			this.panelCh2.Controls.Add(this.lblTH2);
			this.panelCh2.Controls.Add(this.lblSP2);
			this.panelCh2.Controls.Add(this.lblPV2);
			this.panelCh2.Controls.Add(this.lblCH2);
			this.panelCh2.Location = new System.Drawing.Point(375, 78);
			this.panelCh2.Name = "panelCh2";
			this.panelCh2.Size = new System.Drawing.Size(300, 118);
			this.panelCh2.Visible = false;
			// 
			// lblTH2
			// 
			this.lblTH2.BackColor = System.Drawing.Color.Black;
			this.lblTH2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.lblTH2.ForeColor = System.Drawing.Color.White;
			this.lblTH2.Location = new System.Drawing.Point(150, 93);
			this.lblTH2.Name = "lblTH2";
			this.lblTH2.Size = new System.Drawing.Size(145, 20);
			this.lblTH2.Text = "Throttle: -100.0%";
			this.lblTH2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblSP2
			// 
			this.lblSP2.BackColor = System.Drawing.Color.Black;
			this.lblSP2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.lblSP2.ForeColor = System.Drawing.Color.White;
			this.lblSP2.Location = new System.Drawing.Point(5, 93);
			this.lblSP2.Name = "lblSP2";
			this.lblSP2.Size = new System.Drawing.Size(145, 20);
			this.lblSP2.Text = "Setpoint: -200.0.C";
			// 
			// lblPV2
			// 
			this.lblPV2.BackColor = System.Drawing.Color.Black;
			this.lblPV2.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Regular);
			this.lblPV2.ForeColor = System.Drawing.Color.White;
			this.lblPV2.Location = new System.Drawing.Point(5, 30);
			this.lblPV2.Name = "lblPV2";
			this.lblPV2.Size = new System.Drawing.Size(290, 63);
			this.lblPV2.Text = "31.0";
			this.lblPV2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblCH2
			// 
			this.lblCH2.BackColor = System.Drawing.Color.SteelBlue;
			this.lblCH2.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.lblCH2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblCH2.Location = new System.Drawing.Point(5, 5);
			this.lblCH2.Name = "lblCH2";
			this.lblCH2.Size = new System.Drawing.Size(290, 24);
			this.lblCH2.Text = "Channel 1";
			this.lblCH2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panelCh1
			// 
			this.panelCh1.Controls.Add(this.lblTH1);
			this.panelCh1.Controls.Add(this.lblSP1);
			this.panelCh1.Controls.Add(this.lblPV1);
			this.panelCh1.Controls.Add(this.lblCH1);
			this.panelCh1.Location = new System.Drawing.Point(43, 78);
			this.panelCh1.Name = "panelCh1";
			this.panelCh1.Size = new System.Drawing.Size(300, 118);
			this.panelCh1.Visible = false;
			// 
			// lblTH1
			// 
			this.lblTH1.BackColor = System.Drawing.Color.Black;
			this.lblTH1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.lblTH1.ForeColor = System.Drawing.Color.White;
			this.lblTH1.Location = new System.Drawing.Point(150, 93);
			this.lblTH1.Name = "lblTH1";
			this.lblTH1.Size = new System.Drawing.Size(145, 20);
			this.lblTH1.Text = "Throttle: -100.0%";
			this.lblTH1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblSP1
			// 
			this.lblSP1.BackColor = System.Drawing.Color.Black;
			this.lblSP1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.lblSP1.ForeColor = System.Drawing.Color.White;
			this.lblSP1.Location = new System.Drawing.Point(5, 93);
			this.lblSP1.Name = "lblSP1";
			this.lblSP1.Size = new System.Drawing.Size(145, 20);
			this.lblSP1.Text = "Setpoint: -200.0.C";
			// 
			// lblPV1
			// 
			this.lblPV1.BackColor = System.Drawing.Color.Black;
			this.lblPV1.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Regular);
			this.lblPV1.ForeColor = System.Drawing.Color.White;
			this.lblPV1.Location = new System.Drawing.Point(5, 30);
			this.lblPV1.Name = "lblPV1";
			this.lblPV1.Size = new System.Drawing.Size(290, 63);
			this.lblPV1.Text = "31.0";
			this.lblPV1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblCH1
			// 
			this.lblCH1.BackColor = System.Drawing.Color.SteelBlue;
			this.lblCH1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.lblCH1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblCH1.Location = new System.Drawing.Point(5, 5);
			this.lblCH1.Name = "lblCH1";
			this.lblCH1.Size = new System.Drawing.Size(290, 24);
			this.lblCH1.Text = "Channel 1";
			this.lblCH1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tmr_Update
			// 
			this.tmr_Update.Interval = 1000;
			this.tmr_Update.Tick += new System.EventHandler(this.OnTimer_Update);
			// 
			// pbLogo
			// 
			this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
			this.pbLogo.Location = new System.Drawing.Point(142, 3);
			this.pbLogo.Name = "pbLogo";
			this.pbLogo.Size = new System.Drawing.Size(435, 64);
			this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			// 
			// panelCenter
			// 
			this.panelCenter.Enabled = false;
			this.panelCenter.Location = new System.Drawing.Point(209, 125);
			this.panelCenter.Name = "panelCenter";
			this.panelCenter.Size = new System.Drawing.Size(300, 118);
			this.panelCenter.Visible = false;
			// 
			// MainScreen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.pbLogo);
			this.Controls.Add(this.panelCh4);
			this.Controls.Add(this.panelCh3);
			this.Controls.Add(this.panelCh2);
			this.Controls.Add(this.panelCh1);
			this.Controls.Add(this.panelCenter);
			this.Name = "MainScreen";
			this.Size = new System.Drawing.Size(718, 369);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainScreen_MouseDown);
			this.panelCh4.ResumeLayout(false);
			this.panelCh3.ResumeLayout(false);
			this.panelCh2.ResumeLayout(false);
			this.panelCh1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		// Constructor
		//
		public MainScreen(JalreRo.Config jalrero)
		{
			// Set data object and local data members
			//
			m_JalreRo			= jalrero;

			// This must run before InitControlCollections, which reads the controls it creates.
			InitializeComponent();

			InitControlCollections();
		}

		// Initialize the control collectors
		//
		private void InitControlCollections()
		{
			panelCH.Add(panelCh1);
			panelCH.Add(panelCh2);
			panelCH.Add(panelCh3);
			panelCH.Add(panelCh4);

			lblCH.Add(lblCH1);
			lblCH.Add(lblCH2);
			lblCH.Add(lblCH3);
			lblCH.Add(lblCH4);

			lblPV.Add(lblPV1);
			lblPV.Add(lblPV2);
			lblPV.Add(lblPV3);
			lblPV.Add(lblPV4);

			lblSP.Add(lblSP1);
			lblSP.Add(lblSP2);
			lblSP.Add(lblSP3);
			lblSP.Add(lblSP4);

			lblTH.Add(lblTH1);
			lblTH.Add(lblTH2);
			lblTH.Add(lblTH3);
			lblTH.Add(lblTH4);

			// Get Rectangles
			//
			rectCH[0] = panelCh1.Bounds;
			rectCH[1] = panelCh2.Bounds;
			rectCH[2] = panelCh3.Bounds;
			rectCH[3] = panelCh4.Bounds;
		}

		/// <summary>
		/// Starts the one-second refresh; HideTab stops it, so a hidden screen does not keep
		/// polling the jalreRo.
		/// </summary>
		public void ShowTab()
		{
			tmr_Update.Enabled = true;

			// Bring the screen forward
			//
			BringToFront();
		}

		public void HideTab()
		{
			tmr_Update.Enabled = false;
		}

		public void OnLoad()
		{
			// Set backcolors
			for(int i=0; i<4; ++i)
			{
				// Panels take this control's BackColor so they blend with the screen.
				panelCH[i].BackColor = BackColor;
			}
			UpdateControls();
		}

		// Update the controls based on # of active channels
		//
		private void UpdateControls()
		{
			int iCount = 0;

			// Get number of active channels
			//
			for(int i=0; i<4; i++)
			{
				// Counts active channels first, because each panel's placement depends on the
				// total.
				if(m_JalreRo.m_bActChannels[i])
				{
					++iCount;
				}
			}

			// Reset the counter
			//
			int iPanelCount = 0;

			// Size the panels depending on # of active channels
			//
			for(int i=0; i<4; i++)
			{
				// Slots are given in order of active channels, so with only channels 2 and 4
				// active, channel 4 takes slot 1.
				if(m_JalreRo.m_bActChannels[i])
				{
					// Set Location
					//
					if(iCount == 1)
					{
						// A single active channel sits in the hidden centre placeholder at
						// (209,125).
						panelCH[i].Bounds = panelCenter.Bounds;
					}
					else if(iCount == 2)
					{
						// Two channels keep the x of slots 0 and 1 but use the centre's y, giving
						// x=43 and x=375 side by side at y=125.
						panelCH[i].Bounds = new Rectangle(rectCH[iPanelCount].Left, panelCenter.Top, rectCH[iPanelCount].Width, rectCH[iPanelCount].Height);
					}
					else if(iCount == 3 && iPanelCount == 2)
					{
						// With three channels, the third is centred horizontally in the bottom
						// row, at (209,221).
						panelCH[i].Bounds = new Rectangle(panelCenter.Left, rectCH[iPanelCount].Top, rectCH[iPanelCount].Width, rectCH[iPanelCount].Height);
					}
					else
					{
						// With four channels, each panel takes its designer slot.
						panelCH[i].Bounds = rectCH[iPanelCount];
					}
					panelCH[i].Visible = true;

					++iPanelCount;

					// Set Text
					lblCH[i].Text = m_JalreRo.m_AIConfig[i].name;
					// The channel index is passed as a byte, so it must stay within the four
					// configured channels.
					lblPV[i].Text = m_JalreRo.FormatData((byte)i, JalreRo.FORMAT.FNORMAL);
					lblSP[i].Text = Lang.GetString("SETPOINT")+": "+m_JalreRo.FormatData((byte)i, JalreRo.FORMAT.FSETPOINT);
					lblTH[i].Text = Lang.GetString("THROTTLE")+": "+m_JalreRo.FormatData((byte)i, JalreRo.FORMAT.FTHROTTLE);
				}
				else
				{
					panelCH[i].Visible = false;
				}
			}
		}

		// Fires each time the data should be updated
		//
		private void OnTimer_Update(object sender, System.EventArgs e)
		{
			// Rebuilding the layout on every tick lets changes to the active channels show within
			// a second while the tab is visible.
			UpdateControls();
		}

		private void MainScreen_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The cast expects the parent to be a MainForm; any other parent throws
			// InvalidCastException here.
			if(e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				((MainForm)Parent).ToggleCursor();
			}
		}
	}
}
