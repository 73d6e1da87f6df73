/*
 * Edits one device menu-visibility record through a grid of check boxes grouped by menu section.
 * The constructor takes the app context and the record. On Load, the model's feature flags decide
 * which boxes are visible, captions come from the string table, and LoadMenu copies the record
 * into the boxes. Each group has a parent box whose CheckedChanged handler enables or disables its
 * children through EnableItems, and two top-level parents cascade into nested groups. Item changes
 * set isChanged, and the Validated handler writes every box back into the record as bools or 1/0
 * bytes and clears isChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BFDX.Windows.Forms;
using DM037_V2.Model;

public sealed partial class MenuSettingsPanel : UserControl
{
    /// <summary>
    /// Set near the end of Load, just before the first LoadMenu. While it is false, LoadMenu skips
    /// calling the parent handlers, so a LoadMenu made before Load only sets Checked values.
    /// </summary>
    bool isLoaded;
    /// <summary>
    /// Set by MenuItem_CheckedChanged and cleared as the last step of the Validated write-back.
    /// </summary>
    bool isChanged;
    /// <summary>
    /// Computed once in Load from the model and the optional functions. ApplyModelVisibility reads
    /// it to show the GPS boxes and, together with bluetoothEnabled, the accessory group.
    /// </summary>
    bool gpsEnabled;
    /// <summary>
    /// Computed once in Load from the model, the model's MenuSetting.Bluetooth flag and the
    /// optional functions. It drives the Bluetooth boxes, including bluetoothInfoCheck in the
    /// device-info group.
    /// </summary>
    bool bluetoothEnabled;
    /// <summary>
    /// Set in the constructor. Load reads the model and optional functions from it, and
    /// DeviceSetCheck_CheckedChanged reads the power-on password from its general settings.
    /// </summary>
    AppContext appContext;
    /// <summary>
    /// Null until Load assigns it, and ApplyModelVisibility reads every MenuSetting flag from it,
    /// so ApplyModelVisibility must not run before Load sets this field.
    /// </summary>
    ModelFunctionX modelFunction;
    IContainer components;
    TableLayoutPanel headerLayout;
    Label titleLabel;
    /// <summary>
    /// Typed input is filtered by holdTimeInput_KeyPress. LoadMenu and Validated move its Value to
    /// and from usMenuHoldTime.
    /// </summary>
    ExNumericUpDown holdTimeInput;
    /// <summary>
    /// Root of the first nested enable tree: it gates deviceSetCheck and channelSetCheck, and those
    /// two gate their own items.
    /// </summary>
    CheckBox settingVisibleCheck;
    TableLayoutPanel contentLayout;
    Label settingGroupLabel;
    TableLayoutPanel itemLayout;
    Label accessoryLabel;
    Label holdTimeLabel;
    CheckBox deviceSetCheck;
    CheckBox languageSetCheck;
    CheckBox ledCheck;
    CheckBox backLightCheck;
    CheckBox toneAlertCheck;
    CheckBox keypadLockCheck;
    CheckBox extraSettingCheck;
    CheckBox covertCheck;
    CheckBox workAloneCheck;
    CheckBox powerOnPwdCheck;
    CheckBox powerOnUiCheck;
    /// <summary>
    /// Root of the second nested enable tree: it gates gpsCheck and bluetoothCheck, each of which
    /// gates its own items. It is hidden unless the model has GPS or Bluetooth.
    /// </summary>
    CheckBox accessoryCheck;
    Label gpsLabel;
    CheckBox gpsCheck;
    CheckBox gpsSwitchCheck;
    CheckBox gpsLocationCheck;
    CheckBox gpsUploadCheck;
    Label groupContactLabel;
    CheckBox groupContactCheck;
    CheckBox newGroupContactCheck;
    Label contactLabel;
    CheckBox contactCheck;
    CheckBox newContactCheck;
    CheckBox frequentContactCheck;
    CheckBox powerLevelCheck;
    CheckBox setLocalTimeCheck;
    CheckBox talkAroundCheck;
    CheckBox squelchLevelCheck;
    CheckBox voxCheck;
    CheckBox upendCheck;
    Label channelLabel;
    CheckBox channelSetCheck;
    CheckBox channelNameCheck;
    CheckBox totCheck;
    CheckBox sendFreqCheck;
    CheckBox recvFreqCheck;
    CheckBox subaudioCheck;
    CheckBox colorCodeCheck;
    CheckBox repeatSlotCheck;
    CheckBox txContactCheck;
    CheckBox rxGroupListCheck;
    CheckBox scrambleCheck;
    Label encryptLabel;
    CheckBox encryptCheck;
    CheckBox encryptSwitchCheck;
    CheckBox encryptNewCheck;
    CheckBox encryptKeyListCheck;
    Label deviceInfoLabel;
    CheckBox deviceInfoCheck;
    CheckBox localIdCheck;
    CheckBox localNameCheck;
    CheckBox hwVersionCheck;
    CheckBox cpVersionCheck;
    CheckBox localTimeCheck;
    CheckBox batteryCheck;
    CheckBox uiVersionCheck;
    Label zoneLabel;
    CheckBox zoneCheck;
    Label scanLabel;
    CheckBox scanCheck;
    CheckBox scanSwitchCheck;
    CheckBox scanEditCheck;
    Label roamLabel;
    CheckBox roamCheck;
    CheckBox siteLockCheck;
    CheckBox manualRoamCheck;
    CheckBox callLogCheck;
    CheckBox callLogOutgoingCheck;
    CheckBox callLogAnsweredCheck;
    CheckBox callLogMissedCheck;
    Label callLogLabel;
    CheckBox fiveToneContactCheck;
    CheckBox fiveToneContactListCheck;
    CheckBox fiveToneCallCheck;
    CheckBox fiveToneStunCheck;
    CheckBox fiveToneKillCheck;
    CheckBox fiveToneActivateCheck;
    CheckBox fiveToneMonitorCheck;
    CheckBox fiveToneCallAlertCheck;
    Label fiveToneLabel;
    Label contactListLabel;
    CheckBox contactListCheck;
    CheckBox privateContactCheck;
    CheckBox groupCallContactCheck;
    CheckBox allContactCheck;
    CheckBox contactViewCheck;
    CheckBox contactEditCheck;
    CheckBox contactDeleteCheck;
    Label manualDialLabel;
    CheckBox manualDialCheck;
    CheckBox privateDialCheck;
    CheckBox groupDialCheck;
    Label controlServiceLabel;
    CheckBox controlServiceCheck;
    CheckBox deviceCheckCheck;
    CheckBox callAlertCheck;
    CheckBox remoteMonitorCheck;
    CheckBox remoteKillCheck;
    CheckBox remoteActivateCheck;
    Label smsLabel;
    CheckBox smsCheck;
    CheckBox presetSmsCheck;
    CheckBox newSmsCheck;
    CheckBox inboxSmsCheck;
    CheckBox outboxSmsCheck;
    CheckBox sysInfoCheck;
    CheckBox draftsSmsCheck;
    Label phoneLabel;
    CheckBox callNumberCheck;
    CheckBox phoneBookCheck;
    CheckBox newPhoneContactCheck;
    CheckBox allPhoneContactCheck;
    CheckBox checkPhoneContactCheck;
    CheckBox editPhoneContactCheck;
    CheckBox deletePhoneContactCheck;
    Label twoToneLabel;
    CheckBox twoToneContactCheck;
    CheckBox twoToneContactListCheck;
    CheckBox boardModeCheck;
    CheckBox voiceSetCheck;
    CheckBox channelPowerCheck;
    CheckBox signalTransitCheck;
    Label dmrContactLabel;
    CheckBox dmrNewContactCheck;
    CheckBox dmrFrequentContactCheck;
    Label groupContactTitleLabel;
    Label dmrContactTitleLabel;
    CheckBox backToBackCheck;
    Label bluetoothLabel;
    CheckBox bluetoothCheck;
    CheckBox bluetoothModeCheck;
    CheckBox bluetoothConnectCheck;
    /// <summary>
    /// Shown or hidden together with accessoryLabel, accessoryLabel2 and accessoryCheck in
    /// ApplyModelVisibility. ApplyText sets no caption on it.
    /// </summary>
    Label accessoryLabel1;
    Label accessoryLabel2;
    CheckBox bluetoothInfoCheck;
    /// <summary>
    /// The record the boxes edit. The default instance is replaced by the constructor argument and
    /// again by each LoadMenu call, and Validated writes into whichever instance is current.
    /// </summary>
    DBT_MENU menuData = new DBT_MENU();
    /// <summary>
    /// Instance helper used for the GPS and Bluetooth checks and for GetPasswordText. Captions are
    /// read through the static ResourceStrings.zh table instead.
    /// </summary>
    ResourceStrings menuHelper = new ResourceStrings();

    /// <summary>
    /// Stores the context and the record before InitializeComponent. Neither is read until Load, so
    /// until then the boxes keep whatever state InitializeComponent gives them.
    /// </summary>
    public MenuSettingsPanel(AppContext ArgAppContext, DBT_MENU ArgDBTMENU)
    {
        appContext = ArgAppContext;
        menuData = ArgDBTMENU;
        InitializeComponent();
    }

    /// <summary>
    /// Order matters here. modelFunction and the two capability flags must be set before
    /// ApplyModelVisibility reads them. isLoaded must be set before LoadMenu, so that this first
    /// load also runs every parent handler and the enabled states match the loaded checks.
    /// </summary>
    void MenuSettingsPanel_Load(object sender, EventArgs e)
    {
        // 型号信息
        modelFunction = appContext.GetModel().ModelFunction;

        // GPS availability depends on the model and the optional functions. Bluetooth also depends
        // on the model's own MenuSetting.Bluetooth flag, which is passed in separately.
        gpsEnabled = menuHelper.HasGps(appContext.GetModel(), appContext.GetOptionalFunction());
        bluetoothEnabled = menuHelper.HasBluetooth(appContext.GetModel(), modelFunction.MenuSetting.Bluetooth, appContext.GetOptionalFunction());

        this.ApplyModelVisibility();

        this.ApplyText();

        // Setting this before LoadMenu lets LoadMenu run the parent handlers. Without it, the
        // child boxes would keep their initial Enabled states until the user toggles a parent.
        isLoaded = true;

        this.LoadMenu(menuData);
    }

    /// <summary>
    /// Turns a numeric id into a key through StringDecoder.LookupString and returns the entry for
    /// that key from the ResourceStrings.zh table. Every caption in ApplyText goes through here.
    /// </summary>
    static string Text(int id)
    {
        return ResourceStrings.zh[StringDecoder.LookupString(id)];
    }

    /// <summary>
    /// Gives each label and box a caption. Some ids repeat, so those controls show identical text:
    /// bluetoothLabel and bluetoothCheck, encryptLabel and encryptCheck, phoneLabel and
    /// phoneBookCheck, powerLevelCheck and channelPowerCheck, frequentContactCheck and
    /// dmrFrequentContactCheck, and the three new-contact boxes.
    /// </summary>
    void ApplyText()
    {
        titleLabel.Text = Text(1399868749);
        holdTimeLabel.Text = Text(1399868736);
        settingVisibleCheck.Text = Text(1399868763);
        settingGroupLabel.Text = Text(1399868782);
        deviceSetCheck.Text = Text(1399868769);
        languageSetCheck.Text = Text(1399868788);
        voiceSetCheck.Text = Text(1399868687);
        ledCheck.Text = Text(1399868674);
        backLightCheck.Text = Text(1399868693);
        toneAlertCheck.Text = Text(1399868712);
        keypadLockCheck.Text = Text(1399868707);
        voxCheck.Text = Text(1399868726);
        extraSettingCheck.Text = Text(1399868873);
        upendCheck.Text = Text(1399868892);
        covertCheck.Text = Text(1399868887);
        workAloneCheck.Text = Text(1399868906);
        powerOnPwdCheck.Text = Text(1399868925);
        powerOnUiCheck.Text = Text(1399868912);
        setLocalTimeCheck.Text = Text(1399868811);
        backToBackCheck.Text = Text(1399868830);

        channelLabel.Text = Text(1399868817);
        channelSetCheck.Text = Text(1399868836);
        channelNameCheck.Text = Text(1399868863);
        totCheck.Text = Text(1399868850);
        powerLevelCheck.Text = Text(1399868485);
        sendFreqCheck.Text = Text(1399868504);
        recvFreqCheck.Text = Text(1399868499);
        talkAroundCheck.Text = Text(1399868518);
        squelchLevelCheck.Text = Text(1399862947);
        scrambleCheck.Text = Text(1399868537);
        subaudioCheck.Text = Text(1399861485);
        colorCodeCheck.Text = Text(1399868428);
        repeatSlotCheck.Text = Text(1399855472);
        txContactCheck.Text = Text(1399868423);
        rxGroupListCheck.Text = Text(1399855547);
        channelPowerCheck.Text = Text(1399868485);
        signalTransitCheck.Text = Text(1399855410);

        deviceInfoLabel.Text = Text(1399868442);
        deviceInfoCheck.Text = Text(1399868461);
        batteryCheck.Text = Text(1399868448);
        localIdCheck.Text = Text(1399868475);
        localNameCheck.Text = Text(1399868622);
        hwVersionCheck.Text = Text(1399868609);
        cpVersionCheck.Text = Text(1399868628);
        uiVersionCheck.Text = Text(1399851002);
        localTimeCheck.Text = Text(1399868655);
        bluetoothInfoCheck.Text = Text(1399868642);
        zoneLabel.Text = Text(1399868661);
        zoneCheck.Text = Text(1399868552);

        scanLabel.Text = Text(1399868547);
        scanCheck.Text = Text(1399868566);
        scanSwitchCheck.Text = Text(1399868585);
        scanEditCheck.Text = Text(1399868604);

        roamLabel.Text = Text(1399868599);
        roamCheck.Text = Text(1399869258);
        siteLockCheck.Text = Text(1399869277);
        manualRoamCheck.Text = Text(1399869264);

        accessoryLabel.Text = Text(1399869291);
        accessoryCheck.Text = Text(1399869310);
        gpsLabel.Text = Text(1399869297);
        gpsCheck.Text = Text(1399869188);
        gpsSwitchCheck.Text = Text(1399869215);
        gpsLocationCheck.Text = Text(1399869202);
        gpsUploadCheck.Text = Text(1399869221);
        bluetoothLabel.Text = Text(1399869240);
        bluetoothCheck.Text = Text(1399869240);
        bluetoothModeCheck.Text = Text(1399857540);
        bluetoothConnectCheck.Text = Text(1399869235);

        contactLabel.Text = Text(1399869382);
        contactCheck.Text = Text(1399869401);
        frequentContactCheck.Text = Text(1399869420);
        dmrContactLabel.Text = Text(1399869415);
        dmrFrequentContactCheck.Text = Text(1399869420);
        dmrNewContactCheck.Text = Text(1399869434);
        groupContactLabel.Text = Text(1399869325);
        groupContactCheck.Text = Text(1399869312);
        newGroupContactCheck.Text = Text(1399869339);
        contactListLabel.Text = Text(1399869358);
        contactListCheck.Text = Text(1399869345);
        privateContactCheck.Text = Text(1399851121);
        groupCallContactCheck.Text = Text(1399851134);
        allContactCheck.Text = Text(1399851012);
        contactViewCheck.Text = Text(1399869364);
        contactEditCheck.Text = Text(1399869007);
        contactDeleteCheck.Text = Text(1399868994);
        newContactCheck.Text = Text(1399869434);

        manualDialLabel.Text = Text(1399869013);
        manualDialCheck.Text = Text(1399869032);
        privateDialCheck.Text = Text(1399869027);
        groupDialCheck.Text = Text(1399869046);

        controlServiceLabel.Text = Text(1399868937);
        controlServiceCheck.Text = Text(1399868956);
        deviceCheckCheck.Text = Text(1399868951);
        callAlertCheck.Text = Text(1399868970);
        remoteMonitorCheck.Text = Text(1399868989);
        remoteKillCheck.Text = Text(1399868976);
        remoteActivateCheck.Text = Text(1399869131);
        boardModeCheck.Text = Text(1399869150);

        smsLabel.Text = Text(1399869137);
        smsCheck.Text = Text(1399869156);
        newSmsCheck.Text = Text(1399869183);
        presetSmsCheck.Text = Text(1399869170);
        inboxSmsCheck.Text = Text(1399869061);
        outboxSmsCheck.Text = Text(1399869080);
        draftsSmsCheck.Text = Text(1399869075);
        sysInfoCheck.Text = Text(1399869094);

        callLogLabel.Text = Text(1399869113);
        callLogCheck.Text = Text(1399867724);
        callLogOutgoingCheck.Text = Text(1399867719);
        callLogAnsweredCheck.Text = Text(1399867738);
        callLogMissedCheck.Text = Text(1399867757);

        twoToneLabel.Text = Text(1399867744);
        twoToneContactCheck.Text = Text(1399867771);
        twoToneContactListCheck.Text = Text(1399867662);
        fiveToneLabel.Text = Text(1399867649);
        fiveToneContactCheck.Text = Text(1399867668);
        fiveToneContactListCheck.Text = Text(1399867695);
        fiveToneCallCheck.Text = Text(1399867682);
        fiveToneStunCheck.Text = Text(1399867701);
        fiveToneKillCheck.Text = Text(1399867848);
        fiveToneActivateCheck.Text = Text(1399867843);
        fiveToneMonitorCheck.Text = Text(1399867862);
        fiveToneCallAlertCheck.Text = Text(1399867881);

        encryptLabel.Text = Text(1399855221);
        encryptCheck.Text = Text(1399855221);
        encryptSwitchCheck.Text = Text(1399867900);
        encryptNewCheck.Text = Text(1399867895);
        encryptKeyListCheck.Text = Text(1399867786);

        phoneLabel.Text = Text(1399867805);
        phoneBookCheck.Text = Text(1399867805);
        allPhoneContactCheck.Text = Text(1399867792);
        checkPhoneContactCheck.Text = Text(1399867819);
        editPhoneContactCheck.Text = Text(1399867838);
        newPhoneContactCheck.Text = Text(1399869434);
        deletePhoneContactCheck.Text = Text(1399867825);
        callNumberCheck.Text = Text(1399867460);
    }

    /// <summary>
    /// Copies every record field into its box, group by group. Byte flags count as checked only
    /// when exactly 1, so a stored 2 loads unchecked. The hold time goes into the NumericUpDown
    /// Value, which throws ArgumentOutOfRangeException if the stored number lies outside the box's
    /// Minimum and Maximum. Once isLoaded is true, each parent's handler is called directly after
    /// the parent is set. CheckedChanged fires only on a change, so a reload that leaves a parent's
    /// value the same would otherwise not refresh its children.
    /// </summary>
    public void LoadMenu(DBT_MENU menuData)
    {
        //-------------------- -------------首部区域---------------------
        this.menuData = menuData;
        ((NumericUpDown)holdTimeInput).Value = this.menuData.usMenuHoldTime;
        settingVisibleCheck.Checked = this.menuData.ucSettingVisible == 1;

        // Runs the settings cascade. It enables or disables deviceSetCheck and channelSetCheck and
        // then their children, using those two boxes' Checked values as they stand before the
        // lines below assign them from this record. The handlers ignore sender and e, so passing
        // null is harmless.
        if (isLoaded)
        {
            SettingVisibleCheck_CheckedChanged(settingVisibleCheck, null);
        }

        // 设置控制模块
        deviceSetCheck.Checked = this.menuData.menuPart1.ubDeviceSetVisible;
        languageSetCheck.Checked = this.menuData.menuPart1.ubLanguageSetVisible;
        voiceSetCheck.Checked = this.menuData.menuPart2.ubVoiceSetVisible;
        ledCheck.Checked = this.menuData.menuPart1.ubLedVisible;
        backLightCheck.Checked = this.menuData.menuPart1.ubBackLightVisible;
        toneAlertCheck.Checked = this.menuData.menuPart1.ubToneAlertVisible;
        keypadLockCheck.Checked = this.menuData.menuPart1.ubKeypadLockVisible;
        voxCheck.Checked = this.menuData.menuPart1.ubVoxLevelVisible;
        backToBackCheck.Checked = this.menuData.menuPart1.ubBackToBackVisible;
        upendCheck.Checked = this.menuData.menuPart2.ubUpendVisible;
        covertCheck.Checked = this.menuData.menuPart2.ubCovertVisible;
        workAloneCheck.Checked = this.menuData.menuPart2.ubWorkAloneVisible;
        powerOnPwdCheck.Checked = this.menuData.menuPart2.ubPowerOnPwdVisible;
        setLocalTimeCheck.Checked = this.menuData.menuPart2.ubSetLocalTimeVisble;
        // The panel must sit on a MainForm: the cast throws InvalidCastException otherwise, and a
        // null ParentForm fails before the password is read. With no password set, the entry is
        // unchecked and disabled. With a password, it is re-enabled only when both deviceSetCheck
        // and settingVisibleCheck are checked; otherwise its Enabled is left as it was.
        if (menuHelper.GetPasswordText(((MainForm)this.ParentForm).Context.GetGeneralSet().ucPowerOnPwd) == string.Empty)
        {
            powerOnPwdCheck.Checked = false;
            powerOnPwdCheck.Enabled = false;
        }
        else if (deviceSetCheck.Checked && settingVisibleCheck.Checked)
        {
            powerOnPwdCheck.Enabled = true;
        }
        powerOnUiCheck.Checked = this.menuData.menuPart2.ubPowerOnUiVisible;

        // 信道模块
        channelSetCheck.Checked = this.menuData.menuPart3.ubChannelSetVisible;
        channelNameCheck.Checked = this.menuData.menuPart3.ubChannelNameVisible;
        totCheck.Checked = this.menuData.menuPart3.ubTOTVisible;
        powerLevelCheck.Checked = this.menuData.menuPart3.ubPowerLevelVisible;
        sendFreqCheck.Checked = this.menuData.menuPart3.ubSendFreVisible;
        recvFreqCheck.Checked = this.menuData.menuPart3.ubRecvFreVisible;
        talkAroundCheck.Checked = this.menuData.menuPart3.ubTalkAroundVisible;
        squelchLevelCheck.Checked = this.menuData.menuPart3.ubSquelchLevelVisible;

        // 数字模块
        scrambleCheck.Checked = this.menuData.menuPart4.ubScrambleVisible;
        subaudioCheck.Checked = this.menuData.menuPart4.ubSubaudioFreVisible;
        colorCodeCheck.Checked = this.menuData.menuPart4.ubColorCodeVisible;
        repeatSlotCheck.Checked = this.menuData.menuPart4.ubRepeatSlotVisible;
        txContactCheck.Checked = this.menuData.menuPart4.ubTxContactVisible;
        rxGroupListCheck.Checked = this.menuData.menuPart4.ubRxGroupListVisible;
        signalTransitCheck.Checked = this.menuData.menuPart4.ubSignalTransitVisible;

        // 菜单信息模块
        deviceInfoCheck.Checked = this.menuData.menuPart5.ubDeviceInfoVisible;
        // The handler runs before the children are assigned. EnableItems only changes Enabled, so
        // the Checked assignments that follow do not alter the result.
        if (isLoaded)
        {
            DeviceInfoCheck_CheckedChanged(deviceInfoCheck, null);
        }
        batteryCheck.Checked = this.menuData.menuPart5.ubBatteryRemainVisible;
        localIdCheck.Checked = this.menuData.menuPart5.ubLocalIdVisible;
        localNameCheck.Checked = this.menuData.menuPart5.ubLocalNameVisible;
        hwVersionCheck.Checked = this.menuData.menuPart5.ubHwVersionVisible;
        cpVersionCheck.Checked = this.menuData.menuPart5.ubCpVersionVisible;
        uiVersionCheck.Checked = this.menuData.menuPart5.ubUiVersionVisible;
        localTimeCheck.Checked = this.menuData.menuPart5.ubLocalTimeVisible;
        bluetoothInfoCheck.Checked = this.menuData.menuPart5.ubBluetoothInfoVisible;
        // Zone has a single box and no children, so no handler call follows.
        zoneCheck.Checked = this.menuData.ucZoneVisible == 1;

        // 扫描模块
        scanCheck.Checked = this.menuData.menuPart6.ubScanVisible;
        if (isLoaded)
        {
            ScanCheck_CheckedChanged(scanCheck, null);
        }
        scanSwitchCheck.Checked = this.menuData.menuPart6.ubScanSwitchVisible;
        scanEditCheck.Checked = this.menuData.menuPart6.ubScanEditVisible;

        // 巡游模块
        roamCheck.Checked = this.menuData.menuPart7.ubRoamVisible;
        if (isLoaded)
        {
            RoamCheck_CheckedChanged(roamCheck, null);
        }
        siteLockCheck.Checked = this.menuData.menuPart7.ubSiteLockVisible;
        manualRoamCheck.Checked = this.menuData.menuPart7.ubManualSiteRoamVisible;

        // 外设模块
        accessoryCheck.Checked = this.menuData.ucAccessory == 1;
        // The accessory handler cascades into the GPS and Bluetooth handlers. Here they run with
        // gpsCheck and bluetoothCheck still holding their previous values, because those two are
        // assigned just below without a further handler call.
        if (isLoaded)
        {
            AccessoryCheck_CheckedChanged(accessoryCheck, null);
        }

        // GPS设置
        gpsCheck.Checked = this.menuData.menuPart8.ubGpsVisible;
        gpsSwitchCheck.Checked = this.menuData.menuPart8.ubGpsSwitchVisible;
        gpsLocationCheck.Checked = this.menuData.menuPart8.ubGpsLocationVisible;
        gpsUploadCheck.Checked = this.menuData.menuPart8.ubGpsUploadVisible;

        // 蓝牙
        bluetoothCheck.Checked = this.menuData.menuPart21.ubBluetoothVisible;
        bluetoothModeCheck.Checked = this.menuData.menuPart21.ubBluetoothModeVisible;
        bluetoothConnectCheck.Checked = this.menuData.menuPart21.ubBluetoothConnectVisible;

        // 联系人
        contactCheck.Checked = this.menuData.ucContactVisible == 1;
        // The contact handler is given contactListCheck as sender, but it ignores the sender and
        // reads contactCheck itself.
        if (isLoaded)
        {
            ContactCheck_CheckedChanged(contactListCheck, null);
        }
        contactListCheck.Checked = this.menuData.ucContactListVisible == 1;
        if (isLoaded)
        {
            ContactListCheck_CheckedChanged(contactListCheck, null);
        }

        // 组呼
        groupContactCheck.Checked = this.menuData.menuPart11.ubGroupContactVisible;
        if (isLoaded)
        {
            GroupContactCheck_CheckedChanged(groupContactCheck, null);
        }
        newGroupContactCheck.Checked = this.menuData.menuPart11.ubNewGroupContactVisible;

        dmrNewContactCheck.Checked = this.menuData.ucContactAddVisible == 1;
        dmrFrequentContactCheck.Checked = this.menuData.ucFrequentContactVisible == 1;

        // 通讯录
        privateContactCheck.Checked = this.menuData.menuPart12.ubPrivateContactVisible;
        groupCallContactCheck.Checked = this.menuData.menuPart12.ubGrpCallContactVisible;
        allContactCheck.Checked = this.menuData.menuPart12.ubAllContactVisible;
        contactViewCheck.Checked = this.menuData.menuPart12.ubContactViewVisible;
        contactEditCheck.Checked = this.menuData.menuPart12.ubContactEditVisible;
        contactDeleteCheck.Checked = this.menuData.menuPart12.ubContactDeleteVisible;

        newContactCheck.Checked = this.menuData.ucContactAddVisible == 1;

        manualDialCheck.Checked = this.menuData.menuPart13.ubManualDialVisible;
        if (isLoaded)
        {
            ManualDialCheck_CheckedChanged(manualDialCheck, null);
        }
        privateDialCheck.Checked = this.menuData.menuPart13.ubPrivateDialVisible;
        groupDialCheck.Checked = this.menuData.menuPart13.ubGroupDialVisible;

        controlServiceCheck.Checked = this.menuData.menuPart14.ubControlServiceVisible;
        if (isLoaded)
        {
            ControlServiceCheck_CheckedChanged(controlServiceCheck, null);
        }
        deviceCheckCheck.Checked = this.menuData.menuPart14.ubDeviceCheckVisible;
        callAlertCheck.Checked = this.menuData.menuPart14.ubCallAlertVisible;
        remoteMonitorCheck.Checked = this.menuData.menuPart14.ubRemoteMonitorVisible;
        remoteKillCheck.Checked = this.menuData.menuPart14.ubRemoteKillVisible;
        remoteActivateCheck.Checked = this.menuData.menuPart14.ubRemoteActivateVisible;
        boardModeCheck.Checked = this.menuData.menuPart14.ubBoardModeVisible;

        // 短信
        smsCheck.Checked = this.menuData.menuPart15.ubSmsVisible;
        if (isLoaded)
        {
            SmsCheck_CheckedChanged(smsCheck, null);
        }
        newSmsCheck.Checked = this.menuData.menuPart15.ubNewSmsVisible;
        presetSmsCheck.Checked = this.menuData.menuPart15.ubPresetSmsVisible;

        inboxSmsCheck.Checked = this.menuData.menuPart15.ubInboxSmsVisible;
        outboxSmsCheck.Checked = this.menuData.menuPart15.ubOutboxSmsVisible;
        draftsSmsCheck.Checked = this.menuData.menuPart15.ubDraftsSmsVisible;
        sysInfoCheck.Checked = this.menuData.menuPart15.ubSysInfVisible;

        // 通话记录
        callLogCheck.Checked = this.menuData.menuPart16.ubCallLogVisible;
        if (isLoaded)
        {
            CallLogCheck_CheckedChanged(callLogCheck, null);
        }
        callLogOutgoingCheck.Checked = this.menuData.menuPart16.ubCallLogOutgoingVisible;
        callLogAnsweredCheck.Checked = this.menuData.menuPart16.ubCallLogAnsweredVisible;
        callLogMissedCheck.Checked = this.menuData.menuPart16.ubCallLogMissedVisible;

        // 双音模块
        twoToneContactCheck.Checked = this.menuData.uc2ToneContactVisible == 1;
        // Like contact, contact list, accessory and encryption, the two-tone and five-tone parents
        // come from top-level byte flags, while their children are bools in menuPart17 and
        // menuPart18.
        if (isLoaded)
        {
            TwoToneContactCheck_CheckedChanged(twoToneContactCheck, null);
        }
        twoToneContactListCheck.Checked = this.menuData.menuPart17.ub2ToneContactListVisible;
        fiveToneContactCheck.Checked = this.menuData.uc5ToneContactVisible == 1;
        if (isLoaded)
        {
            FiveToneContactCheck_CheckedChanged(fiveToneContactCheck, null);
        }
        fiveToneContactListCheck.Checked = this.menuData.menuPart18.ub5ToneContactListVisible;
        fiveToneCallCheck.Checked = this.menuData.menuPart18.ub5ToneCallVisible;
        fiveToneStunCheck.Checked = this.menuData.menuPart18.ub5ToneRemoteStunVisible;
        fiveToneKillCheck.Checked = this.menuData.menuPart18.ub5ToneRemoteKillVisible;
        fiveToneActivateCheck.Checked = this.menuData.menuPart18.ub5ToneActivateVisible;
        fiveToneMonitorCheck.Checked = this.menuData.menuPart18.ub5ToneMonitorVisible;
        fiveToneCallAlertCheck.Checked = this.menuData.menuPart18.ub5ToneCallAlertVisible;

        // 密钥
        encryptCheck.Checked = this.menuData.ubEncryptVisible == 1;
        if (isLoaded)
        {
            EncryptCheck_CheckedChanged(encryptCheck, null);
        }
        encryptSwitchCheck.Checked = this.menuData.menuPart19.ubEncryptSwitchVisible;
        encryptNewCheck.Checked = this.menuData.menuPart19.ubEncryptNewVisible;
        encryptKeyListCheck.Checked = this.menuData.menuPart19.ubEncryptKeyListVisible;

        // 内置电话
        phoneBookCheck.Checked = this.menuData.menuPart20.ubPhoneBookVisible;
        if (isLoaded)
        {
            PhoneBookCheck_CheckedChanged(phoneBookCheck, null);
        }
        allPhoneContactCheck.Checked = this.menuData.menuPart20.ubAllPhoneContactVisible;
        checkPhoneContactCheck.Checked = this.menuData.menuPart20.ubCheckContactVisible;
        editPhoneContactCheck.Checked = this.menuData.menuPart20.ubEditContactVisible;
        newPhoneContactCheck.Checked = this.menuData.menuPart20.ubNewContactVisible;
        deletePhoneContactCheck.Checked = this.menuData.menuPart20.ubDeletContactVisible;
        callNumberCheck.Checked = this.menuData.menuPart20.ubCallNumVisible;
        // Leaves focus on the title label after loading. menuTable_Click sends focus to the same
        // label.
        this.titleLabel.Focus();
    }

    /// <summary>
    /// Shows or hides boxes according to the model's MenuSetting flags and the GPS and Bluetooth
    /// results. Visible only affects display: hidden boxes keep their Checked values, LoadMenu
    /// still loads them and Validated still writes them. Each chained assignment gives every
    /// control in the chain the same value.
    /// </summary>
    void ApplyModelVisibility()
    {
        // 扩展项
        voiceSetCheck.Visible = modelFunction.MenuSetting.Broad;
        voxCheck.Visible = modelFunction.MenuSetting.VOX;
        powerLevelCheck.Visible = modelFunction.MenuSetting.DevicePower;
        setLocalTimeCheck.Visible = modelFunction.MenuSetting.DeviceRTC;
        channelPowerCheck.Visible = modelFunction.MenuSetting.ChPower;
        backToBackCheck.Visible = modelFunction.MenuSetting.BackToBackR;
        signalTransitCheck.Visible = modelFunction.MenuSetting.Transit;
        uiVersionCheck.Visible = modelFunction.MenuSetting.UIVer;
        localTimeCheck.Visible = modelFunction.MenuSetting.DevInfoRTC;
        // Example: a model with GPS but no Bluetooth shows the accessory labels and box and the
        // GPS boxes, and the chain below hides every Bluetooth box.
        accessoryLabel.Visible = accessoryLabel1.Visible = accessoryLabel2.Visible =
        accessoryCheck.Visible = gpsEnabled || bluetoothEnabled;// 外设模块是否显示由是否存在GPS或者蓝牙决定
        gpsLabel.Visible = gpsCheck.Visible = gpsSwitchCheck.Visible = gpsLocationCheck.Visible =
        gpsUploadCheck.Visible = gpsEnabled; // 存在GPS设备，则显示GPS设置
        // The chain above gave gpsUploadCheck the value of gpsEnabled. With GPS present, this
        // narrows it to GPSReport, so GPS on with GPSReport off shows the other GPS boxes but
        // hides upload. Without GPS the box stays hidden whatever GPSReport says.
        if (gpsEnabled)
        {
            gpsUploadCheck.Visible = modelFunction.MenuSetting.GPSReport;
        }

        // bluetoothInfoCheck belongs to the device-info group but follows Bluetooth availability
        // rather than a MenuSetting flag.
        bluetoothInfoCheck.Visible = bluetoothLabel.Visible = bluetoothCheck.Visible = bluetoothModeCheck.Visible =
        bluetoothConnectCheck.Visible = bluetoothEnabled;// 存在蓝牙设备，则显示蓝牙设置

        // Only newContactCheck follows NewContact. Its parent contactCheck and
        // frequentContactCheck are not touched here.
        newContactCheck.Visible = modelFunction.MenuSetting.NewContact;
        dmrContactLabel.Visible = dmrNewContactCheck.Visible = dmrFrequentContactCheck.Visible = dmrContactTitleLabel.Visible = modelFunction.MenuSetting.DMRContact;
        groupContactLabel.Visible = groupContactCheck.Visible = newGroupContactCheck.Visible = groupContactTitleLabel.Visible = modelFunction.MenuSetting.ConatactGroup;
        // boardModeCheck follows MenuSetting.BackToBack, while backToBackCheck above follows the
        // separate BackToBackR flag.
        boardModeCheck.Visible = modelFunction.MenuSetting.BackToBack;
        sysInfoCheck.Visible = modelFunction.MenuSetting.SysSMS;
        phoneLabel.Visible = phoneBookCheck.Visible = callNumberCheck.Visible = newPhoneContactCheck.Visible =
        allPhoneContactCheck.Visible = checkPhoneContactCheck.Visible = editPhoneContactCheck.Visible = deletePhoneContactCheck.Visible = modelFunction.MenuSetting.Phone;
    }

    /// <summary>
    /// Enables the children of a parent box only while it is checked and enabled, so a box is
    /// enabled only while every box above it is checked.
    /// </summary>
    static void EnableItems(CheckBox parent, params CheckBox[] items)
    {
        foreach (CheckBox item in items)
        {
            // Reading parent.Enabled is what makes nesting work. With settingVisibleCheck
            // unchecked, deviceSetCheck is disabled even if it is checked, and
            // DeviceSetCheck_CheckedChanged then disables all its children. Only Enabled changes;
            // children keep their Checked values, which Validated still saves. With no items the
            // loop does nothing.
            item.Enabled = parent.Checked && parent.Enabled;
        }
    }

    /// <summary>
    /// The child handlers must run after EnableItems so they see the new Enabled of deviceSetCheck
    /// and channelSetCheck. Example: unchecking settingVisibleCheck disables both of them and then
    /// every box under them.
    /// </summary>
    void SettingVisibleCheck_CheckedChanged(object sender, EventArgs e)
    {
        EnableItems(settingVisibleCheck, deviceSetCheck, channelSetCheck);
        DeviceSetCheck_CheckedChanged(deviceSetCheck, e);
        ChannelSetCheck_CheckedChanged(channelSetCheck, e);
    }

    /// <summary>
    /// Besides the device settings, this box gates powerLevelCheck, talkAroundCheck and
    /// squelchLevelCheck, whose values are stored in menuPart3 with the channel fields.
    /// </summary>
    void DeviceSetCheck_CheckedChanged(object sender, EventArgs e)
    {
        EnableItems(deviceSetCheck, languageSetCheck, voiceSetCheck, ledCheck, backLightCheck, toneAlertCheck, keypadLockCheck,
            extraSettingCheck, covertCheck, workAloneCheck, powerOnPwdCheck, powerOnUiCheck, powerLevelCheck, setLocalTimeCheck,
            talkAroundCheck, squelchLevelCheck, voxCheck, upendCheck, backToBackCheck);
        // The power-on password entry stays disabled while no password is set, as LoadMenu leaves it.
        if (menuHelper.GetPasswordText(appContext.GetGeneralSet().ucPowerOnPwd) == string.Empty)
        {
            // This runs after EnableItems, so it overrides the enable just given. This step only
            // ever turns the box off; it never enables it.
            powerOnPwdCheck.Enabled = false;
        }
    }

    /// <summary>
    /// Gates channelPowerCheck and the menuPart4 boxes from scramble to signal transit, along with
    /// the menuPart3 channel fields. channelSetCheck is itself enabled by settingVisibleCheck.
    /// </summary>
    void ChannelSetCheck_CheckedChanged(object sender, EventArgs e)
    {
        EnableItems(channelSetCheck, channelNameCheck, channelPowerCheck, totCheck, sendFreqCheck, recvFreqCheck, subaudioCheck,
            colorCodeCheck, repeatSlotCheck, txContactCheck, rxGroupListCheck, scrambleCheck, signalTransitCheck);
    }

    void EncryptCheck_CheckedChanged(object sender, EventArgs e)
    {
        EnableItems(encryptCheck, encryptSwitchCheck, encryptNewCheck, encryptKeyListCheck);
    }

    /// <summary>
    /// Includes bluetoothInfoCheck, so on a model without Bluetooth the hidden box still has its
    /// Enabled toggled here.
    /// </summary>
    void DeviceInfoCheck_CheckedChanged(object sender, EventArgs e)
    {
        EnableItems(deviceInfoCheck, localIdCheck, localNameCheck, hwVersionCheck, cpVersionCheck, localTimeCheck, batteryCheck,
            uiVersionCheck, bluetoothInfoCheck);
    }

    void ScanCheck_CheckedChanged(object sender, EventArgs e)
    {
        EnableItems(scanCheck, scanSwitchCheck, scanEditCheck);
    }

    void RoamCheck_CheckedChanged(object sender, EventArgs e)
    {
        EnableItems(roamCheck, siteLockCheck, manualRoamCheck);
    }

    void CallLogCheck_CheckedChanged(object sender, EventArgs e)
    {
        EnableItems(callLogCheck, callLogOutgoingCheck, callLogAnsweredCheck, callLogMissedCheck);
    }

    void FiveToneContactCheck_CheckedChanged(object sender, EventArgs e)
    {
        EnableItems(fiveToneContactCheck, fiveToneContactListCheck, fiveToneCallCheck, fiveToneStunCheck, fiveToneKillCheck,
            fiveToneActivateCheck, fiveToneMonitorCheck, fiveToneCallAlertCheck);
    }

    /// <summary>
    /// Enables gpsCheck and bluetoothCheck first, then runs their handlers so the GPS and Bluetooth
    /// children follow. Example: with accessoryCheck unchecked, gpsCheck is disabled, so
    /// gpsSwitchCheck stays disabled even while gpsCheck is checked.
    /// </summary>
    void AccessoryCheck_CheckedChanged(object sender, EventArgs e)
    {
        EnableItems(accessoryCheck, gpsCheck, bluetoothCheck);
        GpsCheck_CheckedChanged(gpsCheck, e);
        BluetoothCheck_CheckedChanged(bluetoothCheck, e);
    }

    /// <summary>
    /// Also called from AccessoryCheck_CheckedChanged, so the GPS children follow the accessory box
    /// as well.
    /// </summary>
    void GpsCheck_CheckedChanged(object sender, EventArgs e)
    {
        EnableItems(gpsCheck, gpsSwitchCheck, gpsLocationCheck, gpsUploadCheck);
    }

    void BluetoothCheck_CheckedChanged(object sender, EventArgs e)
    {
        EnableItems(bluetoothCheck, bluetoothModeCheck, bluetoothConnectCheck);
    }

    /// <summary>
    /// Gates both new-contact boxes and both frequent-contact boxes. Group contacts have their own
    /// parent.
    /// </summary>
    void ContactCheck_CheckedChanged(object sender, EventArgs e)
    {
        EnableItems(contactCheck, newContactCheck, frequentContactCheck, dmrNewContactCheck, dmrFrequentContactCheck);
    }

    void GroupContactCheck_CheckedChanged(object sender, EventArgs e)
    {
        EnableItems(groupContactCheck, newGroupContactCheck);
    }

    /// <summary>
    /// Not nested under contactCheck. The two parents are independent, and each is loaded from its
    /// own byte flag.
    /// </summary>
    void ContactListCheck_CheckedChanged(object sender, EventArgs e)
    {
        EnableItems(contactListCheck, privateContactCheck, groupCallContactCheck, allContactCheck, contactViewCheck, contactEditCheck,
            contactDeleteCheck);
    }

    void ManualDialCheck_CheckedChanged(object sender, EventArgs e)
    {
        EnableItems(manualDialCheck, privateDialCheck, groupDialCheck);
    }

    /// <summary>
    /// boardModeCheck is gated here but is visible only when MenuSetting.BackToBack is set.
    /// </summary>
    void ControlServiceCheck_CheckedChanged(object sender, EventArgs e)
    {
        EnableItems(controlServiceCheck, deviceCheckCheck, callAlertCheck, remoteMonitorCheck, remoteKillCheck, remoteActivateCheck,
            boardModeCheck);
    }

    /// <summary>
    /// sysInfoCheck is gated here even when ApplyModelVisibility hides it for the model.
    /// </summary>
    void SmsCheck_CheckedChanged(object sender, EventArgs e)
    {
        EnableItems(smsCheck, newSmsCheck, presetSmsCheck, inboxSmsCheck, outboxSmsCheck, draftsSmsCheck, sysInfoCheck);
    }

    /// <summary>
    /// Gates every phone box; ApplyModelVisibility shows these boxes only when MenuSetting.Phone is
    /// set.
    /// </summary>
    void PhoneBookCheck_CheckedChanged(object sender, EventArgs e)
    {
        EnableItems(phoneBookCheck, callNumberCheck, newPhoneContactCheck, allPhoneContactCheck, checkPhoneContactCheck,
            editPhoneContactCheck, deletePhoneContactCheck);
    }

    void TwoToneContactCheck_CheckedChanged(object sender, EventArgs e)
    {
        EnableItems(twoToneContactCheck, twoToneContactListCheck);
    }

    /// <summary>
    /// Every item box of every group: marks the panel as changed since the last save.
    /// </summary>
    void MenuItem_CheckedChanged(object sender, EventArgs e)
    {
        // Only Validated clears this flag again; LoadMenu does not reset it itself.
        isChanged = true;
    }

    /// <summary>
    /// Sends focus to the title label when the table area is clicked, the same target LoadMenu
    /// focuses at its end.
    /// </summary>
    void menuTable_Click(object sender, EventArgs e)
    {
        this.titleLabel.Focus();
    }

    /// <summary>
    /// Lets only digits and editing keys into the hold-time box.
    /// </summary>
    void holdTimeInput_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Example: '7' and Backspace pass, since Backspace counts as a control character, while
        // '-', '.' and letters are dropped, so only whole non-negative numbers can be typed.
        e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
    }

    /// <summary>
    /// Writes every box and the hold time back into the menu record, the inverse of LoadMenu: bools
    /// from Checked, byte flags as 1 or 0. Boxes that LoadMenu does not load have no field.
    /// </summary>
    void MenuSettingsPanel_Validated(object sender, EventArgs e)
    {
        // Value is a decimal. The explicit cast to ushort drops any fraction (12.7 becomes 12) and
        // throws OverflowException when the result falls outside 0 to 65535.
        menuData.usMenuHoldTime = (ushort)((NumericUpDown)holdTimeInput).Value;
        // Byte flags go through Flag, so a loaded 2 that stayed unchecked is saved as 0.
        menuData.ucSettingVisible = Flag(settingVisibleCheck);

        menuData.menuPart1.ubDeviceSetVisible = deviceSetCheck.Checked;
        menuData.menuPart1.ubLanguageSetVisible = languageSetCheck.Checked;
        menuData.menuPart2.ubVoiceSetVisible = voiceSetCheck.Checked;
        menuData.menuPart1.ubLedVisible = ledCheck.Checked;
        menuData.menuPart1.ubBackLightVisible = backLightCheck.Checked;
        menuData.menuPart1.ubToneAlertVisible = toneAlertCheck.Checked;
        menuData.menuPart1.ubKeypadLockVisible = keypadLockCheck.Checked;
        menuData.menuPart1.ubVoxLevelVisible = voxCheck.Checked;
        menuData.menuPart1.ubBackToBackVisible = backToBackCheck.Checked;
        menuData.menuPart2.ubUpendVisible = upendCheck.Checked;
        menuData.menuPart2.ubCovertVisible = covertCheck.Checked;
        menuData.menuPart2.ubWorkAloneVisible = workAloneCheck.Checked;
        // Saves the current Checked value even when the box is disabled. After LoadMenu with no
        // password set, that value is false.
        menuData.menuPart2.ubPowerOnPwdVisible = powerOnPwdCheck.Checked;
        menuData.menuPart2.ubSetLocalTimeVisble = setLocalTimeCheck.Checked;
        menuData.menuPart2.ubPowerOnUiVisible = powerOnUiCheck.Checked;

        menuData.menuPart3.ubChannelSetVisible = channelSetCheck.Checked;
        menuData.menuPart3.ubChannelNameVisible = channelNameCheck.Checked;
        menuData.menuPart3.ubTOTVisible = totCheck.Checked;
        menuData.menuPart3.ubPowerLevelVisible = powerLevelCheck.Checked;
        menuData.menuPart3.ubSendFreVisible = sendFreqCheck.Checked;
        menuData.menuPart3.ubRecvFreVisible = recvFreqCheck.Checked;
        menuData.menuPart3.ubTalkAroundVisible = talkAroundCheck.Checked;
        menuData.menuPart3.ubSquelchLevelVisible = squelchLevelCheck.Checked;

        menuData.menuPart4.ubScrambleVisible = scrambleCheck.Checked;
        menuData.menuPart4.ubSubaudioFreVisible = subaudioCheck.Checked;
        menuData.menuPart4.ubColorCodeVisible = colorCodeCheck.Checked;
        menuData.menuPart4.ubRepeatSlotVisible = repeatSlotCheck.Checked;
        menuData.menuPart4.ubTxContactVisible = txContactCheck.Checked;
        menuData.menuPart4.ubRxGroupListVisible = rxGroupListCheck.Checked;
        menuData.menuPart4.ubSignalTransitVisible = signalTransitCheck.Checked;

        menuData.menuPart5.ubDeviceInfoVisible = deviceInfoCheck.Checked;
        menuData.menuPart5.ubBatteryRemainVisible = batteryCheck.Checked;
        menuData.menuPart5.ubLocalIdVisible = localIdCheck.Checked;
        menuData.menuPart5.ubLocalNameVisible = localNameCheck.Checked;
        menuData.menuPart5.ubHwVersionVisible = hwVersionCheck.Checked;
        menuData.menuPart5.ubCpVersionVisible = cpVersionCheck.Checked;
        menuData.menuPart5.ubUiVersionVisible = uiVersionCheck.Checked;
        menuData.menuPart5.ubLocalTimeVisible = localTimeCheck.Checked;
        menuData.menuPart5.ubBluetoothInfoVisible = bluetoothInfoCheck.Checked;
        menuData.ucZoneVisible = Flag(zoneCheck);

        menuData.menuPart6.ubScanVisible = scanCheck.Checked;
        menuData.menuPart6.ubScanSwitchVisible = scanSwitchCheck.Checked;
        menuData.menuPart6.ubScanEditVisible = scanEditCheck.Checked;

        menuData.menuPart7.ubRoamVisible = roamCheck.Checked;
        menuData.menuPart7.ubSiteLockVisible = siteLockCheck.Checked;
        menuData.menuPart7.ubManualSiteRoamVisible = manualRoamCheck.Checked;

        // The accessory, GPS and Bluetooth boxes are saved even when ApplyModelVisibility hid
        // them.
        menuData.ucAccessory = Flag(accessoryCheck);
        menuData.menuPart8.ubGpsVisible = gpsCheck.Checked;
        menuData.menuPart8.ubGpsSwitchVisible = gpsSwitchCheck.Checked;
        menuData.menuPart8.ubGpsLocationVisible = gpsLocationCheck.Checked;
        menuData.menuPart8.ubGpsUploadVisible = gpsUploadCheck.Checked;
        menuData.menuPart21.ubBluetoothVisible = bluetoothCheck.Checked;
        menuData.menuPart21.ubBluetoothModeVisible = bluetoothModeCheck.Checked;
        menuData.menuPart21.ubBluetoothConnectVisible = bluetoothConnectCheck.Checked;

        menuData.ucContactVisible = Flag(contactCheck);
        menuData.ucContactListVisible = Flag(contactListCheck);
        menuData.menuPart11.ubGroupContactVisible = groupContactCheck.Checked;
        menuData.menuPart11.ubNewGroupContactVisible = newGroupContactCheck.Checked;
        // Both "new contact" boxes load from ucContactAddVisible: the one that differs from the
        // record carries the change, and both then show the saved value.
        bool contactAdd = menuData.ucContactAddVisible == 1;
        contactAdd = newContactCheck.Checked != contactAdd ? newContactCheck.Checked : dmrNewContactCheck.Checked;
        // Example: record 1, newContactCheck unchecked, dmrNewContactCheck checked.
        // newContactCheck differs from the record, so 0 is saved and both boxes become unchecked.
        // If newContactCheck still matches the record, the DMR box decides; if both were changed,
        // they agree anyway.
        menuData.ucContactAddVisible = (byte)(contactAdd ? 1 : 0);
        // Setting both boxes to the saved value keeps them in step for the next save, since the
        // comparison above relies on at least one of them matching the record.
        newContactCheck.Checked = dmrNewContactCheck.Checked = contactAdd;
        menuData.ucFrequentContactVisible = Flag(dmrFrequentContactCheck);

        menuData.menuPart12.ubPrivateContactVisible = privateContactCheck.Checked;
        menuData.menuPart12.ubGrpCallContactVisible = groupCallContactCheck.Checked;
        menuData.menuPart12.ubAllContactVisible = allContactCheck.Checked;
        menuData.menuPart12.ubContactViewVisible = contactViewCheck.Checked;
        menuData.menuPart12.ubContactEditVisible = contactEditCheck.Checked;
        menuData.menuPart12.ubContactDeleteVisible = contactDeleteCheck.Checked;

        menuData.menuPart13.ubManualDialVisible = manualDialCheck.Checked;
        menuData.menuPart13.ubPrivateDialVisible = privateDialCheck.Checked;
        menuData.menuPart13.ubGroupDialVisible = groupDialCheck.Checked;

        menuData.menuPart14.ubControlServiceVisible = controlServiceCheck.Checked;
        menuData.menuPart14.ubDeviceCheckVisible = deviceCheckCheck.Checked;
        menuData.menuPart14.ubCallAlertVisible = callAlertCheck.Checked;
        menuData.menuPart14.ubRemoteMonitorVisible = remoteMonitorCheck.Checked;
        menuData.menuPart14.ubRemoteKillVisible = remoteKillCheck.Checked;
        menuData.menuPart14.ubRemoteActivateVisible = remoteActivateCheck.Checked;
        menuData.menuPart14.ubBoardModeVisible = boardModeCheck.Checked;

        menuData.menuPart15.ubSmsVisible = smsCheck.Checked;
        menuData.menuPart15.ubNewSmsVisible = newSmsCheck.Checked;
        menuData.menuPart15.ubPresetSmsVisible = presetSmsCheck.Checked;
        menuData.menuPart15.ubInboxSmsVisible = inboxSmsCheck.Checked;
        menuData.menuPart15.ubOutboxSmsVisible = outboxSmsCheck.Checked;
        menuData.menuPart15.ubDraftsSmsVisible = draftsSmsCheck.Checked;
        menuData.menuPart15.ubSysInfVisible = sysInfoCheck.Checked;

        menuData.menuPart16.ubCallLogVisible = callLogCheck.Checked;
        menuData.menuPart16.ubCallLogOutgoingVisible = callLogOutgoingCheck.Checked;
        menuData.menuPart16.ubCallLogAnsweredVisible = callLogAnsweredCheck.Checked;
        menuData.menuPart16.ubCallLogMissedVisible = callLogMissedCheck.Checked;

        menuData.uc2ToneContactVisible = Flag(twoToneContactCheck);
        menuData.menuPart17.ub2ToneContactListVisible = twoToneContactListCheck.Checked;
        menuData.uc5ToneContactVisible = Flag(fiveToneContactCheck);
        menuData.menuPart18.ub5ToneContactListVisible = fiveToneContactListCheck.Checked;
        menuData.menuPart18.ub5ToneCallVisible = fiveToneCallCheck.Checked;
        menuData.menuPart18.ub5ToneRemoteStunVisible = fiveToneStunCheck.Checked;
        menuData.menuPart18.ub5ToneRemoteKillVisible = fiveToneKillCheck.Checked;
        menuData.menuPart18.ub5ToneActivateVisible = fiveToneActivateCheck.Checked;
        menuData.menuPart18.ub5ToneMonitorVisible = fiveToneMonitorCheck.Checked;
        menuData.menuPart18.ub5ToneCallAlertVisible = fiveToneCallAlertCheck.Checked;

        menuData.ubEncryptVisible = Flag(encryptCheck);
        menuData.menuPart19.ubEncryptSwitchVisible = encryptSwitchCheck.Checked;
        menuData.menuPart19.ubEncryptNewVisible = encryptNewCheck.Checked;
        menuData.menuPart19.ubEncryptKeyListVisible = encryptKeyListCheck.Checked;

        menuData.menuPart20.ubPhoneBookVisible = phoneBookCheck.Checked;
        menuData.menuPart20.ubAllPhoneContactVisible = allPhoneContactCheck.Checked;
        menuData.menuPart20.ubCheckContactVisible = checkPhoneContactCheck.Checked;
        menuData.menuPart20.ubEditContactVisible = editPhoneContactCheck.Checked;
        menuData.menuPart20.ubNewContactVisible = newPhoneContactCheck.Checked;
        menuData.menuPart20.ubDeletContactVisible = deletePhoneContactCheck.Checked;
        menuData.menuPart20.ubCallNumVisible = callNumberCheck.Checked;
        // Cleared last, after the new-contact boxes are rewritten above, so any change handler
        // those assignments trigger cannot leave the flag set.
        isChanged = false;
    }

    static byte Flag(CheckBox box)
    {
        // The inverse of the == 1 tests in LoadMenu: checked gives 1 and unchecked gives 0, so a
        // stored value other than 0 or 1 does not survive a load followed by a save.
        return (byte)(box.Checked ? 1 : 0);
    }
}
