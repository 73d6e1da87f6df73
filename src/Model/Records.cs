/*
 * Plain records of the radio's settings. AppContext keeps one menu, telemetry, general-set and
 * device-info record, and lists of contacts and preset SMS. The menu panel reads and writes
 * DBT_MENU, and the telemetry grid gets DBT_TELEMETRY. Text lives in fixed-length byte arrays.
 * ResourceStrings and SmsTextFormatter read each one up to its first null character, and
 * ToUnicodeField writes one by cutting the text to the field and padding it with nulls. A newly
 * built record already holds its arrays and sub-records, so no field starts out null.
 */
namespace DM037_V2.Model
{
    /// <summary>
    /// Which entries the radio's menu shows. A byte flag is on when it is 1.
    /// </summary>
    public class DBT_MENU
    {
        /// <summary>
        /// The menu panel's holdTimeInput box shows this value, and validation writes it back: the
        /// sample loads 12, and setting 20 puts 20 in the record.
        /// </summary>
        public ushort usMenuHoldTime;
        /// <summary>
        /// These flags are read as on only when they hold exactly 1. A loaded ucContactVisible of 2
        /// leaves the contact box unchecked, and validation writes 1 or 0 back.
        /// </summary>
        public byte ucSettingVisible, ucZoneVisible, ucAccessory, ucContactVisible, ucContactListVisible, ucContactAddVisible,
            ucFrequentContactVisible, uc2ToneContactVisible, uc5ToneContactVisible, ubEncryptVisible;
        /// <summary>
        /// Each part groups the entries under one menu branch as true/false flags; the record
        /// creates every part so the panel can read them at once.
        /// </summary>
        public DBT_MENU_PART1 menuPart1 = new DBT_MENU_PART1();
        public DBT_MENU_PART2 menuPart2 = new DBT_MENU_PART2();
        public DBT_MENU_PART3 menuPart3 = new DBT_MENU_PART3();
        public DBT_MENU_PART4 menuPart4 = new DBT_MENU_PART4();
        public DBT_MENU_PART5 menuPart5 = new DBT_MENU_PART5();
        public DBT_MENU_PART6 menuPart6 = new DBT_MENU_PART6();
        public DBT_MENU_PART7 menuPart7 = new DBT_MENU_PART7();
        public DBT_MENU_PART8 menuPart8 = new DBT_MENU_PART8();
        public DBT_MENU_PART11 menuPart11 = new DBT_MENU_PART11();
        public DBT_MENU_PART12 menuPart12 = new DBT_MENU_PART12();
        public DBT_MENU_PART13 menuPart13 = new DBT_MENU_PART13();
        public DBT_MENU_PART14 menuPart14 = new DBT_MENU_PART14();
        public DBT_MENU_PART15 menuPart15 = new DBT_MENU_PART15();
        public DBT_MENU_PART16 menuPart16 = new DBT_MENU_PART16();
        public DBT_MENU_PART17 menuPart17 = new DBT_MENU_PART17();
        public DBT_MENU_PART18 menuPart18 = new DBT_MENU_PART18();
        public DBT_MENU_PART19 menuPart19 = new DBT_MENU_PART19();
        public DBT_MENU_PART20 menuPart20 = new DBT_MENU_PART20();
        public DBT_MENU_PART21 menuPart21 = new DBT_MENU_PART21();
    }

    public class DBT_MENU_PART1
    {
        /// <summary>
        /// Under ucSettingVisible: clearing the settings box disables these boxes, for example
        /// deviceSetCheck and ledCheck.
        /// </summary>
        public bool ubDeviceSetVisible, ubLanguageSetVisible, ubLedVisible, ubBackLightVisible, ubToneAlertVisible,
            ubKeypadLockVisible, ubVoxLevelVisible, ubBackToBackVisible;
    }

    public class DBT_MENU_PART2
    {
        /// <summary>
        /// ubPowerOnPwdVisible alone does not check its box: while ucPowerOnPwd starts with a zero
        /// byte, the panel shows it unchecked and disabled.
        /// </summary>
        public bool ubVoiceSetVisible, ubUpendVisible, ubCovertVisible, ubWorkAloneVisible, ubPowerOnPwdVisible,
            ubSetLocalTimeVisble, ubPowerOnUiVisible;
    }

    public class DBT_MENU_PART3
    {
        public bool ubChannelSetVisible, ubChannelNameVisible, ubTOTVisible, ubPowerLevelVisible, ubSendFreVisible,
            ubRecvFreVisible, ubTalkAroundVisible, ubSquelchLevelVisible;
    }

    public class DBT_MENU_PART4
    {
        public bool ubScrambleVisible, ubSubaudioFreVisible, ubColorCodeVisible, ubRepeatSlotVisible, ubTxContactVisible,
            ubRxGroupListVisible, ubSignalTransitVisible;
    }

    public class DBT_MENU_PART5
    {
        public bool ubDeviceInfoVisible, ubBatteryRemainVisible, ubLocalIdVisible, ubLocalNameVisible, ubHwVersionVisible,
            ubCpVersionVisible, ubUiVersionVisible, ubLocalTimeVisible, ubBluetoothInfoVisible;
    }

    public class DBT_MENU_PART6
    {
        /// <summary>
        /// ubScanVisible is the parent: unchecking the scan box disables the switch and edit boxes
        /// below it.
        /// </summary>
        public bool ubScanVisible, ubScanSwitchVisible, ubScanEditVisible;
    }

    public class DBT_MENU_PART7
    {
        public bool ubRoamVisible, ubSiteLockVisible, ubManualSiteRoamVisible;
    }

