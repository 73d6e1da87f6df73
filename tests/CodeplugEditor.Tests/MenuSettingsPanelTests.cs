/*
 * Checks MenuSettingsPanel through a shown MainForm: loading a record into the boxes, which
 * entries each model shows, how parent boxes enable the ones below, the password rule, and
 * validation writing back to Context's menu record. Fields are reached by name through Forms. The
 * panel is looked up again after each rebuild, because ShowMenuPanel replaces it.
 */
using System;
using System.Text;
using System.Windows.Forms;
using BFDX.Windows.Forms;
using DM037_V2.Model;
using Xunit;

public class MenuSettingsPanelTests
{
    /// <summary>
    /// Reads menuPanel anew on each call because ShowMenuPanel swaps in a new panel.
    /// </summary>
    static MenuSettingsPanel Panel(MainForm form)
    {
        return Forms.Field<MenuSettingsPanel>(form, "menuPanel");
    }

    static CheckBox Box(MainForm form, string name)
    {
        return Forms.Field<CheckBox>(Panel(form), name);
    }

    static void LoadSample(AppContext settings)
    {
        DBT_MENU menu = settings.GetMenu();
        menu.usMenuHoldTime = 12;
        menu.ucSettingVisible = 1;
        menu.menuPart1.ubDeviceSetVisible = true;
        menu.menuPart1.ubLedVisible = true;
        menu.menuPart2.ubPowerOnPwdVisible = true;
        menu.ucZoneVisible = 1;
        // 2 is not 1, so the contact box is expected to load unchecked.
        menu.ucContactVisible = 2;
        menu.menuPart6.ubScanVisible = true;
        menu.menuPart6.ubScanEditVisible = true;
        menu.menuPart20.ubCallNumVisible = true;
    }

    [Fact]
    public void ALoadedRecordShowsInTheBoxesAndTheHoldTime()
    {
        using (MainForm form = Forms.ShowMainForm(LoadSample))
        {
            Assert.Equal(12, Forms.Field<ExNumericUpDown>(Panel(form), "holdTimeInput").Value);
            Assert.True(Box(form, "settingVisibleCheck").Checked);
            Assert.True(Box(form, "ledCheck").Checked);
            Assert.False(Box(form, "backLightCheck").Checked);
            Assert.True(Box(form, "zoneCheck").Checked);
            // Unchecked because ucContactVisible holds 2 and not 1.
            Assert.False(Box(form, "contactCheck").Checked);
            Assert.True(Box(form, "scanEditCheck").Checked);
            Assert.False(Box(form, "scanSwitchCheck").Checked);
            Assert.True(Box(form, "callNumberCheck").Checked);
        }
    }

    [Fact]
    public void TheModelDecidesWhichEntriesShow()
    {
        using (MainForm form = Forms.ShowMainForm())
        {
            // The form starts on Radio 100, the first model of the catalog.
            Assert.False(Box(form, "voiceSetCheck").Visible);
            Assert.True(Box(form, "voxCheck").Visible);
            Assert.False(Box(form, "accessoryCheck").Visible);
            Assert.False(Box(form, "bluetoothCheck").Visible);

            ResourceStrings strings = new ResourceStrings();
            // Radio 200 has no option functions, so Bluetooth follows its menu flag alone, and
            // GPS, which needs option functions, stays hidden.
            form.Context.SetModel(strings.GetModels()[1], null);
            Forms.Call(form, "ShowMenuPanel");
            Application.DoEvents();
            Assert.True(Box(form, "voiceSetCheck").Visible);
            Assert.True(Box(form, "accessoryCheck").Visible);
            Assert.True(Box(form, "bluetoothCheck").Visible);
            Assert.True(Box(form, "bluetoothInfoCheck").Visible);
            Assert.False(Box(form, "gpsCheck").Visible);

            // Code 1 matches no preset, so GetByCode reads it as bits: GPS on, Bluetooth off.
            // Radio 300 therefore shows the GPS boxes and hides Bluetooth.
            form.Context.SetModel(strings.GetModels()[2], new OptionalFunctionCatalog().GetByCode(1));
            Forms.Call(form, "ShowMenuPanel");
            Application.DoEvents();
            Assert.True(Box(form, "accessoryCheck").Visible);
            Assert.True(Box(form, "gpsCheck").Visible);
            Assert.True(Box(form, "gpsUploadCheck").Visible);
            Assert.False(Box(form, "bluetoothCheck").Visible);
        }
    }

