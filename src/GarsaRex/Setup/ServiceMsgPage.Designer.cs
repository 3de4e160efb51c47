namespace GarsaRex.Setup
{
    partial class ServiceMsgPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblType1 = new System.Windows.Forms.Label();
            this.lblMsgInterval1 = new System.Windows.Forms.Label();
            this.lblNextMsg1 = new System.Windows.Forms.Label();
            this.lblDate1 = new System.Windows.Forms.Label();
            this.lblCM1 = new System.Windows.Forms.Label();
            this.lblInput1 = new System.Windows.Forms.Label();
            this.lblRunTimeSystem1 = new System.Windows.Forms.Label();
            this.lblMsg1 = new System.Windows.Forms.Label();
            this.comboType1 = new System.Windows.Forms.ComboBox();
            this.comboSystem1 = new System.Windows.Forms.ComboBox();
            this.textInterval1 = new System.Windows.Forms.TextBox();
            this.textCM1 = new System.Windows.Forms.TextBox();
            this.textInput1 = new System.Windows.Forms.TextBox();
            this.dateMsgDate1 = new System.Windows.Forms.DateTimePicker();
            this.textMessage1 = new System.Windows.Forms.TextBox();
            this.lblMessage1 = new System.Windows.Forms.Label();
            this.textNext1 = new System.Windows.Forms.TextBox();
            this.btnReset1 = new System.Windows.Forms.Button();
            this.btnReset2 = new System.Windows.Forms.Button();
            this.textNext2 = new System.Windows.Forms.TextBox();
            this.lblMessage2 = new System.Windows.Forms.Label();
            this.textMessage2 = new System.Windows.Forms.TextBox();
            this.dateMsgDate2 = new System.Windows.Forms.DateTimePicker();
            this.textInput2 = new System.Windows.Forms.TextBox();
            this.textCM2 = new System.Windows.Forms.TextBox();
            this.textInterval2 = new System.Windows.Forms.TextBox();
            this.comboSystem2 = new System.Windows.Forms.ComboBox();
            this.comboType2 = new System.Windows.Forms.ComboBox();
            this.lblMsg2 = new System.Windows.Forms.Label();
            this.lblRunTimeSystem2 = new System.Windows.Forms.Label();
            this.lblInput2 = new System.Windows.Forms.Label();
            this.lblCM2 = new System.Windows.Forms.Label();
            this.lblDate2 = new System.Windows.Forms.Label();
            this.lblNextMsg2 = new System.Windows.Forms.Label();
            this.lblMsgInterval2 = new System.Windows.Forms.Label();
            this.lblType2 = new System.Windows.Forms.Label();
            this.panelSelect = new System.Windows.Forms.Panel();
            this.radioMsg4 = new System.Windows.Forms.RadioButton();
            this.radioMsg3 = new System.Windows.Forms.RadioButton();
            this.radioMsg2 = new System.Windows.Forms.RadioButton();
            this.radioMsg1 = new System.Windows.Forms.RadioButton();
            this.panelSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblType1
            // 
            this.lblType1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblType1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblType1.Location = new System.Drawing.Point(211, 43);
            this.lblType1.Name = "lblType1";
            this.lblType1.Size = new System.Drawing.Size(100, 20);
            this.lblType1.Text = "Type";
            // 
            // lblMsgInterval1
            // 
            this.lblMsgInterval1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblMsgInterval1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMsgInterval1.Location = new System.Drawing.Point(171, 155);
            this.lblMsgInterval1.Name = "lblMsgInterval1";
            this.lblMsgInterval1.Size = new System.Drawing.Size(112, 20);
            this.lblMsgInterval1.Text = "Message Interval";
            // 
            // lblNextMsg1
            // 
            this.lblNextMsg1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblNextMsg1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblNextMsg1.Location = new System.Drawing.Point(171, 211);
            this.lblNextMsg1.Name = "lblNextMsg1";
            this.lblNextMsg1.Size = new System.Drawing.Size(100, 20);
            this.lblNextMsg1.Text = "Next Message";
            // 
            // lblDate1
            // 
            this.lblDate1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblDate1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDate1.Location = new System.Drawing.Point(289, 155);
            this.lblDate1.Name = "lblDate1";
            this.lblDate1.Size = new System.Drawing.Size(100, 20);
            this.lblDate1.Text = "Date";
            // 
            // lblCM1
            // 
            this.lblCM1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblCM1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCM1.Location = new System.Drawing.Point(289, 99);
            this.lblCM1.Name = "lblCM1";
            this.lblCM1.Size = new System.Drawing.Size(30, 20);
            this.lblCM1.Text = "CM";
            // 
            // lblInput1
            // 
            this.lblInput1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblInput1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblInput1.Location = new System.Drawing.Point(350, 99);
            this.lblInput1.Name = "lblInput1";
            this.lblInput1.Size = new System.Drawing.Size(47, 20);
            this.lblInput1.Text = "Input";
            // 
            // lblRunTimeSystem1
            // 
            this.lblRunTimeSystem1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblRunTimeSystem1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblRunTimeSystem1.Location = new System.Drawing.Point(171, 99);
            this.lblRunTimeSystem1.Name = "lblRunTimeSystem1";
            this.lblRunTimeSystem1.Size = new System.Drawing.Size(112, 20);
            this.lblRunTimeSystem1.Text = "Run Time System";
            // 
            // lblMsg1
            // 
            this.lblMsg1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblMsg1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMsg1.Location = new System.Drawing.Point(171, 267);
            this.lblMsg1.Name = "lblMsg1";
            this.lblMsg1.Size = new System.Drawing.Size(131, 20);
            this.lblMsg1.Text = "Message";
            // 
            // comboType1
            // 
            this.comboType1.Items.Add("Unused");
            this.comboType1.Items.Add("Calendar");
            this.comboType1.Items.Add("Digital Input");
            this.comboType1.Items.Add("Sys Run Time");
            this.comboType1.Location = new System.Drawing.Point(211, 66);
            this.comboType1.Name = "comboType1";
            this.comboType1.Size = new System.Drawing.Size(138, 23);
            this.comboType1.TabIndex = 13;
            this.comboType1.TabStop = false;
            this.comboType1.SelectedIndexChanged += new System.EventHandler(this.OnSelChangeType);
            // 
            // comboSystem1
            // 
            this.comboSystem1.Items.Add("Chamber");
            this.comboSystem1.Items.Add("Refrig");
            this.comboSystem1.Items.Add("Humidity");
            this.comboSystem1.Items.Add("Chan 1");
            this.comboSystem1.Items.Add("Chan 2");
            this.comboSystem1.Items.Add("Chan 3");
            this.comboSystem1.Items.Add("Chan 4");
            this.comboSystem1.Location = new System.Drawing.Point(171, 122);
            this.comboSystem1.Name = "comboSystem1";
            this.comboSystem1.Size = new System.Drawing.Size(100, 23);
            this.comboSystem1.TabIndex = 14;
            this.comboSystem1.TabStop = false;
            this.comboSystem1.SelectedIndexChanged += new System.EventHandler(this.OnSelChangeSystem);
            // 
            // textInterval1
            // 
            this.textInterval1.Location = new System.Drawing.Point(171, 178);
            this.textInterval1.Name = "textInterval1";
            this.textInterval1.Size = new System.Drawing.Size(100, 23);
            this.textInterval1.TabIndex = 15;
            this.textInterval1.TabStop = false;
            this.textInterval1.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // textCM1
            // 
            this.textCM1.Location = new System.Drawing.Point(289, 122);
            this.textCM1.Name = "textCM1";
            this.textCM1.Size = new System.Drawing.Size(39, 23);
            this.textCM1.TabIndex = 16;
            this.textCM1.TabStop = false;
            this.textCM1.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // textInput1
            // 
            this.textInput1.Location = new System.Drawing.Point(350, 122);
            this.textInput1.Name = "textInput1";
            this.textInput1.Size = new System.Drawing.Size(39, 23);
            this.textInput1.TabIndex = 17;
            this.textInput1.TabStop = false;
            this.textInput1.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // dateMsgDate1
            // 
            this.dateMsgDate1.CalendarFont = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.dateMsgDate1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateMsgDate1.Location = new System.Drawing.Point(289, 178);
            this.dateMsgDate1.Name = "dateMsgDate1";
            this.dateMsgDate1.Size = new System.Drawing.Size(100, 24);
            this.dateMsgDate1.TabIndex = 18;
            this.dateMsgDate1.TabStop = false;
            this.dateMsgDate1.ValueChanged += new System.EventHandler(this.OnDateChanged);
            // 
            // textMessage1
            // 
            this.textMessage1.Location = new System.Drawing.Point(171, 290);
            this.textMessage1.Name = "textMessage1";
            this.textMessage1.Size = new System.Drawing.Size(218, 23);
            this.textMessage1.TabIndex = 19;
            this.textMessage1.TabStop = false;
            this.textMessage1.GotFocus += new System.EventHandler(this.OnSetFocusMessage);
            // 
            // lblMessage1
            // 
            this.lblMessage1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblMessage1.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblMessage1.Location = new System.Drawing.Point(163, 16);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new System.Drawing.Size(234, 306);
            this.lblMessage1.Text = "Service Message 1";
            this.lblMessage1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textNext1
            // 
            this.textNext1.Location = new System.Drawing.Point(171, 234);
            this.textNext1.Name = "textNext1";
            this.textNext1.ReadOnly = true;
            this.textNext1.Size = new System.Drawing.Size(100, 23);
            this.textNext1.TabIndex = 21;
            this.textNext1.TabStop = false;
            // 
            // btnReset1
            // 
            this.btnReset1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnReset1.Location = new System.Drawing.Point(289, 230);
            this.btnReset1.Name = "btnReset1";
            this.btnReset1.Size = new System.Drawing.Size(100, 30);
            this.btnReset1.TabIndex = 22;
            this.btnReset1.Text = "Reset";
            this.btnReset1.Click += new System.EventHandler(this.OnClickReset);
            // 
            // btnReset2
            // 
            this.btnReset2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnReset2.Location = new System.Drawing.Point(560, 230);
            this.btnReset2.Name = "btnReset2";
            this.btnReset2.Size = new System.Drawing.Size(100, 30);
            this.btnReset2.TabIndex = 40;
            this.btnReset2.Text = "Reset";
            this.btnReset2.Click += new System.EventHandler(this.OnClickReset);
            // 
            // textNext2
            // 
            this.textNext2.Location = new System.Drawing.Point(442, 234);
            this.textNext2.Name = "textNext2";
            this.textNext2.ReadOnly = true;
            this.textNext2.Size = new System.Drawing.Size(100, 23);
            this.textNext2.TabIndex = 39;
            this.textNext2.TabStop = false;
            // 
            // lblMessage2
            // 
            this.lblMessage2.BackColor = System.Drawing.Color.SteelBlue;
            this.lblMessage2.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblMessage2.Location = new System.Drawing.Point(434, 16);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.Size = new System.Drawing.Size(234, 306);
            this.lblMessage2.Text = "Service Message 1";
            this.lblMessage2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textMessage2
            // 
            this.textMessage2.Location = new System.Drawing.Point(442, 290);
            this.textMessage2.Name = "textMessage2";
            this.textMessage2.Size = new System.Drawing.Size(218, 23);
            this.textMessage2.TabIndex = 38;
            this.textMessage2.TabStop = false;
            this.textMessage2.GotFocus += new System.EventHandler(this.OnSetFocusMessage);
            // 
            // dateMsgDate2
            // 
            this.dateMsgDate2.CalendarFont = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.dateMsgDate2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateMsgDate2.Location = new System.Drawing.Point(560, 178);
            this.dateMsgDate2.Name = "dateMsgDate2";
            this.dateMsgDate2.Size = new System.Drawing.Size(100, 24);
            this.dateMsgDate2.TabIndex = 37;
            this.dateMsgDate2.TabStop = false;
            this.dateMsgDate2.ValueChanged += new System.EventHandler(this.OnDateChanged);
            // 
            // textInput2
            // 
            this.textInput2.Location = new System.Drawing.Point(621, 122);
            this.textInput2.Name = "textInput2";
            this.textInput2.Size = new System.Drawing.Size(39, 23);
            this.textInput2.TabIndex = 36;
            this.textInput2.TabStop = false;
            this.textInput2.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // textCM2
            // 
            this.textCM2.Location = new System.Drawing.Point(560, 122);
            this.textCM2.Name = "textCM2";
            this.textCM2.Size = new System.Drawing.Size(39, 23);
            this.textCM2.TabIndex = 35;
            this.textCM2.TabStop = false;
            this.textCM2.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // textInterval2
            // 
            this.textInterval2.Location = new System.Drawing.Point(442, 178);
            this.textInterval2.Name = "textInterval2";
            this.textInterval2.Size = new System.Drawing.Size(100, 23);
            this.textInterval2.TabIndex = 34;
            this.textInterval2.TabStop = false;
            this.textInterval2.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // comboSystem2
            // 
            this.comboSystem2.Items.Add("Chamber");
            this.comboSystem2.Items.Add("Refrig");
            this.comboSystem2.Items.Add("Humidity");
            this.comboSystem2.Items.Add("Chan 1");
            this.comboSystem2.Items.Add("Chan 2");
            this.comboSystem2.Items.Add("Chan 3");
            this.comboSystem2.Items.Add("Chan 4");
            this.comboSystem2.Location = new System.Drawing.Point(442, 122);
            this.comboSystem2.Name = "comboSystem2";
            this.comboSystem2.Size = new System.Drawing.Size(100, 23);
            this.comboSystem2.TabIndex = 33;
            this.comboSystem2.TabStop = false;
            this.comboSystem2.SelectedIndexChanged += new System.EventHandler(this.OnSelChangeSystem);
            // 
            // comboType2
            // 
            this.comboType2.Items.Add("Unused");
            this.comboType2.Items.Add("Calendar");
            this.comboType2.Items.Add("Digital Input");
            this.comboType2.Items.Add("Sys Run Time");
            this.comboType2.Location = new System.Drawing.Point(482, 66);
            this.comboType2.Name = "comboType2";
            this.comboType2.Size = new System.Drawing.Size(138, 23);
            this.comboType2.TabIndex = 32;
            this.comboType2.TabStop = false;
            this.comboType2.SelectedIndexChanged += new System.EventHandler(this.OnSelChangeType);
            // 
            // lblMsg2
            // 
            this.lblMsg2.BackColor = System.Drawing.Color.SteelBlue;
            this.lblMsg2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMsg2.Location = new System.Drawing.Point(442, 267);
            this.lblMsg2.Name = "lblMsg2";
            this.lblMsg2.Size = new System.Drawing.Size(131, 20);
            this.lblMsg2.Text = "Message";
            // 
            // lblRunTimeSystem2
            // 
            this.lblRunTimeSystem2.BackColor = System.Drawing.Color.SteelBlue;
            this.lblRunTimeSystem2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblRunTimeSystem2.Location = new System.Drawing.Point(442, 99);
            this.lblRunTimeSystem2.Name = "lblRunTimeSystem2";
            this.lblRunTimeSystem2.Size = new System.Drawing.Size(112, 20);
            this.lblRunTimeSystem2.Text = "Run Time System";
            // 
            // lblInput2
            // 
            this.lblInput2.BackColor = System.Drawing.Color.SteelBlue;
            this.lblInput2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblInput2.Location = new System.Drawing.Point(621, 99);
            this.lblInput2.Name = "lblInput2";
            this.lblInput2.Size = new System.Drawing.Size(47, 20);
            this.lblInput2.Text = "Input";
            // 
            // lblCM2
            // 
            this.lblCM2.BackColor = System.Drawing.Color.SteelBlue;
            this.lblCM2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCM2.Location = new System.Drawing.Point(560, 99);
            this.lblCM2.Name = "lblCM2";
            this.lblCM2.Size = new System.Drawing.Size(30, 20);
            this.lblCM2.Text = "CM";
            // 
            // lblDate2
            // 
            this.lblDate2.BackColor = System.Drawing.Color.SteelBlue;
            this.lblDate2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDate2.Location = new System.Drawing.Point(560, 155);
            this.lblDate2.Name = "lblDate2";
            this.lblDate2.Size = new System.Drawing.Size(88, 20);
            this.lblDate2.Text = "Date";
            // 
            // lblNextMsg2
            // 
            this.lblNextMsg2.BackColor = System.Drawing.Color.SteelBlue;
            this.lblNextMsg2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblNextMsg2.Location = new System.Drawing.Point(442, 211);
            this.lblNextMsg2.Name = "lblNextMsg2";
            this.lblNextMsg2.Size = new System.Drawing.Size(100, 20);
            this.lblNextMsg2.Text = "Next Message";
            // 
            // lblMsgInterval2
            // 
            this.lblMsgInterval2.BackColor = System.Drawing.Color.SteelBlue;
            this.lblMsgInterval2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMsgInterval2.Location = new System.Drawing.Point(442, 155);
            this.lblMsgInterval2.Name = "lblMsgInterval2";
            this.lblMsgInterval2.Size = new System.Drawing.Size(112, 20);
            this.lblMsgInterval2.Text = "Message Interval";
            // 
            // lblType2
            // 
            this.lblType2.BackColor = System.Drawing.Color.SteelBlue;
            this.lblType2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblType2.Location = new System.Drawing.Point(482, 43);
            this.lblType2.Name = "lblType2";
            this.lblType2.Size = new System.Drawing.Size(100, 20);
            this.lblType2.Text = "Type";
            // 
            // panelSelect
            // 
            this.panelSelect.BackColor = System.Drawing.Color.SteelBlue;
            this.panelSelect.Controls.Add(this.radioMsg4);
            this.panelSelect.Controls.Add(this.radioMsg3);
            this.panelSelect.Controls.Add(this.radioMsg2);
            this.panelSelect.Controls.Add(this.radioMsg1);
            this.panelSelect.Location = new System.Drawing.Point(20, 66);
            this.panelSelect.Name = "panelSelect";
            this.panelSelect.Size = new System.Drawing.Size(118, 149);
            // 
            // radioMsg4
            // 
            this.radioMsg4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioMsg4.Location = new System.Drawing.Point(3, 124);
            this.radioMsg4.Name = "radioMsg4";
            this.radioMsg4.Size = new System.Drawing.Size(113, 20);
            this.radioMsg4.TabIndex = 3;
            this.radioMsg4.TabStop = false;
            this.radioMsg4.Text = "Messages 7-8";
            this.radioMsg4.Click += new System.EventHandler(this.OnChangeMsgSel);
            // 
            // radioMsg3
            // 
            this.radioMsg3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioMsg3.Location = new System.Drawing.Point(3, 85);
            this.radioMsg3.Name = "radioMsg3";
            this.radioMsg3.Size = new System.Drawing.Size(112, 20);
            this.radioMsg3.TabIndex = 2;
            this.radioMsg3.TabStop = false;
            this.radioMsg3.Text = "Messages 5-6";
            this.radioMsg3.Click += new System.EventHandler(this.OnChangeMsgSel);
            // 
            // radioMsg2
            // 
            this.radioMsg2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioMsg2.Location = new System.Drawing.Point(3, 46);
            this.radioMsg2.Name = "radioMsg2";
            this.radioMsg2.Size = new System.Drawing.Size(113, 20);
            this.radioMsg2.TabIndex = 1;
            this.radioMsg2.TabStop = false;
            this.radioMsg2.Text = "Messages 3-4";
            this.radioMsg2.Click += new System.EventHandler(this.OnChangeMsgSel);
            // 
            // radioMsg1
            // 
            this.radioMsg1.Checked = true;
            this.radioMsg1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioMsg1.Location = new System.Drawing.Point(3, 7);
            this.radioMsg1.Name = "radioMsg1";
            this.radioMsg1.Size = new System.Drawing.Size(112, 20);
            this.radioMsg1.TabIndex = 0;
            this.radioMsg1.TabStop = false;
            this.radioMsg1.Text = "Messages 1-2";
            this.radioMsg1.Click += new System.EventHandler(this.OnChangeMsgSel);
            // 
            // ServiceMsgPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panelSelect);
            this.Controls.Add(this.btnReset2);
            this.Controls.Add(this.textNext2);
            this.Controls.Add(this.textMessage2);
            this.Controls.Add(this.dateMsgDate2);
            this.Controls.Add(this.textInput2);
            this.Controls.Add(this.textCM2);
            this.Controls.Add(this.textInterval2);
            this.Controls.Add(this.comboSystem2);
            this.Controls.Add(this.comboType2);
            this.Controls.Add(this.lblMsg2);
            this.Controls.Add(this.lblRunTimeSystem2);
            this.Controls.Add(this.lblInput2);
            this.Controls.Add(this.lblCM2);
            this.Controls.Add(this.lblDate2);
            this.Controls.Add(this.lblNextMsg2);
            this.Controls.Add(this.lblMsgInterval2);
            this.Controls.Add(this.lblType2);
            this.Controls.Add(this.btnReset1);
            this.Controls.Add(this.textNext1);
            this.Controls.Add(this.textMessage1);
            this.Controls.Add(this.dateMsgDate1);
            this.Controls.Add(this.textInput1);
            this.Controls.Add(this.textCM1);
            this.Controls.Add(this.textInterval1);
            this.Controls.Add(this.comboSystem1);
            this.Controls.Add(this.comboType1);
            this.Controls.Add(this.lblMsg1);
            this.Controls.Add(this.lblRunTimeSystem1);
            this.Controls.Add(this.lblInput1);
            this.Controls.Add(this.lblCM1);
            this.Controls.Add(this.lblDate1);
            this.Controls.Add(this.lblNextMsg1);
            this.Controls.Add(this.lblMsgInterval1);
            this.Controls.Add(this.lblType1);
            this.Controls.Add(this.lblMessage1);
            this.Controls.Add(this.lblMessage2);
            this.Name = "ServiceMsgPage";
            this.Size = new System.Drawing.Size(705, 338);
            this.panelSelect.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblType1;
        private System.Windows.Forms.Label lblMsgInterval1;
        private System.Windows.Forms.Label lblNextMsg1;
        private System.Windows.Forms.Label lblDate1;
        private System.Windows.Forms.Label lblCM1;
        private System.Windows.Forms.Label lblInput1;
        private System.Windows.Forms.Label lblRunTimeSystem1;
        private System.Windows.Forms.Label lblMsg1;
        private System.Windows.Forms.ComboBox comboType1;
        private System.Windows.Forms.ComboBox comboSystem1;
        private System.Windows.Forms.TextBox textInterval1;
        private System.Windows.Forms.TextBox textCM1;
        private System.Windows.Forms.TextBox textInput1;
        private System.Windows.Forms.DateTimePicker dateMsgDate1;
        private System.Windows.Forms.TextBox textMessage1;
        private System.Windows.Forms.Label lblMessage1;
        private System.Windows.Forms.TextBox textNext1;
        private System.Windows.Forms.Button btnReset1;
        private System.Windows.Forms.Button btnReset2;
        private System.Windows.Forms.TextBox textNext2;
        private System.Windows.Forms.Label lblMessage2;
        private System.Windows.Forms.TextBox textMessage2;
        private System.Windows.Forms.DateTimePicker dateMsgDate2;
        private System.Windows.Forms.TextBox textInput2;
        private System.Windows.Forms.TextBox textCM2;
        private System.Windows.Forms.TextBox textInterval2;
        private System.Windows.Forms.ComboBox comboSystem2;
        private System.Windows.Forms.ComboBox comboType2;
        private System.Windows.Forms.Label lblMsg2;
        private System.Windows.Forms.Label lblRunTimeSystem2;
        private System.Windows.Forms.Label lblInput2;
        private System.Windows.Forms.Label lblCM2;
        private System.Windows.Forms.Label lblDate2;
        private System.Windows.Forms.Label lblNextMsg2;
        private System.Windows.Forms.Label lblMsgInterval2;
        private System.Windows.Forms.Label lblType2;
        private System.Windows.Forms.Panel panelSelect;
        private System.Windows.Forms.RadioButton radioMsg1;
        private System.Windows.Forms.RadioButton radioMsg4;
        private System.Windows.Forms.RadioButton radioMsg3;
        private System.Windows.Forms.RadioButton radioMsg2;

    }
}
