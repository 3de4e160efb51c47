/*
 * Fills the combo boxes, lays out the controls and attaches shared change handlers on the analog
 * and digital tabs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;




namespace GarsaRex
{
    public partial class DeepConfig : UserControl
    {
        

        /// <summary>
        /// Info buttons of the same kind share one Click handler and differ by their Tag string.
        /// </summary>
        private void InitializeComponentPart3()
        {
            comboSrcCM2.Items.Add( "0" );
            comboSrcCM2.Items.Add( "1" );
            comboSrcCM2.Items.Add( "2" );
            comboSrcCM2.Items.Add( "3" );
            comboSrcCM2.Items.Add( "COM1" );
            comboSrcCM2.Items.Add( "COM2" );
            comboSrcCM2.Items.Add( "COM3" );
            comboSrcCM2.Items.Add( "COM4" );
            comboSrcCM2.Items.Add( "USB-TC" );
            comboSrcCM2.Items.Add( "USB-IO" );
            comboSrcCM2.Name = "comboSrcCM2";
            comboSrcCM2.Location = new System.Drawing.Point(330, 99);
            comboSrcCM2.Size = new System.Drawing.Size( 60, 23);
            comboSrcCM2.TabIndex = 78;
            comboSrcCM2.TabStop = false;
            comboSrcCM2.SelectedIndexChanged += new System.EventHandler( AI_OnSelChange );


            comboCtrlMode2.Items.Add( "Heat Only" );
            comboCtrlMode2.Items.Add( "Cool Only" );
            comboCtrlMode2.Items.Add( "Heat / Cool" );
            comboCtrlMode2.Name = "comboCtrlMode2";
            comboCtrlMode2.Location = new System.Drawing.Point(468, 55 );
            comboCtrlMode2.Size = new System.Drawing.Size(129, 23);
            comboCtrlMode2.TabIndex = 77;
            comboCtrlMode2.TabStop = false;
            comboCtrlMode2.SelectedIndexChanged += new System.EventHandler( AI_OnSelChange );


            comboType2.Items.Add( "Unused" );
            comboType2.Items.Add( "Temperature" );
            comboType2.Items.Add( "RH WB/DB" );
            comboType2.Items.Add( "RH Linear" );
            comboType2.Items.Add( "RH Temp Comp" );
            comboType2.Items.Add( "Linear" );
            comboType2.Items.Add( "Altitude Kft" );
            comboType2.Items.Add( "Vibration" );
            comboType2.Items.Add( "Scaled Linear" );
            comboType2.Items.Add( "Altitude Linear" );
            comboType2.Items.Add( "Temp Average" );
            comboType2.Items.Add( "Humidity Ratio" );
            comboType2.Items.Add( "Dew Point" );
            comboType2.Items.Add( "Transducer" );
            comboType2.Items.Add( "Differential" );
            comboType2.Name = "comboType2";
            comboType2.Location = new System.Drawing.Point(330, 55 );
            comboType2.Size = new System.Drawing.Size(129, 23);
            comboType2.TabIndex = 76;
            comboType2.TabStop = false;
            comboType2.SelectedIndexChanged += new System.EventHandler( AI_OnSelChange );

            panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            panel1.Controls.Add( radioMonCh);
            panel1.Controls.Add( radioCtrlCh);
            panel1.Location = new System.Drawing.Point(629, 63);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(74, 51);

            radioMonCh.Location = new System.Drawing.Point(3, 29);
            radioMonCh.Name = "radioMonCh";
            radioMonCh.Size = new System.Drawing.Size(71, 20);
            radioMonCh.TabIndex = 1;
            radioMonCh.TabStop = false;
            radioMonCh.Text = "Mon Ch";
            radioMonCh.CheckedChanged += new System.EventHandler( AI_OnChCategoryChanged );

            radioCtrlCh.Checked = true;
            radioCtrlCh.Location = new System.Drawing.Point(3, 3);
            radioCtrlCh.Name = "radioCtrlCh";
            radioCtrlCh.Size = new System.Drawing.Size(71, 20);
            radioCtrlCh.TabIndex = 0;
            radioCtrlCh.Text = "Ctrl Ch";
            radioCtrlCh.CheckedChanged += new System.EventHandler( AI_OnChCategoryChanged );




            comboSigType1.Items.Add( "RTD" );
            comboSigType1.Items.Add( "Type T TC" );
            comboSigType1.Items.Add( "Type J TC" );
            comboSigType1.Items.Add( "Type K TC" );
            comboSigType1.Items.Add( "Type E TC" );
            comboSigType1.Name = "comboSigType1";
            comboSigType1.Location = new System.Drawing.Point(161, 231);
            comboSigType1.Size = new System.Drawing.Size(129, 23);
            comboSigType1.TabIndex = 17;
            comboSigType1.TabStop = false;
            comboSigType1.SelectedIndexChanged += new System.EventHandler( AI_OnSelChange );


            textCalSpan1.Name = "textCalSpan1";
            textCalSpan1.Location = new System.Drawing.Point(92, 275);
            textCalSpan1.Size = new System.Drawing.Size(60, 23);
            textCalSpan1.TabIndex = 16;
            textCalSpan1.TabStop = false;
            textCalSpan1.GotFocus += new System.EventHandler(this.AI_OnSetFocus);


            textCalZero1.Name = "textCalZero1";
            textCalZero1.Location = new System.Drawing.Point(23, 275);
            textCalZero1.Size = new System.Drawing.Size(60, 23);
            textCalZero1.TabIndex = 15;
            textCalZero1.TabStop = false;
            textCalZero1.GotFocus += new System.EventHandler( AI_OnSetFocus );


            textSignalHigh1.Name = "textSignalHigh1";
            textSignalHigh1.Location = new System.Drawing.Point(92, 231);
            textSignalHigh1.Size = new System.Drawing.Size(60, 23);
            textSignalHigh1.TabIndex = 14;
            textSignalHigh1.TabStop = false;
            textSignalHigh1.GotFocus += new System.EventHandler( AI_OnSetFocus );


            textSignalLow1.Name = "textSignalLow1";
            textSignalLow1.Location = new System.Drawing.Point(23, 231);
            textSignalLow1.Size = new System.Drawing.Size(60, 23);
            textSignalLow1.TabIndex = 13;
            textSignalLow1.TabStop = false;
            textSignalLow1.GotFocus += new System.EventHandler( AI_OnSetFocus );


            textPrgHigh1.Name = "textPrgHigh1";
            textPrgHigh1.Location = new System.Drawing.Point(92, 187);
            textPrgHigh1.Size = new System.Drawing.Size(60, 23);
            textPrgHigh1.TabIndex = 12;
            textPrgHigh1.TabStop = false;
            textPrgHigh1.GotFocus += new System.EventHandler( AI_OnSetFocus );


            textPrgLow1.Name = "textPrgLow1";
            textPrgLow1.Location = new System.Drawing.Point(23, 187);
            textPrgLow1.Size = new System.Drawing.Size(60, 23);
            textPrgLow1.TabIndex = 11;
            textPrgLow1.TabStop = false;
            textPrgLow1.GotFocus += new System.EventHandler( AI_OnSetFocus );


            textUnits1.Name = "textUnits1";
            textUnits1.Location = new System.Drawing.Point(161, 143);
            textUnits1.Size = new System.Drawing.Size(60, 23);
            textUnits1.TabIndex = 10;
            textUnits1.TabStop = false;
            textUnits1.GotFocus += new System.EventHandler( AI_OnUnitsSetFocus );


            textCtrlBand1.Name = "textCtrlBand1";
            textCtrlBand1.Location = new System.Drawing.Point(161, 99);
            textCtrlBand1.Size = new System.Drawing.Size(60, 23);
            textCtrlBand1.TabIndex = 9;
            textCtrlBand1.TabStop = false;
            textCtrlBand1.GotFocus += new System.EventHandler( AI_OnSetFocus );


            comboAvgFact1.Items.Add( "0" );
            comboAvgFact1.Items.Add( "1" );
            comboAvgFact1.Items.Add( "2" );
            comboAvgFact1.Items.Add( "3" );
            comboAvgFact1.Items.Add( "4" );
            comboAvgFact1.Items.Add( "5" );
            comboAvgFact1.Name = "comboAvgFact1";
            comboAvgFact1.Location = new System.Drawing.Point(161, 187);
            comboAvgFact1.Size = new System.Drawing.Size( 60, 23);
            comboAvgFact1.TabIndex = 8;
            comboAvgFact1.TabStop = false;
            comboAvgFact1.SelectedIndexChanged += new System.EventHandler( AI_OnSelChange );


            comboRefPV1.Items.Add( "Process Var. 1" );
            comboRefPV1.Items.Add( "Process Var. 2" );
            comboRefPV1.Items.Add( "Process Var. 3" );
            comboRefPV1.Items.Add( "Process Var. 4" );
            comboRefPV1.Items.Add( "Process Var. 5" );
            comboRefPV1.Items.Add( "Process Var. 6" );
            comboRefPV1.Items.Add( "Process Var. 7" );
            comboRefPV1.Items.Add( "Process Var. 8" );
            comboRefPV1.Name = "comboRefPV1";
            comboRefPV1.Location = new System.Drawing.Point(23, 143);
            comboRefPV1.Size = new System.Drawing.Size(129, 23);
            comboRefPV1.TabIndex = 7;
            comboRefPV1.TabStop = false;
            comboRefPV1.SelectedIndexChanged += new System.EventHandler( AI_OnSelChange );


            comboResolution1.Items.Add( "0" );
            comboResolution1.Items.Add( "1" );
            comboResolution1.Items.Add( "2" );
            comboResolution1.Items.Add( "3" );
            comboResolution1.Name = "comboResolution1";
            comboResolution1.Location = new System.Drawing.Point(230, 143);
            comboResolution1.Size = new System.Drawing.Size( 60, 23);
            comboResolution1.TabIndex = 6;
            comboResolution1.TabStop = false;
            comboResolution1.SelectedIndexChanged += new System.EventHandler( AI_OnSelChange );


            comboPTCStatus1.Items.Add( "None" );
            comboPTCStatus1.Items.Add( "Air" );
            comboPTCStatus1.Items.Add( "Load" );
            comboPTCStatus1.Items.Add( "Hum" );
            comboPTCStatus1.Name = "comboPTCStatus1";
            comboPTCStatus1.Location = new System.Drawing.Point(230, 99);
            comboPTCStatus1.Size = new System.Drawing.Size( 60, 23);
            comboPTCStatus1.TabIndex = 5;
            comboPTCStatus1.TabStop = false;
            comboPTCStatus1.SelectedIndexChanged += new System.EventHandler( AI_OnSelChange );


            comboSrcInput1.Items.Add( "1" );
            comboSrcInput1.Items.Add( "2" );
            comboSrcInput1.Items.Add( "3" );
            comboSrcInput1.Items.Add( "4" );
            comboSrcInput1.Items.Add( "5" );
            comboSrcInput1.Items.Add( "6" );
            comboSrcInput1.Items.Add( "7" );
            comboSrcInput1.Items.Add( "8" );
            comboSrcInput1.Items.Add( "9" );
            comboSrcInput1.Items.Add( "10" );
            comboSrcInput1.Items.Add( "11" );
            comboSrcInput1.Items.Add( "12" );
            comboSrcInput1.Name = "comboSrcInput1";
            comboSrcInput1.Location = new System.Drawing.Point(92, 99);
            comboSrcInput1.Size = new System.Drawing.Size( 60, 23);
            comboSrcInput1.TabIndex = 3;
            comboSrcInput1.TabStop = false;
            comboSrcInput1.SelectedIndexChanged += new System.EventHandler( AI_OnSelChange );


            comboSrcCM1.Items.Add( "0" );
            comboSrcCM1.Items.Add( "1" );
            comboSrcCM1.Items.Add( "2" );
            comboSrcCM1.Items.Add( "3" );
            comboSrcCM1.Items.Add( "COM1" );
            comboSrcCM1.Items.Add( "COM2" );
            comboSrcCM1.Items.Add( "COM3" );
            comboSrcCM1.Items.Add( "COM4" );
            comboSrcCM1.Items.Add( "USB-TC" );
            comboSrcCM1.Items.Add( "USB-IO" );
            comboSrcCM1.Name = "comboSrcCM1";
            comboSrcCM1.Location = new System.Drawing.Point(23, 99);
            comboSrcCM1.Size = new System.Drawing.Size( 60, 23);
            comboSrcCM1.TabIndex = 2;
            comboSrcCM1.TabStop = false;
            comboSrcCM1.SelectedIndexChanged += new System.EventHandler( AI_OnSelChange );


            comboCtrlMode1.Items.Add( "Heat Only" );
            comboCtrlMode1.Items.Add( "Cool Only" );
            comboCtrlMode1.Items.Add( "Heat / Cool" );
            comboCtrlMode1.Name = "comboCtrlMode1";
            comboCtrlMode1.Location = new System.Drawing.Point(161, 55);
            comboCtrlMode1.Size = new System.Drawing.Size(129, 23);
            comboCtrlMode1.TabIndex = 1;
            comboCtrlMode1.TabStop = false;
            comboCtrlMode1.SelectedIndexChanged += new System.EventHandler( AI_OnSelChange );


            comboType1.Items.Add( "Unused" );
            comboType1.Items.Add( "Temperature" );
            comboType1.Items.Add( "RH WB/DB" );
            comboType1.Items.Add( "RH Linear" );
            comboType1.Items.Add( "RH Temp Comp" );
            comboType1.Items.Add( "Linear" );
            comboType1.Items.Add( "Altitude Kft" );
            comboType1.Items.Add( "Vibration" );
            comboType1.Items.Add( "Scaled Linear" );
            comboType1.Items.Add( "Altitude Linear" );
            comboType1.Items.Add( "Temp Average" );
            comboType1.Items.Add( "Humidity Ratio" );
            comboType1.Items.Add( "Dew Point" );
            comboType1.Items.Add( "Transducer" );
            comboType1.Items.Add( "Differential" );
            comboType1.Name = "comboType1";
            comboType1.Location = new System.Drawing.Point(23, 55);
            comboType1.Size = new System.Drawing.Size(129, 23);
            comboType1.TabIndex = 0;
            comboType1.TabStop = false;
            comboType1.SelectedIndexChanged += new System.EventHandler( AI_OnSelChange );


            lblPV2.ForeColor = System.Drawing.SystemColors.Highlight;
            lblPV2.Location = new System.Drawing.Point(333, 16);
            lblPV2.Name = "lblPV2";
            lblPV2.Size = new System.Drawing.Size(264, 20);
            lblPV2.Text = "Process Variable 2";
            lblPV2.TextAlign = System.Drawing.ContentAlignment.TopCenter;


            lblCalSpan2.Location = new System.Drawing.Point(399, 257);
            lblCalSpan2.Name = "lblCalSpan2";
            lblCalSpan2.Size = new System.Drawing.Size(68, 18);
            lblCalSpan2.Text = "Cal Span";


            lblCalZero2.Location = new System.Drawing.Point(330, 257);
            lblCalZero2.Name = "lblCalZero2";
            lblCalZero2.Size = new System.Drawing.Size(67, 18);
            lblCalZero2.Text = "Cal Zero";


            lblSignalType2.Location = new System.Drawing.Point(468, 213);
            lblSignalType2.Name = "lblSignalType2";
            lblSignalType2.Size = new System.Drawing.Size(83, 18);
            lblSignalType2.Text = "Signal Type";


            lblSignalHigh2.Location = new System.Drawing.Point(399, 213);
            lblSignalHigh2.Name = "lblSignalHigh2";
            lblSignalHigh2.Size = new System.Drawing.Size(68, 18);
            lblSignalHigh2.Text = "Sig. High";


            lblSignalLow2.Location = new System.Drawing.Point(330, 213);
            lblSignalLow2.Name = "lblSignalLow2";
            lblSignalLow2.Size = new System.Drawing.Size(67, 18);
            lblSignalLow2.Text = "Sig. Low";


            lblAvgFact2.Location = new System.Drawing.Point(468, 169);
            lblAvgFact2.Name = "lblAvgFact2";
            lblAvgFact2.Size = new System.Drawing.Size(68, 18);
            lblAvgFact2.Text = "Avg. Factor";


            lblHighLimit2.Location = new System.Drawing.Point(399, 169);
            lblHighLimit2.Name = "lblHighLimit2";
            lblHighLimit2.Size = new System.Drawing.Size(68, 18);
            lblHighLimit2.Text = "High Limit";


            lblLowLimit2.Location = new System.Drawing.Point(330, 169);
            lblLowLimit2.Name = "lblLowLimit2";
            lblLowLimit2.Size = new System.Drawing.Size(67, 18);
            lblLowLimit2.Text = "Low Limit";


            lblResolution2.Location = new System.Drawing.Point(537, 125);
            lblResolution2.Name = "lblResolution2";
            lblResolution2.Size = new System.Drawing.Size(71, 18);
            lblResolution2.Text = "Resolution";


            lblUnits2.Location = new System.Drawing.Point(468, 125);
            lblUnits2.Name = "lblUnits2";
            lblUnits2.Size = new System.Drawing.Size(68, 18);
            lblUnits2.Text = "Units";


            lblRefPV2.Location = new System.Drawing.Point(330, 125);
            lblRefPV2.Name = "lblRefPV2";
            lblRefPV2.Size = new System.Drawing.Size(100, 18);
            lblRefPV2.Text = "Reference PV";


            lblPTCStatus2.Location = new System.Drawing.Point(537, 81);
            lblPTCStatus2.Name = "lblPTCStatus2";
            lblPTCStatus2.Size = new System.Drawing.Size(71, 18);
            lblPTCStatus2.Text = "PTC Status";


            lblCtrlBand2.Location = new System.Drawing.Point(468, 81);
            lblCtrlBand2.Name = "lblCtrlBand2";
            lblCtrlBand2.Size = new System.Drawing.Size(68, 18);
            lblCtrlBand2.Text = "Ctrl Band";


            lblSrcInput2.Location = new System.Drawing.Point(399, 81);
            lblSrcInput2.Name = "lblSrcInput2";
            lblSrcInput2.Size = new System.Drawing.Size(68, 18);
            lblSrcInput2.Text = "Src Input";


            lblSrcCM2.Location = new System.Drawing.Point(330, 81);
            lblSrcCM2.Name = "lblSrcCM2";
            lblSrcCM2.Size = new System.Drawing.Size(60, 18);
            lblSrcCM2.Text = "Src CM";


            lblCtrlMode2.Location = new System.Drawing.Point(468, 37);
            lblCtrlMode2.Name = "lblCtrlMode2";
            lblCtrlMode2.Size = new System.Drawing.Size(100, 18);
            lblCtrlMode2.Text = "Control Mode";


            lblType2.Location = new System.Drawing.Point(333, 37);
            lblType2.Name = "lblType2";
            lblType2.Size = new System.Drawing.Size(100, 18);
            lblType2.Text = "Type";


            btnAIInfo2.Location = new System.Drawing.Point(468, 275);
            btnAIInfo2.Name = "btnAIInfo2";
            btnAIInfo2.Size = new System.Drawing.Size(72, 20);
            btnAIInfo2.TabIndex = 93;
            btnAIInfo2.Tag = "1";
            btnAIInfo2.Text = "Info";
            btnAIInfo2.Click += new System.EventHandler( AI_OnInfo );



            lblPV1.ForeColor = System.Drawing.SystemColors.Highlight;
            lblPV1.Location = new System.Drawing.Point(26, 16);
            lblPV1.Name = "lblPV1";
            lblPV1.Size = new System.Drawing.Size(264, 20);
            lblPV1.Text = "Process Variable 1";
            lblPV1.TextAlign = System.Drawing.ContentAlignment.TopCenter;


            lblCalSpan1.Location = new System.Drawing.Point(92, 257);
            lblCalSpan1.Name = "lblCalSpan1";
            lblCalSpan1.Size = new System.Drawing.Size(68, 18);
            lblCalSpan1.Text = "Cal Span";


            lblCalZero1.Location = new System.Drawing.Point(23, 257);
            lblCalZero1.Name = "lblCalZero1";
            lblCalZero1.Size = new System.Drawing.Size(67, 18);
            lblCalZero1.Text = "Cal Zero";


            lblSignalType1.Location = new System.Drawing.Point(161, 213);
            lblSignalType1.Name = "lblSignalType1";
            lblSignalType1.Size = new System.Drawing.Size(83, 18);
            lblSignalType1.Text = "Signal Type";


            lblSignalHigh1.Location = new System.Drawing.Point(92, 213);
            lblSignalHigh1.Name = "lblSignalHigh1";
            lblSignalHigh1.Size = new System.Drawing.Size(68, 18);
            lblSignalHigh1.Text = "Sig. High";


            lblSignalLow1.Location = new System.Drawing.Point(23, 213);
            lblSignalLow1.Name = "lblSignalLow1";
            lblSignalLow1.Size = new System.Drawing.Size(67, 18);
            lblSignalLow1.Text = "Sig. Low";


            lblAvgFact1.Location = new System.Drawing.Point(161, 169);
            lblAvgFact1.Name = "lblAvgFact1";
            lblAvgFact1.Size = new System.Drawing.Size(68, 18);
            lblAvgFact1.Text = "Avg. Factor";


            lblHighLimit1.Location = new System.Drawing.Point(92, 169);
            lblHighLimit1.Name = "lblHighLimit1";
            lblHighLimit1.Size = new System.Drawing.Size(68, 18);
            lblHighLimit1.Text = "High Limit";


            lblLowLimit1.Location = new System.Drawing.Point(23, 169);
            lblLowLimit1.Name = "lblLowLimit1";
            lblLowLimit1.Size = new System.Drawing.Size(67, 18);
            lblLowLimit1.Text = "Low Limit";


            lblResolution1.Location = new System.Drawing.Point(230, 125);
            lblResolution1.Name = "lblResolution1";
            lblResolution1.Size = new System.Drawing.Size(71, 18);
            lblResolution1.Text = "Resolution";


            lblUnits1.Location = new System.Drawing.Point(161, 125);
            lblUnits1.Name = "lblUnits1";
            lblUnits1.Size = new System.Drawing.Size(68, 18);
            lblUnits1.Text = "Units";


            lblRefPV1.Location = new System.Drawing.Point(23, 125);
            lblRefPV1.Name = "lblRefPV1";
            lblRefPV1.Size = new System.Drawing.Size(100, 18);
            lblRefPV1.Text = "Reference PV";


            lblPTCStatus1.Location = new System.Drawing.Point(230, 81);
            lblPTCStatus1.Name = "lblPTCStatus1";
            lblPTCStatus1.Size = new System.Drawing.Size(71, 18);
            lblPTCStatus1.Text = "PTC Status";


            lblCtrlBand1.Location = new System.Drawing.Point(161, 81);
            lblCtrlBand1.Name = "lblCtrlBand1";
            lblCtrlBand1.Size = new System.Drawing.Size(68, 18);
            lblCtrlBand1.Text = "Ctrl Band";


            lblSrcInput1.Location = new System.Drawing.Point(92, 81);
            lblSrcInput1.Name = "lblSrcInput1";
            lblSrcInput1.Size = new System.Drawing.Size(68, 18);
            lblSrcInput1.Text = "Src Input";


            lblSrcCM1.Location = new System.Drawing.Point(23, 81);
            lblSrcCM1.Name = "lblSrcCM1";
            lblSrcCM1.Size = new System.Drawing.Size(60, 18);
            lblSrcCM1.Text = "Src CM";


            lblCtrlMode1.Location = new System.Drawing.Point(161, 37);
            lblCtrlMode1.Name = "lblCtrlMode1";
            lblCtrlMode1.Size = new System.Drawing.Size(100, 18);
            lblCtrlMode1.Text = "Control Mode";


            lblType1.Location = new System.Drawing.Point(26, 37);
            lblType1.Name = "lblType1";
            lblType1.Size = new System.Drawing.Size(100, 18);
            lblType1.Text = "Type";


            btnAIInfo1.Location = new System.Drawing.Point(161, 275);
            btnAIInfo1.Name = "btnAIInfo1";
            btnAIInfo1.Size = new System.Drawing.Size(72, 20);
            btnAIInfo1.TabIndex = 18;
            btnAIInfo1.Tag = "0";
            btnAIInfo1.Text = "Info";
            btnAIInfo1.Click += new System.EventHandler( AI_OnInfo );


            tabAO.Controls.Add(label15);
            tabAO.Controls.Add(btn_AOInfo8);
            tabAO.Controls.Add(textHighLimit8);
            tabAO.Controls.Add(textLowLimit8);
            tabAO.Controls.Add(textAvgFactor8);
            tabAO.Controls.Add(comboSignalType8);
            tabAO.Controls.Add(comboVariable8);
            tabAO.Controls.Add(comboCh8);
            tabAO.Controls.Add(label16);
            tabAO.Controls.Add(btn_AOInfo7);
            tabAO.Controls.Add(textHighLimit7);
            tabAO.Controls.Add(textLowLimit7);
            tabAO.Controls.Add(textAvgFactor7);
            tabAO.Controls.Add(comboSignalType7);
            tabAO.Controls.Add(comboVariable7);
            tabAO.Controls.Add(comboCh7);
            tabAO.Controls.Add(label17);
            tabAO.Controls.Add(btn_AOInfo6);
            tabAO.Controls.Add(textHighLimit6);
            tabAO.Controls.Add(textLowLimit6);
            tabAO.Controls.Add(textAvgFactor6);
            tabAO.Controls.Add(comboSignalType6);
            tabAO.Controls.Add(comboVariable6);
            tabAO.Controls.Add(comboCh6);
            tabAO.Controls.Add(label14);
            tabAO.Controls.Add(btn_AOInfo5);
            tabAO.Controls.Add(textHighLimit5);
            tabAO.Controls.Add(textLowLimit5);
            tabAO.Controls.Add(textAvgFactor5);
            tabAO.Controls.Add(comboSignalType5);
            tabAO.Controls.Add(comboVariable5);
            tabAO.Controls.Add(comboCh5);
            tabAO.Controls.Add(label13);
            tabAO.Controls.Add(btn_AOInfo4);
            tabAO.Controls.Add(textHighLimit4);
            tabAO.Controls.Add(textLowLimit4);
            tabAO.Controls.Add(textAvgFactor4);
            tabAO.Controls.Add(comboSignalType4);
            tabAO.Controls.Add(comboVariable4);
            tabAO.Controls.Add(comboCh4);
            tabAO.Controls.Add(label12);
            tabAO.Controls.Add(btn_AOInfo3);
            tabAO.Controls.Add(textHighLimit3);
            tabAO.Controls.Add(textLowLimit3);
            tabAO.Controls.Add(textAvgFactor3);
            tabAO.Controls.Add(comboSignalType3);
            tabAO.Controls.Add(comboVariable3);
            tabAO.Controls.Add(comboCh3);
            tabAO.Controls.Add(label11);
            tabAO.Controls.Add(btn_AOInfo2);
            tabAO.Controls.Add(textHighLimit2);
            tabAO.Controls.Add(textLowLimit2);
            tabAO.Controls.Add(textAvgFactor2);
            tabAO.Controls.Add(comboSignalType2);
            tabAO.Controls.Add(comboVariable2);
            tabAO.Controls.Add(comboCh2);
            tabAO.Controls.Add(label4);
            tabAO.Controls.Add(btn_AOInfo1);
            tabAO.Controls.Add(label10);
            tabAO.Controls.Add(label9);
            tabAO.Controls.Add(label8);
            tabAO.Controls.Add(label7);
            tabAO.Controls.Add(label6);
            tabAO.Controls.Add(label5);
            tabAO.Controls.Add(textHighLimit1);
            tabAO.Controls.Add(textLowLimit1);
            tabAO.Controls.Add(textAvgFactor1);
            tabAO.Controls.Add(comboSignalType1);
            tabAO.Controls.Add(comboVariable1);
            tabAO.Controls.Add(comboCh1);
            tabAO.Location = new System.Drawing.Point(4, 25);
            tabAO.Name = "tabAO";
            tabAO.Size = new System.Drawing.Size(706, 347);
            tabAO.Text = "Analog Out";

            label15.Location = new System.Drawing.Point(6, 239);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(46, 20);
            label15.Text = "CM3:2";

            btn_AOInfo8.Location = new System.Drawing.Point(624, 238);
            btn_AOInfo8.Name = "btn_AOInfo8";
            btn_AOInfo8.Size = new System.Drawing.Size(47, 23);
            btn_AOInfo8.TabIndex = 79;
            btn_AOInfo8.Tag = "7";
            btn_AOInfo8.Text = "Info";
            btn_AOInfo8.Click += new System.EventHandler(this.AO_OnInfoClick);

            textHighLimit8.Location = new System.Drawing.Point(534, 238);
            textHighLimit8.Name = "textHighLimit8";
            textHighLimit8.Size = new System.Drawing.Size(79, 23);
            textHighLimit8.TabIndex = 78;
            textHighLimit8.TabStop = false;
            textHighLimit8.GotFocus += new System.EventHandler(this.AO_GotFocus);

            textLowLimit8.Location = new System.Drawing.Point(444, 238);
            textLowLimit8.Name = "textLowLimit8";
            textLowLimit8.Size = new System.Drawing.Size(79, 23);
            textLowLimit8.TabIndex = 77;
            textLowLimit8.TabStop = false;
            textLowLimit8.GotFocus += new System.EventHandler(this.AO_GotFocus);

            textAvgFactor8.Location = new System.Drawing.Point(354, 238);
            textAvgFactor8.Name = "textAvgFactor8";
            textAvgFactor8.Size = new System.Drawing.Size(79, 23);
            textAvgFactor8.TabIndex = 76;
            textAvgFactor8.TabStop = false;
            textAvgFactor8.GotFocus += new System.EventHandler(this.AO_GotFocus);

           
            comboSignalType8.Location = new System.Drawing.Point(257, 238);
            comboSignalType8.Name = "comboSignalType8";
            comboSignalType8.Size = new System.Drawing.Size(85, 23);
            comboSignalType8.TabIndex = 75;    
            comboSignalType8.SelectedIndexChanged += new EventHandler(this.AO_OnSignalTypeChanged );
           
            comboVariable8.Location = new System.Drawing.Point(169, 238);
            comboVariable8.Name = "comboVariable8";
            comboVariable8.Size = new System.Drawing.Size(77, 23);
            comboVariable8.TabIndex = 74;           
            comboVariable8.SelectedIndexChanged += new EventHandler( AO_OnVariableChange );
           
            comboCh8.Location = new System.Drawing.Point(58, 238);
            comboCh8.Name = "comboCh8";
            comboCh8.Size = new System.Drawing.Size(100, 23);
            comboCh8.TabIndex = 73;            
            comboCh8.SelectedIndexChanged += new EventHandler( AO_OnChannelChanged );

            label16.Location = new System.Drawing.Point(6, 210);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(46, 20);
            label16.Text = "CM3:1";

            btn_AOInfo7.Location = new System.Drawing.Point(624, 209);
            btn_AOInfo7.Name = "btn_AOInfo7";
            btn_AOInfo7.Size = new System.Drawing.Size(47, 23);
            btn_AOInfo7.TabIndex = 72;
            btn_AOInfo7.Tag = "6";
            btn_AOInfo7.Text = "Info";
            btn_AOInfo7.Click += new System.EventHandler(this.AO_OnInfoClick);

            textHighLimit7.Location = new System.Drawing.Point(534, 209);
            textHighLimit7.Name = "textHighLimit7";
            textHighLimit7.Size = new System.Drawing.Size(79, 23);
            textHighLimit7.TabIndex = 71;
            textHighLimit7.TabStop = false;
            textHighLimit7.GotFocus += new System.EventHandler(this.AO_GotFocus);

            textLowLimit7.Location = new System.Drawing.Point(444, 209);
            textLowLimit7.Name = "textLowLimit7";
            textLowLimit7.Size = new System.Drawing.Size(79, 23);
            textLowLimit7.TabIndex = 70;
            textLowLimit7.TabStop = false;
            textLowLimit7.GotFocus += new System.EventHandler(this.AO_GotFocus);

            textAvgFactor7.Location = new System.Drawing.Point(354, 209);
            textAvgFactor7.Name = "textAvgFactor7";
            textAvgFactor7.Size = new System.Drawing.Size(79, 23);
            textAvgFactor7.TabIndex = 69;
            textAvgFactor7.TabStop = false;
            textAvgFactor7.GotFocus += new System.EventHandler(this.AO_GotFocus);

           
            comboSignalType7.Location = new System.Drawing.Point(257, 209);
            comboSignalType7.Name = "comboSignalType7";
            comboSignalType7.Size = new System.Drawing.Size(85, 23);
            comboSignalType7.TabIndex = 68;
            comboSignalType7.SelectedIndexChanged += new EventHandler(this.AO_OnSignalTypeChanged );
            
            comboVariable7.Location = new System.Drawing.Point(169, 209);
            comboVariable7.Name = "comboVariable7";
            comboVariable7.Size = new System.Drawing.Size(77, 23);
            comboVariable7.TabIndex = 67;
            comboVariable7.SelectedIndexChanged += new EventHandler(this.AO_OnVariableChange );
           
            comboCh7.Location = new System.Drawing.Point(58, 209);
            comboCh7.Name = "comboCh7";
            comboCh7.Size = new System.Drawing.Size(100, 23);
            comboCh7.TabIndex = 66;            
            comboCh7.SelectedIndexChanged += new EventHandler( AO_OnChannelChanged );

            label17.Location = new System.Drawing.Point(6, 181);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(46, 20);
            label17.Text = "CM2:2";

            btn_AOInfo6.Location = new System.Drawing.Point(624, 180);
            btn_AOInfo6.Name = "btn_AOInfo6";
            btn_AOInfo6.Size = new System.Drawing.Size(47, 23);
            btn_AOInfo6.TabIndex = 65;
            btn_AOInfo6.Tag = "5";
            btn_AOInfo6.Text = "Info";
            btn_AOInfo6.Click += new System.EventHandler(this.AO_OnInfoClick);

            textHighLimit6.Location = new System.Drawing.Point(534, 180);
            textHighLimit6.Name = "textHighLimit6";
            textHighLimit6.Size = new System.Drawing.Size(79, 23);
            textHighLimit6.TabIndex = 64;
            textHighLimit6.TabStop = false;
            textHighLimit6.GotFocus += new System.EventHandler(this.AO_GotFocus);

            textLowLimit6.Location = new System.Drawing.Point(444, 180);
            textLowLimit6.Name = "textLowLimit6";
            textLowLimit6.Size = new System.Drawing.Size(79, 23);
            textLowLimit6.TabIndex = 63;
            textLowLimit6.TabStop = false;
            textLowLimit6.GotFocus += new System.EventHandler(this.AO_GotFocus);

            textAvgFactor6.Location = new System.Drawing.Point(354, 180);
            textAvgFactor6.Name = "textAvgFactor6";
            textAvgFactor6.Size = new System.Drawing.Size(79, 23);
            textAvgFactor6.TabIndex = 62;
            textAvgFactor6.TabStop = false;
            textAvgFactor6.GotFocus += new System.EventHandler(this.AO_GotFocus);

            
            comboSignalType6.Location = new System.Drawing.Point(257, 180);
            comboSignalType6.Name = "comboSignalType6";
            comboSignalType6.Size = new System.Drawing.Size(85, 23);
            comboSignalType6.TabIndex = 61;
            comboSignalType6.SelectedIndexChanged += new EventHandler(this.AO_OnSignalTypeChanged );

            comboVariable6.Location = new System.Drawing.Point(169, 180);
            comboVariable6.Name = "comboVariable6";
            comboVariable6.Size = new System.Drawing.Size(77, 23);
            comboVariable6.TabIndex = 60;
            comboVariable6.SelectedIndexChanged += new EventHandler(this.AO_OnVariableChange );
            
            comboCh6.Location = new System.Drawing.Point(58, 180);
            comboCh6.Name = "comboCh6";
            comboCh6.Size = new System.Drawing.Size(100, 23);
            comboCh6.TabIndex = 59;           
            comboCh6.SelectedIndexChanged += new EventHandler( AO_OnChannelChanged );
           
            label14.Location = new System.Drawing.Point(6, 152);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(46, 20);
            label14.Text = "CM2:1";

            btn_AOInfo5.Location = new System.Drawing.Point(624, 151);
            btn_AOInfo5.Name = "btn_AOInfo5";
            btn_AOInfo5.Size = new System.Drawing.Size(47, 23);
            btn_AOInfo5.TabIndex = 54;
            btn_AOInfo5.Tag = "4";
            btn_AOInfo5.Text = "Info";
            btn_AOInfo5.Click += new System.EventHandler(this.AO_OnInfoClick);

            textHighLimit5.Location = new System.Drawing.Point(534, 151);
            textHighLimit5.Name = "textHighLimit5";
            textHighLimit5.Size = new System.Drawing.Size(79, 23);
            textHighLimit5.TabIndex = 53;
            textHighLimit5.TabStop = false;
            textHighLimit5.GotFocus += new System.EventHandler(this.AO_GotFocus);

            textLowLimit5.Location = new System.Drawing.Point(444, 151);
            textLowLimit5.Name = "textLowLimit5";
            textLowLimit5.Size = new System.Drawing.Size(79, 23);
            textLowLimit5.TabIndex = 52;
            textLowLimit5.TabStop = false;
            textLowLimit5.GotFocus += new System.EventHandler(this.AO_GotFocus);

            textAvgFactor5.Location = new System.Drawing.Point(354, 151);
            textAvgFactor5.Name = "textAvgFactor5";
            textAvgFactor5.Size = new System.Drawing.Size(79, 23);
            textAvgFactor5.TabIndex = 51;
            textAvgFactor5.TabStop = false;
            textAvgFactor5.GotFocus += new System.EventHandler(this.AO_GotFocus);

           
            comboSignalType5.Location = new System.Drawing.Point(257, 151);
            comboSignalType5.Name = "comboSignalType5";
            comboSignalType5.Size = new System.Drawing.Size(85, 23);
            comboSignalType5.TabIndex = 50;
            comboSignalType5.SelectedIndexChanged += new EventHandler(this.AO_OnSignalTypeChanged );

            
            comboVariable5.Location = new System.Drawing.Point(169, 151);
            comboVariable5.Name = "comboVariable5";
            comboVariable5.Size = new System.Drawing.Size(77, 23);
            comboVariable5.TabIndex = 49;
            comboVariable5.SelectedIndexChanged += new EventHandler(this.AO_OnVariableChange );

           
            comboCh5.Location = new System.Drawing.Point(58, 151);
            comboCh5.Name = "comboCh5";
            comboCh5.Size = new System.Drawing.Size(100, 23);
            comboCh5.TabIndex = 48;          
            comboCh5.SelectedIndexChanged += new EventHandler( AO_OnChannelChanged );
           
            label13.Location = new System.Drawing.Point(6, 123);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(46, 20);
            label13.Text = "CM1:2";

            btn_AOInfo4.Location = new System.Drawing.Point(624, 122);
            btn_AOInfo4.Name = "btn_AOInfo4";
            btn_AOInfo4.Size = new System.Drawing.Size(47, 23);
            btn_AOInfo4.TabIndex = 45;
            btn_AOInfo4.Tag = "3";
            btn_AOInfo4.Text = "Info";
            btn_AOInfo4.Click += new System.EventHandler(this.AO_OnInfoClick);

            textHighLimit4.Location = new System.Drawing.Point(534, 122);
            textHighLimit4.Name = "textHighLimit4";
            textHighLimit4.Size = new System.Drawing.Size(79, 23);
            textHighLimit4.TabIndex = 44;
            textHighLimit4.TabStop = false;
            textHighLimit4.GotFocus += new System.EventHandler(this.AO_GotFocus);

            textLowLimit4.Location = new System.Drawing.Point(444, 122);
            textLowLimit4.Name = "textLowLimit4";
            textLowLimit4.Size = new System.Drawing.Size(79, 23);
            textLowLimit4.TabIndex = 43;
            textLowLimit4.TabStop = false;
            textLowLimit4.GotFocus += new System.EventHandler(this.AO_GotFocus);

            textAvgFactor4.Location = new System.Drawing.Point(354, 122);
            textAvgFactor4.Name = "textAvgFactor4";
            textAvgFactor4.Size = new System.Drawing.Size(79, 23);
            textAvgFactor4.TabIndex = 42;
            textAvgFactor4.TabStop = false;
            textAvgFactor4.GotFocus += new System.EventHandler(this.AO_GotFocus);

            
            comboSignalType4.Location = new System.Drawing.Point(257, 122);
            comboSignalType4.Name = "comboSignalType4";
            comboSignalType4.Size = new System.Drawing.Size(85, 23);
            comboSignalType4.TabIndex = 41;
            comboSignalType4.SelectedIndexChanged += new EventHandler(this.AO_OnSignalTypeChanged );
            
            comboVariable4.Location = new System.Drawing.Point(169, 122);
            comboVariable4.Name = "comboVariable4";
            comboVariable4.Size = new System.Drawing.Size(77, 23);
            comboVariable4.TabIndex = 40;
            comboVariable4.SelectedIndexChanged += new EventHandler(this.AO_OnVariableChange );
            
            comboCh4.Location = new System.Drawing.Point(58, 122);
            comboCh4.Name = "comboCh4";
            comboCh4.Size = new System.Drawing.Size(100, 23);
            comboCh4.TabIndex = 39;        
            comboCh4.SelectedIndexChanged += new EventHandler( AO_OnChannelChanged );

            label12.Location = new System.Drawing.Point(6, 94);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(46, 20);
            label12.Text = "CM1:1";

            btn_AOInfo3.Location = new System.Drawing.Point(624, 93);
            btn_AOInfo3.Name = "btn_AOInfo3";
            btn_AOInfo3.Size = new System.Drawing.Size(47, 23);
            btn_AOInfo3.TabIndex = 36;
            btn_AOInfo3.Tag = "2";
            btn_AOInfo3.Text = "Info";
            btn_AOInfo3.Click += new System.EventHandler(this.AO_OnInfoClick);

            textHighLimit3.Location = new System.Drawing.Point(534, 93);
            textHighLimit3.Name = "textHighLimit3";
            textHighLimit3.Size = new System.Drawing.Size(79, 23);
            textHighLimit3.TabIndex = 35;
            textHighLimit3.TabStop = false;
            textHighLimit3.GotFocus += new System.EventHandler(this.AO_GotFocus);

            textLowLimit3.Location = new System.Drawing.Point(444, 93);
            textLowLimit3.Name = "textLowLimit3";
            textLowLimit3.Size = new System.Drawing.Size(79, 23);
            textLowLimit3.TabIndex = 34;
            textLowLimit3.TabStop = false;
            textLowLimit3.GotFocus += new System.EventHandler(this.AO_GotFocus);

            textAvgFactor3.Location = new System.Drawing.Point(354, 93);
            textAvgFactor3.Name = "textAvgFactor3";
            textAvgFactor3.Size = new System.Drawing.Size(79, 23);
            textAvgFactor3.TabIndex = 33;
            textAvgFactor3.TabStop = false;
            textAvgFactor3.GotFocus += new System.EventHandler(this.AO_GotFocus);

            
            comboSignalType3.Location = new System.Drawing.Point(257, 93);
            comboSignalType3.Name = "comboSignalType3";
            comboSignalType3.Size = new System.Drawing.Size(85, 23);
            comboSignalType3.TabIndex = 32;
            comboSignalType3.SelectedIndexChanged += new EventHandler(this.AO_OnSignalTypeChanged );
            
            comboVariable3.Location = new System.Drawing.Point(169, 93);
            comboVariable3.Name = "comboVariable3";
            comboVariable3.Size = new System.Drawing.Size(77, 23);
            comboVariable3.TabIndex = 31;
            comboVariable3.SelectedIndexChanged += new EventHandler(this.AO_OnVariableChange );
            
            comboCh3.Location = new System.Drawing.Point(58, 93);
            comboCh3.Name = "comboCh3";
            comboCh3.Size = new System.Drawing.Size(100, 23);
            comboCh3.TabIndex = 30;          
            comboCh3.SelectedIndexChanged += new EventHandler( AO_OnChannelChanged );

            label11.Location = new System.Drawing.Point(6, 65);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(46, 20);
            label11.Text = "CM0:2";

            btn_AOInfo2.Location = new System.Drawing.Point(624, 64);
            btn_AOInfo2.Name = "btn_AOInfo2";
            btn_AOInfo2.Size = new System.Drawing.Size(47, 23);
            btn_AOInfo2.TabIndex = 27;
            btn_AOInfo2.Tag = "1";
            btn_AOInfo2.Text = "Info";
            btn_AOInfo2.Click += new System.EventHandler(this.AO_OnInfoClick);

            textHighLimit2.Location = new System.Drawing.Point(534, 64);
            textHighLimit2.Name = "textHighLimit2";
            textHighLimit2.Size = new System.Drawing.Size(79, 23);
            textHighLimit2.TabIndex = 26;
            textHighLimit2.TabStop = false;
            textHighLimit2.GotFocus += new System.EventHandler(this.AO_GotFocus);

            textLowLimit2.Location = new System.Drawing.Point(444, 64);
            textLowLimit2.Name = "textLowLimit2";
            textLowLimit2.Size = new System.Drawing.Size(79, 23);
            textLowLimit2.TabIndex = 25;
            textLowLimit2.TabStop = false;
            textLowLimit2.GotFocus += new System.EventHandler(this.AO_GotFocus);

            textAvgFactor2.Location = new System.Drawing.Point(354, 64);
            textAvgFactor2.Name = "textAvgFactor2";
            textAvgFactor2.Size = new System.Drawing.Size(79, 23);
            textAvgFactor2.TabIndex = 24;
            textAvgFactor2.TabStop = false;
            textAvgFactor2.GotFocus += new System.EventHandler(this.AO_GotFocus);

           
            comboSignalType2.Location = new System.Drawing.Point(257, 64);
            comboSignalType2.Name = "comboSignalType2";
            comboSignalType2.Size = new System.Drawing.Size(85, 23);
            comboSignalType2.TabIndex = 23;
            comboSignalType2.SelectedIndexChanged += new EventHandler(this.AO_OnSignalTypeChanged );
           
            comboVariable2.Location = new System.Drawing.Point(169, 64);
            comboVariable2.Name = "comboVariable2";
            comboVariable2.Size = new System.Drawing.Size(77, 23);
            comboVariable2.TabIndex = 22;
            comboVariable2.SelectedIndexChanged += new EventHandler(this.AO_OnVariableChange );
           
            comboCh2.Location = new System.Drawing.Point(58, 64);
            comboCh2.Name = "comboCh2";
            comboCh2.Size = new System.Drawing.Size(100, 23);
            comboCh2.TabIndex = 21;         
            comboCh2.SelectedIndexChanged += new EventHandler( AO_OnChannelChanged );

            label4.Location = new System.Drawing.Point(6, 36);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(46, 20);
            label4.Text = "CM0:1";

            btn_AOInfo1.Location = new System.Drawing.Point(624, 35);
            btn_AOInfo1.Name = "btn_AOInfo1";
            btn_AOInfo1.Size = new System.Drawing.Size(47, 23);
            btn_AOInfo1.TabIndex = 18;
            btn_AOInfo1.Tag = "0";
            btn_AOInfo1.Text = "Info";
            btn_AOInfo1.Click += new System.EventHandler(this.AO_OnInfoClick);

            label10.Location = new System.Drawing.Point(534, 8);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(79, 20);
            label10.Text = "High Limit";
            label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            label9.Location = new System.Drawing.Point(444, 8);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(79, 20);
            label9.Text = "Low Limit";
            label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            label8.Location = new System.Drawing.Point(354, 8);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(79, 20);
            label8.Text = "Avg. Factor";
            label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            label7.Location = new System.Drawing.Point(257, 8);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(85, 20);
            label7.Text = "Signal Type";
            label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            label6.Location = new System.Drawing.Point(169, 8);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(77, 20);
            label6.Text = "Variable";
            label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            label5.Location = new System.Drawing.Point(58, 8);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(100, 20);
            label5.Text = "Channel";
            label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            textHighLimit1.Location = new System.Drawing.Point(534, 35);
            textHighLimit1.Name = "textHighLimit1";
            textHighLimit1.Size = new System.Drawing.Size(79, 23);
            textHighLimit1.TabIndex = 6;
            textHighLimit1.TabStop = false;
            textHighLimit1.GotFocus += new System.EventHandler(this.AO_GotFocus);

            textLowLimit1.Location = new System.Drawing.Point(444, 35);
            textLowLimit1.Name = "textLowLimit1";
            textLowLimit1.Size = new System.Drawing.Size(79, 23);
            textLowLimit1.TabIndex = 5;
            textLowLimit1.TabStop = false;
            textLowLimit1.GotFocus += new System.EventHandler(this.AO_GotFocus);

            textAvgFactor1.Location = new System.Drawing.Point(354, 35);
            textAvgFactor1.Name = "textAvgFactor1";
            textAvgFactor1.Size = new System.Drawing.Size(79, 23);
            textAvgFactor1.TabIndex = 4;
            textAvgFactor1.TabStop = false;
            textAvgFactor1.GotFocus += new System.EventHandler(this.AO_GotFocus);

            
            comboSignalType1.Location = new System.Drawing.Point(257, 35);
            comboSignalType1.Name = "comboSignalType1";
            comboSignalType1.Size = new System.Drawing.Size(85, 23);
            comboSignalType1.TabIndex = 3;
            comboSignalType1.SelectedIndexChanged += new EventHandler(this.AO_OnSignalTypeChanged );
            
            comboVariable1.Location = new System.Drawing.Point(169, 35);
            comboVariable1.Name = "comboVariable1";
            comboVariable1.Size = new System.Drawing.Size(77, 23);
            comboVariable1.TabIndex = 2;
            comboVariable1.SelectedIndexChanged += new EventHandler(this.AO_OnVariableChange );

            
            comboCh1.Location = new System.Drawing.Point(58, 35);
            comboCh1.Name = "comboCh1";
            comboCh1.Size = new System.Drawing.Size(100, 23);
            comboCh1.TabIndex = 1;
            comboCh1.SelectedIndexChanged += new EventHandler( AO_OnChannelChanged );











            tabDI.Controls.Add(di_lblInput8b);
            tabDI.Controls.Add(di_lblInput8a);
            tabDI.Controls.Add(di_btnInfo8b);
            tabDI.Controls.Add(di_comboLogic8b);
            tabDI.Controls.Add(di_comboType8b);
            tabDI.Controls.Add(di_btnInfo8a);
            tabDI.Controls.Add(di_comboLogic8a);
            tabDI.Controls.Add(di_comboType8a);
            tabDI.Controls.Add(di_lblInput7b);
            tabDI.Controls.Add(di_lblInput7a);
            tabDI.Controls.Add(di_btnInfo7b);
            tabDI.Controls.Add(di_comboLogic7b);
            tabDI.Controls.Add(di_comboType7b);
            tabDI.Controls.Add(di_btnInfo7a);
            tabDI.Controls.Add(di_comboLogic7a);
            tabDI.Controls.Add(di_comboType7a);
            tabDI.Controls.Add(di_lblInput6b);
            tabDI.Controls.Add(di_lblInput5b);
            tabDI.Controls.Add(di_lblInput4b);
            tabDI.Controls.Add(di_lblInput3b);
            tabDI.Controls.Add(di_lblInput2b);
            tabDI.Controls.Add(di_lblInput1b);
            tabDI.Controls.Add(di_lblInput6a);
            tabDI.Controls.Add(di_lblInput5a);
            tabDI.Controls.Add(di_lblInput4a);
            tabDI.Controls.Add(di_lblInput3a);
            tabDI.Controls.Add(di_lblInput2a);
            tabDI.Controls.Add(di_lblInput1a);
            tabDI.Controls.Add(di_lblLogic2);
            tabDI.Controls.Add(di_lblType2);
            tabDI.Controls.Add(di_lblLogic1);
            tabDI.Controls.Add(di_lblType1);
            tabDI.Controls.Add(panel3);
            tabDI.Controls.Add(di_lblTitle2);
            tabDI.Controls.Add(di_lblTitle1);
            tabDI.Controls.Add(di_btnInfo6b);
            tabDI.Controls.Add(di_comboLogic6b);
            tabDI.Controls.Add(di_comboType6b);
            tabDI.Controls.Add(di_btnInfo5b);
            tabDI.Controls.Add(di_comboLogic5b);
            tabDI.Controls.Add(di_comboType5b);
            tabDI.Controls.Add(di_btnInfo4b);
            tabDI.Controls.Add(di_comboLogic4b);
            tabDI.Controls.Add(di_comboType4b);
            tabDI.Controls.Add(di_btnInfo3b);
            tabDI.Controls.Add(di_comboLogic3b);
            tabDI.Controls.Add(di_comboType3b);
            tabDI.Controls.Add(di_btnInfo2b);
            tabDI.Controls.Add(di_comboLogic2b);
            tabDI.Controls.Add(di_comboType2b);
            tabDI.Controls.Add(di_btnInfo1b);
            tabDI.Controls.Add(di_comboLogic1b);
            tabDI.Controls.Add(di_comboType1b);
            tabDI.Controls.Add(di_btnInfo6a);
            tabDI.Controls.Add(di_comboLogic6a);
            tabDI.Controls.Add(di_comboType6a);
            tabDI.Controls.Add(di_btnInfo5a);
            tabDI.Controls.Add(di_comboLogic5a);
            tabDI.Controls.Add(di_comboType5a);
            tabDI.Controls.Add(di_btnInfo4a);
            tabDI.Controls.Add(di_comboLogic4a);
            tabDI.Controls.Add(di_comboType4a);
            tabDI.Controls.Add(di_btnInfo3a);
            tabDI.Controls.Add(di_comboLogic3a);
            tabDI.Controls.Add(di_comboType3a);
            tabDI.Controls.Add(di_btnInfo2a);
            tabDI.Controls.Add(di_comboLogic2a);
            tabDI.Controls.Add(di_comboType2a);
            tabDI.Controls.Add(di_btnInfo1a);
            tabDI.Controls.Add(di_comboLogic1a);
            tabDI.Controls.Add(di_comboType1a);
            tabDI.Location = new System.Drawing.Point(4, 25);
            tabDI.Name = "tabDI";
            tabDI.Size = new System.Drawing.Size(706, 347);
            tabDI.Text = "Digital In";



            di_lblInput8b.Location = new System.Drawing.Point(369, 275);
            di_lblInput8b.Name = "di_lblInput8b";
            di_lblInput8b.Size = new System.Drawing.Size(20, 20);
            di_lblInput8b.Text = "8";
            di_lblInput8b.TextAlign = System.Drawing.ContentAlignment.TopRight;
            di_lblInput8b.Visible = false;


            di_lblInput8a.Location = new System.Drawing.Point(61, 275);
            di_lblInput8a.Name = "di_lblInput8a";
            di_lblInput8a.Size = new System.Drawing.Size(20, 20);
            di_lblInput8a.Text = "8";
            di_lblInput8a.TextAlign = System.Drawing.ContentAlignment.TopRight;
            di_lblInput8a.Visible = false;


            di_btnInfo8b.Location = new System.Drawing.Point(594, 272);
            di_btnInfo8b.Name = "di_btnInfo8b";
            di_btnInfo8b.Size = new System.Drawing.Size(49, 23);
            di_btnInfo8b.TabIndex = 53;
            di_btnInfo8b.Tag = "17";
            di_btnInfo8b.Text = "Info";
            di_btnInfo8b.Visible = false;
            di_btnInfo8b.Click += new System.EventHandler( DI_OnInfo );


            di_comboLogic8b.Location = new System.Drawing.Point(516, 272);
            di_comboLogic8b.Name = "di_comboLogic8b";
            di_comboLogic8b.Size = new System.Drawing.Size(71, 23);
            di_comboLogic8b.TabIndex = 52;
            di_comboLogic8b.Visible = false;
            di_comboLogic8b.SelectedIndexChanged += new EventHandler( DI_OnSelChanged );


            di_comboType8b.Location = new System.Drawing.Point(395, 272);
            di_comboType8b.Name = "di_comboType8b";
            di_comboType8b.Size = new System.Drawing.Size(115, 23);
            di_comboType8b.TabIndex = 51;
            di_comboType8b.Visible = false;
            di_comboType8b.SelectedIndexChanged += new EventHandler( DI_OnSelChanged );


            di_btnInfo8a.Location = new System.Drawing.Point(286, 272);
            di_btnInfo8a.Name = "di_btnInfo8a";
            di_btnInfo8a.Size = new System.Drawing.Size(49, 23);
            di_btnInfo8a.TabIndex = 50;
            di_btnInfo8a.Tag = "7";
            di_btnInfo8a.Text = "Info";
            di_btnInfo8a.Visible = false;
            di_btnInfo8a.Click += new System.EventHandler( DI_OnInfo );


            di_comboLogic8a.Location = new System.Drawing.Point(208, 272);
            di_comboLogic8a.Name = "di_comboLogic8a";
            di_comboLogic8a.Size = new System.Drawing.Size(71, 23);
            di_comboLogic8a.TabIndex = 49;
            di_comboLogic8a.Visible = false;
            di_comboLogic8a.SelectedIndexChanged += new EventHandler( DI_OnSelChanged );


            di_comboType8a.Location = new System.Drawing.Point(87, 272);
            di_comboType8a.Name = "di_comboType8a";
            di_comboType8a.Size = new System.Drawing.Size(115, 23);
            di_comboType8a.TabIndex = 48;
            di_comboType8a.Visible = false;
            di_comboType8a.SelectedIndexChanged += new EventHandler( DI_OnSelChanged );


            di_lblInput7b.Location = new System.Drawing.Point(369, 246);
            di_lblInput7b.Name = "di_lblInput7b";
            di_lblInput7b.Size = new System.Drawing.Size(20, 20);
            di_lblInput7b.Text = "7";
            di_lblInput7b.TextAlign = System.Drawing.ContentAlignment.TopRight;
            di_lblInput7b.Visible = false;


            di_lblInput7a.Location = new System.Drawing.Point(61, 246);
            di_lblInput7a.Name = "di_lblInput7a";
            di_lblInput7a.Size = new System.Drawing.Size(20, 20);
            di_lblInput7a.Text = "7";
            di_lblInput7a.TextAlign = System.Drawing.ContentAlignment.TopRight;
            di_lblInput7a.Visible = false;


            di_btnInfo7b.Location = new System.Drawing.Point(594, 243);
            di_btnInfo7b.Name = "di_btnInfo7b";
            di_btnInfo7b.Size = new System.Drawing.Size(49, 23);
            di_btnInfo7b.TabIndex = 43;
            di_btnInfo7b.Tag = "16";
            di_btnInfo7b.Text = "Info";
            di_btnInfo7b.Visible = false;
            di_btnInfo7b.Click += new System.EventHandler( DI_OnInfo );


            di_comboLogic7b.Location = new System.Drawing.Point(516, 243);
            di_comboLogic7b.Name = "di_comboLogic7b";
            di_comboLogic7b.Size = new System.Drawing.Size(71, 23);
            di_comboLogic7b.TabIndex = 42;
            di_comboLogic7b.Visible = false;
            di_comboLogic7b.SelectedIndexChanged += new EventHandler( DI_OnSelChanged );


            di_comboType7b.Location = new System.Drawing.Point(395, 243);
            di_comboType7b.Name = "di_comboType7b";
            di_comboType7b.Size = new System.Drawing.Size(115, 23);
            di_comboType7b.TabIndex = 41;
            di_comboType7b.Visible = false;
            di_comboType7b.SelectedIndexChanged += new EventHandler( DI_OnSelChanged );


            di_btnInfo7a.Location = new System.Drawing.Point(286, 243);
            di_btnInfo7a.Name = "di_btnInfo7a";
            di_btnInfo7a.Size = new System.Drawing.Size(49, 23);
            di_btnInfo7a.TabIndex = 40;
            di_btnInfo7a.Tag = "6";
            di_btnInfo7a.Text = "Info";
            di_btnInfo7a.Visible = false;
            di_btnInfo7a.Click += new System.EventHandler( DI_OnInfo );


            di_comboLogic7a.Location = new System.Drawing.Point(208, 243);
            di_comboLogic7a.Name = "di_comboLogic7a";
            di_comboLogic7a.Size = new System.Drawing.Size(71, 23);
            di_comboLogic7a.TabIndex = 39;
            di_comboLogic7a.Visible = false;
            di_comboLogic7a.SelectedIndexChanged += new EventHandler( DI_OnSelChanged );
        }
    }


}
