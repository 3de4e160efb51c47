/*
 * Lays out the digital input and output rows and sets their combo items, Tag indices and event
 * handlers.
 */
namespace GarsaRex
{
    public partial class DeepConfig : System.Windows.Forms.UserControl
    {
        private void InitializeComponentPart4()
        {
            this.di_comboType7a.Location = new System.Drawing.Point(87, 243);
            this.di_comboType7a.Name = "di_comboType7a";
            this.di_comboType7a.Size = new System.Drawing.Size(115, 23);
            this.di_comboType7a.TabIndex = 38;
            this.di_comboType7a.Visible = false;
            this.di_comboType7a.SelectedIndexChanged += new System.EventHandler(this.DI_OnSelChanged);
            // 
            // di_lblInput6b
            // 
            this.di_lblInput6b.Location = new System.Drawing.Point(369, 217);
            this.di_lblInput6b.Name = "di_lblInput6b";
            this.di_lblInput6b.Size = new System.Drawing.Size(20, 20);
            this.di_lblInput6b.Text = "6";
            this.di_lblInput6b.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // di_lblInput5b
            // 
            this.di_lblInput5b.Location = new System.Drawing.Point(369, 188);
            this.di_lblInput5b.Name = "di_lblInput5b";
            this.di_lblInput5b.Size = new System.Drawing.Size(20, 20);
            this.di_lblInput5b.Text = "5";
            this.di_lblInput5b.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // di_lblInput4b
            // 
            this.di_lblInput4b.Location = new System.Drawing.Point(369, 159);
            this.di_lblInput4b.Name = "di_lblInput4b";
            this.di_lblInput4b.Size = new System.Drawing.Size(20, 20);
            this.di_lblInput4b.Text = "4";
            this.di_lblInput4b.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // di_lblInput3b
            // 
            this.di_lblInput3b.Location = new System.Drawing.Point(369, 130);
            this.di_lblInput3b.Name = "di_lblInput3b";
            this.di_lblInput3b.Size = new System.Drawing.Size(20, 20);
            this.di_lblInput3b.Text = "3";
            this.di_lblInput3b.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // di_lblInput2b
            // 
            this.di_lblInput2b.Location = new System.Drawing.Point(369, 101);
            this.di_lblInput2b.Name = "di_lblInput2b";
            this.di_lblInput2b.Size = new System.Drawing.Size(20, 20);
            this.di_lblInput2b.Text = "2";
            this.di_lblInput2b.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // di_lblInput1b
            // 
            this.di_lblInput1b.Location = new System.Drawing.Point(369, 72);
            this.di_lblInput1b.Name = "di_lblInput1b";
            this.di_lblInput1b.Size = new System.Drawing.Size(20, 20);
            this.di_lblInput1b.Text = "1";
            this.di_lblInput1b.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // di_lblInput6a
            // 
            this.di_lblInput6a.Location = new System.Drawing.Point(61, 217);
            this.di_lblInput6a.Name = "di_lblInput6a";
            this.di_lblInput6a.Size = new System.Drawing.Size(20, 20);
            this.di_lblInput6a.Text = "6";
            this.di_lblInput6a.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // di_lblInput5a
            // 
            this.di_lblInput5a.Location = new System.Drawing.Point(61, 188);
            this.di_lblInput5a.Name = "di_lblInput5a";
            this.di_lblInput5a.Size = new System.Drawing.Size(20, 20);
            this.di_lblInput5a.Text = "5";
            this.di_lblInput5a.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // di_lblInput4a
            // 
            this.di_lblInput4a.Location = new System.Drawing.Point(61, 159);
            this.di_lblInput4a.Name = "di_lblInput4a";
            this.di_lblInput4a.Size = new System.Drawing.Size(20, 20);
            this.di_lblInput4a.Text = "4";
            this.di_lblInput4a.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // di_lblInput3a
            // 
            this.di_lblInput3a.Location = new System.Drawing.Point(61, 130);
            this.di_lblInput3a.Name = "di_lblInput3a";
            this.di_lblInput3a.Size = new System.Drawing.Size(20, 20);
            this.di_lblInput3a.Text = "3";
            this.di_lblInput3a.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // di_lblInput2a
            // 
            this.di_lblInput2a.Location = new System.Drawing.Point(61, 101);
            this.di_lblInput2a.Name = "di_lblInput2a";
            this.di_lblInput2a.Size = new System.Drawing.Size(20, 20);
            this.di_lblInput2a.Text = "2";
            this.di_lblInput2a.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // di_lblInput1a
            // 
            this.di_lblInput1a.Location = new System.Drawing.Point(61, 72);
            this.di_lblInput1a.Name = "di_lblInput1a";
            this.di_lblInput1a.Size = new System.Drawing.Size(20, 20);
            this.di_lblInput1a.Text = "1";
            this.di_lblInput1a.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // di_lblLogic2
            // 
            this.di_lblLogic2.Location = new System.Drawing.Point(516, 43);
            this.di_lblLogic2.Name = "di_lblLogic2";
            this.di_lblLogic2.Size = new System.Drawing.Size(71, 20);
            this.di_lblLogic2.Text = "Logic";
            this.di_lblLogic2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // di_lblType2
            // 
            this.di_lblType2.Location = new System.Drawing.Point(395, 43);
            this.di_lblType2.Name = "di_lblType2";
            this.di_lblType2.Size = new System.Drawing.Size(115, 20);
            this.di_lblType2.Text = "Type";
            this.di_lblType2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // di_lblLogic1
            // 
            this.di_lblLogic1.Location = new System.Drawing.Point(208, 43);
            this.di_lblLogic1.Name = "di_lblLogic1";
            this.di_lblLogic1.Size = new System.Drawing.Size(71, 20);
            this.di_lblLogic1.Text = "Logic";
            this.di_lblLogic1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // di_lblType1
            // 
            this.di_lblType1.Location = new System.Drawing.Point(87, 43);
            this.di_lblType1.Name = "di_lblType1";
            this.di_lblType1.Size = new System.Drawing.Size(115, 20);
            this.di_lblType1.Text = "Type";
            this.di_lblType1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel3.Controls.Add(this.di_radioTrans23);
            this.panel3.Controls.Add(this.di_radioTrans01);
            this.panel3.Controls.Add(this.di_radioCM23);
            this.panel3.Controls.Add(this.di_radioCM01);
            this.panel3.Location = new System.Drawing.Point(190, 310);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(326, 29);
            // 
            // di_radioTrans23
            // 
            this.di_radioTrans23.Location = new System.Drawing.Point(238, 4);
            this.di_radioTrans23.Name = "di_radioTrans23";
            this.di_radioTrans23.Size = new System.Drawing.Size(82, 20);
            this.di_radioTrans23.TabIndex = 3;
            this.di_radioTrans23.TabStop = false;
            this.di_radioTrans23.Text = "Trans 2-3";
            this.di_radioTrans23.Click += new System.EventHandler(this.DI_OnSwitchCM);
            // 
            // di_radioTrans01
            // 
            this.di_radioTrans01.Location = new System.Drawing.Point(154, 4);
            this.di_radioTrans01.Name = "di_radioTrans01";
            this.di_radioTrans01.Size = new System.Drawing.Size(82, 20);
            this.di_radioTrans01.TabIndex = 2;
            this.di_radioTrans01.TabStop = false;
            this.di_radioTrans01.Text = "Trans 0-1";
            this.di_radioTrans01.Click += new System.EventHandler(this.DI_OnSwitchCM);
            // 
            // di_radioCM23
            // 
            this.di_radioCM23.Location = new System.Drawing.Point(79, 4);
            this.di_radioCM23.Name = "di_radioCM23";
            this.di_radioCM23.Size = new System.Drawing.Size(69, 20);
            this.di_radioCM23.TabIndex = 1;
            this.di_radioCM23.TabStop = false;
            this.di_radioCM23.Text = "CM 2-3";
            this.di_radioCM23.Click += new System.EventHandler(this.DI_OnSwitchCM);
            // 
            // di_radioCM01
            // 
            this.di_radioCM01.Checked = true;
            this.di_radioCM01.Location = new System.Drawing.Point(4, 4);
            this.di_radioCM01.Name = "di_radioCM01";
            this.di_radioCM01.Size = new System.Drawing.Size(69, 20);
            this.di_radioCM01.TabIndex = 0;
            this.di_radioCM01.Text = "CM 0-1";
            this.di_radioCM01.Click += new System.EventHandler(this.DI_OnSwitchCM);
            // 
            // di_lblTitle2
            // 
            this.di_lblTitle2.ForeColor = System.Drawing.SystemColors.Highlight;
            this.di_lblTitle2.Location = new System.Drawing.Point(395, 18);
            this.di_lblTitle2.Name = "di_lblTitle2";
            this.di_lblTitle2.Size = new System.Drawing.Size(248, 20);
            this.di_lblTitle2.Text = "Control Module 1";
            this.di_lblTitle2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // di_lblTitle1
            // 
            this.di_lblTitle1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.di_lblTitle1.Location = new System.Drawing.Point(87, 18);
            this.di_lblTitle1.Name = "di_lblTitle1";
            this.di_lblTitle1.Size = new System.Drawing.Size(248, 20);
            this.di_lblTitle1.Text = "Control Module 0";
            this.di_lblTitle1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // di_btnInfo6b
            // 
            this.di_btnInfo6b.Location = new System.Drawing.Point(594, 214);
            this.di_btnInfo6b.Name = "di_btnInfo6b";
            this.di_btnInfo6b.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo6b.TabIndex = 35;
            this.di_btnInfo6b.Tag = "15";
            this.di_btnInfo6b.Text = "Info";
            this.di_btnInfo6b.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_comboLogic6b
            // 
            this.di_comboLogic6b.Location = new System.Drawing.Point(516, 214);
            this.di_comboLogic6b.Name = "di_comboLogic6b";
            this.di_comboLogic6b.Size = new System.Drawing.Size(71, 23);
            this.di_comboLogic6b.TabIndex = 34;
            this.di_comboLogic6b.SelectedIndexChanged += new System.EventHandler(this.DI_OnSelChanged);
            // 
            // di_comboType6b
            // 
            this.di_comboType6b.Location = new System.Drawing.Point(395, 214);
            this.di_comboType6b.Name = "di_comboType6b";
            this.di_comboType6b.Size = new System.Drawing.Size(115, 23);
            this.di_comboType6b.TabIndex = 33;
            this.di_comboType6b.SelectedIndexChanged += new System.EventHandler(this.DI_OnSelChanged);
            // 
            // di_btnInfo5b
            // 
            this.di_btnInfo5b.Location = new System.Drawing.Point(594, 185);
            this.di_btnInfo5b.Name = "di_btnInfo5b";
            this.di_btnInfo5b.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo5b.TabIndex = 32;
            this.di_btnInfo5b.Tag = "14";
            this.di_btnInfo5b.Text = "Info";
            this.di_btnInfo5b.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_comboLogic5b
            // 
            this.di_comboLogic5b.Location = new System.Drawing.Point(516, 185);
            this.di_comboLogic5b.Name = "di_comboLogic5b";
            this.di_comboLogic5b.Size = new System.Drawing.Size(71, 23);
            this.di_comboLogic5b.TabIndex = 31;
            this.di_comboLogic5b.SelectedIndexChanged += new System.EventHandler(this.DI_OnSelChanged);
            // 
            // di_comboType5b
            // 
            this.di_comboType5b.Location = new System.Drawing.Point(395, 185);
            this.di_comboType5b.Name = "di_comboType5b";
            this.di_comboType5b.Size = new System.Drawing.Size(115, 23);
            this.di_comboType5b.TabIndex = 30;
            this.di_comboType5b.SelectedIndexChanged += new System.EventHandler(this.DI_OnSelChanged);
            // 
            // di_btnInfo4b
            // 
            this.di_btnInfo4b.Location = new System.Drawing.Point(594, 156);
            this.di_btnInfo4b.Name = "di_btnInfo4b";
            this.di_btnInfo4b.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo4b.TabIndex = 29;
            this.di_btnInfo4b.Tag = "13";
            this.di_btnInfo4b.Text = "Info";
            this.di_btnInfo4b.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_comboLogic4b
            // 
            this.di_comboLogic4b.Location = new System.Drawing.Point(516, 156);
            this.di_comboLogic4b.Name = "di_comboLogic4b";
            this.di_comboLogic4b.Size = new System.Drawing.Size(71, 23);
            this.di_comboLogic4b.TabIndex = 28;
            this.di_comboLogic4b.SelectedIndexChanged += new System.EventHandler(this.DI_OnSelChanged);
            // 
            // di_comboType4b
            // 
            this.di_comboType4b.Location = new System.Drawing.Point(395, 156);
            this.di_comboType4b.Name = "di_comboType4b";
            this.di_comboType4b.Size = new System.Drawing.Size(115, 23);
            this.di_comboType4b.TabIndex = 27;
            this.di_comboType4b.SelectedIndexChanged += new System.EventHandler(this.DI_OnSelChanged);
            // 
            // di_btnInfo3b
            // 
            this.di_btnInfo3b.Location = new System.Drawing.Point(594, 127);
            this.di_btnInfo3b.Name = "di_btnInfo3b";
            this.di_btnInfo3b.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo3b.TabIndex = 26;
            this.di_btnInfo3b.Tag = "12";
            this.di_btnInfo3b.Text = "Info";
            this.di_btnInfo3b.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_comboLogic3b
            // 
            this.di_comboLogic3b.Location = new System.Drawing.Point(516, 127);
            this.di_comboLogic3b.Name = "di_comboLogic3b";
            this.di_comboLogic3b.Size = new System.Drawing.Size(71, 23);
            this.di_comboLogic3b.TabIndex = 25;
            this.di_comboLogic3b.SelectedIndexChanged += new System.EventHandler(this.DI_OnSelChanged);
            // 
            // di_comboType3b
            // 
            this.di_comboType3b.Location = new System.Drawing.Point(395, 127);
            this.di_comboType3b.Name = "di_comboType3b";
            this.di_comboType3b.Size = new System.Drawing.Size(115, 23);
            this.di_comboType3b.TabIndex = 24;
            this.di_comboType3b.SelectedIndexChanged += new System.EventHandler(this.DI_OnSelChanged);
            // 
            // di_btnInfo2b
            // 
            this.di_btnInfo2b.Location = new System.Drawing.Point(594, 98);
            this.di_btnInfo2b.Name = "di_btnInfo2b";
            this.di_btnInfo2b.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo2b.TabIndex = 23;
            this.di_btnInfo2b.Tag = "11";
            this.di_btnInfo2b.Text = "Info";
            this.di_btnInfo2b.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_comboLogic2b
            // 
            this.di_comboLogic2b.Location = new System.Drawing.Point(516, 98);
            this.di_comboLogic2b.Name = "di_comboLogic2b";
            this.di_comboLogic2b.Size = new System.Drawing.Size(71, 23);
            this.di_comboLogic2b.TabIndex = 22;
            this.di_comboLogic2b.SelectedIndexChanged += new System.EventHandler(this.DI_OnSelChanged);
            // 
            // di_comboType2b
            // 
            this.di_comboType2b.Location = new System.Drawing.Point(395, 98);
            this.di_comboType2b.Name = "di_comboType2b";
            this.di_comboType2b.Size = new System.Drawing.Size(115, 23);
            this.di_comboType2b.TabIndex = 21;
            this.di_comboType2b.SelectedIndexChanged += new System.EventHandler(this.DI_OnSelChanged);
            // 
            // di_btnInfo1b
            // 
            this.di_btnInfo1b.Location = new System.Drawing.Point(594, 69);
            this.di_btnInfo1b.Name = "di_btnInfo1b";
            this.di_btnInfo1b.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo1b.TabIndex = 20;
            this.di_btnInfo1b.Tag = "10";
            this.di_btnInfo1b.Text = "Info";
            this.di_btnInfo1b.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_comboLogic1b
            // 
            this.di_comboLogic1b.Location = new System.Drawing.Point(516, 69);
            this.di_comboLogic1b.Name = "di_comboLogic1b";
            this.di_comboLogic1b.Size = new System.Drawing.Size(71, 23);
            this.di_comboLogic1b.TabIndex = 19;
            this.di_comboLogic1b.SelectedIndexChanged += new System.EventHandler(this.DI_OnSelChanged);
            // 
            // di_comboType1b
            // 
            this.di_comboType1b.Location = new System.Drawing.Point(395, 69);
            this.di_comboType1b.Name = "di_comboType1b";
            this.di_comboType1b.Size = new System.Drawing.Size(115, 23);
            this.di_comboType1b.TabIndex = 18;
            this.di_comboType1b.SelectedIndexChanged += new System.EventHandler(this.DI_OnSelChanged);
            // 
            // di_btnInfo6a
            // 
            this.di_btnInfo6a.Location = new System.Drawing.Point(286, 214);
            this.di_btnInfo6a.Name = "di_btnInfo6a";
            this.di_btnInfo6a.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo6a.TabIndex = 17;
            this.di_btnInfo6a.Tag = "5";
            this.di_btnInfo6a.Text = "Info";
            this.di_btnInfo6a.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_comboLogic6a
            // 
            this.di_comboLogic6a.Location = new System.Drawing.Point(208, 214);
            this.di_comboLogic6a.Name = "di_comboLogic6a";
            this.di_comboLogic6a.Size = new System.Drawing.Size(71, 23);
            this.di_comboLogic6a.TabIndex = 16;
            this.di_comboLogic6a.SelectedIndexChanged += new System.EventHandler(this.DI_OnSelChanged);
            // 
            // di_comboType6a
            // 
            this.di_comboType6a.Location = new System.Drawing.Point(87, 214);
            this.di_comboType6a.Name = "di_comboType6a";
            this.di_comboType6a.Size = new System.Drawing.Size(115, 23);
            this.di_comboType6a.TabIndex = 15;
            this.di_comboType6a.SelectedIndexChanged += new System.EventHandler(this.DI_OnSelChanged);
            // 
            // di_btnInfo5a
            // 
            this.di_btnInfo5a.Location = new System.Drawing.Point(286, 185);
            this.di_btnInfo5a.Name = "di_btnInfo5a";
            this.di_btnInfo5a.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo5a.TabIndex = 14;
            this.di_btnInfo5a.Tag = "4";
            this.di_btnInfo5a.Text = "Info";
            this.di_btnInfo5a.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_comboLogic5a
            // 
            this.di_comboLogic5a.Location = new System.Drawing.Point(208, 185);
            this.di_comboLogic5a.Name = "di_comboLogic5a";
            this.di_comboLogic5a.Size = new System.Drawing.Size(71, 23);
            this.di_comboLogic5a.TabIndex = 13;
            this.di_comboLogic5a.SelectedIndexChanged += new System.EventHandler(this.DI_OnSelChanged);
            // 
            // di_comboType5a
            // 
            this.di_comboType5a.Location = new System.Drawing.Point(87, 185);
            this.di_comboType5a.Name = "di_comboType5a";
            this.di_comboType5a.Size = new System.Drawing.Size(115, 23);
            this.di_comboType5a.TabIndex = 12;
            this.di_comboType5a.SelectedIndexChanged += new System.EventHandler(this.DI_OnSelChanged);
            // 
            // di_btnInfo4a
            // 
            this.di_btnInfo4a.Location = new System.Drawing.Point(286, 156);
            this.di_btnInfo4a.Name = "di_btnInfo4a";
            this.di_btnInfo4a.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo4a.TabIndex = 11;
            this.di_btnInfo4a.Tag = "3";
            this.di_btnInfo4a.Text = "Info";
            this.di_btnInfo4a.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_comboLogic4a
            // 
            this.di_comboLogic4a.Location = new System.Drawing.Point(208, 156);
            this.di_comboLogic4a.Name = "di_comboLogic4a";
            this.di_comboLogic4a.Size = new System.Drawing.Size(71, 23);
            this.di_comboLogic4a.TabIndex = 10;
            this.di_comboLogic4a.SelectedIndexChanged += new System.EventHandler(this.DI_OnSelChanged);
            // 
            // di_comboType4a
            // 
            this.di_comboType4a.Location = new System.Drawing.Point(87, 156);
            this.di_comboType4a.Name = "di_comboType4a";
            this.di_comboType4a.Size = new System.Drawing.Size(115, 23);
            this.di_comboType4a.TabIndex = 9;
            this.di_comboType4a.SelectedIndexChanged += new System.EventHandler(this.DI_OnSelChanged);
            // 
            // di_btnInfo3a
            // 
            this.di_btnInfo3a.Location = new System.Drawing.Point(286, 127);
            this.di_btnInfo3a.Name = "di_btnInfo3a";
            this.di_btnInfo3a.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo3a.TabIndex = 8;
            this.di_btnInfo3a.Tag = "2";
            this.di_btnInfo3a.Text = "Info";
            this.di_btnInfo3a.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_comboLogic3a
            // 
            this.di_comboLogic3a.Location = new System.Drawing.Point(208, 127);
            this.di_comboLogic3a.Name = "di_comboLogic3a";
            this.di_comboLogic3a.Size = new System.Drawing.Size(71, 23);
            this.di_comboLogic3a.TabIndex = 7;
            this.di_comboLogic3a.SelectedIndexChanged += new System.EventHandler(this.DI_OnSelChanged);
            // 
            // di_comboType3a
            // 
            this.di_comboType3a.Location = new System.Drawing.Point(87, 127);
            this.di_comboType3a.Name = "di_comboType3a";
            this.di_comboType3a.Size = new System.Drawing.Size(115, 23);
            this.di_comboType3a.TabIndex = 6;
            this.di_comboType3a.SelectedIndexChanged += new System.EventHandler(this.DI_OnSelChanged);
            // 
            // di_btnInfo2a
            // 
            this.di_btnInfo2a.Location = new System.Drawing.Point(286, 98);
            this.di_btnInfo2a.Name = "di_btnInfo2a";
            this.di_btnInfo2a.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo2a.TabIndex = 5;
            this.di_btnInfo2a.Tag = "1";
            this.di_btnInfo2a.Text = "Info";
            this.di_btnInfo2a.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_comboLogic2a
            // 
            this.di_comboLogic2a.Location = new System.Drawing.Point(208, 98);
            this.di_comboLogic2a.Name = "di_comboLogic2a";
            this.di_comboLogic2a.Size = new System.Drawing.Size(71, 23);
            this.di_comboLogic2a.TabIndex = 4;
            this.di_comboLogic2a.SelectedIndexChanged += new System.EventHandler(this.DI_OnSelChanged);
            // 
            // di_comboType2a
            // 
            this.di_comboType2a.Location = new System.Drawing.Point(87, 98);
            this.di_comboType2a.Name = "di_comboType2a";
            this.di_comboType2a.Size = new System.Drawing.Size(115, 23);
            this.di_comboType2a.TabIndex = 3;
            this.di_comboType2a.SelectedIndexChanged += new System.EventHandler(this.DI_OnSelChanged);
            // 
            // di_btnInfo1a
            // 
            this.di_btnInfo1a.Location = new System.Drawing.Point(286, 69);
            this.di_btnInfo1a.Name = "di_btnInfo1a";
            this.di_btnInfo1a.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo1a.TabIndex = 2;
            this.di_btnInfo1a.Tag = "0";
            this.di_btnInfo1a.Text = "Info";
            this.di_btnInfo1a.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_comboLogic1a
            // 
            this.di_comboLogic1a.Location = new System.Drawing.Point(208, 69);
            this.di_comboLogic1a.Name = "di_comboLogic1a";
            this.di_comboLogic1a.Size = new System.Drawing.Size(71, 23);
            this.di_comboLogic1a.TabIndex = 1;
            this.di_comboLogic1a.SelectedIndexChanged += new System.EventHandler(this.DI_OnSelChanged);
            // 
            // di_comboType1a
            // 
            this.di_comboType1a.Location = new System.Drawing.Point(87, 69);
            this.di_comboType1a.Name = "di_comboType1a";
            this.di_comboType1a.Size = new System.Drawing.Size(115, 23);
            this.di_comboType1a.TabIndex = 0;
            this.di_comboType1a.SelectedIndexChanged += new System.EventHandler(this.DI_OnSelChanged);
            // 
            // tabDO
            // 
            this.tabDO.Controls.Add(this.panel5);
            this.tabDO.Controls.Add(this.panel4);
            this.tabDO.Controls.Add(this.do_lblFrame);
            this.tabDO.Controls.Add(this.do_lblSpan);
            this.tabDO.Controls.Add(this.do_lblZero);
            this.tabDO.Controls.Add(this.do_lblTimeOut);
            this.tabDO.Controls.Add(this.do_lblOnPoint);
            this.tabDO.Controls.Add(this.do_btnInfo8);
            this.tabDO.Controls.Add(this.do_textTimeOut8);
            this.tabDO.Controls.Add(this.do_textOnPoint8);
            this.tabDO.Controls.Add(this.do_comboSense8);
            this.tabDO.Controls.Add(this.do_textSpan8);
            this.tabDO.Controls.Add(this.do_textZero8);
            this.tabDO.Controls.Add(this.do_textFrame8);
            this.tabDO.Controls.Add(this.do_comboAlarm8);
            this.tabDO.Controls.Add(this.do_textNum8);
            this.tabDO.Controls.Add(this.do_lbl8);
            this.tabDO.Controls.Add(this.do_comboLogic8);
            this.tabDO.Controls.Add(this.do_comboType8);
            this.tabDO.Controls.Add(this.do_btnInfo7);
            this.tabDO.Controls.Add(this.do_textTimeOut7);
            this.tabDO.Controls.Add(this.do_textOnPoint7);
            this.tabDO.Controls.Add(this.do_comboSense7);
            this.tabDO.Controls.Add(this.do_textSpan7);
            this.tabDO.Controls.Add(this.do_textZero7);
            this.tabDO.Controls.Add(this.do_textFrame7);
            this.tabDO.Controls.Add(this.do_comboAlarm7);
            this.tabDO.Controls.Add(this.do_textNum7);
            this.tabDO.Controls.Add(this.do_lbl7);
            this.tabDO.Controls.Add(this.do_comboLogic7);
            this.tabDO.Controls.Add(this.do_comboType7);
            this.tabDO.Controls.Add(this.do_btnInfo6);
            this.tabDO.Controls.Add(this.do_textTimeOut6);
            this.tabDO.Controls.Add(this.do_textOnPoint6);
            this.tabDO.Controls.Add(this.do_comboSense6);
            this.tabDO.Controls.Add(this.do_textSpan6);
            this.tabDO.Controls.Add(this.do_textZero6);
            this.tabDO.Controls.Add(this.do_textFrame6);
            this.tabDO.Controls.Add(this.do_comboAlarm6);
            this.tabDO.Controls.Add(this.do_textNum6);
            this.tabDO.Controls.Add(this.do_lbl6);
            this.tabDO.Controls.Add(this.do_comboLogic6);
            this.tabDO.Controls.Add(this.do_comboType6);
            this.tabDO.Controls.Add(this.do_btnInfo5);
            this.tabDO.Controls.Add(this.do_textTimeOut5);
            this.tabDO.Controls.Add(this.do_textOnPoint5);
            this.tabDO.Controls.Add(this.do_comboSense5);
            this.tabDO.Controls.Add(this.do_textSpan5);
            this.tabDO.Controls.Add(this.do_textZero5);
            this.tabDO.Controls.Add(this.do_textFrame5);
            this.tabDO.Controls.Add(this.do_comboAlarm5);
            this.tabDO.Controls.Add(this.do_textNum5);
            this.tabDO.Controls.Add(this.do_lbl5);
            this.tabDO.Controls.Add(this.do_comboLogic5);
            this.tabDO.Controls.Add(this.do_comboType5);
            this.tabDO.Controls.Add(this.do_btnInfo4);
            this.tabDO.Controls.Add(this.do_textTimeOut4);
            this.tabDO.Controls.Add(this.do_textOnPoint4);
            this.tabDO.Controls.Add(this.do_comboSense4);
            this.tabDO.Controls.Add(this.do_textSpan4);
            this.tabDO.Controls.Add(this.do_textZero4);
            this.tabDO.Controls.Add(this.do_textFrame4);
            this.tabDO.Controls.Add(this.do_comboAlarm4);
            this.tabDO.Controls.Add(this.do_textNum4);
            this.tabDO.Controls.Add(this.do_lbl4);
            this.tabDO.Controls.Add(this.do_comboLogic4);
            this.tabDO.Controls.Add(this.do_comboType4);
            this.tabDO.Controls.Add(this.do_btnInfo3);
            this.tabDO.Controls.Add(this.do_textTimeOut3);
            this.tabDO.Controls.Add(this.do_textOnPoint3);
            this.tabDO.Controls.Add(this.do_comboSense3);
            this.tabDO.Controls.Add(this.do_textSpan3);
            this.tabDO.Controls.Add(this.do_textZero3);
            this.tabDO.Controls.Add(this.do_textFrame3);
            this.tabDO.Controls.Add(this.do_comboAlarm3);
            this.tabDO.Controls.Add(this.do_textNum3);
            this.tabDO.Controls.Add(this.do_lbl3);
            this.tabDO.Controls.Add(this.do_comboLogic3);
            this.tabDO.Controls.Add(this.do_comboType3);
            this.tabDO.Controls.Add(this.do_btnInfo2);
            this.tabDO.Controls.Add(this.do_textTimeOut2);
            this.tabDO.Controls.Add(this.do_textOnPoint2);
            this.tabDO.Controls.Add(this.do_comboSense2);
            this.tabDO.Controls.Add(this.do_textSpan2);
            this.tabDO.Controls.Add(this.do_textZero2);
            this.tabDO.Controls.Add(this.do_textFrame2);
            this.tabDO.Controls.Add(this.do_comboAlarm2);
            this.tabDO.Controls.Add(this.do_textNum2);
            this.tabDO.Controls.Add(this.do_lbl2);
            this.tabDO.Controls.Add(this.do_comboLogic2);
            this.tabDO.Controls.Add(this.do_comboType2);
            this.tabDO.Controls.Add(this.do_lblAlarmType);
            this.tabDO.Controls.Add(this.do_lblNum);
            this.tabDO.Controls.Add(this.do_lblSense);
            this.tabDO.Controls.Add(this.do_btnInfo1);
            this.tabDO.Controls.Add(this.do_textTimeOut1);
            this.tabDO.Controls.Add(this.do_textOnPoint1);
            this.tabDO.Controls.Add(this.do_comboSense1);
            this.tabDO.Controls.Add(this.do_textSpan1);
            this.tabDO.Controls.Add(this.do_textZero1);
            this.tabDO.Controls.Add(this.do_textFrame1);
            this.tabDO.Controls.Add(this.do_comboAlarm1);
            this.tabDO.Controls.Add(this.do_textNum1);
            this.tabDO.Controls.Add(this.do_lbl1);
            this.tabDO.Controls.Add(this.do_lblLogic);
            this.tabDO.Controls.Add(this.do_lblType);
            this.tabDO.Controls.Add(this.do_comboLogic1);
            this.tabDO.Controls.Add(this.do_comboType1);
            this.tabDO.Location = new System.Drawing.Point(4, 25);
            this.tabDO.Name = "tabDO";
            this.tabDO.Size = new System.Drawing.Size(706, 347);
            this.tabDO.Text = "Digital Out";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel5.Controls.Add(this.do_radioCM3);
            this.panel5.Controls.Add(this.do_radioCM2);
            this.panel5.Controls.Add(this.do_radioCM1);
            this.panel5.Controls.Add(this.do_radioCM0);
            this.panel5.Location = new System.Drawing.Point(403, 283);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(245, 30);
            // 
            // do_radioCM3
            // 
            this.do_radioCM3.Location = new System.Drawing.Point(187, 5);
            this.do_radioCM3.Name = "do_radioCM3";
            this.do_radioCM3.Size = new System.Drawing.Size(55, 20);
            this.do_radioCM3.TabIndex = 3;
            this.do_radioCM3.TabStop = false;
            this.do_radioCM3.Text = "CM 3";
            this.do_radioCM3.Click += new System.EventHandler(this.DO_OnRadioCM);
            // 
            // do_radioCM2
            // 
            this.do_radioCM2.Location = new System.Drawing.Point(126, 5);
            this.do_radioCM2.Name = "do_radioCM2";
            this.do_radioCM2.Size = new System.Drawing.Size(55, 20);
            this.do_radioCM2.TabIndex = 2;
            this.do_radioCM2.TabStop = false;
            this.do_radioCM2.Text = "CM 2";
            this.do_radioCM2.Click += new System.EventHandler(this.DO_OnRadioCM);
            // 
            // do_radioCM1
            // 
            this.do_radioCM1.Location = new System.Drawing.Point(65, 5);
            this.do_radioCM1.Name = "do_radioCM1";
            this.do_radioCM1.Size = new System.Drawing.Size(55, 20);
            this.do_radioCM1.TabIndex = 1;
            this.do_radioCM1.TabStop = false;
            this.do_radioCM1.Text = "CM 1";
            this.do_radioCM1.Click += new System.EventHandler(this.DO_OnRadioCM);
            // 
            // do_radioCM0
            // 
            this.do_radioCM0.Checked = true;
            this.do_radioCM0.Location = new System.Drawing.Point(4, 5);
            this.do_radioCM0.Name = "do_radioCM0";
            this.do_radioCM0.Size = new System.Drawing.Size(55, 20);
            this.do_radioCM0.TabIndex = 0;
            this.do_radioCM0.Text = "CM 0";
            this.do_radioCM0.Click += new System.EventHandler(this.DO_OnRadioCM);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel4.Controls.Add(this.do_radioOutputs1724);
            this.panel4.Controls.Add(this.do_radioOutputs916);
            this.panel4.Controls.Add(this.do_radioOutputs18);
            this.panel4.Location = new System.Drawing.Point(22, 283);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(333, 30);
            // 
            // do_radioOutputs1724
            // 
            this.do_radioOutputs1724.Location = new System.Drawing.Point(221, 5);
            this.do_radioOutputs1724.Name = "do_radioOutputs1724";
            this.do_radioOutputs1724.Size = new System.Drawing.Size(111, 20);
            this.do_radioOutputs1724.TabIndex = 2;
            this.do_radioOutputs1724.TabStop = false;
            this.do_radioOutputs1724.Text = "Outputs 17-24";
            this.do_radioOutputs1724.Click += new System.EventHandler(this.DO_OnRadioOutputs);
            // 
            // do_radioOutputs916
            // 
            this.do_radioOutputs916.Location = new System.Drawing.Point(109, 5);
            this.do_radioOutputs916.Name = "do_radioOutputs916";
            this.do_radioOutputs916.Size = new System.Drawing.Size(111, 20);
            this.do_radioOutputs916.TabIndex = 1;
            this.do_radioOutputs916.TabStop = false;
            this.do_radioOutputs916.Text = "Outputs 9-16";
            this.do_radioOutputs916.Click += new System.EventHandler(this.DO_OnRadioOutputs);
            // 
            // do_radioOutputs18
            // 
            this.do_radioOutputs18.Checked = true;
            this.do_radioOutputs18.Location = new System.Drawing.Point(4, 5);
            this.do_radioOutputs18.Name = "do_radioOutputs18";
            this.do_radioOutputs18.Size = new System.Drawing.Size(105, 20);
            this.do_radioOutputs18.TabIndex = 0;
            this.do_radioOutputs18.Text = "Outputs 1-8";
            this.do_radioOutputs18.Click += new System.EventHandler(this.DO_OnRadioOutputs);
            // 
            // do_lblFrame
            // 
            this.do_lblFrame.Location = new System.Drawing.Point(346, 16);
            this.do_lblFrame.Name = "do_lblFrame";
            this.do_lblFrame.Size = new System.Drawing.Size(44, 20);
            this.do_lblFrame.Text = "Frame";
            this.do_lblFrame.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // do_lblSpan
            // 
            this.do_lblSpan.Location = new System.Drawing.Point(444, 16);
            this.do_lblSpan.Name = "do_lblSpan";
            this.do_lblSpan.Size = new System.Drawing.Size(44, 20);
            this.do_lblSpan.Text = "Span";
            this.do_lblSpan.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // do_lblZero
            // 
            this.do_lblZero.Location = new System.Drawing.Point(395, 16);
            this.do_lblZero.Name = "do_lblZero";
            this.do_lblZero.Size = new System.Drawing.Size(44, 20);
            this.do_lblZero.Text = "Zero";
            this.do_lblZero.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // do_lblTimeOut
            // 
            this.do_lblTimeOut.Location = new System.Drawing.Point(598, 16);
            this.do_lblTimeOut.Name = "do_lblTimeOut";
            this.do_lblTimeOut.Size = new System.Drawing.Size(61, 20);
            this.do_lblTimeOut.Text = "Time Out";
            this.do_lblTimeOut.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // do_lblOnPoint
            // 
            this.do_lblOnPoint.Location = new System.Drawing.Point(557, 16);
            this.do_lblOnPoint.Name = "do_lblOnPoint";
            this.do_lblOnPoint.Size = new System.Drawing.Size(44, 20);
            this.do_lblOnPoint.Text = "On Pt.";
            this.do_lblOnPoint.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // do_btnInfo8
            // 
            this.do_btnInfo8.Location = new System.Drawing.Point(658, 240);
            this.do_btnInfo8.Name = "do_btnInfo8";
            this.do_btnInfo8.Size = new System.Drawing.Size(40, 23);
            this.do_btnInfo8.TabIndex = 122;
            this.do_btnInfo8.Tag = "7";
            this.do_btnInfo8.Text = "Info";
            this.do_btnInfo8.Click += new System.EventHandler(this.DO_OnInfo);
            // 
            // do_textTimeOut8
            // 
            this.do_textTimeOut8.Location = new System.Drawing.Point(608, 240);
            this.do_textTimeOut8.Name = "do_textTimeOut8";
            this.do_textTimeOut8.Size = new System.Drawing.Size(40, 23);
            this.do_textTimeOut8.TabIndex = 121;
            this.do_textTimeOut8.TabStop = false;
            this.do_textTimeOut8.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textOnPoint8
            // 
            this.do_textOnPoint8.Location = new System.Drawing.Point(559, 240);
            this.do_textOnPoint8.Name = "do_textOnPoint8";
            this.do_textOnPoint8.Size = new System.Drawing.Size(40, 23);
            this.do_textOnPoint8.TabIndex = 120;
            this.do_textOnPoint8.TabStop = false;
            this.do_textOnPoint8.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_comboSense8
            // 
            this.do_comboSense8.Items.Add("POS");
            this.do_comboSense8.Items.Add("NEG");
            this.do_comboSense8.Location = new System.Drawing.Point(495, 240);
            this.do_comboSense8.Name = "do_comboSense8";
            this.do_comboSense8.Size = new System.Drawing.Size(55, 23);
            this.do_comboSense8.TabIndex = 119;
            this.do_comboSense8.SelectedIndexChanged += new System.EventHandler(this.DO_OnSelChange);
            // 
            // do_textSpan8
            // 
            this.do_textSpan8.Location = new System.Drawing.Point(446, 240);
            this.do_textSpan8.Name = "do_textSpan8";
            this.do_textSpan8.Size = new System.Drawing.Size(40, 23);
            this.do_textSpan8.TabIndex = 118;
            this.do_textSpan8.TabStop = false;
            this.do_textSpan8.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textZero8
            // 
            this.do_textZero8.Location = new System.Drawing.Point(397, 240);
            this.do_textZero8.Name = "do_textZero8";
            this.do_textZero8.Size = new System.Drawing.Size(40, 23);
            this.do_textZero8.TabIndex = 117;
            this.do_textZero8.TabStop = false;
            this.do_textZero8.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textFrame8
            // 
            this.do_textFrame8.Location = new System.Drawing.Point(348, 240);
            this.do_textFrame8.Name = "do_textFrame8";
            this.do_textFrame8.Size = new System.Drawing.Size(40, 23);
            this.do_textFrame8.TabIndex = 116;
            this.do_textFrame8.TabStop = false;
            this.do_textFrame8.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_comboAlarm8
            // 
            this.do_comboAlarm8.Items.Add("No Alarms");
            this.do_comboAlarm8.Items.Add("Dev Low");
            this.do_comboAlarm8.Items.Add("Dev High");
            this.do_comboAlarm8.Items.Add("Dev Hi/Lo");
            this.do_comboAlarm8.Items.Add("Proc Low");
            this.do_comboAlarm8.Items.Add("Proc High");
            this.do_comboAlarm8.Items.Add("Proc Hi/Lo");
            this.do_comboAlarm8.Location = new System.Drawing.Point(260, 240);
            this.do_comboAlarm8.Name = "do_comboAlarm8";
            this.do_comboAlarm8.Size = new System.Drawing.Size(79, 23);
            this.do_comboAlarm8.TabIndex = 115;
            this.do_comboAlarm8.SelectedIndexChanged += new System.EventHandler(this.DO_OnSelChange);
            // 
            // do_textNum8
            // 
            this.do_textNum8.Location = new System.Drawing.Point(210, 240);
            this.do_textNum8.Name = "do_textNum8";
            this.do_textNum8.Size = new System.Drawing.Size(40, 23);
            this.do_textNum8.TabIndex = 114;
            this.do_textNum8.TabStop = false;
            this.do_textNum8.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_lbl8
            // 
            this.do_lbl8.Location = new System.Drawing.Point(-4, 243);
            this.do_lbl8.Name = "do_lbl8";
            this.do_lbl8.Size = new System.Drawing.Size(22, 20);
            this.do_lbl8.Text = "8";
            this.do_lbl8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // do_comboLogic8
            // 
            this.do_comboLogic8.Items.Add("POS");
            this.do_comboLogic8.Items.Add("NEG");
            this.do_comboLogic8.Location = new System.Drawing.Point(146, 240);
            this.do_comboLogic8.Name = "do_comboLogic8";
            this.do_comboLogic8.Size = new System.Drawing.Size(55, 23);
            this.do_comboLogic8.TabIndex = 113;
            this.do_comboLogic8.SelectedIndexChanged += new System.EventHandler(this.DO_OnSelChange);
            // 
            // do_comboType8
            // 
            this.do_comboType8.Items.Add("Unused");
            this.do_comboType8.Items.Add("Extended");
            this.do_comboType8.Items.Add("Alarm");
            this.do_comboType8.Items.Add("System Event");
            this.do_comboType8.Items.Add("System Enable");
            this.do_comboType8.Items.Add("Aux Event");
            this.do_comboType8.Items.Add("Mach Control");
            this.do_comboType8.Items.Add("Time Prop");
            this.do_comboType8.Location = new System.Drawing.Point(22, 240);
            this.do_comboType8.Name = "do_comboType8";
            this.do_comboType8.Size = new System.Drawing.Size(115, 23);
            this.do_comboType8.TabIndex = 112;
            this.do_comboType8.Tag = "7";
            this.do_comboType8.SelectedIndexChanged += new System.EventHandler(this.DO_OnSelChangeType);
            // 
            // do_btnInfo7
            // 
            this.do_btnInfo7.Location = new System.Drawing.Point(658, 211);
            this.do_btnInfo7.Name = "do_btnInfo7";
            this.do_btnInfo7.Size = new System.Drawing.Size(40, 23);
            this.do_btnInfo7.TabIndex = 109;
            this.do_btnInfo7.Tag = "6";
            this.do_btnInfo7.Text = "Info";
            this.do_btnInfo7.Click += new System.EventHandler(this.DO_OnInfo);
            // 
            // do_textTimeOut7
            // 
            this.do_textTimeOut7.Location = new System.Drawing.Point(608, 211);
            this.do_textTimeOut7.Name = "do_textTimeOut7";
            this.do_textTimeOut7.Size = new System.Drawing.Size(40, 23);
            this.do_textTimeOut7.TabIndex = 108;
            this.do_textTimeOut7.TabStop = false;
            this.do_textTimeOut7.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textOnPoint7
            // 
            this.do_textOnPoint7.Location = new System.Drawing.Point(559, 211);
            this.do_textOnPoint7.Name = "do_textOnPoint7";
            this.do_textOnPoint7.Size = new System.Drawing.Size(40, 23);
            this.do_textOnPoint7.TabIndex = 107;
            this.do_textOnPoint7.TabStop = false;
            this.do_textOnPoint7.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_comboSense7
            // 
            this.do_comboSense7.Items.Add("POS");
            this.do_comboSense7.Items.Add("NEG");
            this.do_comboSense7.Location = new System.Drawing.Point(495, 211);
            this.do_comboSense7.Name = "do_comboSense7";
            this.do_comboSense7.Size = new System.Drawing.Size(55, 23);
            this.do_comboSense7.TabIndex = 106;
            this.do_comboSense7.SelectedIndexChanged += new System.EventHandler(this.DO_OnSelChange);
            // 
            // do_textSpan7
            // 
            this.do_textSpan7.Location = new System.Drawing.Point(446, 211);
            this.do_textSpan7.Name = "do_textSpan7";
            this.do_textSpan7.Size = new System.Drawing.Size(40, 23);
            this.do_textSpan7.TabIndex = 105;
            this.do_textSpan7.TabStop = false;
            this.do_textSpan7.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textZero7
            // 
            this.do_textZero7.Location = new System.Drawing.Point(397, 211);
            this.do_textZero7.Name = "do_textZero7";
            this.do_textZero7.Size = new System.Drawing.Size(40, 23);
            this.do_textZero7.TabIndex = 104;
            this.do_textZero7.TabStop = false;
            this.do_textZero7.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textFrame7
            // 
            this.do_textFrame7.Location = new System.Drawing.Point(348, 211);
            this.do_textFrame7.Name = "do_textFrame7";
            this.do_textFrame7.Size = new System.Drawing.Size(40, 23);
            this.do_textFrame7.TabIndex = 103;
            this.do_textFrame7.TabStop = false;
            this.do_textFrame7.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_comboAlarm7
            // 
            this.do_comboAlarm7.Items.Add("No Alarms");
            this.do_comboAlarm7.Items.Add("Dev Low");
            this.do_comboAlarm7.Items.Add("Dev High");
            this.do_comboAlarm7.Items.Add("Dev Hi/Lo");
            this.do_comboAlarm7.Items.Add("Proc Low");
            this.do_comboAlarm7.Items.Add("Proc High");
            this.do_comboAlarm7.Items.Add("Proc Hi/Lo");
            this.do_comboAlarm7.Location = new System.Drawing.Point(260, 211);
            this.do_comboAlarm7.Name = "do_comboAlarm7";
            this.do_comboAlarm7.Size = new System.Drawing.Size(79, 23);
            this.do_comboAlarm7.TabIndex = 102;
            this.do_comboAlarm7.SelectedIndexChanged += new System.EventHandler(this.DO_OnSelChange);
            // 
            // do_textNum7
            // 
            this.do_textNum7.Location = new System.Drawing.Point(210, 211);
            this.do_textNum7.Name = "do_textNum7";
            this.do_textNum7.Size = new System.Drawing.Size(40, 23);
            this.do_textNum7.TabIndex = 101;
            this.do_textNum7.TabStop = false;
            this.do_textNum7.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_lbl7
            // 
            this.do_lbl7.Location = new System.Drawing.Point(-4, 214);
            this.do_lbl7.Name = "do_lbl7";
            this.do_lbl7.Size = new System.Drawing.Size(22, 20);
            this.do_lbl7.Text = "7";
            this.do_lbl7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // do_comboLogic7
            // 
            this.do_comboLogic7.Items.Add("POS");
            this.do_comboLogic7.Items.Add("NEG");
            this.do_comboLogic7.Location = new System.Drawing.Point(146, 211);
            this.do_comboLogic7.Name = "do_comboLogic7";
            this.do_comboLogic7.Size = new System.Drawing.Size(55, 23);
            this.do_comboLogic7.TabIndex = 100;
            this.do_comboLogic7.SelectedIndexChanged += new System.EventHandler(this.DO_OnSelChange);
            // 
            // do_comboType7
            // 
            this.do_comboType7.Items.Add("Unused");
            this.do_comboType7.Items.Add("Extended");
            this.do_comboType7.Items.Add("Alarm");
            this.do_comboType7.Items.Add("System Event");
            this.do_comboType7.Items.Add("System Enable");
            this.do_comboType7.Items.Add("Aux Event");
            this.do_comboType7.Items.Add("Mach Control");
            this.do_comboType7.Items.Add("Time Prop");
            this.do_comboType7.Location = new System.Drawing.Point(22, 211);
            this.do_comboType7.Name = "do_comboType7";
            this.do_comboType7.Size = new System.Drawing.Size(115, 23);
            this.do_comboType7.TabIndex = 99;
            this.do_comboType7.Tag = "6";
            this.do_comboType7.SelectedIndexChanged += new System.EventHandler(this.DO_OnSelChangeType);
            // 
            // do_btnInfo6
            // 
            this.do_btnInfo6.Location = new System.Drawing.Point(658, 182);
            this.do_btnInfo6.Name = "do_btnInfo6";
            this.do_btnInfo6.Size = new System.Drawing.Size(40, 23);
            this.do_btnInfo6.TabIndex = 96;
            this.do_btnInfo6.Tag = "5";
            this.do_btnInfo6.Text = "Info";
            this.do_btnInfo6.Click += new System.EventHandler(this.DO_OnInfo);
            // 
            // do_textTimeOut6
            // 
            this.do_textTimeOut6.Location = new System.Drawing.Point(608, 182);
            this.do_textTimeOut6.Name = "do_textTimeOut6";
            this.do_textTimeOut6.Size = new System.Drawing.Size(40, 23);
            this.do_textTimeOut6.TabIndex = 95;
            this.do_textTimeOut6.TabStop = false;
            this.do_textTimeOut6.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textOnPoint6
            // 
            this.do_textOnPoint6.Location = new System.Drawing.Point(559, 182);
            this.do_textOnPoint6.Name = "do_textOnPoint6";
            this.do_textOnPoint6.Size = new System.Drawing.Size(40, 23);
            this.do_textOnPoint6.TabIndex = 94;
            this.do_textOnPoint6.TabStop = false;
            this.do_textOnPoint6.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_comboSense6
            // 
            this.do_comboSense6.Items.Add("POS");
            this.do_comboSense6.Items.Add("NEG");
            this.do_comboSense6.Location = new System.Drawing.Point(495, 182);
            this.do_comboSense6.Name = "do_comboSense6";
            this.do_comboSense6.Size = new System.Drawing.Size(55, 23);
            this.do_comboSense6.TabIndex = 93;
            this.do_comboSense6.SelectedIndexChanged += new System.EventHandler(this.DO_OnSelChange);
            // 
            // do_textSpan6
            // 
            this.do_textSpan6.Location = new System.Drawing.Point(446, 182);
            this.do_textSpan6.Name = "do_textSpan6";
            this.do_textSpan6.Size = new System.Drawing.Size(40, 23);
            this.do_textSpan6.TabIndex = 92;
            this.do_textSpan6.TabStop = false;
            this.do_textSpan6.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textZero6
            // 
            this.do_textZero6.Location = new System.Drawing.Point(397, 182);
            this.do_textZero6.Name = "do_textZero6";
            this.do_textZero6.Size = new System.Drawing.Size(40, 23);
            this.do_textZero6.TabIndex = 91;
            this.do_textZero6.TabStop = false;
            this.do_textZero6.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textFrame6
            // 
            this.do_textFrame6.Location = new System.Drawing.Point(348, 182);
            this.do_textFrame6.Name = "do_textFrame6";
            this.do_textFrame6.Size = new System.Drawing.Size(40, 23);
            this.do_textFrame6.TabIndex = 90;
            this.do_textFrame6.TabStop = false;
            this.do_textFrame6.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_comboAlarm6
            // 
            this.do_comboAlarm6.Items.Add("No Alarms");
            this.do_comboAlarm6.Items.Add("Dev Low");
            this.do_comboAlarm6.Items.Add("Dev High");
            this.do_comboAlarm6.Items.Add("Dev Hi/Lo");
            this.do_comboAlarm6.Items.Add("Proc Low");
            this.do_comboAlarm6.Items.Add("Proc High");
            this.do_comboAlarm6.Items.Add("Proc Hi/Lo");
            this.do_comboAlarm6.Location = new System.Drawing.Point(260, 182);
            this.do_comboAlarm6.Name = "do_comboAlarm6";
            this.do_comboAlarm6.Size = new System.Drawing.Size(79, 23);
            this.do_comboAlarm6.TabIndex = 89;
            this.do_comboAlarm6.SelectedIndexChanged += new System.EventHandler(this.DO_OnSelChange);
            // 
            // do_textNum6
            // 
            this.do_textNum6.Location = new System.Drawing.Point(210, 182);
            this.do_textNum6.Name = "do_textNum6";
            this.do_textNum6.Size = new System.Drawing.Size(40, 23);
            this.do_textNum6.TabIndex = 88;
            this.do_textNum6.TabStop = false;
            this.do_textNum6.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_lbl6
            // 
            this.do_lbl6.Location = new System.Drawing.Point(-4, 185);
            this.do_lbl6.Name = "do_lbl6";
            this.do_lbl6.Size = new System.Drawing.Size(22, 20);
            this.do_lbl6.Text = "6";
            this.do_lbl6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // do_comboLogic6
            // 
            this.do_comboLogic6.Items.Add("POS");
            this.do_comboLogic6.Items.Add("NEG");
            this.do_comboLogic6.Location = new System.Drawing.Point(146, 182);
            this.do_comboLogic6.Name = "do_comboLogic6";
            this.do_comboLogic6.Size = new System.Drawing.Size(55, 23);
            this.do_comboLogic6.TabIndex = 87;
            this.do_comboLogic6.SelectedIndexChanged += new System.EventHandler(this.DO_OnSelChange);
            // 
            // do_comboType6
            // 
            this.do_comboType6.Items.Add("Unused");
            this.do_comboType6.Items.Add("Extended");
            this.do_comboType6.Items.Add("Alarm");
            this.do_comboType6.Items.Add("System Event");
            this.do_comboType6.Items.Add("System Enable");
            this.do_comboType6.Items.Add("Aux Event");
            this.do_comboType6.Items.Add("Mach Control");
            this.do_comboType6.Items.Add("Time Prop");
            this.do_comboType6.Location = new System.Drawing.Point(22, 182);
            this.do_comboType6.Name = "do_comboType6";
            this.do_comboType6.Size = new System.Drawing.Size(115, 23);
            this.do_comboType6.TabIndex = 86;
            this.do_comboType6.Tag = "5";
            this.do_comboType6.SelectedIndexChanged += new System.EventHandler(this.DO_OnSelChangeType);
            // 
            // do_btnInfo5
            // 
            this.do_btnInfo5.Location = new System.Drawing.Point(658, 153);
            this.do_btnInfo5.Name = "do_btnInfo5";
            this.do_btnInfo5.Size = new System.Drawing.Size(40, 23);
            this.do_btnInfo5.TabIndex = 83;
            this.do_btnInfo5.Tag = "4";
            this.do_btnInfo5.Text = "Info";
            this.do_btnInfo5.Click += new System.EventHandler(this.DO_OnInfo);
            // 
            // do_textTimeOut5
            // 
            this.do_textTimeOut5.Location = new System.Drawing.Point(608, 153);
            this.do_textTimeOut5.Name = "do_textTimeOut5";
            this.do_textTimeOut5.Size = new System.Drawing.Size(40, 23);
            this.do_textTimeOut5.TabIndex = 82;
            this.do_textTimeOut5.TabStop = false;
            this.do_textTimeOut5.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textOnPoint5
            // 
            this.do_textOnPoint5.Location = new System.Drawing.Point(559, 153);
            this.do_textOnPoint5.Name = "do_textOnPoint5";
            this.do_textOnPoint5.Size = new System.Drawing.Size(40, 23);
            this.do_textOnPoint5.TabIndex = 81;
            this.do_textOnPoint5.TabStop = false;
            this.do_textOnPoint5.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_comboSense5
            // 
            this.do_comboSense5.Items.Add("POS");
            this.do_comboSense5.Items.Add("NEG");
            this.do_comboSense5.Location = new System.Drawing.Point(495, 153);
            this.do_comboSense5.Name = "do_comboSense5";
            this.do_comboSense5.Size = new System.Drawing.Size(55, 23);
            this.do_comboSense5.TabIndex = 80;
            this.do_comboSense5.SelectedIndexChanged += new System.EventHandler(this.DO_OnSelChange);
            // 
            // do_textSpan5
            // 
            this.do_textSpan5.Location = new System.Drawing.Point(446, 153);
            this.do_textSpan5.Name = "do_textSpan5";
            this.do_textSpan5.Size = new System.Drawing.Size(40, 23);
            this.do_textSpan5.TabIndex = 79;
            this.do_textSpan5.TabStop = false;
            this.do_textSpan5.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textZero5
            // 
            this.do_textZero5.Location = new System.Drawing.Point(397, 153);
            this.do_textZero5.Name = "do_textZero5";
            this.do_textZero5.Size = new System.Drawing.Size(40, 23);
            this.do_textZero5.TabIndex = 78;
            this.do_textZero5.TabStop = false;
            this.do_textZero5.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textFrame5
            // 
            this.do_textFrame5.Location = new System.Drawing.Point(348, 153);
            this.do_textFrame5.Name = "do_textFrame5";
            this.do_textFrame5.Size = new System.Drawing.Size(40, 23);
            this.do_textFrame5.TabIndex = 77;
            this.do_textFrame5.TabStop = false;
            this.do_textFrame5.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_comboAlarm5
            // 
            this.do_comboAlarm5.Items.Add("No Alarms");
            this.do_comboAlarm5.Items.Add("Dev Low");
            this.do_comboAlarm5.Items.Add("Dev High");
            this.do_comboAlarm5.Items.Add("Dev Hi/Lo");
            this.do_comboAlarm5.Items.Add("Proc Low");
            this.do_comboAlarm5.Items.Add("Proc High");
            this.do_comboAlarm5.Items.Add("Proc Hi/Lo");
            this.do_comboAlarm5.Location = new System.Drawing.Point(260, 153);
            this.do_comboAlarm5.Name = "do_comboAlarm5";
            this.do_comboAlarm5.Size = new System.Drawing.Size(79, 23);
            this.do_comboAlarm5.TabIndex = 76;
            this.do_comboAlarm5.SelectedIndexChanged += new System.EventHandler(this.DO_OnSelChange);
            // 
            // do_textNum5
            // 
            this.do_textNum5.Location = new System.Drawing.Point(210, 153);
            this.do_textNum5.Name = "do_textNum5";
            this.do_textNum5.Size = new System.Drawing.Size(40, 23);
            this.do_textNum5.TabIndex = 75;
            this.do_textNum5.TabStop = false;
            this.do_textNum5.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_lbl5
            // 
            this.do_lbl5.Location = new System.Drawing.Point(-4, 156);
            this.do_lbl5.Name = "do_lbl5";
            this.do_lbl5.Size = new System.Drawing.Size(22, 20);
            this.do_lbl5.Text = "5";
            this.do_lbl5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // do_comboLogic5
            // 
            this.do_comboLogic5.Items.Add("POS");
            this.do_comboLogic5.Items.Add("NEG");
            this.do_comboLogic5.Location = new System.Drawing.Point(146, 153);
            this.do_comboLogic5.Name = "do_comboLogic5";
            this.do_comboLogic5.Size = new System.Drawing.Size(55, 23);
            this.do_comboLogic5.TabIndex = 74;
            this.do_comboLogic5.SelectedIndexChanged += new System.EventHandler(this.DO_OnSelChange);
            // 
            // do_comboType5
            // 
            this.do_comboType5.Items.Add("Unused");
            this.do_comboType5.Items.Add("Extended");
            this.do_comboType5.Items.Add("Alarm");
            this.do_comboType5.Items.Add("System Event");
            this.do_comboType5.Items.Add("System Enable");
            this.do_comboType5.Items.Add("Aux Event");
            this.do_comboType5.Items.Add("Mach Control");
            this.do_comboType5.Items.Add("Time Prop");
            this.do_comboType5.Location = new System.Drawing.Point(22, 153);
            this.do_comboType5.Name = "do_comboType5";
            this.do_comboType5.Size = new System.Drawing.Size(115, 23);
            this.do_comboType5.TabIndex = 73;
            this.do_comboType5.Tag = "4";
            this.do_comboType5.SelectedIndexChanged += new System.EventHandler(this.DO_OnSelChangeType);
            // 
            // do_btnInfo4
            // 
            this.do_btnInfo4.Location = new System.Drawing.Point(658, 124);
            this.do_btnInfo4.Name = "do_btnInfo4";
            this.do_btnInfo4.Size = new System.Drawing.Size(40, 23);
            this.do_btnInfo4.TabIndex = 70;
            this.do_btnInfo4.Tag = "3";
            this.do_btnInfo4.Text = "Info";
            this.do_btnInfo4.Click += new System.EventHandler(this.DO_OnInfo);
            // 
            // do_textTimeOut4
            // 
            this.do_textTimeOut4.Location = new System.Drawing.Point(608, 124);
            this.do_textTimeOut4.Name = "do_textTimeOut4";
            this.do_textTimeOut4.Size = new System.Drawing.Size(40, 23);
            this.do_textTimeOut4.TabIndex = 69;
            this.do_textTimeOut4.TabStop = false;
            this.do_textTimeOut4.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textOnPoint4
            // 
            this.do_textOnPoint4.Location = new System.Drawing.Point(559, 124);
            this.do_textOnPoint4.Name = "do_textOnPoint4";
            this.do_textOnPoint4.Size = new System.Drawing.Size(40, 23);
            this.do_textOnPoint4.TabIndex = 68;
            this.do_textOnPoint4.TabStop = false;
            this.do_textOnPoint4.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_comboSense4
            // 
            this.do_comboSense4.Items.Add("POS");
            this.do_comboSense4.Items.Add("NEG");
            this.do_comboSense4.Location = new System.Drawing.Point(495, 124);
            this.do_comboSense4.Name = "do_comboSense4";
            this.do_comboSense4.Size = new System.Drawing.Size(55, 23);
            this.do_comboSense4.TabIndex = 67;
            this.do_comboSense4.SelectedIndexChanged += new System.EventHandler(this.DO_OnSelChange);
            // 
            // do_textSpan4
            // 
            this.do_textSpan4.Location = new System.Drawing.Point(446, 124);
            this.do_textSpan4.Name = "do_textSpan4";
            this.do_textSpan4.Size = new System.Drawing.Size(40, 23);
            this.do_textSpan4.TabIndex = 66;
            this.do_textSpan4.TabStop = false;
            this.do_textSpan4.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textZero4
            // 
            this.do_textZero4.Location = new System.Drawing.Point(397, 124);
            this.do_textZero4.Name = "do_textZero4";
            this.do_textZero4.Size = new System.Drawing.Size(40, 23);
            this.do_textZero4.TabIndex = 65;
            this.do_textZero4.TabStop = false;
            this.do_textZero4.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textFrame4
            // 
            this.do_textFrame4.Location = new System.Drawing.Point(348, 124);
            this.do_textFrame4.Name = "do_textFrame4";
            this.do_textFrame4.Size = new System.Drawing.Size(40, 23);
            this.do_textFrame4.TabIndex = 64;
            this.do_textFrame4.TabStop = false;
            this.do_textFrame4.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_comboAlarm4
            // 
            this.do_comboAlarm4.Items.Add("No Alarms");
            this.do_comboAlarm4.Items.Add("Dev Low");
            this.do_comboAlarm4.Items.Add("Dev High");
            this.do_comboAlarm4.Items.Add("Dev Hi/Lo");
            this.do_comboAlarm4.Items.Add("Proc Low");
            this.do_comboAlarm4.Items.Add("Proc High");
            this.do_comboAlarm4.Items.Add("Proc Hi/Lo");
            this.do_comboAlarm4.Location = new System.Drawing.Point(260, 124);
            this.do_comboAlarm4.Name = "do_comboAlarm4";
            this.do_comboAlarm4.Size = new System.Drawing.Size(79, 23);
            this.do_comboAlarm4.TabIndex = 63;
            this.do_comboAlarm4.SelectedIndexChanged += new System.EventHandler(this.DO_OnSelChange);
            // 
            // do_textNum4
            // 
            this.do_textNum4.Location = new System.Drawing.Point(210, 124);
            this.do_textNum4.Name = "do_textNum4";
            this.do_textNum4.Size = new System.Drawing.Size(40, 23);
            this.do_textNum4.TabIndex = 62;
            this.do_textNum4.TabStop = false;
            this.do_textNum4.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_lbl4
            // 
            this.do_lbl4.Location = new System.Drawing.Point(-4, 127);
            this.do_lbl4.Name = "do_lbl4";
            this.do_lbl4.Size = new System.Drawing.Size(22, 20);
            this.do_lbl4.Text = "4";
            this.do_lbl4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // do_comboLogic4
            // 
            this.do_comboLogic4.Items.Add("POS");
            this.do_comboLogic4.Items.Add("NEG");
            this.do_comboLogic4.Location = new System.Drawing.Point(146, 124);
            this.do_comboLogic4.Name = "do_comboLogic4";
            this.do_comboLogic4.Size = new System.Drawing.Size(55, 23);
            this.do_comboLogic4.TabIndex = 61;
            this.do_comboLogic4.SelectedIndexChanged += new System.EventHandler(this.DO_OnSelChange);
            // 
            // do_comboType4
            // 
            this.do_comboType4.Items.Add("Unused");
            this.do_comboType4.Items.Add("Extended");
            this.do_comboType4.Items.Add("Alarm");
            this.do_comboType4.Items.Add("System Event");
            this.do_comboType4.Items.Add("System Enable");
            this.do_comboType4.Items.Add("Aux Event");
            this.do_comboType4.Items.Add("Mach Control");
            this.do_comboType4.Items.Add("Time Prop");
            this.do_comboType4.Location = new System.Drawing.Point(22, 124);
            this.do_comboType4.Name = "do_comboType4";
            this.do_comboType4.Size = new System.Drawing.Size(115, 23);
            this.do_comboType4.TabIndex = 60;
            this.do_comboType4.Tag = "3";
            this.do_comboType4.SelectedIndexChanged += new System.EventHandler(this.DO_OnSelChangeType);
            // 
            // do_btnInfo3
            // 
            this.do_btnInfo3.Location = new System.Drawing.Point(658, 95);
            this.do_btnInfo3.Name = "do_btnInfo3";
            this.do_btnInfo3.Size = new System.Drawing.Size(40, 23);
            this.do_btnInfo3.TabIndex = 57;
            this.do_btnInfo3.Tag = "2";
            this.do_btnInfo3.Text = "Info";
            this.do_btnInfo3.Click += new System.EventHandler(this.DO_OnInfo);
            // 
            // do_textTimeOut3
            // 
            this.do_textTimeOut3.Location = new System.Drawing.Point(608, 95);
            this.do_textTimeOut3.Name = "do_textTimeOut3";
            this.do_textTimeOut3.Size = new System.Drawing.Size(40, 23);
            this.do_textTimeOut3.TabIndex = 56;
            this.do_textTimeOut3.TabStop = false;
            this.do_textTimeOut3.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textOnPoint3
            // 
            this.do_textOnPoint3.Location = new System.Drawing.Point(559, 95);
            this.do_textOnPoint3.Name = "do_textOnPoint3";
            this.do_textOnPoint3.Size = new System.Drawing.Size(40, 23);
            this.do_textOnPoint3.TabIndex = 55;
            this.do_textOnPoint3.TabStop = false;
            this.do_textOnPoint3.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_comboSense3
            // 
            this.do_comboSense3.Items.Add("POS");
            this.do_comboSense3.Items.Add("NEG");
            this.do_comboSense3.Location = new System.Drawing.Point(495, 95);
            this.do_comboSense3.Name = "do_comboSense3";
            this.do_comboSense3.Size = new System.Drawing.Size(55, 23);
            this.do_comboSense3.TabIndex = 54;
        }
    }
}
