/*
 * Tests of the factory-level configuration screen, each run through InDeepConfig on the one
 * running program that the "app" collection shares. InDeepConfig snapshots four data files, the
 * access level and the view mode. It then opens the screen from the Setup page's Config button on
 * the UI thread and hands it to the test's action. Afterwards it writes the files back, re-reads
 * the run-time and config data from them, returns to the former mode and sets the four Send flags
 * on the tick loop back to true, so the next test finds the program as before.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GarsaRex.Setup;
using JalreRo;
using Xunit;

namespace GarsaRex.Tests
{
    [Collection("app")]
    public class DeepConfigTests
    {
        /// <summary>
        /// Read in this order before the action and written back in the same order, since the
        /// restore loop indexes this array and the byte snapshots together.
        /// </summary>
        private static readonly string[] DataFiles = { "Config.dat", "Config2.dat", "RunTimeData.dat", "RunTimeData2.dat" };

        private readonly AppFixture m_App;

        public DeepConfigTests(AppFixture app) { m_App = app; }

        /// <summary>
        /// The mode, access level and file bytes are read before the try, so a failing read skips
        /// both the action and the restore; once the action has started, the finally restores even
        /// when an assertion inside it fails.
        /// </summary>
        internal void InDeepConfig(Action<DeepConfig> action)
        {
            MainForm.ViewMode before = m_App.Form.m_CurrentMode;
            ACCESSLEVEL level = m_App.Config.m_AccessLevel;
            byte[][] files = DataFiles.Select(f => File.ReadAllBytes(m_App.Config.DataPath + f)).ToArray();
            try
            {
                m_App.Run(() =>
                {
                    // Each access level is followed by OnUpdate before the button's visibility is
                    // checked: at TECH the Config button must be hidden, at FACTORY_WORKER shown.
                    m_App.Config.m_AccessLevel = ACCESSLEVEL.TECH;
                    AppFixture.Call(m_App.Form, "ChangeMode", MainForm.ViewMode.SetupMode);
                    SetupMode setup = (SetupMode)AppFixture.Field(m_App.Form, "m_SetupMode");
                    // The cast expects the page active on entering SetupMode to be the system
                    // page.
                    SystemSetupPage page = (SystemSetupPage)setup.ActivePanel;
                    Button config = (Button)AppFixture.Field(page, "btnConfig");
                    page.OnUpdate();
                    Assert.False(config.Visible);
                    m_App.Config.m_AccessLevel = ACCESSLEVEL.FACTORY_WORKER;
                    page.OnUpdate();
                    Assert.True(config.Visible);
                    // The button's private click handler is called directly, with the page as
                    // sender, and must switch the main form into DeepConfig mode.
                    AppFixture.Call(page, "OnClick_Config", page, EventArgs.Empty);
                    Assert.Equal(MainForm.ViewMode.DeepConfig, m_App.Form.m_CurrentMode);
                    action((DeepConfig)AppFixture.Field(m_App.Form, "m_DeepConfig"));
                });
            }
            finally
            {
                m_App.Run(() =>
                {
                    // Writing the files back changes only the disk; the two Init calls that follow
                    // re-read them so the config in memory matches the snapshot again.
                    for (int i = 0; i < DataFiles.Length; i++)
                        File.WriteAllBytes(m_App.Config.DataPath + DataFiles[i], files[i]);
                    AppFixture.Call(m_App.Config, "InitRunTimeData");
                    AppFixture.Call(m_App.Config, "InitConfigData");
                    m_App.Config.m_AccessLevel = level;
                    // If the run ended on the screen, LoadFromImage refills its controls from the
                    // restored config before ChangeMode leaves it.
                    if (m_App.Form.m_CurrentMode == MainForm.ViewMode.DeepConfig)
                        ((DeepConfig)AppFixture.Field(m_App.Form, "m_DeepConfig")).LoadFromImage();
                    AppFixture.Call(m_App.Form, "ChangeMode", before);
                    m_App.Form.m_TickLoop.SendAnalogIn = true;
                    m_App.Form.m_TickLoop.SendAnalogOut = true;
                    m_App.Form.m_TickLoop.SendDigitalIn = true;
                    m_App.Form.m_TickLoop.SendDigitalOut = true;
                });
            }
        }

        /// <summary>
        /// Selects the combo entry whose text equals name and returns the int in the selected
        /// item's public Data field; a name not in the list gives index -1, no selection and a null
        /// SelectedItem, and the field read then throws.
        /// </summary>
        private static int Chosen(LoadDefaultsForm form, string name)
        {
            form.comboDispDefs.SelectedIndex = form.comboDispDefs.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf(name);
            object item = form.comboDispDefs.SelectedItem;
            return (int)item.GetType().GetField("Data").GetValue(item);
        }

        [Fact]
        public void FactoryScreenLoadsAModelsDefaultsAndSavesThem()
        {
            // Starts from an SCHAMBER config and loads the SE display defaults, then saves them.
            // Clearing the model in memory and reloading from the file shows that SE was written.
            // The SE CM defaults are then checked on the first digital output's config word and
            // info text.
            InDeepConfig(deep =>
            {
                Assert.Equal(CHAMBER_MODEL.SCHAMBER, m_App.Config.m_ChamberModel);
                LoadDefaultsForm display = new LoadDefaultsForm(true);
                m_App.Config.LoadDefaults((DISPLAY_DEFS)Chosen(display, "SE"));
                display.Dispose();
                m_App.Form.m_TickLoop.SendAnalogIn = true;
                m_App.Form.m_TickLoop.SendAnalogOut = true;
                // Refreshes the screen from the changed config so the model combo can be compared
                // with the language text for SE.
                deep.LoadFromImage();
                m_App.Config.SaveConfig();

                Assert.Equal(CHAMBER_MODEL.SE, m_App.Config.m_ChamberModel);
                Assert.Equal(SystemInfoTests.LangText("SE_CHAMBER"), ((ComboBox)AppFixture.Field(deep, "opt_comboModel")).SelectedItem.ToString());
                // Putting the old model back in memory before LoadConfig means an SE read
                // afterwards can only have come from the saved file.
                m_App.Config.m_ChamberModel = CHAMBER_MODEL.SCHAMBER;
                m_App.Config.LoadConfig();
                Assert.Equal(CHAMBER_MODEL.SE, m_App.Config.m_ChamberModel);

                LoadDefaultsForm cm = new LoadDefaultsForm(false);
                m_App.Config.LoadCMDefaults((CM_DEFS)Chosen(cm, "SE"));
                cm.Dispose();
                Assert.Equal(0x40040032u, m_App.Config.m_nDigOutConfig[0][0]);
                Assert.Equal(SystemInfoTests.LangText("SE_DO_INFO1"), m_App.Config.m_strDigOutputInfo[0][0]);
            });
            // Checked after InDeepConfig has returned, so it shows that the file restore and
            // reload undid the saved defaults.
            Assert.Equal(CHAMBER_MODEL.SCHAMBER, m_App.Config.m_ChamberModel);
        }

        [Fact]
        public void TheAnalogOutputTabOpensWithNoAnalogInputConfigured()
        {
            InDeepConfig(deep =>
            {
                // Each input's type is kept, then all are set to 0 so no analog input is
                // configured; selecting the AO tab must then leave channel 1's combo with no
                // selection (-1). The types are put back and the tab selected again so the screen
                // refills from them.
                byte[] types = m_App.Config.m_AIConfig.Select(input => input.nType).ToArray();
                for (int i = 0; i < types.Length; i++)
                    m_App.Config.m_AIConfig[i].nType = 0;
                AppFixture.Call(deep, "AO_OnTabSelect");
                Assert.Equal(-1, ((ComboBox)AppFixture.Field(deep, "comboCh1")).SelectedIndex);

                for (int i = 0; i < types.Length; i++)
                    m_App.Config.m_AIConfig[i].nType = types[i];
                AppFixture.Call(deep, "AO_OnTabSelect");
            });
        }

        [Fact]
        public void AnXATSSConfigurationSetsItsDelayAndOffsetAtLoad()
        {
            // These two values are static and not part of the data files InDeepConfig restores, so
            // the inner finally puts them back by hand.
            int delay = Config.XATSS_DELAY_TIME, offset = Config.XATSS_TEMPOFFSET;
            InDeepConfig(deep =>
            {
                try
                {
                    // For an XATSS model the saved humidity limits must come back at load as the
                    // delay (high limit 77) and the offset (low limit 11); the model is set to
                    // SCHAMBER before LoadConfig so the XATSS case can only come from the file.
                    m_App.Config.m_ChamberModel = CHAMBER_MODEL.XATSS;
                    m_App.Config.m_HumRange.highLim = 77f;
                    m_App.Config.m_HumRange.lowLim = 11f;
                    m_App.Config.SaveConfig();
                    m_App.Config.m_ChamberModel = CHAMBER_MODEL.SCHAMBER;
                    m_App.Config.LoadConfig();
                    Assert.Equal(77, Config.XATSS_DELAY_TIME);
                    Assert.Equal(11, Config.XATSS_TEMPOFFSET);
                }
                finally
                {
                    Config.XATSS_DELAY_TIME = delay;
                    Config.XATSS_TEMPOFFSET = offset;
                }
            });
        }

        [Fact]
        public void AValueChangedOnTheScreenSurvivesSaveAndLoad()
        {
            InDeepConfig(deep =>
            {
                // A round trip: SaveToImage moves the screen values into the config and clears
                // ConfigChanged. SaveConfig, then overwriting both values in memory and
                // LoadConfig, proves they came back from the file. Clearing the box and calling
                // LoadFromImage shows the screen fills again from the config.
                bool purge = m_App.Config.m_SPDConfig.purge;
                ((TextBox)AppFixture.Field(deep, "opt_textHighTempLimit")).Text = "190";
                ((CheckBox)AppFixture.Field(deep, "opt_checkPurge")).Checked = !purge;
                deep.SaveToImage();
                Assert.Equal(190f, m_App.Config.m_fHighTempOpLim);
                Assert.Equal(!purge, m_App.Config.m_SPDConfig.purge);
                Assert.False(deep.ConfigChanged);

                m_App.Config.SaveConfig();
                m_App.Config.m_fHighTempOpLim = 0f;
                m_App.Config.m_SPDConfig.purge = purge;
                m_App.Config.LoadConfig();
                Assert.Equal(190f, m_App.Config.m_fHighTempOpLim);
                Assert.Equal(!purge, m_App.Config.m_SPDConfig.purge);

                ((TextBox)AppFixture.Field(deep, "opt_textHighTempLimit")).Text = "";
                deep.LoadFromImage();
                Assert.Equal("190", ((TextBox)AppFixture.Field(deep, "opt_textHighTempLimit")).Text);
            });
        }
    }
}