    [Fact]
    public void AParentBoxEnablesTheBoxesBelowIt()
    {
        using (MainForm form = Forms.ShowMainForm(LoadSample))
        {
            Assert.True(Box(form, "scanSwitchCheck").Enabled);
            Assert.False(Box(form, "privateDialCheck").Enabled);
            Assert.True(Box(form, "ledCheck").Enabled);

            // The box's Enabled state changes at once, with no validation.
            Box(form, "scanCheck").Checked = false;
            Assert.False(Box(form, "scanSwitchCheck").Enabled);
            Box(form, "scanCheck").Checked = true;
            Assert.True(Box(form, "scanSwitchCheck").Enabled);

            Box(form, "settingVisibleCheck").Checked = false;
            Assert.False(Box(form, "deviceSetCheck").Enabled);
            Assert.False(Box(form, "ledCheck").Enabled);
            Box(form, "settingVisibleCheck").Checked = true;
            Assert.True(Box(form, "ledCheck").Enabled);

            Box(form, "accessoryCheck").Checked = true;
            Assert.True(Box(form, "gpsCheck").Enabled);
            // gpsSwitchCheck stays disabled although gpsCheck becomes enabled, because the sample
            // leaves the GPS flag off.
            Assert.False(Box(form, "gpsSwitchCheck").Enabled);
        }
    }

    [Fact]
    public void ThePasswordEntryIsOffAndLockedWhileNoPasswordIsSet()
    {
        using (MainForm form = Forms.ShowMainForm(LoadSample))
        {
            // The password's first byte is zero, so the box is off and locked even though
            // ubPowerOnPwdVisible is set.
            Assert.False(Box(form, "powerOnPwdCheck").Checked);
            Assert.False(Box(form, "powerOnPwdCheck").Enabled);
            // Toggling its parent off and on does not unlock it.
            Box(form, "deviceSetCheck").Checked = false;
            Box(form, "deviceSetCheck").Checked = true;
            Assert.False(Box(form, "powerOnPwdCheck").Enabled);
        }

        Action<AppContext> withPassword = settings =>
        {
            LoadSample(settings);
            Encoding.ASCII.GetBytes("1234").CopyTo(settings.GetGeneralSet().ucPowerOnPwd, 0);
        };
        using (MainForm form = Forms.ShowMainForm(withPassword))
        {
            Assert.True(Box(form, "powerOnPwdCheck").Checked);
            Assert.True(Box(form, "powerOnPwdCheck").Enabled);
        }
    }

    [Fact]
    public void AValidatedChangeIsInTheContextsRecord()
    {
        using (MainForm form = Forms.ShowMainForm(LoadSample))
        {
            Forms.Field<ExNumericUpDown>(Panel(form), "holdTimeInput").Value = 20;
            Box(form, "ledCheck").Checked = false;
            Box(form, "zoneCheck").Checked = false;
            Box(form, "callLogCheck").Checked = true;
            Box(form, "fiveToneContactCheck").Checked = true;
            Box(form, "dmrNewContactCheck").Checked = true;

            // Edits reach the record only on validation, here called through reflection.
            Forms.Call(Panel(form), "OnValidated", EventArgs.Empty);

            DBT_MENU menu = form.Context.GetMenu();
            Assert.Equal(20, menu.usMenuHoldTime);
            Assert.False(menu.menuPart1.ubLedVisible);
            Assert.Equal(0, menu.ucZoneVisible);
            Assert.True(menu.menuPart16.ubCallLogVisible);
            // The byte flags are written as 1 when on.
            Assert.Equal(1, menu.uc5ToneContactVisible);
            Assert.Equal(1, menu.ucContactAddVisible);
            // A box left untouched keeps its loaded value.
            Assert.True(menu.menuPart6.ubScanEditVisible);

            Box(form, "newContactCheck").Checked = false;
            Forms.Call(Panel(form), "OnValidated", EventArgs.Empty);
            // Clearing newContactCheck returns the flag to 0 on the next validation, although
            // dmrNewContactCheck stays checked.
            Assert.Equal(0, menu.ucContactAddVisible);
        }
    }
}
