/*
 * Lays out the PLC logic rows and the internal channel tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex
{
	public partial class DeepConfig : UserControl
	{
		/// <summary>
		/// Each Info button's Tag holds its zero-based row number, "0" to "7".
		/// </summary>
		private void InitializeComponentPart6()
{
			// 
			// lbl_Num2
			// 
			this.lbl_Num2.Name = "lbl_Num2";
			this.lbl_Num2.Size = new System.Drawing.Size(51, 20);
			this.lbl_Num2.Text = "Num";
			this.lbl_Num2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl_Num1
			// 
			this.lbl_Num1.Location = new System.Drawing.Point(166, 30);
			this.lbl_Num1.Name = "lbl_Num1";
			this.lbl_Num1.Size = new System.Drawing.Size(51, 20);
			this.lbl_Num1.Text = "Num";
			this.lbl_Num1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl_CM2
			// 
			this.lbl_CM2.Location = new System.Drawing.Point(475, 30);
			this.lbl_CM2.Name = "lbl_CM2";
			this.lbl_CM2.Size = new System.Drawing.Size(51, 20);
			this.lbl_CM2.Text = "CM";
			this.lbl_CM2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl_CM1
			// 
			this.lbl_CM1.Location = new System.Drawing.Point(109, 30);
			this.lbl_CM1.Name = "lbl_CM1";
			this.lbl_CM1.Size = new System.Drawing.Size(51, 20);
			this.lbl_CM1.Text = "CM";
			this.lbl_CM1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl_Type2
			// 
			this.lbl_Type2.Location = new System.Drawing.Point(369, 30);
			this.lbl_Type2.Name = "lbl_Type2";
			this.lbl_Type2.Size = new System.Drawing.Size(100, 20);
			this.lbl_Type2.Text = "Type";
			this.lbl_Type2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl_Type1
			// 
			this.lbl_Type1.Location = new System.Drawing.Point(4, 30);
			this.lbl_Type1.Name = "lbl_Type1";
			this.lbl_Type1.Size = new System.Drawing.Size(100, 20);
			this.lbl_Type1.Text = "Type";
			this.lbl_Type1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btn_Info8
			// 
			this.btn_Info8.Location = new System.Drawing.Point(660, 259);
			this.btn_Info8.Name = "btn_Info8";
			this.btn_Info8.Size = new System.Drawing.Size(42, 23);
			this.btn_Info8.TabIndex = 79;
			this.btn_Info8.Tag = "7";
			this.btn_Info8.Text = "Info";
			this.btn_Info8.Click += new System.EventHandler(this.PLC_OnInfoClick);
			// 
			// comboSrc2Logic8
			// 
			this.comboSrc2Logic8.Location = new System.Drawing.Point(589, 259);
			this.comboSrc2Logic8.Name = "comboSrc2Logic8";
			this.comboSrc2Logic8.Size = new System.Drawing.Size(54, 23);
			this.comboSrc2Logic8.TabIndex = 76;
			this.comboSrc2Logic8.SelectedIndexChanged += new System.EventHandler(this.PLC_OnLogicChanged);
			// 
			// comboSrc2Type8
			// 
			this.comboSrc2Type8.Location = new System.Drawing.Point(369, 259);
			this.comboSrc2Type8.Name = "comboSrc2Type8";
			this.comboSrc2Type8.Size = new System.Drawing.Size(100, 23);
			this.comboSrc2Type8.TabIndex = 75;
			this.comboSrc2Type8.SelectedIndexChanged += new System.EventHandler(this.PLC_OnTypeChange);
			// 
			// comboBoolean8
			// 
			this.comboBoolean8.Location = new System.Drawing.Point(296, 259);
			this.comboBoolean8.Name = "comboBoolean8";
			this.comboBoolean8.Size = new System.Drawing.Size(54, 23);
			this.comboBoolean8.TabIndex = 74;
			this.comboBoolean8.SelectedIndexChanged += new System.EventHandler(this.PLC_OnBooleanChanged);
			// 
			// textSrc1Num8
			// 
			this.textSrc1Num8.Location = new System.Drawing.Point(166, 259);
			this.textSrc1Num8.Name = "textSrc1Num8";
			this.textSrc1Num8.Size = new System.Drawing.Size(51, 23);
			this.textSrc1Num8.TabIndex = 78;
			this.textSrc1Num8.TabStop = false;
			this.textSrc1Num8.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc1CM8
			// 
			this.textSrc1CM8.Location = new System.Drawing.Point(109, 259);
			this.textSrc1CM8.Name = "textSrc1CM8";
			this.textSrc1CM8.Size = new System.Drawing.Size(51, 23);
			this.textSrc1CM8.TabIndex = 77;
			this.textSrc1CM8.TabStop = false;
			this.textSrc1CM8.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// comboSrc1Logic8
			// 
			this.comboSrc1Logic8.Location = new System.Drawing.Point(223, 259);
			this.comboSrc1Logic8.Name = "comboSrc1Logic8";
			this.comboSrc1Logic8.Size = new System.Drawing.Size(54, 23);
			this.comboSrc1Logic8.TabIndex = 71;
			this.comboSrc1Logic8.SelectedIndexChanged += new System.EventHandler(this.PLC_OnLogicChanged);
			// 
			// comboSrc1Type8
			// 
			this.comboSrc1Type8.Location = new System.Drawing.Point(3, 259);
			this.comboSrc1Type8.Name = "comboSrc1Type8";
			this.comboSrc1Type8.Size = new System.Drawing.Size(100, 23);
			this.comboSrc1Type8.TabIndex = 70;
			this.comboSrc1Type8.SelectedIndexChanged += new System.EventHandler(this.PLC_OnTypeChange);
			// 
			// btn_Info7
			// 
			this.btn_Info7.Location = new System.Drawing.Point(660, 230);
			this.btn_Info7.Name = "btn_Info7";
			this.btn_Info7.Size = new System.Drawing.Size(42, 23);
			this.btn_Info7.TabIndex = 69;
			this.btn_Info7.Tag = "6";
			this.btn_Info7.Text = "Info";
			this.btn_Info7.Click += new System.EventHandler(this.PLC_OnInfoClick);
			// 
			// comboSrc2Logic7
			// 
			this.comboSrc2Logic7.Location = new System.Drawing.Point(589, 230);
			this.comboSrc2Logic7.Name = "comboSrc2Logic7";
			this.comboSrc2Logic7.Size = new System.Drawing.Size(54, 23);
			this.comboSrc2Logic7.TabIndex = 66;
			this.comboSrc2Logic7.SelectedIndexChanged += new System.EventHandler(this.PLC_OnLogicChanged);
			// 
			// comboSrc2Type7
			// 
			this.comboSrc2Type7.Location = new System.Drawing.Point(369, 230);
			this.comboSrc2Type7.Name = "comboSrc2Type7";
			this.comboSrc2Type7.Size = new System.Drawing.Size(100, 23);
			this.comboSrc2Type7.TabIndex = 65;
			this.comboSrc2Type7.SelectedIndexChanged += new System.EventHandler(this.PLC_OnTypeChange);
			// 
			// comboBoolean7
			// 
			this.comboBoolean7.Location = new System.Drawing.Point(296, 230);
			this.comboBoolean7.Name = "comboBoolean7";
			this.comboBoolean7.Size = new System.Drawing.Size(54, 23);
			this.comboBoolean7.TabIndex = 64;
			this.comboBoolean7.SelectedIndexChanged += new System.EventHandler(this.PLC_OnBooleanChanged);
			// 
			// textSrc1Num7
			// 
			this.textSrc1Num7.Location = new System.Drawing.Point(166, 230);
			this.textSrc1Num7.Name = "textSrc1Num7";
			this.textSrc1Num7.Size = new System.Drawing.Size(51, 23);
			this.textSrc1Num7.TabIndex = 68;
			this.textSrc1Num7.TabStop = false;
			this.textSrc1Num7.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc1CM7
			// 
			this.textSrc1CM7.Location = new System.Drawing.Point(109, 230);
			this.textSrc1CM7.Name = "textSrc1CM7";
			this.textSrc1CM7.Size = new System.Drawing.Size(51, 23);
			this.textSrc1CM7.TabIndex = 67;
			this.textSrc1CM7.TabStop = false;
			this.textSrc1CM7.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// comboSrc1Logic7
			// 
			this.comboSrc1Logic7.Location = new System.Drawing.Point(223, 230);
			this.comboSrc1Logic7.Name = "comboSrc1Logic7";
			this.comboSrc1Logic7.Size = new System.Drawing.Size(54, 23);
			this.comboSrc1Logic7.TabIndex = 61;
			this.comboSrc1Logic7.SelectedIndexChanged += new System.EventHandler(this.PLC_OnLogicChanged);
			// 
			// comboSrc1Type7
			// 
			this.comboSrc1Type7.Location = new System.Drawing.Point(3, 230);
			this.comboSrc1Type7.Name = "comboSrc1Type7";
			this.comboSrc1Type7.Size = new System.Drawing.Size(100, 23);
			this.comboSrc1Type7.TabIndex = 60;
			this.comboSrc1Type7.SelectedIndexChanged += new System.EventHandler(this.PLC_OnTypeChange);
			// 
			// btn_Info6
			// 
			this.btn_Info6.Location = new System.Drawing.Point(660, 201);
			this.btn_Info6.Name = "btn_Info6";
			this.btn_Info6.Size = new System.Drawing.Size(42, 23);
			this.btn_Info6.TabIndex = 59;
			this.btn_Info6.Tag = "5";
			this.btn_Info6.Text = "Info";
			this.btn_Info6.Click += new System.EventHandler(this.PLC_OnInfoClick);
			// 
			// comboSrc2Logic6
			// 
			this.comboSrc2Logic6.Location = new System.Drawing.Point(589, 201);
			this.comboSrc2Logic6.Name = "comboSrc2Logic6";
			this.comboSrc2Logic6.Size = new System.Drawing.Size(54, 23);
			this.comboSrc2Logic6.TabIndex = 56;
			this.comboSrc2Logic6.SelectedIndexChanged += new System.EventHandler(this.PLC_OnLogicChanged);
			// 
			// comboSrc2Type6
			// 
			this.comboSrc2Type6.Location = new System.Drawing.Point(369, 201);
			this.comboSrc2Type6.Name = "comboSrc2Type6";
			this.comboSrc2Type6.Size = new System.Drawing.Size(100, 23);
			this.comboSrc2Type6.TabIndex = 55;
			this.comboSrc2Type6.SelectedIndexChanged += new System.EventHandler(this.PLC_OnTypeChange);
			// 
			// comboBoolean6
			// 
			this.comboBoolean6.Location = new System.Drawing.Point(296, 201);
			this.comboBoolean6.Name = "comboBoolean6";
			this.comboBoolean6.Size = new System.Drawing.Size(54, 23);
			this.comboBoolean6.TabIndex = 54;
			this.comboBoolean6.SelectedIndexChanged += new System.EventHandler(this.PLC_OnBooleanChanged);
			// 
			// textSrc1Num6
			// 
			this.textSrc1Num6.Location = new System.Drawing.Point(166, 201);
			this.textSrc1Num6.Name = "textSrc1Num6";
			this.textSrc1Num6.Size = new System.Drawing.Size(51, 23);
			this.textSrc1Num6.TabIndex = 58;
			this.textSrc1Num6.TabStop = false;
			this.textSrc1Num6.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc1CM6
			// 
			this.textSrc1CM6.Location = new System.Drawing.Point(109, 201);
			this.textSrc1CM6.Name = "textSrc1CM6";
			this.textSrc1CM6.Size = new System.Drawing.Size(51, 23);
			this.textSrc1CM6.TabIndex = 57;
			this.textSrc1CM6.TabStop = false;
			this.textSrc1CM6.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// comboSrc1Logic6
			// 
			this.comboSrc1Logic6.Location = new System.Drawing.Point(223, 201);
			this.comboSrc1Logic6.Name = "comboSrc1Logic6";
			this.comboSrc1Logic6.Size = new System.Drawing.Size(54, 23);
			this.comboSrc1Logic6.TabIndex = 51;
			this.comboSrc1Logic6.SelectedIndexChanged += new System.EventHandler(this.PLC_OnLogicChanged);
			// 
			// comboSrc1Type6
			// 
			this.comboSrc1Type6.Location = new System.Drawing.Point(3, 201);
			this.comboSrc1Type6.Name = "comboSrc1Type6";
			this.comboSrc1Type6.Size = new System.Drawing.Size(100, 23);
			this.comboSrc1Type6.TabIndex = 50;
			this.comboSrc1Type6.SelectedIndexChanged += new System.EventHandler(this.PLC_OnTypeChange);
			// 
			// btn_Info5
			// 
			this.btn_Info5.Location = new System.Drawing.Point(660, 172);
			this.btn_Info5.Name = "btn_Info5";
			this.btn_Info5.Size = new System.Drawing.Size(42, 23);
			this.btn_Info5.TabIndex = 49;
			this.btn_Info5.Tag = "4";
			this.btn_Info5.Text = "Info";
			this.btn_Info5.Click += new System.EventHandler(this.PLC_OnInfoClick);
			// 
			// comboSrc2Logic5
			// 
			this.comboSrc2Logic5.Location = new System.Drawing.Point(589, 172);
			this.comboSrc2Logic5.Name = "comboSrc2Logic5";
			this.comboSrc2Logic5.Size = new System.Drawing.Size(54, 23);
			this.comboSrc2Logic5.TabIndex = 46;
			this.comboSrc2Logic5.SelectedIndexChanged += new System.EventHandler(this.PLC_OnLogicChanged);
			// 
			// comboSrc2Type5
			// 
			this.comboSrc2Type5.Location = new System.Drawing.Point(369, 172);
			this.comboSrc2Type5.Name = "comboSrc2Type5";
			this.comboSrc2Type5.Size = new System.Drawing.Size(100, 23);
			this.comboSrc2Type5.TabIndex = 45;
			this.comboSrc2Type5.SelectedIndexChanged += new System.EventHandler(this.PLC_OnTypeChange);
			// 
			// comboBoolean5
			// 
			this.comboBoolean5.Location = new System.Drawing.Point(296, 172);
			this.comboBoolean5.Name = "comboBoolean5";
			this.comboBoolean5.Size = new System.Drawing.Size(54, 23);
			this.comboBoolean5.TabIndex = 44;
			this.comboBoolean5.SelectedIndexChanged += new System.EventHandler(this.PLC_OnBooleanChanged);
			// 
			// textSrc1Num5
			// 
			this.textSrc1Num5.Location = new System.Drawing.Point(166, 172);
			this.textSrc1Num5.Name = "textSrc1Num5";
			this.textSrc1Num5.Size = new System.Drawing.Size(51, 23);
			this.textSrc1Num5.TabIndex = 48;
			this.textSrc1Num5.TabStop = false;
			this.textSrc1Num5.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc1CM5
			// 
			this.textSrc1CM5.Location = new System.Drawing.Point(109, 172);
			this.textSrc1CM5.Name = "textSrc1CM5";
			this.textSrc1CM5.Size = new System.Drawing.Size(51, 23);
			this.textSrc1CM5.TabIndex = 47;
			this.textSrc1CM5.TabStop = false;
			this.textSrc1CM5.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// comboSrc1Logic5
			// 
			this.comboSrc1Logic5.Location = new System.Drawing.Point(223, 172);
			this.comboSrc1Logic5.Name = "comboSrc1Logic5";
			this.comboSrc1Logic5.Size = new System.Drawing.Size(54, 23);
			this.comboSrc1Logic5.TabIndex = 41;
			this.comboSrc1Logic5.SelectedIndexChanged += new System.EventHandler(this.PLC_OnLogicChanged);
			// 
			// comboSrc1Type5
			// 
			this.comboSrc1Type5.Location = new System.Drawing.Point(3, 172);
			this.comboSrc1Type5.Name = "comboSrc1Type5";
			this.comboSrc1Type5.Size = new System.Drawing.Size(100, 23);
			this.comboSrc1Type5.TabIndex = 40;
			this.comboSrc1Type5.SelectedIndexChanged += new System.EventHandler(this.PLC_OnTypeChange);
			// 
			// btn_Info4
			// 
			this.btn_Info4.Location = new System.Drawing.Point(660, 143);
			this.btn_Info4.Name = "btn_Info4";
			this.btn_Info4.Size = new System.Drawing.Size(42, 23);
			this.btn_Info4.TabIndex = 39;
			this.btn_Info4.Tag = "3";
			this.btn_Info4.Text = "Info";
			this.btn_Info4.Click += new System.EventHandler(this.PLC_OnInfoClick);
			// 
			// comboSrc2Logic4
			// 
			this.comboSrc2Logic4.Location = new System.Drawing.Point(589, 143);
			this.comboSrc2Logic4.Name = "comboSrc2Logic4";
			this.comboSrc2Logic4.Size = new System.Drawing.Size(54, 23);
			this.comboSrc2Logic4.TabIndex = 36;
			this.comboSrc2Logic4.SelectedIndexChanged += new System.EventHandler(this.PLC_OnLogicChanged);
			// 
			// comboSrc2Type4
			// 
			this.comboSrc2Type4.Location = new System.Drawing.Point(369, 143);
			this.comboSrc2Type4.Name = "comboSrc2Type4";
			this.comboSrc2Type4.Size = new System.Drawing.Size(100, 23);
			this.comboSrc2Type4.TabIndex = 35;
			this.comboSrc2Type4.SelectedIndexChanged += new System.EventHandler(this.PLC_OnTypeChange);
			// 
			// comboBoolean4
			// 
			this.comboBoolean4.Location = new System.Drawing.Point(296, 143);
			this.comboBoolean4.Name = "comboBoolean4";
			this.comboBoolean4.Size = new System.Drawing.Size(54, 23);
			this.comboBoolean4.TabIndex = 34;
			this.comboBoolean4.SelectedIndexChanged += new System.EventHandler(this.PLC_OnBooleanChanged);
			// 
			// textSrc1Num4
			// 
			this.textSrc1Num4.Location = new System.Drawing.Point(166, 143);
			this.textSrc1Num4.Name = "textSrc1Num4";
			this.textSrc1Num4.Size = new System.Drawing.Size(51, 23);
			this.textSrc1Num4.TabIndex = 38;
			this.textSrc1Num4.TabStop = false;
			this.textSrc1Num4.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc1CM4
			// 
			this.textSrc1CM4.Location = new System.Drawing.Point(109, 143);
			this.textSrc1CM4.Name = "textSrc1CM4";
			this.textSrc1CM4.Size = new System.Drawing.Size(51, 23);
			this.textSrc1CM4.TabIndex = 37;
			this.textSrc1CM4.TabStop = false;
			this.textSrc1CM4.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// comboSrc1Logic4
			// 
			this.comboSrc1Logic4.Location = new System.Drawing.Point(223, 143);
			this.comboSrc1Logic4.Name = "comboSrc1Logic4";
			this.comboSrc1Logic4.Size = new System.Drawing.Size(54, 23);
			this.comboSrc1Logic4.TabIndex = 31;
			this.comboSrc1Logic4.SelectedIndexChanged += new System.EventHandler(this.PLC_OnLogicChanged);
			// 
			// comboSrc1Type4
			// 
			this.comboSrc1Type4.Location = new System.Drawing.Point(3, 143);
			this.comboSrc1Type4.Name = "comboSrc1Type4";
			this.comboSrc1Type4.Size = new System.Drawing.Size(100, 23);
			this.comboSrc1Type4.TabIndex = 30;
			this.comboSrc1Type4.SelectedIndexChanged += new System.EventHandler(this.PLC_OnTypeChange);
			// 
			// btn_Info3
			// 
			this.btn_Info3.Location = new System.Drawing.Point(660, 114);
			this.btn_Info3.Name = "btn_Info3";
			this.btn_Info3.Size = new System.Drawing.Size(42, 23);
			this.btn_Info3.TabIndex = 29;
			this.btn_Info3.Tag = "2";
			this.btn_Info3.Text = "Info";
			this.btn_Info3.Click += new System.EventHandler(this.PLC_OnInfoClick);
			// 
			// comboSrc2Logic3
			// 
			this.comboSrc2Logic3.Location = new System.Drawing.Point(589, 114);
			this.comboSrc2Logic3.Name = "comboSrc2Logic3";
			this.comboSrc2Logic3.Size = new System.Drawing.Size(54, 23);
			this.comboSrc2Logic3.TabIndex = 26;
			this.comboSrc2Logic3.SelectedIndexChanged += new System.EventHandler(this.PLC_OnLogicChanged);
			// 
			// comboSrc2Type3
			// 
			this.comboSrc2Type3.Location = new System.Drawing.Point(369, 114);
			this.comboSrc2Type3.Name = "comboSrc2Type3";
			this.comboSrc2Type3.Size = new System.Drawing.Size(100, 23);
			this.comboSrc2Type3.TabIndex = 25;
			this.comboSrc2Type3.SelectedIndexChanged += new System.EventHandler(this.PLC_OnTypeChange);
			// 
			// comboBoolean3
			// 
			this.comboBoolean3.Location = new System.Drawing.Point(296, 114);
			this.comboBoolean3.Name = "comboBoolean3";
			this.comboBoolean3.Size = new System.Drawing.Size(54, 23);
			this.comboBoolean3.TabIndex = 24;
			this.comboBoolean3.SelectedIndexChanged += new System.EventHandler(this.PLC_OnBooleanChanged);
			// 
			// textSrc1Num3
			// 
			this.textSrc1Num3.Location = new System.Drawing.Point(166, 114);
			this.textSrc1Num3.Name = "textSrc1Num3";
			this.textSrc1Num3.Size = new System.Drawing.Size(51, 23);
			this.textSrc1Num3.TabIndex = 28;
			this.textSrc1Num3.TabStop = false;
			this.textSrc1Num3.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc1CM3
			// 
			this.textSrc1CM3.Location = new System.Drawing.Point(109, 114);
			this.textSrc1CM3.Name = "textSrc1CM3";
			this.textSrc1CM3.Size = new System.Drawing.Size(51, 23);
			this.textSrc1CM3.TabIndex = 27;
			this.textSrc1CM3.TabStop = false;
			this.textSrc1CM3.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// comboSrc1Logic3
			// 
			this.comboSrc1Logic3.Location = new System.Drawing.Point(223, 114);
			this.comboSrc1Logic3.Name = "comboSrc1Logic3";
			this.comboSrc1Logic3.Size = new System.Drawing.Size(54, 23);
			this.comboSrc1Logic3.TabIndex = 21;
			this.comboSrc1Logic3.SelectedIndexChanged += new System.EventHandler(this.PLC_OnLogicChanged);
			// 
			// comboSrc1Type3
			// 
			this.comboSrc1Type3.Location = new System.Drawing.Point(3, 114);
			this.comboSrc1Type3.Name = "comboSrc1Type3";
			this.comboSrc1Type3.Size = new System.Drawing.Size(100, 23);
			this.comboSrc1Type3.TabIndex = 20;
			this.comboSrc1Type3.SelectedIndexChanged += new System.EventHandler(this.PLC_OnTypeChange);
			// 
			// btn_Info2
			// 
			this.btn_Info2.Location = new System.Drawing.Point(660, 85);
			this.btn_Info2.Name = "btn_Info2";
			this.btn_Info2.Size = new System.Drawing.Size(42, 23);
			this.btn_Info2.TabIndex = 19;
			this.btn_Info2.Tag = "1";
			this.btn_Info2.Text = "Info";
			this.btn_Info2.Click += new System.EventHandler(this.PLC_OnInfoClick);
			// 
			// comboSrc2Logic2
			// 
			this.comboSrc2Logic2.Location = new System.Drawing.Point(589, 85);
			this.comboSrc2Logic2.Name = "comboSrc2Logic2";
			this.comboSrc2Logic2.Size = new System.Drawing.Size(54, 23);
			this.comboSrc2Logic2.TabIndex = 16;
			this.comboSrc2Logic2.SelectedIndexChanged += new System.EventHandler(this.PLC_OnLogicChanged);
			// 
			// comboSrc2Type2
			// 
			this.comboSrc2Type2.Location = new System.Drawing.Point(369, 85);
			this.comboSrc2Type2.Name = "comboSrc2Type2";
			this.comboSrc2Type2.Size = new System.Drawing.Size(100, 23);
			this.comboSrc2Type2.TabIndex = 15;
			this.comboSrc2Type2.SelectedIndexChanged += new System.EventHandler(this.PLC_OnTypeChange);
			// 
			// comboBoolean2
			// 
			this.comboBoolean2.Location = new System.Drawing.Point(296, 85);
			this.comboBoolean2.Name = "comboBoolean2";
			this.comboBoolean2.Size = new System.Drawing.Size(54, 23);
			this.comboBoolean2.TabIndex = 14;
			this.comboBoolean2.SelectedIndexChanged += new System.EventHandler(this.PLC_OnBooleanChanged);
			// 
			// textSrc1Num2
			// 
			this.textSrc1Num2.Location = new System.Drawing.Point(166, 85);
			this.textSrc1Num2.Name = "textSrc1Num2";
			this.textSrc1Num2.Size = new System.Drawing.Size(51, 23);
			this.textSrc1Num2.TabIndex = 18;
			this.textSrc1Num2.TabStop = false;
			this.textSrc1Num2.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc1CM2
			// 
			this.textSrc1CM2.Location = new System.Drawing.Point(109, 85);
			this.textSrc1CM2.Name = "textSrc1CM2";
			this.textSrc1CM2.Size = new System.Drawing.Size(51, 23);
			this.textSrc1CM2.TabIndex = 17;
			this.textSrc1CM2.TabStop = false;
			this.textSrc1CM2.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// comboSrc1Logic2
			// 
			this.comboSrc1Logic2.Location = new System.Drawing.Point(223, 85);
			this.comboSrc1Logic2.Name = "comboSrc1Logic2";
			this.comboSrc1Logic2.Size = new System.Drawing.Size(54, 23);
			this.comboSrc1Logic2.TabIndex = 11;
			this.comboSrc1Logic2.SelectedIndexChanged += new System.EventHandler(this.PLC_OnLogicChanged);
			// 
			// comboSrc1Type2
			// 
			this.comboSrc1Type2.Location = new System.Drawing.Point(3, 85);
			this.comboSrc1Type2.Name = "comboSrc1Type2";
			this.comboSrc1Type2.Size = new System.Drawing.Size(100, 23);
			this.comboSrc1Type2.TabIndex = 10;
			this.comboSrc1Type2.SelectedIndexChanged += new System.EventHandler(this.PLC_OnTypeChange);
			// 
			// btn_Info1
			// 
			this.btn_Info1.Location = new System.Drawing.Point(660, 56);
			this.btn_Info1.Name = "btn_Info1";
			this.btn_Info1.Size = new System.Drawing.Size(42, 23);
			this.btn_Info1.TabIndex = 9;
			this.btn_Info1.Tag = "0";
			this.btn_Info1.Text = "Info";
			this.btn_Info1.Click += new System.EventHandler(this.PLC_OnInfoClick);
			// 
			// comboSrc2Logic1
			// 
			this.comboSrc2Logic1.Location = new System.Drawing.Point(589, 56);
			this.comboSrc2Logic1.Name = "comboSrc2Logic1";
			this.comboSrc2Logic1.Size = new System.Drawing.Size(54, 23);
			this.comboSrc2Logic1.TabIndex = 6;
			this.comboSrc2Logic1.SelectedIndexChanged += new System.EventHandler(this.PLC_OnLogicChanged);
			// 
			// comboSrc2Type1
			// 
			this.comboSrc2Type1.Location = new System.Drawing.Point(369, 56);
			this.comboSrc2Type1.Name = "comboSrc2Type1";
			this.comboSrc2Type1.Size = new System.Drawing.Size(100, 23);
			this.comboSrc2Type1.TabIndex = 5;
			this.comboSrc2Type1.SelectedIndexChanged += new System.EventHandler(this.PLC_OnTypeChange);
			// 
			// comboBoolean1
			// 
			this.comboBoolean1.Location = new System.Drawing.Point(296, 56);
			this.comboBoolean1.Name = "comboBoolean1";
			this.comboBoolean1.Size = new System.Drawing.Size(54, 23);
			this.comboBoolean1.TabIndex = 4;
			this.comboBoolean1.SelectedIndexChanged += new System.EventHandler(this.PLC_OnBooleanChanged);
			// 
			// textSrc1Num1
			// 
			this.textSrc1Num1.Location = new System.Drawing.Point(166, 56);
			this.textSrc1Num1.Name = "textSrc1Num1";
			this.textSrc1Num1.Size = new System.Drawing.Size(51, 23);
			this.textSrc1Num1.TabIndex = 8;
			this.textSrc1Num1.TabStop = false;
			this.textSrc1Num1.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc1CM1
			// 
			this.textSrc1CM1.Location = new System.Drawing.Point(109, 56);
			this.textSrc1CM1.Name = "textSrc1CM1";
			this.textSrc1CM1.Size = new System.Drawing.Size(51, 23);
			this.textSrc1CM1.TabIndex = 7;
			this.textSrc1CM1.TabStop = false;
			this.textSrc1CM1.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// comboSrc1Logic1
			// 
			this.comboSrc1Logic1.Location = new System.Drawing.Point(223, 56);
			this.comboSrc1Logic1.Name = "comboSrc1Logic1";
			this.comboSrc1Logic1.Size = new System.Drawing.Size(54, 23);
			this.comboSrc1Logic1.TabIndex = 1;
			this.comboSrc1Logic1.SelectedIndexChanged += new System.EventHandler(this.PLC_OnLogicChanged);
			// 
			// comboSrc1Type1
			// 
			this.comboSrc1Type1.Location = new System.Drawing.Point(3, 56);
			this.comboSrc1Type1.Name = "comboSrc1Type1";
			this.comboSrc1Type1.Size = new System.Drawing.Size(100, 23);
			this.comboSrc1Type1.TabIndex = 0;
			this.comboSrc1Type1.SelectedIndexChanged += new System.EventHandler(this.PLC_OnTypeChange);
			// 
			// tabIC
			// 
			this.tabIC.Controls.Add(this.ic_divCtrlParams);
			this.tabIC.Controls.Add(this.ic_lblCtrlParams);
			this.tabIC.Controls.Add(this.ic_textCoolThLimit8);
			this.tabIC.Controls.Add(this.ic_textHeatThLimit8);
			this.tabIC.Controls.Add(this.ic_textCoolIntTime8);
			this.tabIC.Controls.Add(this.ic_textHeatIntTime8);
			this.tabIC.Controls.Add(this.ic_lblCool8);
			this.tabIC.Controls.Add(this.ic_textCoolPBand8);
			this.tabIC.Controls.Add(this.ic_lblHeat8);
			this.tabIC.Controls.Add(this.ic_textHeatPBand8);
			this.tabIC.Controls.Add(this.ic_textCoolThLimit7);
			this.tabIC.Controls.Add(this.ic_textHeatThLimit7);
			this.tabIC.Controls.Add(this.ic_textCoolIntTime7);
			this.tabIC.Controls.Add(this.ic_textHeatIntTime7);
			this.tabIC.Controls.Add(this.ic_lblCool7);
			this.tabIC.Controls.Add(this.ic_textCoolPBand7);
			this.tabIC.Controls.Add(this.ic_lblHeat7);
			this.tabIC.Controls.Add(this.ic_textHeatPBand7);
			this.tabIC.Controls.Add(this.ic_textCoolThLimit6);
			this.tabIC.Controls.Add(this.ic_textHeatThLimit6);
			this.tabIC.Controls.Add(this.ic_textCoolIntTime6);
			this.tabIC.Controls.Add(this.ic_textHeatIntTime6);
			this.tabIC.Controls.Add(this.ic_lblCool6);
			this.tabIC.Controls.Add(this.ic_textCoolPBand6);
			this.tabIC.Controls.Add(this.ic_lblHeat6);
			this.tabIC.Controls.Add(this.ic_textHeatPBand6);
			this.tabIC.Controls.Add(this.ic_textCoolThLimit5);
			this.tabIC.Controls.Add(this.ic_textHeatThLimit5);
			this.tabIC.Controls.Add(this.ic_textCoolIntTime5);
			this.tabIC.Controls.Add(this.ic_textHeatIntTime5);
			this.tabIC.Controls.Add(this.ic_lblCool5);
			this.tabIC.Controls.Add(this.ic_textCoolPBand5);
			this.tabIC.Controls.Add(this.ic_lblHeat5);
			this.tabIC.Controls.Add(this.ic_textHeatPBand5);
			this.tabIC.Controls.Add(this.ic_lblThLimit);
			this.tabIC.Controls.Add(this.ic_lblIntTime);
			this.tabIC.Controls.Add(this.ic_lblPBand);
			this.tabIC.Controls.Add(this.ic_lblCh6);
			this.tabIC.Controls.Add(this.ic_lblHigh6);
			this.tabIC.Controls.Add(this.ic_textHigh6);
			this.tabIC.Controls.Add(this.ic_lblLow6);
			this.tabIC.Controls.Add(this.ic_textLow6);
			this.tabIC.Controls.Add(this.ic_lblDV6);
			this.tabIC.Controls.Add(this.ic_textDV6);
			this.tabIC.Controls.Add(this.ic_lblPV6);
			this.tabIC.Controls.Add(this.ic_textPV6);
			this.tabIC.Controls.Add(this.ic_lblTH6);
			this.tabIC.Controls.Add(this.ic_textTH6);
			this.tabIC.Controls.Add(this.ic_lblSP6);
			this.tabIC.Controls.Add(this.ic_textSP6);
			this.tabIC.Controls.Add(this.ic_lblCh7);
			this.tabIC.Controls.Add(this.ic_lblHigh7);
			this.tabIC.Controls.Add(this.ic_textHigh7);
			this.tabIC.Controls.Add(this.ic_lblLow7);
			this.tabIC.Controls.Add(this.ic_textLow7);
			this.tabIC.Controls.Add(this.ic_lblDV7);
			this.tabIC.Controls.Add(this.ic_textDV7);
			this.tabIC.Controls.Add(this.ic_lblPV7);
			this.tabIC.Controls.Add(this.ic_textPV7);
			this.tabIC.Controls.Add(this.ic_lblTH7);
			this.tabIC.Controls.Add(this.ic_textTH7);
			this.tabIC.Controls.Add(this.ic_lblSP7);
			this.tabIC.Controls.Add(this.ic_textSP7);
			this.tabIC.Controls.Add(this.ic_lblCh8);
			this.tabIC.Controls.Add(this.ic_lblHigh8);
			this.tabIC.Controls.Add(this.ic_textHigh8);
			this.tabIC.Controls.Add(this.ic_lblLow8);
			this.tabIC.Controls.Add(this.ic_textLow8);
			this.tabIC.Controls.Add(this.ic_lblDV8);
			this.tabIC.Controls.Add(this.ic_textDV8);
			this.tabIC.Controls.Add(this.ic_lblPV8);
			this.tabIC.Controls.Add(this.ic_textPV8);
			this.tabIC.Controls.Add(this.ic_lblTH8);
			this.tabIC.Controls.Add(this.ic_textTH8);
			this.tabIC.Controls.Add(this.ic_lblSP8);
			this.tabIC.Controls.Add(this.ic_textSP8);
			this.tabIC.Controls.Add(this.ic_lblCh5);
			this.tabIC.Controls.Add(this.ic_lblHigh5);
			this.tabIC.Controls.Add(this.ic_textHigh5);
			this.tabIC.Controls.Add(this.ic_lblLow5);
			this.tabIC.Controls.Add(this.ic_textLow5);
			this.tabIC.Controls.Add(this.ic_lblDV5);
			this.tabIC.Controls.Add(this.ic_textDV5);
			this.tabIC.Controls.Add(this.ic_lblPV5);
			this.tabIC.Controls.Add(this.ic_textPV5);
			this.tabIC.Controls.Add(this.ic_lblTH5);
			this.tabIC.Controls.Add(this.ic_textTH5);
			this.tabIC.Controls.Add(this.ic_lblSP5);
			this.tabIC.Controls.Add(this.ic_textSP5);
			this.tabIC.Location = new System.Drawing.Point(4, 25);
			this.tabIC.Name = "tabIC";
			this.tabIC.Size = new System.Drawing.Size(706, 347);
			this.tabIC.Text = "Internal Chan";
			// 
			// ic_divCtrlParams
			// 
			this.ic_divCtrlParams.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.ic_divCtrlParams.Location = new System.Drawing.Point(128, 197);
			this.ic_divCtrlParams.Name = "ic_divCtrlParams";
			this.ic_divCtrlParams.Size = new System.Drawing.Size(572, 1);
			// 
			// ic_lblCtrlParams
			// 
			this.ic_lblCtrlParams.Location = new System.Drawing.Point(11, 191);
			this.ic_lblCtrlParams.Name = "ic_lblCtrlParams";
			this.ic_lblCtrlParams.Size = new System.Drawing.Size(142, 20);
			this.ic_lblCtrlParams.Text = "Control Parameters";
			// 
			// ic_textCoolThLimit8
			// 
			this.ic_textCoolThLimit8.Location = new System.Drawing.Point(642, 286);
			this.ic_textCoolThLimit8.Name = "ic_textCoolThLimit8";
			this.ic_textCoolThLimit8.Size = new System.Drawing.Size(60, 23);
			this.ic_textCoolThLimit8.TabIndex = 140;
			this.ic_textCoolThLimit8.TabStop = false;
			this.ic_textCoolThLimit8.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textHeatThLimit8
			// 
			this.ic_textHeatThLimit8.Location = new System.Drawing.Point(573, 286);
			this.ic_textHeatThLimit8.Name = "ic_textHeatThLimit8";
			this.ic_textHeatThLimit8.Size = new System.Drawing.Size(60, 23);
			this.ic_textHeatThLimit8.TabIndex = 139;
			this.ic_textHeatThLimit8.TabStop = false;
			this.ic_textHeatThLimit8.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textCoolIntTime8
			// 
			this.ic_textCoolIntTime8.Location = new System.Drawing.Point(642, 257);
			this.ic_textCoolIntTime8.Name = "ic_textCoolIntTime8";
			this.ic_textCoolIntTime8.Size = new System.Drawing.Size(60, 23);
			this.ic_textCoolIntTime8.TabIndex = 138;
			this.ic_textCoolIntTime8.TabStop = false;
			this.ic_textCoolIntTime8.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textHeatIntTime8
			// 
			this.ic_textHeatIntTime8.Location = new System.Drawing.Point(573, 257);
			this.ic_textHeatIntTime8.Name = "ic_textHeatIntTime8";
			this.ic_textHeatIntTime8.Size = new System.Drawing.Size(60, 23);
			this.ic_textHeatIntTime8.TabIndex = 137;
			this.ic_textHeatIntTime8.TabStop = false;
			this.ic_textHeatIntTime8.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblCool8
			// 
			this.ic_lblCool8.Location = new System.Drawing.Point(642, 208);
			this.ic_lblCool8.Name = "ic_lblCool8";
			this.ic_lblCool8.Size = new System.Drawing.Size(60, 20);
			this.ic_lblCool8.Text = "Cool";
			this.ic_lblCool8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ic_textCoolPBand8
			// 
			this.ic_textCoolPBand8.Location = new System.Drawing.Point(642, 228);
			this.ic_textCoolPBand8.Name = "ic_textCoolPBand8";
			this.ic_textCoolPBand8.Size = new System.Drawing.Size(60, 23);
			this.ic_textCoolPBand8.TabIndex = 136;
			this.ic_textCoolPBand8.TabStop = false;
			this.ic_textCoolPBand8.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblHeat8
			// 
			this.ic_lblHeat8.Location = new System.Drawing.Point(573, 208);
			this.ic_lblHeat8.Name = "ic_lblHeat8";
			this.ic_lblHeat8.Size = new System.Drawing.Size(60, 20);
			this.ic_lblHeat8.Text = "Heat";
			this.ic_lblHeat8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ic_textHeatPBand8
			// 
			this.ic_textHeatPBand8.Location = new System.Drawing.Point(573, 228);
			this.ic_textHeatPBand8.Name = "ic_textHeatPBand8";
			this.ic_textHeatPBand8.Size = new System.Drawing.Size(60, 23);
			this.ic_textHeatPBand8.TabIndex = 135;
			this.ic_textHeatPBand8.TabStop = false;
			this.ic_textHeatPBand8.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textCoolThLimit7
			// 
			this.ic_textCoolThLimit7.Location = new System.Drawing.Point(497, 286);
			this.ic_textCoolThLimit7.Name = "ic_textCoolThLimit7";
			this.ic_textCoolThLimit7.Size = new System.Drawing.Size(60, 23);
			this.ic_textCoolThLimit7.TabIndex = 130;
			this.ic_textCoolThLimit7.TabStop = false;
			this.ic_textCoolThLimit7.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textHeatThLimit7
			// 
			this.ic_textHeatThLimit7.Location = new System.Drawing.Point(428, 286);
			this.ic_textHeatThLimit7.Name = "ic_textHeatThLimit7";
			this.ic_textHeatThLimit7.Size = new System.Drawing.Size(60, 23);
			this.ic_textHeatThLimit7.TabIndex = 129;
			this.ic_textHeatThLimit7.TabStop = false;
			this.ic_textHeatThLimit7.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textCoolIntTime7
			// 
			this.ic_textCoolIntTime7.Location = new System.Drawing.Point(497, 257);
			this.ic_textCoolIntTime7.Name = "ic_textCoolIntTime7";
			this.ic_textCoolIntTime7.Size = new System.Drawing.Size(60, 23);
			this.ic_textCoolIntTime7.TabIndex = 128;
			this.ic_textCoolIntTime7.TabStop = false;
			this.ic_textCoolIntTime7.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textHeatIntTime7
			// 
			this.ic_textHeatIntTime7.Location = new System.Drawing.Point(428, 257);
			this.ic_textHeatIntTime7.Name = "ic_textHeatIntTime7";
			this.ic_textHeatIntTime7.Size = new System.Drawing.Size(60, 23);
			this.ic_textHeatIntTime7.TabIndex = 127;
			this.ic_textHeatIntTime7.TabStop = false;
			this.ic_textHeatIntTime7.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblCool7
			// 
			this.ic_lblCool7.Location = new System.Drawing.Point(497, 208);
			this.ic_lblCool7.Name = "ic_lblCool7";
			this.ic_lblCool7.Size = new System.Drawing.Size(60, 20);
			this.ic_lblCool7.Text = "Cool";
			this.ic_lblCool7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ic_textCoolPBand7
			// 
			this.ic_textCoolPBand7.Location = new System.Drawing.Point(497, 228);
			this.ic_textCoolPBand7.Name = "ic_textCoolPBand7";
			this.ic_textCoolPBand7.Size = new System.Drawing.Size(60, 23);
			this.ic_textCoolPBand7.TabIndex = 126;
			this.ic_textCoolPBand7.TabStop = false;
			this.ic_textCoolPBand7.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblHeat7
			// 
			this.ic_lblHeat7.Location = new System.Drawing.Point(428, 208);
			this.ic_lblHeat7.Name = "ic_lblHeat7";
			this.ic_lblHeat7.Size = new System.Drawing.Size(60, 20);
			this.ic_lblHeat7.Text = "Heat";
			this.ic_lblHeat7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ic_textHeatPBand7
			// 
			this.ic_textHeatPBand7.Location = new System.Drawing.Point(428, 228);
			this.ic_textHeatPBand7.Name = "ic_textHeatPBand7";
			this.ic_textHeatPBand7.Size = new System.Drawing.Size(60, 23);
			this.ic_textHeatPBand7.TabIndex = 125;
			this.ic_textHeatPBand7.TabStop = false;
			this.ic_textHeatPBand7.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textCoolThLimit6
			// 
			this.ic_textCoolThLimit6.Location = new System.Drawing.Point(344, 286);
			this.ic_textCoolThLimit6.Name = "ic_textCoolThLimit6";
			this.ic_textCoolThLimit6.Size = new System.Drawing.Size(60, 23);
			this.ic_textCoolThLimit6.TabIndex = 120;
			this.ic_textCoolThLimit6.TabStop = false;
			this.ic_textCoolThLimit6.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textHeatThLimit6
			// 
			this.ic_textHeatThLimit6.Location = new System.Drawing.Point(275, 286);
			this.ic_textHeatThLimit6.Name = "ic_textHeatThLimit6";
			this.ic_textHeatThLimit6.Size = new System.Drawing.Size(60, 23);
			this.ic_textHeatThLimit6.TabIndex = 119;
			this.ic_textHeatThLimit6.TabStop = false;
			this.ic_textHeatThLimit6.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textCoolIntTime6
			// 
			this.ic_textCoolIntTime6.Location = new System.Drawing.Point(344, 257);
			this.ic_textCoolIntTime6.Name = "ic_textCoolIntTime6";
			this.ic_textCoolIntTime6.Size = new System.Drawing.Size(60, 23);
			this.ic_textCoolIntTime6.TabIndex = 118;
			this.ic_textCoolIntTime6.TabStop = false;
			this.ic_textCoolIntTime6.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textHeatIntTime6
			// 
			this.ic_textHeatIntTime6.Location = new System.Drawing.Point(275, 257);
			this.ic_textHeatIntTime6.Name = "ic_textHeatIntTime6";
			this.ic_textHeatIntTime6.Size = new System.Drawing.Size(60, 23);
			this.ic_textHeatIntTime6.TabIndex = 117;
			this.ic_textHeatIntTime6.TabStop = false;
			this.ic_textHeatIntTime6.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblCool6
			// 
			this.ic_lblCool6.Location = new System.Drawing.Point(344, 208);
			this.ic_lblCool6.Name = "ic_lblCool6";
			this.ic_lblCool6.Size = new System.Drawing.Size(60, 20);
			this.ic_lblCool6.Text = "Cool";
			this.ic_lblCool6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ic_textCoolPBand6
			// 
			this.ic_textCoolPBand6.Location = new System.Drawing.Point(344, 228);
			this.ic_textCoolPBand6.Name = "ic_textCoolPBand6";
			this.ic_textCoolPBand6.Size = new System.Drawing.Size(60, 23);
			this.ic_textCoolPBand6.TabIndex = 116;
			this.ic_textCoolPBand6.TabStop = false;
			this.ic_textCoolPBand6.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblHeat6
			// 
			this.ic_lblHeat6.Location = new System.Drawing.Point(275, 208);
			this.ic_lblHeat6.Name = "ic_lblHeat6";
			this.ic_lblHeat6.Size = new System.Drawing.Size(60, 20);
			this.ic_lblHeat6.Text = "Heat";
			this.ic_lblHeat6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ic_textHeatPBand6
			// 
			this.ic_textHeatPBand6.Location = new System.Drawing.Point(275, 228);
			this.ic_textHeatPBand6.Name = "ic_textHeatPBand6";
			this.ic_textHeatPBand6.Size = new System.Drawing.Size(60, 23);
			this.ic_textHeatPBand6.TabIndex = 115;
			this.ic_textHeatPBand6.TabStop = false;
			this.ic_textHeatPBand6.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textCoolThLimit5
			// 
			this.ic_textCoolThLimit5.Location = new System.Drawing.Point(188, 286);
			this.ic_textCoolThLimit5.Name = "ic_textCoolThLimit5";
			this.ic_textCoolThLimit5.Size = new System.Drawing.Size(60, 23);
			this.ic_textCoolThLimit5.TabIndex = 112;
			this.ic_textCoolThLimit5.TabStop = false;
			this.ic_textCoolThLimit5.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textHeatThLimit5
			// 
			this.ic_textHeatThLimit5.Location = new System.Drawing.Point(119, 286);
			this.ic_textHeatThLimit5.Name = "ic_textHeatThLimit5";
			this.ic_textHeatThLimit5.Size = new System.Drawing.Size(60, 23);
			this.ic_textHeatThLimit5.TabIndex = 111;
			this.ic_textHeatThLimit5.TabStop = false;
			this.ic_textHeatThLimit5.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textCoolIntTime5
			// 
			this.ic_textCoolIntTime5.Location = new System.Drawing.Point(188, 257);
			this.ic_textCoolIntTime5.Name = "ic_textCoolIntTime5";
			this.ic_textCoolIntTime5.Size = new System.Drawing.Size(60, 23);
			this.ic_textCoolIntTime5.TabIndex = 110;
			this.ic_textCoolIntTime5.TabStop = false;
			this.ic_textCoolIntTime5.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textHeatIntTime5
			// 
			this.ic_textHeatIntTime5.Location = new System.Drawing.Point(119, 257);
			this.ic_textHeatIntTime5.Name = "ic_textHeatIntTime5";
			this.ic_textHeatIntTime5.Size = new System.Drawing.Size(60, 23);
			this.ic_textHeatIntTime5.TabIndex = 109;
			this.ic_textHeatIntTime5.TabStop = false;
			this.ic_textHeatIntTime5.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblCool5
			// 
			this.ic_lblCool5.Location = new System.Drawing.Point(188, 208);
			this.ic_lblCool5.Name = "ic_lblCool5";
			this.ic_lblCool5.Size = new System.Drawing.Size(60, 20);
			this.ic_lblCool5.Text = "Cool";
			this.ic_lblCool5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ic_textCoolPBand5
			// 
			this.ic_textCoolPBand5.Location = new System.Drawing.Point(188, 228);
			this.ic_textCoolPBand5.Name = "ic_textCoolPBand5";
			this.ic_textCoolPBand5.Size = new System.Drawing.Size(60, 23);
			this.ic_textCoolPBand5.TabIndex = 107;
			this.ic_textCoolPBand5.TabStop = false;
			this.ic_textCoolPBand5.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblHeat5
			// 
			this.ic_lblHeat5.Location = new System.Drawing.Point(119, 208);
			this.ic_lblHeat5.Name = "ic_lblHeat5";
			this.ic_lblHeat5.Size = new System.Drawing.Size(60, 20);
			this.ic_lblHeat5.Text = "Heat";
			this.ic_lblHeat5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ic_textHeatPBand5
			// 
			this.ic_textHeatPBand5.Location = new System.Drawing.Point(119, 228);
			this.ic_textHeatPBand5.Name = "ic_textHeatPBand5";
			this.ic_textHeatPBand5.Size = new System.Drawing.Size(60, 23);
			this.ic_textHeatPBand5.TabIndex = 103;
			this.ic_textHeatPBand5.TabStop = false;
			this.ic_textHeatPBand5.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblThLimit
			// 
			this.ic_lblThLimit.Location = new System.Drawing.Point(1, 287);
			this.ic_lblThLimit.Name = "ic_lblThLimit";
			this.ic_lblThLimit.Size = new System.Drawing.Size(110, 20);
			this.ic_lblThLimit.Text = "Th Limit / Offset:";
			this.ic_lblThLimit.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// ic_lblIntTime
			// 
			this.ic_lblIntTime.Location = new System.Drawing.Point(11, 258);
			this.ic_lblIntTime.Name = "ic_lblIntTime";
			this.ic_lblIntTime.Size = new System.Drawing.Size(100, 20);
			this.ic_lblIntTime.Text = "Integral Time:";
			this.ic_lblIntTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// ic_lblPBand
			// 
			this.ic_lblPBand.Location = new System.Drawing.Point(11, 229);
			this.ic_lblPBand.Name = "ic_lblPBand";
			this.ic_lblPBand.Size = new System.Drawing.Size(100, 20);
			this.ic_lblPBand.Text = "PBand / Gain:";
			this.ic_lblPBand.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// ic_lblCh6
			// 
			this.ic_lblCh6.ForeColor = System.Drawing.SystemColors.Highlight;
			this.ic_lblCh6.Location = new System.Drawing.Point(275, 11);
			this.ic_lblCh6.Name = "ic_lblCh6";
			this.ic_lblCh6.Size = new System.Drawing.Size(129, 20);
			this.ic_lblCh6.Text = "Channel 6";
			this.ic_lblCh6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ic_lblHigh6
			// 
			this.ic_lblHigh6.Location = new System.Drawing.Point(344, 126);
			this.ic_lblHigh6.Name = "ic_lblHigh6";
			this.ic_lblHigh6.Size = new System.Drawing.Size(60, 20);
			this.ic_lblHigh6.Text = "Alarm Hi";
			// 
			// ic_textHigh6
			// 
			this.ic_textHigh6.Location = new System.Drawing.Point(344, 146);
			this.ic_textHigh6.Name = "ic_textHigh6";
			this.ic_textHigh6.Size = new System.Drawing.Size(60, 23);
			this.ic_textHigh6.TabIndex = 88;
			this.ic_textHigh6.TabStop = false;
			this.ic_textHigh6.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblLow6
			// 
			this.ic_lblLow6.Location = new System.Drawing.Point(275, 126);
			this.ic_lblLow6.Name = "ic_lblLow6";
			this.ic_lblLow6.Size = new System.Drawing.Size(60, 20);
			this.ic_lblLow6.Text = "Alarm Lo";
			// 
			// ic_textLow6
			// 
			this.ic_textLow6.Location = new System.Drawing.Point(275, 146);
			this.ic_textLow6.Name = "ic_textLow6";
			this.ic_textLow6.Size = new System.Drawing.Size(60, 23);
			this.ic_textLow6.TabIndex = 87;
			this.ic_textLow6.TabStop = false;
			this.ic_textLow6.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblDV6
			// 
			this.ic_lblDV6.Location = new System.Drawing.Point(344, 80);
			this.ic_lblDV6.Name = "ic_lblDV6";
			this.ic_lblDV6.Size = new System.Drawing.Size(60, 20);
			this.ic_lblDV6.Text = "Dev";
			// 
			// ic_textDV6
			// 
			this.ic_textDV6.Location = new System.Drawing.Point(344, 100);
			this.ic_textDV6.Name = "ic_textDV6";
			this.ic_textDV6.Size = new System.Drawing.Size(60, 23);
			this.ic_textDV6.TabIndex = 86;
			this.ic_textDV6.TabStop = false;
			this.ic_textDV6.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblPV6
			// 
			this.ic_lblPV6.Location = new System.Drawing.Point(275, 34);
			this.ic_lblPV6.Name = "ic_lblPV6";
			this.ic_lblPV6.Size = new System.Drawing.Size(60, 20);
			this.ic_lblPV6.Text = "Proc Var";
			// 
			// ic_textPV6
			// 
			this.ic_textPV6.Location = new System.Drawing.Point(275, 54);
			this.ic_textPV6.Name = "ic_textPV6";
			this.ic_textPV6.ReadOnly = true;
			this.ic_textPV6.Size = new System.Drawing.Size(60, 23);
			this.ic_textPV6.TabIndex = 85;
			this.ic_textPV6.TabStop = false;
			// 
			// ic_lblTH6
			// 
			this.ic_lblTH6.Location = new System.Drawing.Point(344, 34);
			this.ic_lblTH6.Name = "ic_lblTH6";
			this.ic_lblTH6.Size = new System.Drawing.Size(60, 20);
			this.ic_lblTH6.Text = "Throttle";
			// 
			// ic_textTH6
			// 
			this.ic_textTH6.Location = new System.Drawing.Point(344, 54);
			this.ic_textTH6.Name = "ic_textTH6";
			this.ic_textTH6.ReadOnly = true;
			this.ic_textTH6.Size = new System.Drawing.Size(60, 23);
			this.ic_textTH6.TabIndex = 84;
			this.ic_textTH6.TabStop = false;
			// 
			// ic_lblSP6
			// 
			this.ic_lblSP6.Location = new System.Drawing.Point(275, 80);
			this.ic_lblSP6.Name = "ic_lblSP6";
			this.ic_lblSP6.Size = new System.Drawing.Size(60, 20);
			this.ic_lblSP6.Text = "Set Point";
			// 
			// ic_textSP6
			// 
			this.ic_textSP6.Location = new System.Drawing.Point(275, 100);
			this.ic_textSP6.Name = "ic_textSP6";
			this.ic_textSP6.Size = new System.Drawing.Size(60, 23);
			this.ic_textSP6.TabIndex = 83;
			this.ic_textSP6.TabStop = false;
			this.ic_textSP6.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblCh7
			// 
			this.ic_lblCh7.ForeColor = System.Drawing.SystemColors.Highlight;
			this.ic_lblCh7.Location = new System.Drawing.Point(428, 11);
			this.ic_lblCh7.Name = "ic_lblCh7";
			this.ic_lblCh7.Size = new System.Drawing.Size(129, 20);
			this.ic_lblCh7.Text = "Channel 7";
			this.ic_lblCh7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ic_lblHigh7
			// 
			this.ic_lblHigh7.Location = new System.Drawing.Point(497, 126);
			this.ic_lblHigh7.Name = "ic_lblHigh7";
			this.ic_lblHigh7.Size = new System.Drawing.Size(60, 20);
			this.ic_lblHigh7.Text = "Alarm Hi";
			// 
			// ic_textHigh7
			// 
			this.ic_textHigh7.Location = new System.Drawing.Point(497, 146);
			this.ic_textHigh7.Name = "ic_textHigh7";
			this.ic_textHigh7.Size = new System.Drawing.Size(60, 23);
			this.ic_textHigh7.TabIndex = 68;
			this.ic_textHigh7.TabStop = false;
			this.ic_textHigh7.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblLow7
			// 
			this.ic_lblLow7.Location = new System.Drawing.Point(428, 126);
			this.ic_lblLow7.Name = "ic_lblLow7";
			this.ic_lblLow7.Size = new System.Drawing.Size(60, 20);
			this.ic_lblLow7.Text = "Alarm Lo";
			// 
			// ic_textLow7
			// 
			this.ic_textLow7.Location = new System.Drawing.Point(428, 146);
			this.ic_textLow7.Name = "ic_textLow7";
			this.ic_textLow7.Size = new System.Drawing.Size(60, 23);
			this.ic_textLow7.TabIndex = 67;
			this.ic_textLow7.TabStop = false;
			this.ic_textLow7.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblDV7
			// 
			this.ic_lblDV7.Location = new System.Drawing.Point(497, 80);
			this.ic_lblDV7.Name = "ic_lblDV7";
			this.ic_lblDV7.Size = new System.Drawing.Size(60, 20);
			this.ic_lblDV7.Text = "Dev";
			// 
			// ic_textDV7
			// 
			this.ic_textDV7.Location = new System.Drawing.Point(497, 100);
			this.ic_textDV7.Name = "ic_textDV7";
			this.ic_textDV7.Size = new System.Drawing.Size(60, 23);
			this.ic_textDV7.TabIndex = 66;
			this.ic_textDV7.TabStop = false;
			this.ic_textDV7.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblPV7
			// 
			this.ic_lblPV7.Location = new System.Drawing.Point(428, 34);
			this.ic_lblPV7.Name = "ic_lblPV7";
			this.ic_lblPV7.Size = new System.Drawing.Size(60, 20);
			this.ic_lblPV7.Text = "Proc Var";
			// 
			// ic_textPV7
			// 
			this.ic_textPV7.Location = new System.Drawing.Point(428, 54);
			this.ic_textPV7.Name = "ic_textPV7";
			this.ic_textPV7.ReadOnly = true;
			this.ic_textPV7.Size = new System.Drawing.Size(60, 23);
			this.ic_textPV7.TabIndex = 65;
			this.ic_textPV7.TabStop = false;
		}
	}
}
