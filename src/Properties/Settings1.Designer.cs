namespace QuaroTro.Properties
{
    /// <summary>
    /// The program's settings, saved per user. UpdateRequired makes the first start of a new
    /// version carry the old version's values over (Upgrade).
    /// </summary>
    [global::System.Configuration.SettingsProvider(typeof(global::System.Configuration.LocalFileSettingsProvider))]
    internal sealed partial class Settings1 : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings1 defaultInstance = ((Settings1)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings1())));

        public static Settings1 Default
        {
            get { return defaultInstance; }
        }

        public Settings1()
        {
            // Mono's settings file provider writes a setting that still holds its default as an
            // empty value, which reads back as "" or fails; each value is set before saving so
            // that it is written as it is.
            SettingsSaving += (sender, e) =>
            {
                foreach (global::System.Configuration.SettingsPropertyValue value in PropertyValues)
                    value.PropertyValue = value.PropertyValue;
            };
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"")]
        public string AltScannerName
        {
            get { return ((string)(this["AltScannerName"])); }
            set { this["AltScannerName"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"")]
        public string AltScannerNameWin10
        {
            get { return ((string)(this["AltScannerNameWin10"])); }
            set { this["AltScannerNameWin10"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"")]
        public string AltScannerVID
        {
            get { return ((string)(this["AltScannerVID"])); }
            set { this["AltScannerVID"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"<?xml version=""1.0"" encoding=""utf-16""?>
<ArrayOfString xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"">
  <string>--------------------</string>
  <string>  PRINTER IS ONLINE</string>
  <string>    RIBBON STATUS</string>
  <string> %PR% PRINTS REMAIN</string>
</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection AutoloaderIdleString
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["AutoloaderIdleString"])); }
            set { this["AutoloaderIdleString"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@";")]
        public char BarcodeInDelimiter
        {
            get { return ((char)(this["BarcodeInDelimiter"])); }
            set { this["BarcodeInDelimiter"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0")]
        public int BlackRibbonOverage
        {
            get { return ((int)(this["BlackRibbonOverage"])); }
            set { this["BlackRibbonOverage"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"3")]
        public int BoneMarrowCassetteType
        {
            get { return ((int)(this["BoneMarrowCassetteType"])); }
            set { this["BoneMarrowCassetteType"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"False")]
        public bool BRIROLORMode
        {
            get { return ((bool)(this["BRIROLORMode"])); }
            set { this["BRIROLORMode"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0")]
        public int CassetteBlackRibbonOverage
        {
            get { return ((int)(this["CassetteBlackRibbonOverage"])); }
            set { this["CassetteBlackRibbonOverage"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0")]
        public int CassetteColorRibbonOverage
        {
            get { return ((int)(this["CassetteColorRibbonOverage"])); }
            set { this["CassetteColorRibbonOverage"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"1000")]
        public uint CassetteHeadCleanCounter
        {
            get { return ((uint)(this["CassetteHeadCleanCounter"])); }
            set { this["CassetteHeadCleanCounter"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"^")]
        public string CassetteIdentifierEndChar
        {
            get { return ((string)(this["CassetteIdentifierEndChar"])); }
            set { this["CassetteIdentifierEndChar"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"^")]
        public string CassetteIdentifierStartChar
        {
            get { return ((string)(this["CassetteIdentifierStartChar"])); }
            set { this["CassetteIdentifierStartChar"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"CassetteTemplates")]
        public string CassetteTemplateDirectory
        {
            get { return ((string)(this["CassetteTemplateDirectory"])); }
            set { this["CassetteTemplateDirectory"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"False")]
        public bool CassetteTypesConfigured
        {
            get { return ((bool)(this["CassetteTypesConfigured"])); }
            set { this["CassetteTypesConfigured"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"5")]
        public int checkForUpdateEveryXLaunches
        {
            get { return ((int)(this["checkForUpdateEveryXLaunches"])); }
            set { this["checkForUpdateEveryXLaunches"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"")]
        public string ClientName
        {
            get { return ((string)(this["ClientName"])); }
            set { this["ClientName"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"False")]
        public bool ClientOnlyMode
        {
            get { return ((bool)(this["ClientOnlyMode"])); }
            set { this["ClientOnlyMode"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"")]
        public string ClientServerWatchFolderPath
        {
            get { return ((string)(this["ClientServerWatchFolderPath"])); }
            set { this["ClientServerWatchFolderPath"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"250")]
        public int CMYKRibbonCapacity
        {
            get { return ((int)(this["CMYKRibbonCapacity"])); }
            set { this["CMYKRibbonCapacity"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0")]
        public int ColorRibbonOverage
        {
            get { return ((int)(this["ColorRibbonOverage"])); }
            set { this["ColorRibbonOverage"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@")")]
        public string CopiesIdentifierEndChar
        {
            get { return ((string)(this["CopiesIdentifierEndChar"])); }
            set { this["CopiesIdentifierEndChar"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"(")]
        public string CopiesIdentifierStartChar
        {
            get { return ((string)(this["CopiesIdentifierStartChar"])); }
            set { this["CopiesIdentifierStartChar"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"2")]
        public int CytologyCassetteType
        {
            get { return ((int)(this["CytologyCassetteType"])); }
            set { this["CytologyCassetteType"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"False")]
        public bool DisableLogoButton
        {
            get { return ((bool)(this["DisableLogoButton"])); }
            set { this["DisableLogoButton"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"False")]
        public bool FullScreen
        {
            get { return ((bool)(this["FullScreen"])); }
            set { this["FullScreen"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"")]
        public string Hopper1Description
        {
            get { return ((string)(this["Hopper1Description"])); }
            set { this["Hopper1Description"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"1")]
        public int Hopper1Type
        {
            get { return ((int)(this["Hopper1Type"])); }
            set { this["Hopper1Type"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"")]
        public string Hopper2Description
        {
            get { return ((string)(this["Hopper2Description"])); }
            set { this["Hopper2Description"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"2")]
        public int Hopper2Type
        {
            get { return ((int)(this["Hopper2Type"])); }
            set { this["Hopper2Type"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"")]
        public string Hopper3Description
        {
            get { return ((string)(this["Hopper3Description"])); }
            set { this["Hopper3Description"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"3")]
        public int Hopper3Type
        {
            get { return ((int)(this["Hopper3Type"])); }
            set { this["Hopper3Type"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"")]
        public string Hopper4Description
        {
            get { return ((string)(this["Hopper4Description"])); }
            set { this["Hopper4Description"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"4")]
        public int Hopper4Type
        {
            get { return ((int)(this["Hopper4Type"])); }
            set { this["Hopper4Type"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"1000")]
        public int KRibbonCapacity
        {
            get { return ((int)(this["KRibbonCapacity"])); }
            set { this["KRibbonCapacity"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"")]
        public string LabelPrinter
        {
            get { return ((string)(this["LabelPrinter"])); }
            set { this["LabelPrinter"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"False")]
        public bool LabelPrintMode
        {
            get { return ((bool)(this["LabelPrintMode"])); }
            set { this["LabelPrintMode"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0")]
        public int Language
        {
            get { return ((int)(this["Language"])); }
            set { this["Language"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0")]
        public int LastPrinterAddedUSBSerial
        {
            get { return ((int)(this["LastPrinterAddedUSBSerial"])); }
            set { this["LastPrinterAddedUSBSerial"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"")]
        public string LastPrinterUsed
        {
            get { return ((string)(this["LastPrinterUsed"])); }
            set { this["LastPrinterUsed"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0")]
        public int LastReprintJobID
        {
            get { return ((int)(this["LastReprintJobID"])); }
            set { this["LastReprintJobID"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0")]
        public int LastScannerJobID
        {
            get { return ((int)(this["LastScannerJobID"])); }
            set { this["LastScannerJobID"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"")]
        public string LastTemplateSelected
        {
            get { return ((string)(this["LastTemplateSelected"])); }
            set { this["LastTemplateSelected"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"https://www.torlafen.com/quarotro/pe")]
        public string LearnMorePESite
        {
            get { return ((string)(this["LearnMorePESite"])); }
            set { this["LearnMorePESite"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"")]
        public string LogFile
        {
            get { return ((string)(this["LogFile"])); }
            set { this["LogFile"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"12, 4")]
        public global::System.Drawing.Point LogoLocation
        {
            get { return ((global::System.Drawing.Point)(this["LogoLocation"])); }
            set { this["LogoLocation"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"150, 55")]
        public global::System.Drawing.Size LogoSize
        {
            get { return ((global::System.Drawing.Size)(this["LogoSize"])); }
            set { this["LogoSize"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"<?xml version=""1.0"" encoding=""utf-16""?>
<ArrayOfString xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"">
  <string>Date</string>
  <string>Time</string>
  <string>Template Info</string>
  <string>Output Barcode</string>
</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection LogString
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["LogString"])); }
            set { this["LogString"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"5")]
        public int MaxArchiveLogFiles
        {
            get { return ((int)(this["MaxArchiveLogFiles"])); }
            set { this["MaxArchiveLogFiles"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"False")]
        public bool MoveAllLISJobsToPending
        {
            get { return ((bool)(this["MoveAllLISJobsToPending"])); }
            set { this["MoveAllLISJobsToPending"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"False")]
        public bool MoveAllScannedJobsToPending
        {
            get { return ((bool)(this["MoveAllScannedJobsToPending"])); }
            set { this["MoveAllScannedJobsToPending"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"False")]
        public bool NetworkMode
        {
            get { return ((bool)(this["NetworkMode"])); }
            set { this["NetworkMode"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0, 114, 198")]
        public global::System.Drawing.Color OEMBackgroundColor
        {
            get { return ((global::System.Drawing.Color)(this["OEMBackgroundColor"])); }
            set { this["OEMBackgroundColor"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0, 90, 160")]
        public global::System.Drawing.Color OEMBtnDefaultBorderEnd
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnDefaultBorderEnd"])); }
            set { this["OEMBtnDefaultBorderEnd"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0, 90, 160")]
        public global::System.Drawing.Color OEMBtnDefaultBorderStart
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnDefaultBorderStart"])); }
            set { this["OEMBtnDefaultBorderStart"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0, 100, 180")]
        public global::System.Drawing.Color OEMBtnDefaultBottomBGEnd
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnDefaultBottomBGEnd"])); }
            set { this["OEMBtnDefaultBottomBGEnd"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0, 100, 180")]
        public global::System.Drawing.Color OEMBtnDefaultBottomBGStart
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnDefaultBottomBGStart"])); }
            set { this["OEMBtnDefaultBottomBGStart"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"Transparent")]
        public global::System.Drawing.Color OEMBtnDefaultBottomHighlightEnd
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnDefaultBottomHighlightEnd"])); }
            set { this["OEMBtnDefaultBottomHighlightEnd"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"Transparent")]
        public global::System.Drawing.Color OEMBtnDefaultBottomHighlightStart
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnDefaultBottomHighlightStart"])); }
            set { this["OEMBtnDefaultBottomHighlightStart"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"White")]
        public global::System.Drawing.Color OEMBtnDefaultText
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnDefaultText"])); }
            set { this["OEMBtnDefaultText"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0, 114, 198")]
        public global::System.Drawing.Color OEMBtnDefaultTopBGEnd
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnDefaultTopBGEnd"])); }
            set { this["OEMBtnDefaultTopBGEnd"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0, 114, 198")]
        public global::System.Drawing.Color OEMBtnDefaultTopBGStart
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnDefaultTopBGStart"])); }
            set { this["OEMBtnDefaultTopBGStart"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0, 114, 198")]
        public global::System.Drawing.Color OEMBtnMouseOverBorderEnd
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnMouseOverBorderEnd"])); }
            set { this["OEMBtnMouseOverBorderEnd"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0, 114, 198")]
        public global::System.Drawing.Color OEMBtnMouseOverBorderStart
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnMouseOverBorderStart"])); }
            set { this["OEMBtnMouseOverBorderStart"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"20, 130, 214")]
        public global::System.Drawing.Color OEMBtnMouseOverBottomBGEnd
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnMouseOverBottomBGEnd"])); }
            set { this["OEMBtnMouseOverBottomBGEnd"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"20, 130, 214")]
        public global::System.Drawing.Color OEMBtnMouseOverBottomBGStart
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnMouseOverBottomBGStart"])); }
            set { this["OEMBtnMouseOverBottomBGStart"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"Transparent")]
        public global::System.Drawing.Color OEMBtnMouseOverBottomHighlightEnd
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnMouseOverBottomHighlightEnd"])); }
            set { this["OEMBtnMouseOverBottomHighlightEnd"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"Transparent")]
        public global::System.Drawing.Color OEMBtnMouseOverBottomHighlightStart
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnMouseOverBottomHighlightStart"])); }
            set { this["OEMBtnMouseOverBottomHighlightStart"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"White")]
        public global::System.Drawing.Color OEMBtnMouseOverText
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnMouseOverText"])); }
            set { this["OEMBtnMouseOverText"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"30, 144, 228")]
        public global::System.Drawing.Color OEMBtnMouseOverTopBGEnd
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnMouseOverTopBGEnd"])); }
            set { this["OEMBtnMouseOverTopBGEnd"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"30, 144, 228")]
        public global::System.Drawing.Color OEMBtnMouseOverTopBGStart
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnMouseOverTopBGStart"])); }
            set { this["OEMBtnMouseOverTopBGStart"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0, 70, 130")]
        public global::System.Drawing.Color OEMBtnPressedBorderEnd
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnPressedBorderEnd"])); }
            set { this["OEMBtnPressedBorderEnd"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0, 70, 130")]
        public global::System.Drawing.Color OEMBtnPressedBorderStart
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnPressedBorderStart"])); }
            set { this["OEMBtnPressedBorderStart"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0, 80, 145")]
        public global::System.Drawing.Color OEMBtnPressedBottomBGEnd
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnPressedBottomBGEnd"])); }
            set { this["OEMBtnPressedBottomBGEnd"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0, 80, 145")]
        public global::System.Drawing.Color OEMBtnPressedBottomBGStart
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnPressedBottomBGStart"])); }
            set { this["OEMBtnPressedBottomBGStart"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"Transparent")]
        public global::System.Drawing.Color OEMBtnPressedBottomHighlightEnd
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnPressedBottomHighlightEnd"])); }
            set { this["OEMBtnPressedBottomHighlightEnd"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"Transparent")]
        public global::System.Drawing.Color OEMBtnPressedBottomHighlightStart
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnPressedBottomHighlightStart"])); }
            set { this["OEMBtnPressedBottomHighlightStart"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"White")]
        public global::System.Drawing.Color OEMBtnPressedText
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnPressedText"])); }
            set { this["OEMBtnPressedText"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0, 90, 160")]
        public global::System.Drawing.Color OEMBtnPressedTopBGEnd
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnPressedTopBGEnd"])); }
            set { this["OEMBtnPressedTopBGEnd"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0, 90, 160")]
        public global::System.Drawing.Color OEMBtnPressedTopBGStart
        {
            get { return ((global::System.Drawing.Color)(this["OEMBtnPressedTopBGStart"])); }
            set { this["OEMBtnPressedTopBGStart"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"White")]
        public global::System.Drawing.Color OEMDataPanelBottom
        {
            get { return ((global::System.Drawing.Color)(this["OEMDataPanelBottom"])); }
            set { this["OEMDataPanelBottom"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"64, 64, 64")]
        public global::System.Drawing.Color OEMDataPanelText
        {
            get { return ((global::System.Drawing.Color)(this["OEMDataPanelText"])); }
            set { this["OEMDataPanelText"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"White")]
        public global::System.Drawing.Color OEMDataPanelTop
        {
            get { return ((global::System.Drawing.Color)(this["OEMDataPanelTop"])); }
            set { this["OEMDataPanelTop"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"QuaroTro slide and cassette printing software")]
        public string OEMInfo
        {
            get { return ((string)(this["OEMInfo"])); }
            set { this["OEMInfo"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"QuaroTro")]
        public string OEMProductName
        {
            get { return ((string)(this["OEMProductName"])); }
            set { this["OEMProductName"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"QuaroTro PE")]
        public string OEMProProductName
        {
            get { return ((string)(this["OEMProProductName"])); }
            set { this["OEMProProductName"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"White")]
        public global::System.Drawing.Color OEMStatusText
        {
            get { return ((global::System.Drawing.Color)(this["OEMStatusText"])); }
            set { this["OEMStatusText"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"https://www.torlafen.com")]
        public string OEMWebSiteInfo
        {
            get { return ((string)(this["OEMWebSiteInfo"])); }
            set { this["OEMWebSiteInfo"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"https://www.torlafen.com/support")]
        public string OEMWebSiteSupport
        {
            get { return ((string)(this["OEMWebSiteSupport"])); }
            set { this["OEMWebSiteSupport"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"")]
        public string PluginDefaultTemplate
        {
            get { return ((string)(this["PluginDefaultTemplate"])); }
            set { this["PluginDefaultTemplate"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"")]
        public string PluginDefaultTemplateCassette
        {
            get { return ((string)(this["PluginDefaultTemplateCassette"])); }
            set { this["PluginDefaultTemplateCassette"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"")]
        public string Printer
        {
            get { return ((string)(this["Printer"])); }
            set { this["Printer"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0")]
        public int PrintMode
        {
            get { return ((int)(this["PrintMode"])); }
            set { this["PrintMode"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"https://www.torlafen.com/quarotro/register")]
        public string RegistrationLink
        {
            get { return ((string)(this["RegistrationLink"])); }
            set { this["RegistrationLink"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"False")]
        public bool RequireLogin
        {
            get { return ((bool)(this["RequireLogin"])); }
            set { this["RequireLogin"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"")]
        public string ScannerDefaultTemplate
        {
            get { return ((string)(this["ScannerDefaultTemplate"])); }
            set { this["ScannerDefaultTemplate"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"")]
        public string ScannerDefaultTemplateCassette
        {
            get { return ((string)(this["ScannerDefaultTemplateCassette"])); }
            set { this["ScannerDefaultTemplateCassette"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"False")]
        public bool ServerOnlyMode
        {
            get { return ((bool)(this["ServerOnlyMode"])); }
            set { this["ServerOnlyMode"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"True")]
        public bool ShowCassetteAutoloaderRegistration
        {
            get { return ((bool)(this["ShowCassetteAutoloaderRegistration"])); }
            set { this["ShowCassetteAutoloaderRegistration"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"True")]
        public bool ShowCassetteOutputFull
        {
            get { return ((bool)(this["ShowCassetteOutputFull"])); }
            set { this["ShowCassetteOutputFull"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"True")]
        public bool ShowCassettePaperOut
        {
            get { return ((bool)(this["ShowCassettePaperOut"])); }
            set { this["ShowCassettePaperOut"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"True")]
        public bool ShowCassetteRegistration
        {
            get { return ((bool)(this["ShowCassetteRegistration"])); }
            set { this["ShowCassetteRegistration"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"True")]
        public bool ShowRegistration
        {
            get { return ((bool)(this["ShowRegistration"])); }
            set { this["ShowRegistration"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"True")]
        public bool ShowSlideLevel
        {
            get { return ((bool)(this["ShowSlideLevel"])); }
            set { this["ShowSlideLevel"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"20")]
        public int ShowSlideRefillAt
        {
            get { return ((int)(this["ShowSlideRefillAt"])); }
            set { this["ShowSlideRefillAt"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0")]
        public int SlideOverage
        {
            get { return ((int)(this["SlideOverage"])); }
            set { this["SlideOverage"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"SlideTemplates")]
        public string SlideTemplateDirectory
        {
            get { return ((string)(this["SlideTemplateDirectory"])); }
            set { this["SlideTemplateDirectory"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"False")]
        public bool SoltelioMode
        {
            get { return ((bool)(this["SoltelioMode"])); }
            set { this["SoltelioMode"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"1000")]
        public int StatusLoopTimeout
        {
            get { return ((int)(this["StatusLoopTimeout"])); }
            set { this["StatusLoopTimeout"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"1")]
        public int SurgicalCassetteType
        {
            get { return ((int)(this["SurgicalCassetteType"])); }
            set { this["SurgicalCassetteType"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@";")]
        public char TemplateDelimiter
        {
            get { return ((char)(this["TemplateDelimiter"])); }
            set { this["TemplateDelimiter"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"")]
        public string TemplateDirectory
        {
            get { return ((string)(this["TemplateDirectory"])); }
            set { this["TemplateDirectory"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"qtp")]
        public string TemplateExtension
        {
            get { return ((string)(this["TemplateExtension"])); }
            set { this["TemplateExtension"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"]")]
        public string TemplateIdentifierEndChar
        {
            get { return ((string)(this["TemplateIdentifierEndChar"])); }
            set { this["TemplateIdentifierEndChar"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"[")]
        public string TemplateIdentifierStartChar
        {
            get { return ((string)(this["TemplateIdentifierStartChar"])); }
            set { this["TemplateIdentifierStartChar"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"3")]
        public int TimeoutNetworkRetry
        {
            get { return ((int)(this["TimeoutNetworkRetry"])); }
            set { this["TimeoutNetworkRetry"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"5")]
        public int TimeoutNoStatusDisplay
        {
            get { return ((int)(this["TimeoutNoStatusDisplay"])); }
            set { this["TimeoutNoStatusDisplay"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"0")]
        public int timesSinceLastUpdateCheck
        {
            get { return ((int)(this["timesSinceLastUpdateCheck"])); }
            set { this["timesSinceLastUpdateCheck"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"https://www.torlafen.com/quarotro/updates")]
        public string UpdateLocation
        {
            get { return ((string)(this["UpdateLocation"])); }
            set { this["UpdateLocation"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"True")]
        public bool UpdateRequired
        {
            get { return ((bool)(this["UpdateRequired"])); }
            set { this["UpdateRequired"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"False")]
        public bool UseAlternateScanner
        {
            get { return ((bool)(this["UseAlternateScanner"])); }
            set { this["UseAlternateScanner"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue(@"False")]
        public bool UseScanner
        {
            get { return ((bool)(this["UseScanner"])); }
            set { this["UseScanner"] = value; }
        }
    }
}
