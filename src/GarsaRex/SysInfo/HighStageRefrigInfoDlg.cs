/*
 * Shows a fixed table of saturation temperatures against per-refrigerant pressure readings in a
 * details-view list; every row and column is built in InitializeComponent, and the constructor
 * then localizes the first header.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex.SysInfo
{
	/// <summary>
	/// Display the high stage refrigerant saturation points
	/// </summary>
	public class HighStageRefrigInfoDlg : CenteredForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.ListView listInfo;
		private System.Windows.Forms.ColumnHeader colSaturationTemp;
		private System.Windows.Forms.ColumnHeader col502;
		private System.Windows.Forms.ColumnHeader colR402A;
		private System.Windows.Forms.ColumnHeader colR404A;
		private System.Windows.Forms.ColumnHeader colR507;
		private System.Windows.Forms.ColumnHeader colR22;
		private System.Windows.Forms.ColumnHeader colR134A;

		public HighStageRefrigInfoDlg()
		{
			InitializeComponent();

			// Must follow InitializeComponent, which creates the columns; index 0 is
			// colSaturationTemp, so its designer text is replaced.
			listInfo.Columns[0].Text = Lang.GetString("SAT_TEMP");
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never creates components, so it can still be null here.
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.btnClose = new System.Windows.Forms.Button();
			this.listInfo = new System.Windows.Forms.ListView();
			this.colSaturationTemp = new System.Windows.Forms.ColumnHeader();
			this.col502 = new System.Windows.Forms.ColumnHeader();
			this.colR402A = new System.Windows.Forms.ColumnHeader();
			this.colR404A = new System.Windows.Forms.ColumnHeader();
			this.colR507 = new System.Windows.Forms.ColumnHeader();
			this.colR22 = new System.Windows.Forms.ColumnHeader();
			this.colR134A = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(227, 207);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(72, 20);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Close";
			// 
			// listInfo
			// 
			this.listInfo.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.listInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					   this.colSaturationTemp,
																					   this.col502,
																					   this.colR402A,
																					   this.colR404A,
																					   this.colR507,
																					   this.colR22,
																					   this.colR134A});
			this.listInfo.FullRowSelect = true;
			this.listInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listInfo.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-75°F / -59.4°C",
																																			"15.1 Hg",
																																			"14.0 Hg",
																																			"14.9 Hg",
																																			"14.6 Hg",
																																			"18.5 Hg",
																																			"24.9 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-70°F / -56.7°C",
																																			"12.7 Hg",
																																			"11.5 Hg",
																																			"12.4 Hg",
																																			"12.1 Hg",
																																			"16.6 Hg",
																																			"24.0 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-65°F / -53.9°C",
																																			"10.1 Hg",
																																			"8.8 Hg",
																																			"9.7 Hg",
																																			"9.2 Hg",
																																			"14.4 Hg",
																																			"22.9 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-60°F / -51.1°C",
																																			"7.2 Hg",
																																			"5.6 Hg",
																																			"6.6 Hg",
																																			"6.1 Hg",
																																			"11.9 Hg",
																																			"21.6 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-55°F / -48.3°C",
																																			"3.9 Hg",
																																			"2.1 Hg",
																																			"3.1 Hg",
																																			"2.5 Hg",
																																			"9.0 Hg",
																																			"20.2 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-50°F / -45.6°C",
																																			"0.2 Hg",
																																			"1.9 Psi",
																																			"0.4 Psi",
																																			"0.7 Psi",
																																			"6.1 Hg",
																																			"18.6 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-48°F / -44.4°C",
																																			"0.7 Psi",
																																			"2.8 Psi",
																																			"1.2 Psi",
																																			"1.5 Psi",
																																			"4.8 Hg",
																																			"17.9 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-46°F / -43.3°C",
																																			"1.5 Psi",
																																			"3.7 Psi",
																																			"2.0 Psi",
																																			"2.4 Psi",
																																			"3.4 Hg",
																																			"17.1 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-44°F / -42.2°C",
																																			"2.3 Psi",
																																			"4.7 Psi",
																																			"2.9 Psi",
																																			"3.3 Psi",
																																			"1.9 Hg",
																																			"16.3 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-42°F / -41.1°C",
																																			"3.2 Psi",
																																			"5.7 Psi",
																																			"3.9 Psi",
																																			"4.2 Psi",
																																			"0.4 Hg",
																																			"15.5 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-40°F / -40.0°C",
																																			"4.1 Psi",
																																			"6.7 Psi",
																																			"4.8 Psi",
																																			"5.2 Psi",
																																			"0.6 Psi",
																																			"14.7 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-38°F / -38.9°C",
																																			"5.1 Psi",
																																			"7.8 Psi",
																																			"5.8 Psi",
																																			"6.2 Psi",
																																			"1.4 Psi",
																																			"13.7 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-36°F / -37.8°C",
																																			"6.0 Psi",
																																			"8.9 Psi",
																																			"6.9 Psi",
																																			"7.3 Psi",
																																			"2.2 Psi",
																																			"12.8 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-34°F / -36.7°C",
																																			"7.0 Psi",
																																			"10.1 Psi",
																																			"7.9 Psi",
																																			"8.4 Psi",
																																			"3.1 Psi",
																																			"11.8 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-32°F / -35.6°C",
																																			"8.1 Psi",
																																			"11.3 Psi",
																																			"9.1 Psi",
																																			"9.5 Psi",
																																			"4.0 Psi",
																																			"10.8 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-30°F / -34.4°C",
																																			"9.2 Psi",
																																			"12.5 Psi",
																																			"10.2 Psi",
																																			"10.7 Psi",
																																			"4.9 Psi",
																																			"9.7 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-28°F / -33.3°C",
																																			"10.3 Psi",
																																			"13.8 Psi",
																																			"11.4 Psi",
																																			"11.9 Psi",
																																			"5.9 Psi",
																																			"8.6 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-26°F / -32.2°C",
																																			"11.5 Psi",
																																			"15.1 Psi",
																																			"12.7 Psi",
																																			"13.2 Psi",
																																			"6.9 Psi",
																																			"7.4 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-24°F / -31.1°C",
																																			"12.7 Psi",
																																			"16.5 Psi",
																																			"14.0 Psi",
																																			"14.5 Psi",
																																			"8.0 Psi",
																																			"6.2 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-22°F / -30.0°C",
																																			"14.0 Psi",
																																			"18.0 Psi",
																																			"15.3 Psi",
																																			"15.8 Psi",
																																			"9.1 Psi",
																																			"4.9 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-20°F / -28.9°C",
																																			"15.3 Psi",
																																			"19.5 Psi",
																																			"16.7 Psi",
																																			"17.3 Psi",
																																			"10.2 Psi",
																																			"3.6 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-18°F / -27.8°C",
																																			"16.7 Psi",
																																			"21.0 Psi",
																																			"18.1 Psi",
																																			"18.7 Psi",
																																			"11.4 Psi",
																																			"2.1 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-16°F / -26.7°C",
																																			"18.1 Psi",
																																			"22.6 Psi",
																																			"19.6 Psi",
																																			"20.2 Psi",
																																			"12.6 Psi",
																																			"0.7 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-14°F / -25.6°C",
																																			"19.5 Psi",
																																			"24.2 Psi",
																																			"21.1 Psi",
																																			"21.8 Psi",
																																			"13.9 Psi",
																																			"0.4 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-12°F / -24.4°C",
																																			"21.0 Psi",
																																			"25.9 Psi",
																																			"22.7 Psi",
																																			"23.4 Psi",
																																			"15.2 Psi",
																																			"1.2 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-10°F / -23.3°C",
																																			"22.6 Psi",
																																			"27.7 Psi",
																																			"24.3 Psi",
																																			"25.1 Psi",
																																			"16.5 Psi",
																																			"2.0 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-8°F / -22.2°C",
																																			"24.2 Psi",
																																			"29.5 Psi",
																																			"26.0 Psi",
																																			"26.8 Psi",
																																			"17.9 Psi",
																																			"2.8 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-6°F / -21.1°C",
																																			"25.8 Psi",
																																			"31.4 Psi",
																																			"27.8 Psi",
																																			"28.6 Psi",
																																			"19.4 Psi",
																																			"3.7 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-4°F / -20.0°C",
																																			"27.5 Psi",
																																			"33.3 Psi",
																																			"29.6 Psi",
																																			"30.4 Psi",
																																			"20.9 Psi",
																																			"4.6 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"-2°F / -18.9°C",
																																			"29.3 Psi",
																																			"35.3 Psi",
																																			"31.4 Psi",
																																			"32.3 Psi",
																																			"22.4 Psi",
																																			"5.6 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"0°F / -17.8°C",
																																			"31.1 Psi",
																																			"37.4 Psi",
																																			"33.4 Psi",
																																			"34.3 Psi",
																																			"24.0 Psi",
																																			"6.5 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"2°F / -16.7°C",
																																			"32.9 Psi",
																																			"39.5 Psi",
																																			"35.3 Psi",
																																			"36.3 Psi",
																																			"25.7 Psi",
																																			"7.5 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"4°F / -15.6°C",
																																			"34.9 Psi",
																																			"41.7 Psi",
																																			"37.4 Psi",
																																			"38.4 Psi",
																																			"27.4 Psi",
																																			"8.6 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"6°F / -14.4°C",
																																			"36.9 Psi",
																																			"44.0 Psi",
																																			"39.5 Psi",
																																			"40.5 Psi",
																																			"29.1 Psi",
																																			"9.7 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"8°F / -13.3°C",
																																			"38.9 Psi",
																																			"46.3 Psi",
																																			"41.7 Psi",
																																			"42.7 Psi",
																																			"31.0 Psi",
																																			"10.8 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"10°F / -12.2°C",
																																			"41.0 Psi",
																																			"48.7 Psi",
																																			"43.9 Psi",
																																			"45.0 Psi",
																																			"32.8 Psi",
																																			"12.0 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"15°F / -9.4°C",
																																			"46.5 Psi",
																																			"55.0 Psi",
																																			"49.8 Psi",
																																			"51.0 Psi",
																																			"37.8 Psi",
																																			"15.1 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"20°F / -6.7°C",
																																			"52.5 Psi",
																																			"61.7 Psi",
																																			"56.1 Psi",
																																			"57.4 Psi",
																																			"43.1 Psi",
																																			"18.4 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"25°F / -3.9°C",
																																			"58.8 Psi",
																																			"69.0 Psi",
																																			"62.9 Psi",
																																			"64.3 Psi",
																																			"48.8 Psi",
																																			"22.1 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"30°F / -1.1°C",
																																			"65.6 Psi",
																																			"76.7 Psi",
																																			"70.2 Psi",
																																			"71.7 Psi",
																																			"54.9 Psi",
																																			"26.1 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"35°F / 1.7°C",
																																			"72.8 Psi",
																																			"85.0 Psi",
																																			"78.0 Psi",
																																			"79.6 Psi",
																																			"61.5 Psi",
																																			"30.4 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"40°F / 4.4°C",
																																			"80.5 Psi",
																																			"93.8 Psi",
																																			"86.3 Psi",
																																			"88.0 Psi",
																																			"68.5 Psi",
																																			"35.0 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"45°F / 7.2°C",
																																			"88.7 Psi",
																																			"103.2 Psi",
																																			"95.1 Psi",
																																			"96.9 Psi",
																																			"76.1 Psi",
																																			"40.2 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"50°F / 10.0°C",
																																			"97.4 Psi",
																																			"113.1 Psi",
																																			"104.5 Psi",
																																			"106.5 Psi",
																																			"84.1 Psi",
																																			"45.4 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"55°F / 12.8°C",
																																			"106.6 Psi",
																																			"123.8 Psi",
																																			"114.6 Psi",
																																			"116.6 Psi",
																																			"92.6 Psi",
																																			"51.4 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"60°F / 15.6°C",
																																			"116.4 Psi",
																																			"135.0 Psi",
																																			"125.2 Psi",
																																			"127.3 Psi",
																																			"101.6 Psi",
																																			"57.4 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"65°F / 18.3°C",
																																			"126.7 Psi",
																																			"146.9 Psi",
																																			"136.5 Psi",
																																			"138.8 Psi",
																																			"111.3 Psi",
																																			"64.2 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"70°F / 21.1°C",
																																			"137.6 Psi",
																																			"159.5 Psi",
																																			"148.5 Psi",
																																			"150.8 Psi",
																																			"121.4 Psi",
																																			"71.1 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"75°F / 23.9°C",
																																			"149.1 Psi",
																																			"172.8 Psi",
																																			"161.1 Psi",
																																			"163.6 Psi",
																																			"132.6 Psi",
																																			"78.9 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"80°F / 26.7°C",
																																			"161.2 Psi",
																																			"186.9 Psi",
																																			"174.5 Psi",
																																			"177.1 Psi",
																																			"143.7 Psi",
																																			"86.7 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"85°F / 29.4°C",
																																			"174.0 Psi",
																																			"201.7 Psi",
																																			"188.6 Psi",
																																			"191.4 Psi",
																																			"156.0 Psi",
																																			"95.5 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"90°F / 32.2°C",
																																			"187.4 Psi",
																																			"217.3 Psi",
																																			"203.5 Psi",
																																			"206.4 Psi",
																																			"168.4 Psi",
																																			"104.3 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"95°F / 35.0°C",
																																			"201.4 Psi",
																																			"233.8 Psi",
																																			"219.2 Psi",
																																			"222.3 Psi",
																																			"182.2 Psi",
																																			"113.9 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"100°F / 37.8°C",
																																			"216.2 Psi",
																																			"251.1 Psi",
																																			"235.7 Psi",
																																			"239.0 Psi",
																																			"196.0 Psi",
																																			"124.1 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"105°F / 40.6°C",
																																			"231.7 Psi",
																																			"269.2 Psi",
																																			"253.1 Psi",
																																			"256.6 Psi",
																																			"211.2 Psi",
																																			"134.9 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"110°F / 43.3°C",
																																			"247.9 Psi",
																																			"288.3 Psi",
																																			"271.4 Psi",
																																			"275.1 Psi",
																																			"226.4 Psi",
																																			"146.3 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"115°F / 46.1°C",
																																			"264.9 Psi",
																																			"308.3 Psi",
																																			"290.6 Psi",
																																			"294.6 Psi",
																																			"243.2 Psi",
																																			"158.4 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"120°F / 48.9°C",
																																			"282.7 Psi",
																																			"329.3 Psi",
																																			"310.7 Psi",
																																			"315.1 Psi",
																																			"260.0 Psi",
																																			"171.1 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"125°F / 51.7°C",
																																			"301.3 Psi",
																																			"351.3 Psi",
																																			"331.8 Psi",
																																			"336.6 Psi",
																																			"278.5 Psi",
																																			"183.9 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"130°F / 54.4°C",
																																			"320.8 Psi",
																																			"374.2 Psi",
																																			"354.0 Psi",
																																			"359.2 Psi",
																																			"297.0 Psi",
																																			"196.6 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"135°F / 57.2°C",
																																			"341.2 Psi",
																																			"398.3 Psi",
																																			"377.1 Psi",
																																			"382.7 Psi",
																																			"317.2 Psi",
																																			"209.3 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"140°F / 60.0°C",
																																			"362.6 Psi",
																																			"423.4 Psi",
																																			"401.4 Psi",
																																			"407.9 Psi",
																																			"337.4 Psi",
																																			"222.0 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"145°F / 62.8°C",
																																			"384.9 Psi",
																																			"449.7 Psi",
																																			"426.8 Psi",
																																			"434.0 Psi",
																																			"359.6 Psi",
																																			"234.7 Psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			"150°F / 65.6°C",
																																			"408.4 Psi",
																																			"477.0 Psi",
																																			"453.3 Psi",
																																			"461.4 Psi",
																																			"381.7 Psi",
																																			"247.5 Psi"})});
			this.listInfo.Location = new System.Drawing.Point(3, 7);
			this.listInfo.Name = "listInfo";
			this.listInfo.Size = new System.Drawing.Size(522, 191);
			this.listInfo.TabIndex = 2;
			this.listInfo.View = System.Windows.Forms.View.Details;
			// 
			// colSaturationTemp
			// 
			this.colSaturationTemp.Text = "Saturation Temp";
			this.colSaturationTemp.Width = 110;
			// 
			// col502
			// 
			this.col502.Text = "R502";
			this.col502.Width = 65;
			// 
			// colR402A
			// 
			this.colR402A.Text = "R402A";
			this.colR402A.Width = 65;
			// 
			// colR404A
			// 
			this.colR404A.Text = "R404A";
			this.colR404A.Width = 65;
			// 
			// colR507
			// 
			this.colR507.Text = "R507";
			this.colR507.Width = 65;
			// 
			// colR22
			// 
			this.colR22.Text = "R22";
			this.colR22.Width = 65;
			// 
			// colR134A
			// 
			this.colR134A.Text = "R134A";
			this.colR134A.Width = 65;
			// 
			// HighStageRefrigInfoDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(528, 235);
			this.ControlBox = false;
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.listInfo);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HighStageRefrigInfoDlg";
			this.Text = "High Stage Refrigerant Saturation Points";
			this.ResumeLayout(false);
		}
	}
}
