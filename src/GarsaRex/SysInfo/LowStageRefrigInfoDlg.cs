/*
 * Displays a fixed saturation pressure table for four refrigerants in a details-view ListView
 * filled by InitializeComponent; the constructor then localizes the first header. Rows with fewer
 * cells leave the trailing refrigerant columns blank.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using GarsaRex.Globalization;

namespace GarsaRex.SysInfo
{
	/// <summary>
	/// Pressure / Temperature table for R13, R23, R503, R508 Low stage refrigerants
	/// </summary>
	public class LowStageRefrigInfoDlg : CenteredForm
	{
		private System.ComponentModel.IContainer	components;

		private System.Windows.Forms.ListView		listInfo;
		private System.Windows.Forms.ColumnHeader colSaturationTemp;
		private System.Windows.Forms.ColumnHeader colR13;
		private System.Windows.Forms.ColumnHeader colR23;
		private System.Windows.Forms.ColumnHeader colR503;
		private System.Windows.Forms.ColumnHeader colR508;
		private System.Windows.Forms.Button	   btnClose;

		public LowStageRefrigInfoDlg()
		{
			InitializeComponent();

			// Column 0 is colSaturationTemp by AddRange order; this runs after InitializeComponent
			// so its hardcoded English header gets replaced.
			listInfo.Columns[0].Text = Lang.GetString("SAT_TEMP");
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is never assigned here, so this guard skips it.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.listInfo = new System.Windows.Forms.ListView();
			this.colSaturationTemp = new System.Windows.Forms.ColumnHeader();
			this.colR13 = new System.Windows.Forms.ColumnHeader();
			this.colR23 = new System.Windows.Forms.ColumnHeader();
			this.colR503 = new System.Windows.Forms.ColumnHeader();
			this.colR508 = new System.Windows.Forms.ColumnHeader();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();

			this.listInfo.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | 
				AnchorStyles.Left | AnchorStyles.Right);
			this.listInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
				{
					this.colSaturationTemp,
					this.colR13,
					this.colR23,
					this.colR503,
					this.colR508
				});
			this.listInfo.FullRowSelect = true;
			this.listInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			listInfo.Items.AddRange(new ListViewItem[]
				{
					new ListViewItem(new string[] { "-140°F / -95.6°C", "16.8 Hg", "17.1 Hg", "11.1 Hg", "11.6 Hg" } ),
					new ListViewItem(new string[] { "-135°F / -92.8°C", "14.3 Hg", "14.5 Hg", "7.6 Hg", "7.9 Hg" } ),
					new ListViewItem(new string[] { "-130°F / -90.0°C", "11.5 Hg", "11.5 Hg", "3.5 Hg", "3.9 Hg" } ),
					new ListViewItem(new string[] { "-125°F / -87.2°C", "8.2 Hg", "8.0 Hg", "0.6 Psi", "0.4 Psi" } ),
					new ListViewItem(new string[] { "-120°F / -84.4°C", "4.5 Hg", "4.0 Hg", "3.1 Psi", "3.0 Psi" } ),
					new ListViewItem(new string[] { "-118°F / -83.3°C", "2.9 Hg", "2.2 Hg", "4.2 Psi", "4.2 Psi" } ),
					new ListViewItem(new string[] { "-116°F / -82.2°C", "1.2 Hg", "0.3 Hg", "5.4 Psi", "5.3 Psi" } ),
					new ListViewItem(new string[] { "-114°F / -81.1°C", "0.3 Psi", "0.8 Psi", "6.6 Psi", "6.5 Psi" } ),
					new ListViewItem(new string[] { "-112°F / -80.0°C", "1.2 Psi", "1.8 Psi", "7.9 Psi", "7.7 Psi" } ),
					new ListViewItem(new string[] { "-110°F / -78.9°C", "2.1 Psi", "2.9 Psi", "9.3 Psi", "8.9 Psi" } ),
					new ListViewItem(new string[] { "-108°F / -77.8°C", "3.1 Psi", "4.0 Psi", "10.7 Psi", "10.5 Psi" } ),
					new ListViewItem(new string[] { "-106°F / -76.6°C", "4.2 Psi", "5.1 Psi", "12.1 Psi", "12.1 Psi" } ),
					new ListViewItem(new string[] { "-104°F / -75.6°C", "5.3 Psi", "6.4 Psi", "13.7 Psi", "13.7 Psi" } ),
					new ListViewItem(new string[] { "-102°F / -74.4°C", "6.4 Psi", "7.7 Psi", "15.3 Psi", "15.3 Psi" } ),
					new ListViewItem(new string[] { "-100°F / -73.3°C", "7.6 Psi", "9.0 Psi", "16.9 Psi", "16.9 Psi" } ),
					new ListViewItem(new string[] { "-98°F / -72.2°C", "8.8 Psi", "10.4 Psi", "18.7 Psi", "18.8 Psi" } ),
					new ListViewItem(new string[] { "-96°F / -71.1°C", "10.1 Psi", "11.9 Psi", "20.5 Psi", "20.7 Psi" } ),
					new ListViewItem(new string[] { "-94°F / -70.0°C", "11.4 Psi", "13.4 Psi", "22.3 Psi", "22.6 Psi" } ),
					new ListViewItem(new string[] { "-92°F / -68.9°C", "12.8 Psi", "15.1 Psi", "24.3 Psi", "24.5 Psi" } ),
					new ListViewItem(new string[] { "-90°F / -67.8°C", "14.3 Psi", "16.7 Psi", "26.3 Psi", "26.4 Psi" } ),
					new ListViewItem(new string[] { "-88°F / -66.7°C", "15.8 Psi", "18.5 Psi", "28.4 Psi", "28.7 Psi" } ),
					new ListViewItem(new string[] { "-86°F / -65.6°C", "17.4 Psi", "20.3 Psi", "30.6 Psi", "31.0 Psi" } ),
					new ListViewItem(new string[] { "-84°F / -64.4°C", "19.0 Psi", "22.2 Psi", "32.9 Psi", "33.3 Psi" } ),
					new ListViewItem(new string[] { "-82°F / -63.3°C", "20.7 Psi", "24.2 Psi", "35.2 Psi", "35.7 Psi" } ),
					new ListViewItem(new string[] { "-80°F / -62.2°C", "22.5 Psi", "26.3 Psi", "37.7 Psi", "38.0 Psi" } ),
					new ListViewItem(new string[] { "-78°F / -61.1°C", "24.3 Psi", "28.4 Psi", "40.2 Psi", "40.7 Psi" } ),
					new ListViewItem(new string[] { "-76°F / -60.0°C", "26.2 Psi", "30.7 Psi", "42.8 Psi", "43.5 Psi" } ),
					new ListViewItem(new string[] { "-74°F / -58.9°C", "28.1 Psi", "33.0 Psi", "45.6 Psi", "46.3 Psi" } ),
					new ListViewItem(new string[] { "-72°F / -57.8°C", "30.2 Psi", "35.4 Psi", "48.4 Psi", "49.0 Psi" } ),
					new ListViewItem(new string[] { "-70°F / -56.7°C", "32.3 Psi", "37.9 Psi", "51.3 Psi", "51.8 Psi" } ),
					new ListViewItem(new string[] { "-68°F / -55.6°C", "34.4 Psi", "40.5 Psi", "54.4 Psi", "55.1 Psi" } ),
					new ListViewItem(new string[] { "-66°F / -54.4°C", "36.7 Psi", "43.3 Psi", "57.4 Psi", "58.4 Psi" } ),
					new ListViewItem(new string[] { "-64°F / -53.3°C", "39.0 Psi", "46.1 Psi", "60.6 Psi", "61.6 Psi" } ),
					new ListViewItem(new string[] { "-62°F / -52.2°C", "41.4 Psi", "49.0 Psi", "64.0 Psi", "64.9 Psi" } ),
					new ListViewItem(new string[] { "-60°F / -51.1°C", "43.9 Psi", "52.0 Psi", "67.3 Psi", "68.2 Psi" } ),
					new ListViewItem(new string[] { "-55°F / -48.3°C", "50.4 Psi", "60.0 Psi", "76.3 Psi", "77.8 Psi" } ),
					new ListViewItem(new string[] { "-50°F / -45.6°C", "57.5 Psi", "68.7 Psi", "86.1 Psi", "87.4 Psi" } ),
					new ListViewItem(new string[] { "-45°F / -42.8°C", "65.1 Psi", "78.1 Psi", "96.6 Psi", "98.6 Psi" } ),
					new ListViewItem(new string[] { "-40°F / -40.0°C", "73.3 Psi", "88.3 Psi", "107.8 Psi", "109.8 Psi" } ),
					new ListViewItem(new string[] { "-35°F / -37.2°C", "82.2 Psi", "99.4 Psi", "119.9 Psi", "122.7 Psi" } ),
					new ListViewItem(new string[] { "-30°F / -34.4°C", "91.6 Psi", "111.3 Psi", "132.8 Psi", "135.6 Psi" } ),
					new ListViewItem(new string[] { "-25°F / -31.7°C", "101.7 Psi", "124.0 Psi", "146.7 Psi", "150.4 Psi" } ),
					new ListViewItem(new string[] { "-20°F / -28.9°C", "112.5 Psi", "137.8 Psi", "161.4 Psi", "165.2 Psi" } ),
					new ListViewItem(new string[] { "-15°F / -26.1°C", "123.9 Psi", "152.5 Psi", "177.1 Psi", "181.5 Psi" } ),
					new ListViewItem(new string[] { "-10°F / -23.3°C", "136.1 Psi", "168.2 Psi", "193.9 Psi", "198.8 Psi" } ),
					new ListViewItem(new string[] { "-5°F / -20.6°C", "149.1 Psi", "185.0 Psi", "211.6 Psi", "217.3 Psi" } ),
					new ListViewItem(new string[] { "0°F / -17.8°C", "162.9 Psi", "202.9 Psi", "230.5 Psi", "236.9 Psi" } ),
					new ListViewItem(new string[] { "5°F / -15.0°C", "177.4 Psi", "222.0 Psi", "250.5 Psi", "257.7 Psi" } ),
					new ListViewItem(new string[] { "10°F / -12.2°C", "192.8 Psi", "242.3 Psi", "271.7 Psi", "279.7 Psi" } ),
					new ListViewItem(new string[] { "15°F / -9.4°C", "209.1 Psi", "263.9 Psi", "294.1 Psi", "303.0 Psi" } ),
					new ListViewItem(new string[] { "20°F / -6.7°C", "226.3 Psi", "286.9 Psi", "317.8 Psi", "327.6 Psi" } ),
					new ListViewItem(new string[] { "25°F / -3.9°C", "244.4 Psi", "311.2 Psi", "342.8 Psi", "353.6 Psi" } ),
					new ListViewItem(new string[] { "30°F / -1.1°C", "263.5 Psi", "337.0 Psi", "369.3 Psi", "381.0 Psi" } ),
					new ListViewItem(new string[] { "35°F / 1.7°C", "283.6 Psi", "364.4 Psi", "397.2 Psi", "410.0 Psi" } ),
					new ListViewItem(new string[] { "40°F / 4.4°C", "304.8 Psi", "393.5 Psi", "426.6 Psi" } ),
					new ListViewItem(new string[] { "45°F / 7.2°C", "327.1 Psi", "425.2 Psi", "457.5 Psi" } ),
					new ListViewItem(new string[] { "50°F / 10.0°C", "350.5 Psi", "456.9 Psi", "490.2 Psi" } ),
					new ListViewItem(new string[] { "55°F / 12.8°C", "375.1 Psi", "492.6 Psi", "524.5 Psi" } ),
					new ListViewItem(new string[] { "60°F / 15.6°C", "400.9 Psi", "528.3 Psi", "560.7 Psi" } ),
					new ListViewItem(new string[] { "65°F / 18.3°C", "428.2 Psi", "568.5 Psi", "598.7 Psi" } ),
					new ListViewItem(new string[] { "70°F / 21.1°C", "456.9 Psi", "608.7 Psi"} ),
					new ListViewItem(new string[] { "75°F / 23.9°C", "487.2 Psi", "653.5 Psi"} ),
					new ListViewItem(new string[] { "80°F / 26.7°C", "519.5 Psi"} ),
					new ListViewItem(new string[] { "84°F / 28.9°C", "546.6 Psi"} ) });
			this.listInfo.Location = new System.Drawing.Point(4, 4);
			this.listInfo.Name = "listInfo";
			this.listInfo.Size = new System.Drawing.Size(392, 191);
			this.listInfo.TabIndex = 0;
			this.listInfo.View = System.Windows.Forms.View.Details;

			this.colSaturationTemp.Text = "Saturation Temp";
			this.colSaturationTemp.Width = 110;
			this.colR13.Text = "R13";
			this.colR13.Width = 65;
			this.colR23.Text = "R23";
			this.colR23.Width = 65;
			this.colR503.Text = "R503";
			this.colR503.Width = 65;
			this.colR508.Text = "R508";
			this.colR508.Width = 65;

			this.btnClose.Anchor = AnchorStyles.Bottom;
			this.btnClose.DialogResult = DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(163, 204);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(72, 20);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";

			// we want to use larger fonts on larger screen DPIs, so our forms must
			// be dpi-sizable.
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(398, 235);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.listInfo);
			this.MaximizeBox = false;
			this.Name = "LowStageRefrigInfoDlg";
			this.Text = "Low Stage Refrigerant Saturation Points";
			this.ControlBox = false;
			this.ResumeLayout(false);

		}

		#endregion


	}
}
