/*
 * Edits the eight service messages as four pairs, one pair on screen at a time, each message shown
 * in two side-by-side columns of controls. LoadData copies the messages from m_JalreRo into the
 * page's own array. Each edit writes the shown pair back into that array through SaveScreen, and
 * SaveData copies the array back to m_JalreRo and applies any pending timer resets. OnSetActive
 * rebuilds the combo box lists before LoadScreen fills the controls, and UpdateControls sets which
 * controls may be edited from the access level and the message type. The radio buttons select the
 * pair, and the current pair is saved before the next one is loaded.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex.Setup
{
    public partial class ServiceMsgPage : TabControlExtremePage
    {
        /// <summary>
        /// Each control collection holds the left column's control at index 0 and the right
        /// column's at index 1, matching the order that InitControlCollections adds them in.
        /// </summary>
        private Collection<TextBox> textCM = new Collection<TextBox>();
        private Collection<TextBox> textInput = new Collection<TextBox>();
        private Collection<TextBox> textInterval = new Collection<TextBox>();
        private Collection<TextBox> textNext = new Collection<TextBox>();
        private Collection<TextBox> textMessage = new Collection<TextBox>();
        private Collection<Label> lblMessageNumber = new Collection<Label>();
        private Collection<ComboBox> comboType = new Collection<ComboBox>();
        private Collection<ComboBox> comboSystem = new Collection<ComboBox>();
        private Collection<DateTimePicker> dateMsgDate = new Collection<DateTimePicker>();

        /// <summary>
        /// Indexed by message number 0 to 7. Reset sets an entry, and SaveData acts on it and
        /// clears it.
        /// </summary>
        bool[] bNeedReset = new bool[8];
        JalreRo.ServiceMessage[] m_ServiceMessage = new JalreRo.ServiceMessage[8];
        int[] m_SrvMsgTimeLeft = new int[8];

        /// <summary>
        /// True while LoadScreen assigns control values, so the change handlers fired by those
        /// assignments do not save half-loaded controls back.
        /// </summary>
        bool bLoading;
        /// <summary>
        /// Holds the text box whose input dialog is open, so a repeated GotFocus from that same box
        /// does nothing.
        /// </summary>
        private object m_LastFocusControl;
        /// <summary>
        /// Selected pair, 0 to 3; the shown messages are selection*2 and selection*2+1, so
        /// selection 2 shows messages 4 and 5 (labelled 5 and 6).
        /// </summary>
        int selection;

        public ServiceMsgPage(JalreRo.Config jalrero)
            : base(jalrero)
        {
            InitializeComponent();
            InternationalificationizeText();
            // Must follow InitializeComponent, because it adds the designer-created controls to
            // the collections.
            InitControlCollections();

            bLoading = false;
            selection = 0;

            for (int i = 0; i < 8; i++)
                bNeedReset[i] = false;
        }

        private void InitControlCollections()
        {
            // Message labels
            lblMessageNumber.Add(lblMessage1);
            lblMessageNumber.Add(lblMessage2);

            // CM text boxes
            textCM.Add(textCM1);
            textCM.Add(textCM2);

            // Input text boxes
            textInput.Add(textInput1);
            textInput.Add(textInput2);

            // Interval text boxes
            textInterval.Add(textInterval1);
            textInterval.Add(textInterval2);

            // Next mesage text boxes
            textNext.Add(textNext1);
            textNext.Add(textNext2);

            // Message text boxes
            textMessage.Add(textMessage1);
            textMessage.Add(textMessage2);

            // Combo Types
            comboType.Add(comboType1);
            comboType.Add(comboType2);

            // Combo System
            comboSystem.Add(comboSystem1);
            comboSystem.Add(comboSystem2);

            // dateTimePickers
            dateMsgDate.Add(dateMsgDate1);
            dateMsgDate.Add(dateMsgDate2);

            // DropDownList stops free text, so SelectedIndex and SelectedItem always refer to a
            // list entry.
            comboType1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboType2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboSystem1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboSystem2.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public override void LoadData()
        {
            // The page edits a private copy of the eight messages and their countdowns. m_JalreRo
            // only changes in SaveData.
            Array.Copy(m_JalreRo.m_ServiceMessage, m_ServiceMessage, m_ServiceMessage.Length);

            Array.Copy(m_JalreRo.m_SrvMsgTimeLeft, m_SrvMsgTimeLeft, m_SrvMsgTimeLeft.Length);

            base.LoadData();
        }
        public override void SaveData()
        {
            // Pending resets are applied after this copy, so a reset uses the interval just saved
            // from the page.
            Array.Copy(m_ServiceMessage, m_JalreRo.m_ServiceMessage, m_ServiceMessage.Length);

            // Pending resets are applied only here. Calendar messages clear only the 24-hour
            // timer. All other types also restart the countdown at the message's interval and
            // clear the run-time minutes.
            for (int i = 0; i < 8; i++)
            {
                if (m_ServiceMessage[i].type == JalreRo.SRV_MSG_TYPES.CALENDAR)
                {
                    if (bNeedReset[i])
                    {
                        m_JalreRo.m_i24HrSrvTimer[i] = 0;
                        bNeedReset[i] = false;
                    }
                }
                else
                {
                    if (bNeedReset[i])
                    {
                        // A reset restarts the countdown at the full interval, for example an
                        // interval of 500 gives 500 hours left.
                        m_JalreRo.m_SrvMsgTimeLeft[i] = m_ServiceMessage[i].interval;
                        m_JalreRo.m_ServiceRTMin[i] = 0;
                        m_JalreRo.m_i24HrSrvTimer[i] = 0;
                        bNeedReset[i] = false;
                    }
                }
            }
            base.SaveData();
        }

        private void LoadScreen()
        {
            // SelectedIndex and Value assignments below raise handlers that would otherwise call
            // SaveScreen.
            bLoading = true;

            // Begin loading for one of two messages
            for (int i = 0; i < textInterval.Count; i++)
            {
                // i is the column (0 or 1); adding selection*2 maps it to the message number, for
                // example column 1 with selection 3 gives message 7.
                int selectionindex = i + (selection * 2);

                // Set message number label
                lblMessageNumber[i].Text = Lang.GetString("SRV_MSG") + " " + (selectionindex + 1);

                // Load Message interval
                textInterval[i].Text = string.Format("{0:D}h", m_ServiceMessage[selectionindex].interval);

                // Load Next Message
                textNext[i].Text = string.Format("{0:D}h", m_JalreRo.m_SrvMsgTimeLeft[selectionindex]);

                // Load CM
                textCM[i].Text = m_ServiceMessage[selectionindex].cm.ToString();

                // Load Input
                textInput[i].Text = m_ServiceMessage[selectionindex].input.ToString();

                // Load Message
                textMessage[i].Text = m_ServiceMessage[selectionindex].message;

                // Load Type
                comboType[i].SelectedIndex = (int)m_ServiceMessage[selectionindex].type;

                // Load System
                int itemdata = (int)m_ServiceMessage[selectionindex].system;
                int index;

                // System values 0 to 2 are the three fixed systems with translated names, and
                // values 3 to 6 are analog channels 0 to 3 named from m_AIConfig, so value 4 looks
                // up m_AIConfig[1].name.
                if (itemdata < 3)
                    index = comboSystem[i].Items.IndexOf(new ComboData(itemdata, Lang.GetString(string.Format("SERV_MSG_SYSTEM{0:D}", itemdata + 1))));
                else
                    index = comboSystem[i].Items.IndexOf(new ComboData(itemdata, m_JalreRo.m_AIConfig[itemdata - 3].name));

                // A channel is listed only when its nType is not 0, so a message that points at an
                // unlisted channel finds no entry and shows the first system instead.
                if (index == -1)
                    index = 0;

                comboSystem[i].SelectedIndex = index;

                // dateTimePicker
                if (m_ServiceMessage[selectionindex].date < dateMsgDate[i].MinDate)
                    m_ServiceMessage[selectionindex].date = DateTime.Now;
                // Dates outside the picker's range are replaced with the current time in the
                // page's array, because assigning an out-of-range Value to the picker would throw.
                if (m_ServiceMessage[selectionindex].date > dateMsgDate[i].MaxDate)
                    m_ServiceMessage[selectionindex].date = DateTime.Now;
                dateMsgDate[i].Value = m_ServiceMessage[selectionindex].date;
            }
            bLoading = false;
        }

        private void SaveScreen()
        {
            // The parse calls throw on empty or non-numeric text, or on a CM or input value
            // outside 0 to 255. Fields assigned before the failing one keep their new values, and
            // the rest of the pair is not saved.
            try
            {
                // Save the current messages.
                for (int i = 0; i < textInterval.Count; i++)
                {
                    int index = i + (selection * 2);

                    m_ServiceMessage[index].interval = int.Parse(GlobalMethods.TrimUnits(textInterval[i].Text));
                    m_ServiceMessage[index].cm = byte.Parse(textCM[i].Text);
                    m_ServiceMessage[index].input = byte.Parse(textInput[i].Text);
                    m_ServiceMessage[index].message = textMessage[i].Text;
                    m_ServiceMessage[index].type = (JalreRo.SRV_MSG_TYPES)comboType[i].SelectedIndex;
                    // Casts SelectedItem to ComboData, so it relies on InitSystemComboBoxes having
                    // replaced the designer's plain string items.
                    m_ServiceMessage[index].system = (JalreRo.SRV_MSG_SYSTEMS)((ComboData)comboSystem[i].SelectedItem).Data;
                    m_ServiceMessage[index].date = dateMsgDate[i].Value;
                }
            }
            catch
            {
                MsgBox.Show("Saving Service Message ERROR!");
            }
        }

        public override void OnSetActive()
        {
            base.OnSetActive();
            // The main form's Open and Save As buttons are disabled while this page is active.
            Program.GetMainForm().EnableOpenButton(false);
            Program.GetMainForm().EnableSaveAsButton(false);

            // The lists are rebuilt on each activation so the channel names and listed channels
            // follow the current m_AIConfig, and this must run before LoadScreen, which looks up
            // entries in these lists.
            InitSystemComboBoxes();
            LoadScreen();

            int selectionindex = selection * 2;
            UpdateControls(0, m_ServiceMessage[selectionindex].type);
            UpdateControls(1, m_ServiceMessage[selectionindex + 1].type);
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
            
            int selectionindex = selection * 2;
            UpdateControls(0, m_ServiceMessage[selectionindex].type);
            UpdateControls(1, m_ServiceMessage[selectionindex + 1].type);
        }

        void InitSystemComboBoxes()
        {
            for (int i = 0; i < 2; i++)
            {
                comboSystem[i].Items.Clear();
                comboSystem[i].Items.Add(new ComboData(0, Lang.GetString("SERV_MSG_SYSTEM1")));
                comboSystem[i].Items.Add(new ComboData(1, Lang.GetString("SERV_MSG_SYSTEM2")));
                comboSystem[i].Items.Add(new ComboData(2, Lang.GetString("SERV_MSG_SYSTEM3")));
                for (int j = 0; j < 4; j++)
                {
                    if (m_JalreRo.m_AIConfig[j].nType != 0)
                        comboSystem[i].Items.Add(new ComboData(j + 3, m_JalreRo.m_AIConfig[j].name));
                }

                // The type list adds a fifth entry, DIGITAL_OUTPUT, to the designer's four, so the
                // list position equals the SRV_MSG_TYPES value cast in SaveScreen and LoadScreen.
                comboType[i].Items.Clear();
                comboType[i].Items.Add(Lang.GetString("UNUSED"));
                comboType[i].Items.Add(Lang.GetString("CALENDAR"));
                comboType[i].Items.Add(Lang.GetString("DIGITAL_INPUT"));
                comboType[i].Items.Add(Lang.GetString("SYS_RUN_TIME"));
                comboType[i].Items.Add(Lang.GetString("DIGITAL_OUTPUT"));
            }
        }

        private void UpdateControls(int index, JalreRo.SRV_MSG_TYPES type)
        {
            // Every edit is blocked below FACTORY access, whatever the type.
            bool m_Running = m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.FACTORY;

            // Interval is editable only for RUN_TIME, CM and input only for the digital input and
            // output types, the system only for RUN_TIME, and the date only for CALENDAR.
            textInterval[index].ReadOnly = !m_Running || (type != JalreRo.SRV_MSG_TYPES.RUN_TIME);
            textCM[index].ReadOnly = !m_Running || ((type != JalreRo.SRV_MSG_TYPES.DIGITAL_INPUT) && (type != JalreRo.SRV_MSG_TYPES.DIGITAL_OUTPUT));
            textInput[index].ReadOnly = !m_Running || ((type != JalreRo.SRV_MSG_TYPES.DIGITAL_INPUT) && (type != JalreRo.SRV_MSG_TYPES.DIGITAL_OUTPUT));
            textMessage[index].ReadOnly = !m_Running;
            // Both reset buttons are set on each call, whichever column index is passed.
            btnReset1.Enabled = m_Running;
            btnReset2.Enabled = m_Running;

            comboType[index].Enabled = m_Running;
            comboSystem[index].Enabled = m_Running && (type == JalreRo.SRV_MSG_TYPES.RUN_TIME);
            dateMsgDate[index].Enabled = m_Running && (type == JalreRo.SRV_MSG_TYPES.CALENDAR);

            // Adjust the input label based on type        
            string inputstring = Lang.GetString("labelInput");
            // The label follows the combo's current selection rather than the type argument.
            if (comboType[index].SelectedIndex == (int)JalreRo.SRV_MSG_TYPES.DIGITAL_OUTPUT)
                inputstring = Lang.GetString("lblOutput");
            if (index == 0)
                lblInput1.Text = inputstring;
            else
                lblInput2.Text = inputstring;
        }

        void OnSelChangeType(object sender, EventArgs e)
        {
            if (bLoading)
                return;

            ComboBox combo = (ComboBox)sender;

            // The column comes from the last character of the control name, so "comboType2" gives
            // '2' - '1' = 1. The designer names must keep that final digit.
            int index = combo.Name[combo.Name.Length - 1] - '1';
            UpdateControls(index, (JalreRo.SRV_MSG_TYPES)combo.SelectedIndex);

            // UpdateControls runs first so the read-only states match the new type, and SaveScreen
            // then stores the new type for the pair.
            SaveScreen();
            ConfigChanged = true;
        }

        void OnSelChangeSystem(object sender, EventArgs e)
        {
            if (bLoading)
                return;

            SaveScreen();
            ConfigChanged = true;
        }

        void OnSetFocus(object sender, EventArgs e)
        {
            TextBox text = (TextBox)sender;
            if (text.ReadOnly)
                return;

            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
                // Focus moves to the parent so that the box does not stay focused while the input
                // dialog is open.
                text.Parent.Focus();

                if (text.Name.StartsWith("textInput"))
                {
                    // Input numbers run from 1 to 6, or from 1 to 24 when the column's type is
                    // digital output.
                    float min = 1;
                    float max = 6;
                    int index = text.Name[text.Name.Length - 1] - '1';

                    // If the message type is digital outputs change the min and max values
                    if (comboType[index].SelectedIndex == (int)JalreRo.SRV_MSG_TYPES.DIGITAL_OUTPUT)
                        max = 24;

                    // The pair is saved and marked changed only when the input call returns true.
                    if (Input.GetNumericInput(min, max, 0, (Control)sender, m_JalreRo))
                    {
                        ConfigChanged = true;
                        SaveScreen();
                    }
                }
                else
                {
                    if (Input.GetNumericInput((Control)sender, m_JalreRo))
                    {
                        ConfigChanged = true;
                        SaveScreen();
                    }
                }
                // Cleared afterwards so the same box can open the dialog again on a later tap.
                m_LastFocusControl = null;
            }
        }

        void OnSetFocusMessage(object sender, EventArgs e)
        {
            TextBox text = (TextBox)sender;

            if (text.ReadOnly)
                return;

            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
                text.Parent.Focus();
                // Same flow as OnSetFocus, but with the text entry dialog and no range.
                if (Input.GetTextInput((Control)sender))
                {
                    ConfigChanged = true;
                    SaveScreen();
                }
                m_LastFocusControl = null;
            }
        }

        void OnDateChanged(object sender, EventArgs e)
        {
            if (bLoading)
                return;
            
            ConfigChanged = true;
            SaveScreen();
        }

        void OnClickReset(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            int index = button.Name[button.Name.Length - 1] - '1';
            int selectionindex = index + selection * 2;

            // Set the timer to the interval amount
            textNext[index].Text = textInterval[index].Text;

            // The flag is kept by message number, so it survives switching to another pair before
            // saving.
            bNeedReset[selectionindex] = true;

            ConfigChanged = true;
        }

        void OnChangeMsgSel(object sender, EventArgs e)
        {
            int orig = selection;
            int current;
            if (radioMsg1.Checked)
                current = 0;
            else if (radioMsg2.Checked)
                current = 1;
            else if (radioMsg3.Checked)
                current = 2;
            else
                current = 3;

            // SaveScreen must run before selection changes, because it writes to the message
            // numbers computed from the current selection.
            if (current != orig)
            {
                // Save the currently selected message 
                // (Saving the message when changing the message means whenever changes are
                // needed we will have updated the data structure to the correct changes)
                SaveScreen();

                // Update the new selection
                selection = current;
                LoadScreen();

                int selectionindex = selection * 2;
                UpdateControls(0, m_ServiceMessage[selectionindex].type);
                UpdateControls(1, m_ServiceMessage[selectionindex + 1].type);
            }
        }
    }
}