    public class DBT_MENU_PART8
    {
        /// <summary>
        /// These boxes show only when HasGps holds, which needs a model with option functions and
        /// an option that holds GPS, for example code 1 read as bits.
        /// </summary>
        public bool ubGpsVisible, ubGpsSwitchVisible, ubGpsLocationVisible, ubGpsUploadVisible;
    }

    public class DBT_MENU_PART11
    {
        public bool ubGroupContactVisible, ubNewGroupContactVisible;
    }

    public class DBT_MENU_PART12
    {
        public bool ubPrivateContactVisible, ubGrpCallContactVisible, ubAllContactVisible, ubContactViewVisible,
            ubContactEditVisible, ubContactDeleteVisible;
    }

    public class DBT_MENU_PART13
    {
        public bool ubManualDialVisible, ubPrivateDialVisible, ubGroupDialVisible;
    }

    public class DBT_MENU_PART14
    {
        public bool ubControlServiceVisible, ubDeviceCheckVisible, ubCallAlertVisible, ubRemoteMonitorVisible,
            ubRemoteKillVisible, ubRemoteActivateVisible, ubBoardModeVisible;
    }

    public class DBT_MENU_PART15
    {
        public bool ubSmsVisible, ubNewSmsVisible, ubPresetSmsVisible, ubInboxSmsVisible, ubOutboxSmsVisible,
            ubDraftsSmsVisible, ubSysInfVisible;
    }

    public class DBT_MENU_PART16
    {
        public bool ubCallLogVisible, ubCallLogOutgoingVisible, ubCallLogAnsweredVisible, ubCallLogMissedVisible;
    }

    public class DBT_MENU_PART17
    {
        public bool ub2ToneContactListVisible;
    }

    public class DBT_MENU_PART18
    {
        public bool ub5ToneContactListVisible, ub5ToneCallVisible, ub5ToneRemoteStunVisible, ub5ToneRemoteKillVisible,
            ub5ToneActivateVisible, ub5ToneMonitorVisible, ub5ToneCallAlertVisible;
    }

    public class DBT_MENU_PART19
    {
        public bool ubEncryptSwitchVisible, ubEncryptNewVisible, ubEncryptKeyListVisible;
    }

    public class DBT_MENU_PART20
    {
        public bool ubPhoneBookVisible, ubAllPhoneContactVisible, ubCheckContactVisible, ubEditContactVisible,
            ubNewContactVisible, ubDeletContactVisible, ubCallNumVisible;
    }

    public class DBT_MENU_PART21
    {
        /// <summary>
        /// These boxes follow HasBluetooth: the model's Bluetooth menu flag and, on a model with
        /// option functions, an option that holds Bluetooth.
        /// </summary>
        public bool ubBluetoothVisible, ubBluetoothModeVisible, ubBluetoothConnectVisible;
    }

    /// <summary>
    /// The nine telemetry slots. A new record holds features 1 to 9 with no action (255).
    /// </summary>
    public class DBT_TELEMETRY
    {
        /// <summary>
        /// The length is fixed at nine, and the constructor fills every slot, so no slot is null.
        /// </summary>
        public DBT_TELEMETRY_ELEMENT[] Telemetrys = new DBT_TELEMETRY_ELEMENT[9];

        public DBT_TELEMETRY()
        {
            for (int i = 0; i < Telemetrys.Length; i++)
            {
                Telemetrys[i] = new DBT_TELEMETRY_ELEMENT();
                // Slot i gets feature i + 1, so slot 0 holds feature 1 and slot 8 holds feature 9.
                Telemetrys[i].ucFeature = (byte)(i + 1);
            }
        }
    }

    /// <summary>
    /// One telemetry slot. The note is 16 characters in a 34-byte UTF-16 field; call, target and
    /// quick text start at the values that action 255 gives them.
    /// </summary>
    public class DBT_TELEMETRY_ELEMENT
    {
        public byte ucFeature;
        /// <summary>
        /// 255 marks a slot with no action.
        /// </summary>
        public byte ucAction = 255;
        /// <summary>
        /// A note that fills all 34 bytes has no null character, so FilterText reads it as 17
        /// characters.
        /// </summary>
        public byte[] strDescription = new byte[34];
        public ushort usPulseTime;
        /// <summary>
        /// 65535 is the ushort's largest value.
        /// </summary>
        public ushort usDigitalCall = 65535;
        public byte ucTargetVio = 255;
        public byte ucQuickText = 255;
        public byte[] ucReserve = new byte[2];
    }

    public class DBT_DCONTACT
    {
        /// <summary>
        /// Contact lists put a 65535 entry first and leave out a stored contact whose id is 65535.
        /// </summary>
        public ushort usContactId;
        /// <summary>
        /// The top byte carries a build version, as ContactCallerTracker reads it. For 0x03000102
        /// that byte is 3, and the contact lists leave that contact out.
        /// </summary>
        public uint ulCallerId;
        /// <summary>
        /// 32 bytes hold 16 UTF-16 characters; FilterText reads up to the first null.
        /// </summary>
        public byte[] strName = new byte[32];
    }

    public class DBT_PRESET_SMS
    {
        /// <summary>
        /// Lists of preset SMS leave out an entry whose id is 255.
        /// </summary>
        public byte ucSmsId;
        /// <summary>
        /// 256 bytes hold 128 UTF-16 characters, and SmsTextFormatter reads up to the first null.
        /// </summary>
        public byte[] strContent = new byte[256];
    }

    public class DBT_DEVICE_INFO
    {
        public byte HightVer;
    }

    /// <summary>
    /// General settings. The power-on password is ASCII digits; a zero first byte means none is set.
    /// </summary>
    public class DBT_GENERAL_SET
    {
        /// <summary>
        /// "1234" fills the first four bytes and leaves four zero bytes, so GetPasswordText gives
        /// "1234".
        /// </summary>
        public byte[] ucPowerOnPwd = new byte[8];
    }
}
