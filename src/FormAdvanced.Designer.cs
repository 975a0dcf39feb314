namespace QuaroTro
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Printing;
    using System.Windows.Forms;

    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;

    public sealed partial class FormAdvanced : Office2007Form
    {
        private LabelX labelXHorzOffset;
        private LabelX labelXVertOffset;
        private TextBoxX textBoxXHorzOffset;
        private TextBoxX textBoxXVertOffset;
        private TextBoxX textBoxXHeadResitance;
        private LabelX labelXHeadResistance;
        private PanelEx panelEx2;
        private ExpandablePanel expandablePanelSWSettings;
        private CheckBoxX checkBoxXRequireLogin;
        private ExpandablePanel expandablePanelPrinterInfo;
        private ExpandablePanel expandablePanelTemplates;
        private LabelX labelXPrintOffsets;
        private ButtonX buttonXSetVertOffset;
        private ButtonX buttonXSetHorzOffset;
        private LabelX labelXCurrentSlidetype;
        private DevComponents.Editors.IntegerInput integerInputCurrentSlideType;
        private LabelX labelXBlackPrintHeat;
        private DevComponents.Editors.IntegerInput integerInputBlackPrintHeat;
        private LabelX labelXColorPrintHeat;
        private DevComponents.Editors.IntegerInput integerInputColorPrintHeat;
        private ButtonX buttonXSetSlideType;
        private ButtonX buttonXSetBlackHeat;
        private ButtonX buttonXSetColorHeat;
        private ButtonX buttonXLearnMore;
        private LabelX labelXLicenseInfoTitle;
        private LabelX labelXVersion;
        private ButtonX buttonXCheckForUpdates;
        private LabelX labelXVersionTitle;
        private ButtonX buttonXLogFile;
        private ExpandablePanel expandablePanelLogging;
        private LabelX labelXLoggedFields;
        private ButtonX buttonXDown;
        private ButtonX buttonXUp;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewExLoggedFields;
        private LabelX labelXAvailFields;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewExAvaliableFields;
        private PanelEx panelEx1;
        private TextBoxX textBoxXLogFile;
        private ButtonX buttonXClose;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExLanguage;
        private LabelX labelX1;
        private ButtonX buttonXAdd;
        private ButtonX buttonXRemove;
        private ButtonX buttonXRefreshInfo;
        private LabelX labelXStatus;
        private LabelX labelXPrinterInfo;
        private ExpandablePanel expandablePanelSoftwareInfo;
        private CheckBoxX checkBoxXClientOnlyMode;
        private ExpandablePanel expandablePanelAdvSettings;
        private ButtonX buttonXRecoverDeletedTemplates;
        private ButtonX buttonXRemoveTemplates;
        private ButtonX buttonXAddTemplate;
        private LabelX labelXCurrentTemplates;
        private ItemPanel itemPanel1;
        private ButtonX buttonXHopperDialog;
        private LabelX labelXCassetteSettings;
        private LabelX labelXSoftwareSettings;
        private CheckBoxX checkBoxXFullScreen;
        private ButtonX buttonXClearLISDefault;
        private ButtonX buttonXLISDefault;
        private ExpandablePanel expandablePanelNetworkMode;
        private CheckBoxX checkBoxXNetworkMode;
        private CheckBoxX checkBoxXServerOnlyMode;
        private ButtonX buttonXClientNameSet;
        private TextBoxX textBoxXClientName;
        private LabelX labelXClientName;
        private ButtonX buttonXBrowseNetwork;
        private TextBoxX textBoxXNetworkPath;
        private LabelX labelXWatchFolderLabel;
        private ButtonX buttonXSetScannerDefault;
        private ButtonX buttonXClearScannerDefault;
        private SaveFileDialog saveFileDialog1;
        private CheckBoxX checkBoxXMoveAllScannedJobsToPending;
        private CheckBoxX checkBoxXMoveAllLISJobsToPending;
        private LabelX labelXTitle;
        private ButtonX buttonXSetCassetteColorHeat;
        private ButtonX buttonXSetCassetteBlackHeat;
        private LabelX labelXCassetteColorHeat;
        private LabelX labelXCassetteBlackHeat;
        private DevComponents.Editors.IntegerInput integerInputCassetteColorHeat;
        private DevComponents.Editors.IntegerInput integerInputCassetteBlackHeat;
        private ListView listViewCurrentLog;
        private CheckBoxX checkBoxXShowSlideLevel;
        private ButtonX buttonXClearLog;
        private CheckBoxX checkBoxXPreload;
        private LabelX labelXPreload;
        private ButtonX buttonXRestoreFacDefaults;
        private ButtonX buttonXSetHeadResistance;
        private PanelEx panelEx3;
        private ButtonX buttonXRibbonCalibration;
        private LabelX labelXPrintHeadSettings;
        private LabelX labelXSlideSettings;
        private LabelX labelX_TuffCoat2_Offset;
        private DevComponents.Editors.IntegerInput integerInputBlackType2Offset;
        private ButtonX buttonXSetBlackType2Offset;
        private DevComponents.Editors.IntegerInput integerInputColorType2Offset;
        private ButtonX buttonXSetColorType2Offset;
        private LabelX labelX3;
        private LabelX labelX2;
        private PanelEx panelExCassetteSettings;
        private PanelEx panelExSlideSettings;
        private PanelEx panelExCassetteOffsets;
        private ButtonX buttonXTransferLicenseToComputer;
        private ButtonX buttonXTransferLicenseToUSB;
        private LabelX labelXLicenseInfo;
        private LabelX labelX4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExCassetteMode;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private CheckBox checkBoxShowInputEmpty;
        private CheckBox checkBoxShowOutputFull;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private ButtonX buttonXRestoreAutoloaderDefaults;
        private PanelEx panelExAutoloaderIdleString;
        private LabelX labelXAutoloaderDisplay;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXAutoloaderLine1;
        private ButtonX buttonXSetAutoloaderDisplay;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXAutoloaderLine2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXAutoloaderLine3;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXAutoloaderLine4;
        private LabelX labelX9;
        private LabelX labelX8;
        private LabelX labelX7;
        private LabelX labelX6;
        private ButtonX buttonXAutoModeDelay;
        private LabelX labelX5;
        private DevComponents.Editors.DoubleInput doubleInput1;
        private PanelEx panelEx_TorlafenLogo;
        private LabelX labelX_poweredBy;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewExNewPlugin;
        private LabelX labelXPlugins;
        private ButtonX buttonXClientNameGet;
        private System.ComponentModel.BackgroundWorker backgroundWorkerUpdate;
        private OpenFileDialog openFileDialog1;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdvanced));
            this.labelXHorzOffset = new DevComponents.DotNetBar.LabelX();
            this.labelXVertOffset = new DevComponents.DotNetBar.LabelX();
            this.textBoxXHorzOffset = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxXVertOffset = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxXHeadResitance = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelXHeadResistance = new DevComponents.DotNetBar.LabelX();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.expandablePanelAdvSettings = new DevComponents.DotNetBar.ExpandablePanel();
            this.buttonXRestoreAutoloaderDefaults = new DevComponents.DotNetBar.ButtonX();
            this.panelExAutoloaderIdleString = new DevComponents.DotNetBar.PanelEx();
            this.textBoxXAutoloaderLine1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelXAutoloaderDisplay = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.buttonXSetAutoloaderDisplay = new DevComponents.DotNetBar.ButtonX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.textBoxXAutoloaderLine2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.textBoxXAutoloaderLine3 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxXAutoloaderLine4 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.integerInputBlackType2Offset = new DevComponents.Editors.IntegerInput();
            this.buttonXSetBlackType2Offset = new DevComponents.DotNetBar.ButtonX();
            this.integerInputColorType2Offset = new DevComponents.Editors.IntegerInput();
            this.buttonXSetColorType2Offset = new DevComponents.DotNetBar.ButtonX();
            this.labelX_TuffCoat2_Offset = new DevComponents.DotNetBar.LabelX();
            this.buttonXRibbonCalibration = new DevComponents.DotNetBar.ButtonX();
            this.buttonXRestoreFacDefaults = new DevComponents.DotNetBar.ButtonX();
            this.labelXPrintHeadSettings = new DevComponents.DotNetBar.LabelX();
            this.buttonXSetHeadResistance = new DevComponents.DotNetBar.ButtonX();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.labelXPrintOffsets = new DevComponents.DotNetBar.LabelX();
            this.buttonXSetVertOffset = new DevComponents.DotNetBar.ButtonX();
            this.buttonXSetHorzOffset = new DevComponents.DotNetBar.ButtonX();
            this.panelExCassetteOffsets = new DevComponents.DotNetBar.PanelEx();
            this.expandablePanelSWSettings = new DevComponents.DotNetBar.ExpandablePanel();
            this.panelExCassetteSettings = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxShowInputEmpty = new System.Windows.Forms.CheckBox();
            this.checkBoxShowOutputFull = new System.Windows.Forms.CheckBox();
            this.doubleInput1 = new DevComponents.Editors.DoubleInput();
            this.buttonXAutoModeDelay = new DevComponents.DotNetBar.ButtonX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxExCassetteMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.integerInputCassetteColorHeat = new DevComponents.Editors.IntegerInput();
            this.buttonXSetCassetteBlackHeat = new DevComponents.DotNetBar.ButtonX();
            this.labelXCassetteColorHeat = new DevComponents.DotNetBar.LabelX();
            this.buttonXSetCassetteColorHeat = new DevComponents.DotNetBar.ButtonX();
            this.labelXCassetteSettings = new DevComponents.DotNetBar.LabelX();
            this.labelXCassetteBlackHeat = new DevComponents.DotNetBar.LabelX();
            this.integerInputCassetteBlackHeat = new DevComponents.Editors.IntegerInput();
            this.buttonXHopperDialog = new DevComponents.DotNetBar.ButtonX();
            this.checkBoxXMoveAllLISJobsToPending = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXMoveAllScannedJobsToPending = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXShowSlideLevel = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.comboBoxExLanguage = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelXSoftwareSettings = new DevComponents.DotNetBar.LabelX();
            this.checkBoxXFullScreen = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxXRequireLogin = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelExSlideSettings = new DevComponents.DotNetBar.PanelEx();
            this.integerInputColorPrintHeat = new DevComponents.Editors.IntegerInput();
            this.buttonXSetBlackHeat = new DevComponents.DotNetBar.ButtonX();
            this.labelXPreload = new DevComponents.DotNetBar.LabelX();
            this.labelXColorPrintHeat = new DevComponents.DotNetBar.LabelX();
            this.labelXCurrentSlidetype = new DevComponents.DotNetBar.LabelX();
            this.checkBoxXPreload = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.buttonXSetColorHeat = new DevComponents.DotNetBar.ButtonX();
            this.labelXSlideSettings = new DevComponents.DotNetBar.LabelX();
            this.labelXBlackPrintHeat = new DevComponents.DotNetBar.LabelX();
            this.integerInputCurrentSlideType = new DevComponents.Editors.IntegerInput();
            this.buttonXSetSlideType = new DevComponents.DotNetBar.ButtonX();
            this.integerInputBlackPrintHeat = new DevComponents.Editors.IntegerInput();
            this.expandablePanelPrinterInfo = new DevComponents.DotNetBar.ExpandablePanel();
            this.labelXPrinterInfo = new DevComponents.DotNetBar.LabelX();
            this.labelXStatus = new DevComponents.DotNetBar.LabelX();
            this.buttonXRefreshInfo = new DevComponents.DotNetBar.ButtonX();
            this.expandablePanelTemplates = new DevComponents.DotNetBar.ExpandablePanel();
            this.buttonXClearScannerDefault = new DevComponents.DotNetBar.ButtonX();
            this.buttonXSetScannerDefault = new DevComponents.DotNetBar.ButtonX();
            this.buttonXClearLISDefault = new DevComponents.DotNetBar.ButtonX();
            this.buttonXLISDefault = new DevComponents.DotNetBar.ButtonX();
            this.buttonXRecoverDeletedTemplates = new DevComponents.DotNetBar.ButtonX();
            this.buttonXRemoveTemplates = new DevComponents.DotNetBar.ButtonX();
            this.buttonXAddTemplate = new DevComponents.DotNetBar.ButtonX();
            this.labelXCurrentTemplates = new DevComponents.DotNetBar.LabelX();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.expandablePanelSoftwareInfo = new DevComponents.DotNetBar.ExpandablePanel();
            this.listViewExNewPlugin = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.labelXPlugins = new DevComponents.DotNetBar.LabelX();
            this.buttonXTransferLicenseToComputer = new DevComponents.DotNetBar.ButtonX();
            this.buttonXTransferLicenseToUSB = new DevComponents.DotNetBar.ButtonX();
            this.labelXLicenseInfo = new DevComponents.DotNetBar.LabelX();
            this.buttonXLearnMore = new DevComponents.DotNetBar.ButtonX();
            this.labelXLicenseInfoTitle = new DevComponents.DotNetBar.LabelX();
            this.labelXVersion = new DevComponents.DotNetBar.LabelX();
            this.buttonXCheckForUpdates = new DevComponents.DotNetBar.ButtonX();
            this.labelXVersionTitle = new DevComponents.DotNetBar.LabelX();
            this.labelX_poweredBy = new DevComponents.DotNetBar.LabelX();
            this.panelEx_TorlafenLogo = new DevComponents.DotNetBar.PanelEx();
            this.expandablePanelLogging = new DevComponents.DotNetBar.ExpandablePanel();
            this.buttonXClearLog = new DevComponents.DotNetBar.ButtonX();
            this.listViewCurrentLog = new System.Windows.Forms.ListView();
            this.buttonXRemove = new DevComponents.DotNetBar.ButtonX();
            this.buttonXAdd = new DevComponents.DotNetBar.ButtonX();
            this.buttonXLogFile = new DevComponents.DotNetBar.ButtonX();
            this.labelXAvailFields = new DevComponents.DotNetBar.LabelX();
            this.listViewExAvaliableFields = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.textBoxXLogFile = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelXLoggedFields = new DevComponents.DotNetBar.LabelX();
            this.buttonXUp = new DevComponents.DotNetBar.ButtonX();
            this.listViewExLoggedFields = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.buttonXDown = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.labelXTitle = new DevComponents.DotNetBar.LabelX();
            this.buttonXClose = new DevComponents.DotNetBar.ButtonX();
            this.expandablePanelNetworkMode = new DevComponents.DotNetBar.ExpandablePanel();
            this.checkBoxXNetworkMode = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXServerOnlyMode = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.buttonXClientNameSet = new DevComponents.DotNetBar.ButtonX();
            this.textBoxXClientName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelXClientName = new DevComponents.DotNetBar.LabelX();
            this.buttonXBrowseNetwork = new DevComponents.DotNetBar.ButtonX();
            this.textBoxXNetworkPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelXWatchFolderLabel = new DevComponents.DotNetBar.LabelX();
            this.checkBoxXClientOnlyMode = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.backgroundWorkerUpdate = new System.ComponentModel.BackgroundWorker();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panelEx2.SuspendLayout();
            this.expandablePanelAdvSettings.SuspendLayout();
            this.panelExAutoloaderIdleString.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputBlackType2Offset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputColorType2Offset)).BeginInit();
            this.expandablePanelSWSettings.SuspendLayout();
            this.panelExCassetteSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doubleInput1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputCassetteColorHeat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputCassetteBlackHeat)).BeginInit();
            this.panelExSlideSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputColorPrintHeat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputCurrentSlideType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputBlackPrintHeat)).BeginInit();
            this.expandablePanelPrinterInfo.SuspendLayout();
            this.expandablePanelTemplates.SuspendLayout();
            this.expandablePanelSoftwareInfo.SuspendLayout();
            this.expandablePanelLogging.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.expandablePanelNetworkMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelXHorzOffset
            // 
            this.labelXHorzOffset.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXHorzOffset.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXHorzOffset.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXHorzOffset.Location = new System.Drawing.Point(257, 92);
            this.labelXHorzOffset.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelXHorzOffset.Name = "labelXHorzOffset";
            this.labelXHorzOffset.Size = new System.Drawing.Size(196, 26);
            this.labelXHorzOffset.TabIndex = 1;
            this.labelXHorzOffset.Text = "Horzontal Offset";
            this.labelXHorzOffset.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelXVertOffset
            // 
            this.labelXVertOffset.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXVertOffset.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXVertOffset.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXVertOffset.Location = new System.Drawing.Point(257, 142);
            this.labelXVertOffset.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelXVertOffset.Name = "labelXVertOffset";
            this.labelXVertOffset.Size = new System.Drawing.Size(196, 26);
            this.labelXVertOffset.TabIndex = 3;
            this.labelXVertOffset.Text = "Vertical Offset";
            this.labelXVertOffset.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // textBoxXHorzOffset
            // 
            // 
            // 
            // 
            this.textBoxXHorzOffset.Border.Class = "TextBoxBorder";
            this.textBoxXHorzOffset.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXHorzOffset.Location = new System.Drawing.Point(460, 93);
            this.textBoxXHorzOffset.Name = "textBoxXHorzOffset";
            this.textBoxXHorzOffset.Size = new System.Drawing.Size(151, 26);
            this.textBoxXHorzOffset.TabIndex = 6;
            // 
            // textBoxXVertOffset
            // 
            // 
            // 
            // 
            this.textBoxXVertOffset.Border.Class = "TextBoxBorder";
            this.textBoxXVertOffset.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXVertOffset.Location = new System.Drawing.Point(460, 141);
            this.textBoxXVertOffset.Name = "textBoxXVertOffset";
            this.textBoxXVertOffset.Size = new System.Drawing.Size(151, 26);
            this.textBoxXVertOffset.TabIndex = 7;
            // 
            // textBoxXHeadResitance
            // 
            // 
            // 
            // 
            this.textBoxXHeadResitance.Border.Class = "TextBoxBorder";
            this.textBoxXHeadResitance.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXHeadResitance.Location = new System.Drawing.Point(200, 288);
            this.textBoxXHeadResitance.Name = "textBoxXHeadResitance";
            this.textBoxXHeadResitance.Size = new System.Drawing.Size(101, 26);
            this.textBoxXHeadResitance.TabIndex = 9;
            // 
            // labelXHeadResistance
            // 
            this.labelXHeadResistance.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXHeadResistance.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXHeadResistance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXHeadResistance.Location = new System.Drawing.Point(20, 278);
            this.labelXHeadResistance.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelXHeadResistance.Name = "labelXHeadResistance";
            this.labelXHeadResistance.Size = new System.Drawing.Size(173, 46);
            this.labelXHeadResistance.TabIndex = 11;
            this.labelXHeadResistance.Text = "Head Resistance";
            this.labelXHeadResistance.TextAlignment = System.Drawing.StringAlignment.Far;
            this.labelXHeadResistance.WordWrap = true;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.expandablePanelAdvSettings);
            this.panelEx2.Controls.Add(this.expandablePanelSWSettings);
            this.panelEx2.Controls.Add(this.expandablePanelPrinterInfo);
            this.panelEx2.Controls.Add(this.expandablePanelTemplates);
            this.panelEx2.Controls.Add(this.expandablePanelSoftwareInfo);
            this.panelEx2.Controls.Add(this.expandablePanelLogging);
            this.panelEx2.Controls.Add(this.panelEx1);
            this.panelEx2.Controls.Add(this.expandablePanelNetworkMode);
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(811, 717);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.panelEx2.Style.BorderWidth = 12;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 66;
            // 
            // expandablePanelAdvSettings
            // 
            this.expandablePanelAdvSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanelAdvSettings.Controls.Add(this.buttonXRestoreAutoloaderDefaults);
            this.expandablePanelAdvSettings.Controls.Add(this.panelExAutoloaderIdleString);
            this.expandablePanelAdvSettings.Controls.Add(this.labelX3);
            this.expandablePanelAdvSettings.Controls.Add(this.labelX2);
            this.expandablePanelAdvSettings.Controls.Add(this.integerInputBlackType2Offset);
            this.expandablePanelAdvSettings.Controls.Add(this.buttonXSetBlackType2Offset);
            this.expandablePanelAdvSettings.Controls.Add(this.integerInputColorType2Offset);
            this.expandablePanelAdvSettings.Controls.Add(this.buttonXSetColorType2Offset);
            this.expandablePanelAdvSettings.Controls.Add(this.labelX_TuffCoat2_Offset);
            this.expandablePanelAdvSettings.Controls.Add(this.buttonXRibbonCalibration);
            this.expandablePanelAdvSettings.Controls.Add(this.buttonXRestoreFacDefaults);
            this.expandablePanelAdvSettings.Controls.Add(this.labelXPrintHeadSettings);
            this.expandablePanelAdvSettings.Controls.Add(this.buttonXSetHeadResistance);
            this.expandablePanelAdvSettings.Controls.Add(this.panelEx3);
            this.expandablePanelAdvSettings.Controls.Add(this.textBoxXHeadResitance);
            this.expandablePanelAdvSettings.Controls.Add(this.labelXHeadResistance);
            this.expandablePanelAdvSettings.Controls.Add(this.labelXPrintOffsets);
            this.expandablePanelAdvSettings.Controls.Add(this.buttonXSetVertOffset);
            this.expandablePanelAdvSettings.Controls.Add(this.buttonXSetHorzOffset);
            this.expandablePanelAdvSettings.Controls.Add(this.textBoxXVertOffset);
            this.expandablePanelAdvSettings.Controls.Add(this.textBoxXHorzOffset);
            this.expandablePanelAdvSettings.Controls.Add(this.labelXHorzOffset);
            this.expandablePanelAdvSettings.Controls.Add(this.labelXVertOffset);
            this.expandablePanelAdvSettings.Controls.Add(this.panelExCassetteOffsets);
            this.expandablePanelAdvSettings.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanelAdvSettings.Enabled = false;
            this.expandablePanelAdvSettings.ExpandOnTitleClick = true;
            this.expandablePanelAdvSettings.Location = new System.Drawing.Point(47, 59);
            this.expandablePanelAdvSettings.Name = "expandablePanelAdvSettings";
            this.expandablePanelAdvSettings.Size = new System.Drawing.Size(717, 626);
            this.expandablePanelAdvSettings.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelAdvSettings.Style.BackColor1.Color = System.Drawing.Color.White;
            this.expandablePanelAdvSettings.Style.BackColor2.Color = System.Drawing.Color.White;
            this.expandablePanelAdvSettings.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanelAdvSettings.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelAdvSettings.Style.BorderWidth = 5;
            this.expandablePanelAdvSettings.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanelAdvSettings.Style.GradientAngle = 90;
            this.expandablePanelAdvSettings.TabIndex = 82;
            // 
            // 
            // 
            this.expandablePanelAdvSettings.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelAdvSettings.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelAdvSettings.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelAdvSettings.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanelAdvSettings.TitleStyle.ForeColor.Color = System.Drawing.Color.White;
            this.expandablePanelAdvSettings.TitleStyle.GradientAngle = 90;
            this.expandablePanelAdvSettings.TitleText = "Advanced Settings";
            this.expandablePanelAdvSettings.ExpandedChanging += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.expandablePanelAdvSettings_ExpandedChanging);
            this.expandablePanelAdvSettings.Click += new System.EventHandler(this.expandablePanelAdvSettings_Click);
            // 
            // buttonXRestoreAutoloaderDefaults
            // 
            this.buttonXRestoreAutoloaderDefaults.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXRestoreAutoloaderDefaults.BackColor = System.Drawing.Color.Transparent;
            this.buttonXRestoreAutoloaderDefaults.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXRestoreAutoloaderDefaults.CustomColorName = "OEMColor";
            this.buttonXRestoreAutoloaderDefaults.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXRestoreAutoloaderDefaults.Location = new System.Drawing.Point(23, 495);
            this.buttonXRestoreAutoloaderDefaults.Name = "buttonXRestoreAutoloaderDefaults";
            this.buttonXRestoreAutoloaderDefaults.Size = new System.Drawing.Size(260, 46);
            this.buttonXRestoreAutoloaderDefaults.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXRestoreAutoloaderDefaults.TabIndex = 134;
            this.buttonXRestoreAutoloaderDefaults.Text = "Restore Autoloader Factory Defaults";
            this.buttonXRestoreAutoloaderDefaults.Click += new System.EventHandler(this.buttonXRestoreAutoloaderDefaults_Click);
            // 
            // panelExAutoloaderIdleString
            // 
            this.panelExAutoloaderIdleString.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExAutoloaderIdleString.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExAutoloaderIdleString.Controls.Add(this.textBoxXAutoloaderLine1);
            this.panelExAutoloaderIdleString.Controls.Add(this.labelX9);
            this.panelExAutoloaderIdleString.Controls.Add(this.labelXAutoloaderDisplay);
            this.panelExAutoloaderIdleString.Controls.Add(this.labelX8);
            this.panelExAutoloaderIdleString.Controls.Add(this.buttonXSetAutoloaderDisplay);
            this.panelExAutoloaderIdleString.Controls.Add(this.labelX7);
            this.panelExAutoloaderIdleString.Controls.Add(this.textBoxXAutoloaderLine2);
            this.panelExAutoloaderIdleString.Controls.Add(this.labelX6);
            this.panelExAutoloaderIdleString.Controls.Add(this.textBoxXAutoloaderLine3);
            this.panelExAutoloaderIdleString.Controls.Add(this.textBoxXAutoloaderLine4);
            this.panelExAutoloaderIdleString.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExAutoloaderIdleString.Location = new System.Drawing.Point(307, 380);
            this.panelExAutoloaderIdleString.Name = "panelExAutoloaderIdleString";
            this.panelExAutoloaderIdleString.Size = new System.Drawing.Size(394, 215);
            this.panelExAutoloaderIdleString.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExAutoloaderIdleString.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelExAutoloaderIdleString.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelExAutoloaderIdleString.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelExAutoloaderIdleString.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExAutoloaderIdleString.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExAutoloaderIdleString.Style.GradientAngle = 90;
            this.panelExAutoloaderIdleString.TabIndex = 133;
            this.panelExAutoloaderIdleString.Text = "panelEx4";
            // 
            // textBoxXAutoloaderLine1
            // 
            // 
            // 
            // 
            this.textBoxXAutoloaderLine1.Border.Class = "TextBoxBorder";
            this.textBoxXAutoloaderLine1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXAutoloaderLine1.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXAutoloaderLine1.Location = new System.Drawing.Point(60, 61);
            this.textBoxXAutoloaderLine1.MaxLength = 20;
            this.textBoxXAutoloaderLine1.Name = "textBoxXAutoloaderLine1";
            this.textBoxXAutoloaderLine1.PreventEnterBeep = true;
            this.textBoxXAutoloaderLine1.Size = new System.Drawing.Size(210, 26);
            this.textBoxXAutoloaderLine1.TabIndex = 125;
            this.textBoxXAutoloaderLine1.Text = "--------------------";
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelX9.Location = new System.Drawing.Point(-62, 167);
            this.labelX9.Name = "labelX9";
            this.labelX9.SingleLineColor = System.Drawing.Color.Transparent;
            this.labelX9.Size = new System.Drawing.Size(116, 23);
            this.labelX9.TabIndex = 132;
            this.labelX9.Text = "Line 4";
            this.labelX9.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelXAutoloaderDisplay
            // 
            this.labelXAutoloaderDisplay.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXAutoloaderDisplay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXAutoloaderDisplay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXAutoloaderDisplay.Location = new System.Drawing.Point(60, 26);
            this.labelXAutoloaderDisplay.Name = "labelXAutoloaderDisplay";
            this.labelXAutoloaderDisplay.SingleLineColor = System.Drawing.Color.Transparent;
            this.labelXAutoloaderDisplay.Size = new System.Drawing.Size(198, 23);
            this.labelXAutoloaderDisplay.TabIndex = 123;
            this.labelXAutoloaderDisplay.Text = "Autoloader Idle String";
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelX8.Location = new System.Drawing.Point(-62, 132);
            this.labelX8.Name = "labelX8";
            this.labelX8.SingleLineColor = System.Drawing.Color.Transparent;
            this.labelX8.Size = new System.Drawing.Size(116, 23);
            this.labelX8.TabIndex = 131;
            this.labelX8.Text = "Line 3";
            this.labelX8.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // buttonXSetAutoloaderDisplay
            // 
            this.buttonXSetAutoloaderDisplay.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSetAutoloaderDisplay.BackColor = System.Drawing.Color.Transparent;
            this.buttonXSetAutoloaderDisplay.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXSetAutoloaderDisplay.CustomColorName = "OEMColor";
            this.buttonXSetAutoloaderDisplay.Location = new System.Drawing.Point(298, 164);
            this.buttonXSetAutoloaderDisplay.Name = "buttonXSetAutoloaderDisplay";
            this.buttonXSetAutoloaderDisplay.Size = new System.Drawing.Size(87, 26);
            this.buttonXSetAutoloaderDisplay.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXSetAutoloaderDisplay.TabIndex = 124;
            this.buttonXSetAutoloaderDisplay.Text = "Set";
            this.buttonXSetAutoloaderDisplay.Click += new System.EventHandler(this.buttonXSetAutoloaderDisplay_Click);
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelX7.Location = new System.Drawing.Point(-62, 97);
            this.labelX7.Name = "labelX7";
            this.labelX7.SingleLineColor = System.Drawing.Color.Transparent;
            this.labelX7.Size = new System.Drawing.Size(116, 23);
            this.labelX7.TabIndex = 130;
            this.labelX7.Text = "Line 2";
            this.labelX7.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // textBoxXAutoloaderLine2
            // 
            // 
            // 
            // 
            this.textBoxXAutoloaderLine2.Border.Class = "TextBoxBorder";
            this.textBoxXAutoloaderLine2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXAutoloaderLine2.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXAutoloaderLine2.Location = new System.Drawing.Point(60, 94);
            this.textBoxXAutoloaderLine2.MaxLength = 20;
            this.textBoxXAutoloaderLine2.Name = "textBoxXAutoloaderLine2";
            this.textBoxXAutoloaderLine2.PreventEnterBeep = true;
            this.textBoxXAutoloaderLine2.Size = new System.Drawing.Size(210, 26);
            this.textBoxXAutoloaderLine2.TabIndex = 126;
            this.textBoxXAutoloaderLine2.Text = "  PRINTER IS ONLINE";
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelX6.Location = new System.Drawing.Point(-62, 62);
            this.labelX6.Name = "labelX6";
            this.labelX6.SingleLineColor = System.Drawing.Color.Transparent;
            this.labelX6.Size = new System.Drawing.Size(116, 23);
            this.labelX6.TabIndex = 129;
            this.labelX6.Text = "Line 1";
            this.labelX6.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // textBoxXAutoloaderLine3
            // 
            // 
            // 
            // 
            this.textBoxXAutoloaderLine3.Border.Class = "TextBoxBorder";
            this.textBoxXAutoloaderLine3.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXAutoloaderLine3.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXAutoloaderLine3.Location = new System.Drawing.Point(60, 129);
            this.textBoxXAutoloaderLine3.MaxLength = 20;
            this.textBoxXAutoloaderLine3.Name = "textBoxXAutoloaderLine3";
            this.textBoxXAutoloaderLine3.PreventEnterBeep = true;
            this.textBoxXAutoloaderLine3.Size = new System.Drawing.Size(210, 26);
            this.textBoxXAutoloaderLine3.TabIndex = 127;
            this.textBoxXAutoloaderLine3.Text = "    RIBBON STATUS";
            // 
            // textBoxXAutoloaderLine4
            // 
            // 
            // 
            // 
            this.textBoxXAutoloaderLine4.Border.Class = "TextBoxBorder";
            this.textBoxXAutoloaderLine4.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXAutoloaderLine4.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXAutoloaderLine4.Location = new System.Drawing.Point(60, 164);
            this.textBoxXAutoloaderLine4.MaxLength = 20;
            this.textBoxXAutoloaderLine4.Name = "textBoxXAutoloaderLine4";
            this.textBoxXAutoloaderLine4.PreventEnterBeep = true;
            this.textBoxXAutoloaderLine4.Size = new System.Drawing.Size(210, 26);
            this.textBoxXAutoloaderLine4.TabIndex = 128;
            this.textBoxXAutoloaderLine4.Text = " %PR% PRINTS REMAIN";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelX3.Location = new System.Drawing.Point(449, 325);
            this.labelX3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(64, 26);
            this.labelX3.TabIndex = 120;
            this.labelX3.Text = "Black";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelX2.Location = new System.Drawing.Point(449, 289);
            this.labelX2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(64, 26);
            this.labelX2.TabIndex = 119;
            this.labelX2.Text = "Color";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // integerInputBlackType2Offset
            // 
            this.integerInputBlackType2Offset.AutoOffFreeTextEntry = true;
            // 
            // 
            // 
            this.integerInputBlackType2Offset.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInputBlackType2Offset.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.integerInputBlackType2Offset.ButtonFreeText.Checked = true;
            this.integerInputBlackType2Offset.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInputBlackType2Offset.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.integerInputBlackType2Offset.FreeTextEntryMode = true;
            this.integerInputBlackType2Offset.Location = new System.Drawing.Point(520, 326);
            this.integerInputBlackType2Offset.MaxValue = 20;
            this.integerInputBlackType2Offset.MinValue = -20;
            this.integerInputBlackType2Offset.Name = "integerInputBlackType2Offset";
            this.integerInputBlackType2Offset.ShowUpDown = true;
            this.integerInputBlackType2Offset.Size = new System.Drawing.Size(80, 26);
            this.integerInputBlackType2Offset.TabIndex = 118;
            // 
            // buttonXSetBlackType2Offset
            // 
            this.buttonXSetBlackType2Offset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSetBlackType2Offset.BackColor = System.Drawing.Color.Transparent;
            this.buttonXSetBlackType2Offset.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXSetBlackType2Offset.CustomColorName = "OEMColor";
            this.buttonXSetBlackType2Offset.Location = new System.Drawing.Point(606, 326);
            this.buttonXSetBlackType2Offset.Name = "buttonXSetBlackType2Offset";
            this.buttonXSetBlackType2Offset.Size = new System.Drawing.Size(86, 26);
            this.buttonXSetBlackType2Offset.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXSetBlackType2Offset.TabIndex = 117;
            this.buttonXSetBlackType2Offset.Text = "Set";
            this.buttonXSetBlackType2Offset.Click += new System.EventHandler(this.buttonXSetBlackType2Offset_Click);
            // 
            // integerInputColorType2Offset
            // 
            this.integerInputColorType2Offset.AutoOffFreeTextEntry = true;
            // 
            // 
            // 
            this.integerInputColorType2Offset.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInputColorType2Offset.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.integerInputColorType2Offset.ButtonFreeText.Checked = true;
            this.integerInputColorType2Offset.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInputColorType2Offset.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.integerInputColorType2Offset.FreeTextEntryMode = true;
            this.integerInputColorType2Offset.Location = new System.Drawing.Point(520, 289);
            this.integerInputColorType2Offset.MaxValue = 20;
            this.integerInputColorType2Offset.MinValue = -20;
            this.integerInputColorType2Offset.Name = "integerInputColorType2Offset";
            this.integerInputColorType2Offset.ShowUpDown = true;
            this.integerInputColorType2Offset.Size = new System.Drawing.Size(80, 26);
            this.integerInputColorType2Offset.TabIndex = 116;
            // 
            // buttonXSetColorType2Offset
            // 
            this.buttonXSetColorType2Offset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSetColorType2Offset.BackColor = System.Drawing.Color.Transparent;
            this.buttonXSetColorType2Offset.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXSetColorType2Offset.CustomColorName = "OEMColor";
            this.buttonXSetColorType2Offset.Location = new System.Drawing.Point(606, 289);
            this.buttonXSetColorType2Offset.Name = "buttonXSetColorType2Offset";
            this.buttonXSetColorType2Offset.Size = new System.Drawing.Size(86, 26);
            this.buttonXSetColorType2Offset.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXSetColorType2Offset.TabIndex = 115;
            this.buttonXSetColorType2Offset.Text = "Set";
            this.buttonXSetColorType2Offset.Click += new System.EventHandler(this.buttonXSetColorType2Offset_Click);
            // 
            // labelX_TuffCoat2_Offset
            // 
            this.labelX_TuffCoat2_Offset.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX_TuffCoat2_Offset.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_TuffCoat2_Offset.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelX_TuffCoat2_Offset.Location = new System.Drawing.Point(481, 259);
            this.labelX_TuffCoat2_Offset.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelX_TuffCoat2_Offset.Name = "labelX_TuffCoat2_Offset";
            this.labelX_TuffCoat2_Offset.Size = new System.Drawing.Size(196, 26);
            this.labelX_TuffCoat2_Offset.TabIndex = 114;
            this.labelX_TuffCoat2_Offset.Text = "Type 2 Heat Offsets";
            this.labelX_TuffCoat2_Offset.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // buttonXRibbonCalibration
            // 
            this.buttonXRibbonCalibration.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXRibbonCalibration.BackColor = System.Drawing.Color.Transparent;
            this.buttonXRibbonCalibration.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXRibbonCalibration.CustomColorName = "OEMColor";
            this.buttonXRibbonCalibration.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXRibbonCalibration.Location = new System.Drawing.Point(23, 380);
            this.buttonXRibbonCalibration.Name = "buttonXRibbonCalibration";
            this.buttonXRibbonCalibration.Size = new System.Drawing.Size(260, 43);
            this.buttonXRibbonCalibration.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXRibbonCalibration.TabIndex = 100;
            this.buttonXRibbonCalibration.Text = "Perform Ribbon Calibration";
            this.buttonXRibbonCalibration.Visible = false;
            this.buttonXRibbonCalibration.Click += new System.EventHandler(this.buttonXRibbonCalibration_Click);
            // 
            // buttonXRestoreFacDefaults
            // 
            this.buttonXRestoreFacDefaults.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXRestoreFacDefaults.BackColor = System.Drawing.Color.Transparent;
            this.buttonXRestoreFacDefaults.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXRestoreFacDefaults.CustomColorName = "OEMColor";
            this.buttonXRestoreFacDefaults.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXRestoreFacDefaults.Location = new System.Drawing.Point(23, 436);
            this.buttonXRestoreFacDefaults.Name = "buttonXRestoreFacDefaults";
            this.buttonXRestoreFacDefaults.Size = new System.Drawing.Size(260, 46);
            this.buttonXRestoreFacDefaults.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXRestoreFacDefaults.TabIndex = 99;
            this.buttonXRestoreFacDefaults.Text = "Restore Factory Defaults";
            this.buttonXRestoreFacDefaults.Click += new System.EventHandler(this.buttonXRestoreFacDefaults_Click);
            // 
            // labelXPrintHeadSettings
            // 
            this.labelXPrintHeadSettings.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXPrintHeadSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXPrintHeadSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXPrintHeadSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXPrintHeadSettings.Location = new System.Drawing.Point(20, 249);
            this.labelXPrintHeadSettings.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelXPrintHeadSettings.Name = "labelXPrintHeadSettings";
            this.labelXPrintHeadSettings.Size = new System.Drawing.Size(196, 26);
            this.labelXPrintHeadSettings.TabIndex = 96;
            this.labelXPrintHeadSettings.Text = "Print Head Settings";
            // 
            // buttonXSetHeadResistance
            // 
            this.buttonXSetHeadResistance.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSetHeadResistance.BackColor = System.Drawing.Color.Transparent;
            this.buttonXSetHeadResistance.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXSetHeadResistance.CustomColorName = "OEMColor";
            this.buttonXSetHeadResistance.Location = new System.Drawing.Point(307, 288);
            this.buttonXSetHeadResistance.Name = "buttonXSetHeadResistance";
            this.buttonXSetHeadResistance.Size = new System.Drawing.Size(87, 26);
            this.buttonXSetHeadResistance.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXSetHeadResistance.TabIndex = 89;
            this.buttonXSetHeadResistance.Text = "Set";
            this.buttonXSetHeadResistance.Click += new System.EventHandler(this.buttonXSetHeadResistance_Click);
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.Color.Transparent;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelEx3.Location = new System.Drawing.Point(76, 71);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(163, 137);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelEx3.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelEx3.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelEx3.Style.BackgroundImage")));
            this.panelEx3.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Center;
            this.panelEx3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(201)))), ((int)(((byte)(147)))));
            this.panelEx3.Style.CornerDiameter = 10;
            this.panelEx3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panelEx3.Style.ForeColor.Color = System.Drawing.Color.White;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.StyleMouseDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelEx3.StyleMouseDown.BackgroundImage")));
            this.panelEx3.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Center;
            this.panelEx3.StyleMouseDown.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(201)))), ((int)(((byte)(147)))));
            this.panelEx3.StyleMouseDown.CornerDiameter = 10;
            this.panelEx3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panelEx3.StyleMouseDown.GradientAngle = 90;
            this.panelEx3.TabIndex = 95;
            // 
            // labelXPrintOffsets
            // 
            this.labelXPrintOffsets.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXPrintOffsets.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXPrintOffsets.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXPrintOffsets.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXPrintOffsets.Location = new System.Drawing.Point(20, 40);
            this.labelXPrintOffsets.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelXPrintOffsets.Name = "labelXPrintOffsets";
            this.labelXPrintOffsets.Size = new System.Drawing.Size(196, 26);
            this.labelXPrintOffsets.TabIndex = 92;
            this.labelXPrintOffsets.Text = "Print Offsets";
            // 
            // buttonXSetVertOffset
            // 
            this.buttonXSetVertOffset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSetVertOffset.BackColor = System.Drawing.Color.Transparent;
            this.buttonXSetVertOffset.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXSetVertOffset.CustomColorName = "OEMColor";
            this.buttonXSetVertOffset.Location = new System.Drawing.Point(617, 141);
            this.buttonXSetVertOffset.Name = "buttonXSetVertOffset";
            this.buttonXSetVertOffset.Size = new System.Drawing.Size(91, 26);
            this.buttonXSetVertOffset.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXSetVertOffset.TabIndex = 91;
            this.buttonXSetVertOffset.Text = "Set";
            this.buttonXSetVertOffset.Click += new System.EventHandler(this.buttonXSetVertOffset_Click);
            // 
            // buttonXSetHorzOffset
            // 
            this.buttonXSetHorzOffset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSetHorzOffset.BackColor = System.Drawing.Color.Transparent;
            this.buttonXSetHorzOffset.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXSetHorzOffset.CustomColorName = "OEMColor";
            this.buttonXSetHorzOffset.Location = new System.Drawing.Point(617, 93);
            this.buttonXSetHorzOffset.Name = "buttonXSetHorzOffset";
            this.buttonXSetHorzOffset.Size = new System.Drawing.Size(91, 26);
            this.buttonXSetHorzOffset.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXSetHorzOffset.TabIndex = 90;
            this.buttonXSetHorzOffset.Text = "Set";
            this.buttonXSetHorzOffset.Click += new System.EventHandler(this.buttonXSetHorzOffset_Click);
            // 
            // panelExCassetteOffsets
            // 
            this.panelExCassetteOffsets.CanvasColor = System.Drawing.Color.Transparent;
            this.panelExCassetteOffsets.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExCassetteOffsets.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExCassetteOffsets.Location = new System.Drawing.Point(20, 90);
            this.panelExCassetteOffsets.Name = "panelExCassetteOffsets";
            this.panelExCassetteOffsets.Size = new System.Drawing.Size(216, 103);
            this.panelExCassetteOffsets.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExCassetteOffsets.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelExCassetteOffsets.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelExCassetteOffsets.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelExCassetteOffsets.Style.BackgroundImage")));
            this.panelExCassetteOffsets.Style.BorderColor.Color = System.Drawing.Color.White;
            this.panelExCassetteOffsets.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExCassetteOffsets.Style.GradientAngle = 90;
            this.panelExCassetteOffsets.TabIndex = 121;
            // 
            // expandablePanelSWSettings
            // 
            this.expandablePanelSWSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanelSWSettings.Controls.Add(this.panelExCassetteSettings);
            this.expandablePanelSWSettings.Controls.Add(this.checkBoxXMoveAllLISJobsToPending);
            this.expandablePanelSWSettings.Controls.Add(this.checkBoxXMoveAllScannedJobsToPending);
            this.expandablePanelSWSettings.Controls.Add(this.checkBoxXShowSlideLevel);
            this.expandablePanelSWSettings.Controls.Add(this.comboBoxExLanguage);
            this.expandablePanelSWSettings.Controls.Add(this.labelXSoftwareSettings);
            this.expandablePanelSWSettings.Controls.Add(this.checkBoxXFullScreen);
            this.expandablePanelSWSettings.Controls.Add(this.labelX1);
            this.expandablePanelSWSettings.Controls.Add(this.checkBoxXRequireLogin);
            this.expandablePanelSWSettings.Controls.Add(this.panelExSlideSettings);
            this.expandablePanelSWSettings.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanelSWSettings.Expanded = false;
            this.expandablePanelSWSettings.ExpandedBounds = new System.Drawing.Rectangle(47, 91, 717, 589);
            this.expandablePanelSWSettings.ExpandOnTitleClick = true;
            this.expandablePanelSWSettings.Location = new System.Drawing.Point(47, 91);
            this.expandablePanelSWSettings.Name = "expandablePanelSWSettings";
            this.expandablePanelSWSettings.Size = new System.Drawing.Size(717, 26);
            this.expandablePanelSWSettings.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelSWSettings.Style.BackColor1.Color = System.Drawing.Color.White;
            this.expandablePanelSWSettings.Style.BackColor2.Color = System.Drawing.Color.White;
            this.expandablePanelSWSettings.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanelSWSettings.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelSWSettings.Style.BorderWidth = 5;
            this.expandablePanelSWSettings.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanelSWSettings.Style.GradientAngle = 90;
            this.expandablePanelSWSettings.TabIndex = 83;
            // 
            // 
            // 
            this.expandablePanelSWSettings.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelSWSettings.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelSWSettings.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelSWSettings.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanelSWSettings.TitleStyle.ForeColor.Color = System.Drawing.Color.White;
            this.expandablePanelSWSettings.TitleStyle.GradientAngle = 90;
            this.expandablePanelSWSettings.TitleText = "Settings";
            this.expandablePanelSWSettings.ExpandedChanging += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.expandablePanelSWSettings_ExpandedChanging);
            this.expandablePanelSWSettings.Click += new System.EventHandler(this.expandablePanelSWSettings_Click);
            // 
            // panelExCassetteSettings
            // 
            this.panelExCassetteSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExCassetteSettings.Controls.Add(this.checkBoxShowInputEmpty);
            this.panelExCassetteSettings.Controls.Add(this.checkBoxShowOutputFull);
            this.panelExCassetteSettings.Controls.Add(this.doubleInput1);
            this.panelExCassetteSettings.Controls.Add(this.buttonXAutoModeDelay);
            this.panelExCassetteSettings.Controls.Add(this.labelX5);
            this.panelExCassetteSettings.Controls.Add(this.comboBoxExCassetteMode);
            this.panelExCassetteSettings.Controls.Add(this.labelX4);
            this.panelExCassetteSettings.Controls.Add(this.integerInputCassetteColorHeat);
            this.panelExCassetteSettings.Controls.Add(this.buttonXSetCassetteBlackHeat);
            this.panelExCassetteSettings.Controls.Add(this.labelXCassetteColorHeat);
            this.panelExCassetteSettings.Controls.Add(this.buttonXSetCassetteColorHeat);
            this.panelExCassetteSettings.Controls.Add(this.labelXCassetteSettings);
            this.panelExCassetteSettings.Controls.Add(this.labelXCassetteBlackHeat);
            this.panelExCassetteSettings.Controls.Add(this.integerInputCassetteBlackHeat);
            this.panelExCassetteSettings.Controls.Add(this.buttonXHopperDialog);
            this.panelExCassetteSettings.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExCassetteSettings.Location = new System.Drawing.Point(20, 284);
            this.panelExCassetteSettings.Name = "panelExCassetteSettings";
            this.panelExCassetteSettings.Size = new System.Drawing.Size(672, 278);
            this.panelExCassetteSettings.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExCassetteSettings.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelExCassetteSettings.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelExCassetteSettings.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelExCassetteSettings.Style.BorderColor.Color = System.Drawing.Color.White;
            this.panelExCassetteSettings.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExCassetteSettings.Style.GradientAngle = 90;
            this.panelExCassetteSettings.TabIndex = 110;
            // 
            // checkBoxShowInputEmpty
            // 
            this.checkBoxShowInputEmpty.AutoSize = true;
            this.checkBoxShowInputEmpty.Location = new System.Drawing.Point(440, 56);
            this.checkBoxShowInputEmpty.Name = "checkBoxShowInputEmpty";
            this.checkBoxShowInputEmpty.Size = new System.Drawing.Size(200, 24);
            this.checkBoxShowInputEmpty.TabIndex = 111;
            this.checkBoxShowInputEmpty.Text = "Show input empty dialog";
            this.checkBoxShowInputEmpty.UseVisualStyleBackColor = true;
            this.checkBoxShowInputEmpty.CheckedChanged += new System.EventHandler(this.checkBoxShowInputEmpty_CheckedChanged);
            // 
            // checkBoxShowOutputFull
            // 
            this.checkBoxShowOutputFull.AutoSize = true;
            this.checkBoxShowOutputFull.Location = new System.Drawing.Point(440, 93);
            this.checkBoxShowOutputFull.Name = "checkBoxShowOutputFull";
            this.checkBoxShowOutputFull.Size = new System.Drawing.Size(188, 24);
            this.checkBoxShowOutputFull.TabIndex = 112;
            this.checkBoxShowOutputFull.Text = "Show output full dialog";
            this.checkBoxShowOutputFull.UseVisualStyleBackColor = true;
            this.checkBoxShowOutputFull.CheckedChanged += new System.EventHandler(this.checkBoxShowOutputFull_CheckedChanged);
            // 
            // doubleInput1
            // 
            // 
            // 
            // 
            this.doubleInput1.BackgroundStyle.Class = "DateTimeInputBackground";
            this.doubleInput1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.doubleInput1.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.doubleInput1.Increment = 0.02D;
            this.doubleInput1.Location = new System.Drawing.Point(224, 159);
            this.doubleInput1.MaxValue = 6.1D;
            this.doubleInput1.MinValue = 1D;
            this.doubleInput1.Name = "doubleInput1";
            this.doubleInput1.ShowUpDown = true;
            this.doubleInput1.Size = new System.Drawing.Size(80, 26);
            this.doubleInput1.TabIndex = 118;
            this.doubleInput1.Value = 1D;
            // 
            // buttonXAutoModeDelay
            // 
            this.buttonXAutoModeDelay.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXAutoModeDelay.BackColor = System.Drawing.Color.Transparent;
            this.buttonXAutoModeDelay.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXAutoModeDelay.CustomColorName = "OEMColor";
            this.buttonXAutoModeDelay.Location = new System.Drawing.Point(310, 159);
            this.buttonXAutoModeDelay.Name = "buttonXAutoModeDelay";
            this.buttonXAutoModeDelay.Size = new System.Drawing.Size(86, 26);
            this.buttonXAutoModeDelay.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXAutoModeDelay.TabIndex = 116;
            this.buttonXAutoModeDelay.Text = "Set";
            this.buttonXAutoModeDelay.Click += new System.EventHandler(this.buttonXAutoModeDelay_Click);
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelX5.Location = new System.Drawing.Point(-8, 159);
            this.labelX5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(225, 26);
            this.labelX5.TabIndex = 115;
            this.labelX5.Text = "Auto Mode Delay (seconds)";
            this.labelX5.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // comboBoxExCassetteMode
            // 
            this.comboBoxExCassetteMode.DisplayMember = "Text";
            this.comboBoxExCassetteMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExCassetteMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExCassetteMode.FormattingEnabled = true;
            this.comboBoxExCassetteMode.ItemHeight = 20;
            this.comboBoxExCassetteMode.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2});
            this.comboBoxExCassetteMode.Location = new System.Drawing.Point(224, 126);
            this.comboBoxExCassetteMode.Name = "comboBoxExCassetteMode";
            this.comboBoxExCassetteMode.Size = new System.Drawing.Size(172, 26);
            this.comboBoxExCassetteMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExCassetteMode.TabIndex = 114;
            this.comboBoxExCassetteMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxExCassetteMode_SelectedIndexChanged);
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "Manual mode";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "Auto mode";
            // 
            // labelX4
            // 
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelX4.Location = new System.Drawing.Point(21, 126);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(196, 23);
            this.labelX4.TabIndex = 113;
            this.labelX4.Text = "Cassette Printer Mode";
            this.labelX4.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // integerInputCassetteColorHeat
            // 
            this.integerInputCassetteColorHeat.AutoOffFreeTextEntry = true;
            // 
            // 
            // 
            this.integerInputCassetteColorHeat.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInputCassetteColorHeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.integerInputCassetteColorHeat.ButtonFreeText.Checked = true;
            this.integerInputCassetteColorHeat.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInputCassetteColorHeat.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.integerInputCassetteColorHeat.FreeTextEntryMode = true;
            this.integerInputCassetteColorHeat.Location = new System.Drawing.Point(224, 56);
            this.integerInputCassetteColorHeat.MaxValue = 130;
            this.integerInputCassetteColorHeat.MinValue = 1;
            this.integerInputCassetteColorHeat.Name = "integerInputCassetteColorHeat";
            this.integerInputCassetteColorHeat.ShowUpDown = true;
            this.integerInputCassetteColorHeat.Size = new System.Drawing.Size(80, 26);
            this.integerInputCassetteColorHeat.TabIndex = 110;
            this.integerInputCassetteColorHeat.Value = 1;
            // 
            // buttonXSetCassetteBlackHeat
            // 
            this.buttonXSetCassetteBlackHeat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSetCassetteBlackHeat.BackColor = System.Drawing.Color.Transparent;
            this.buttonXSetCassetteBlackHeat.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXSetCassetteBlackHeat.CustomColorName = "OEMColor";
            this.buttonXSetCassetteBlackHeat.Location = new System.Drawing.Point(310, 93);
            this.buttonXSetCassetteBlackHeat.Name = "buttonXSetCassetteBlackHeat";
            this.buttonXSetCassetteBlackHeat.Size = new System.Drawing.Size(86, 26);
            this.buttonXSetCassetteBlackHeat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXSetCassetteBlackHeat.TabIndex = 109;
            this.buttonXSetCassetteBlackHeat.Text = "Set";
            this.buttonXSetCassetteBlackHeat.Click += new System.EventHandler(this.buttonXSetBlackHeat_Click);
            // 
            // labelXCassetteColorHeat
            // 
            this.labelXCassetteColorHeat.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXCassetteColorHeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCassetteColorHeat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXCassetteColorHeat.Location = new System.Drawing.Point(21, 56);
            this.labelXCassetteColorHeat.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelXCassetteColorHeat.Name = "labelXCassetteColorHeat";
            this.labelXCassetteColorHeat.Size = new System.Drawing.Size(196, 26);
            this.labelXCassetteColorHeat.TabIndex = 106;
            this.labelXCassetteColorHeat.Text = "Color Print Heat";
            this.labelXCassetteColorHeat.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // buttonXSetCassetteColorHeat
            // 
            this.buttonXSetCassetteColorHeat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSetCassetteColorHeat.BackColor = System.Drawing.Color.Transparent;
            this.buttonXSetCassetteColorHeat.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXSetCassetteColorHeat.CustomColorName = "OEMColor";
            this.buttonXSetCassetteColorHeat.Location = new System.Drawing.Point(310, 56);
            this.buttonXSetCassetteColorHeat.Name = "buttonXSetCassetteColorHeat";
            this.buttonXSetCassetteColorHeat.Size = new System.Drawing.Size(86, 26);
            this.buttonXSetCassetteColorHeat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXSetCassetteColorHeat.TabIndex = 108;
            this.buttonXSetCassetteColorHeat.Text = "Set";
            this.buttonXSetCassetteColorHeat.Click += new System.EventHandler(this.buttonXSetColorHeat_Click);
            // 
            // labelXCassetteSettings
            // 
            this.labelXCassetteSettings.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXCassetteSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCassetteSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXCassetteSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXCassetteSettings.Location = new System.Drawing.Point(0, 26);
            this.labelXCassetteSettings.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelXCassetteSettings.Name = "labelXCassetteSettings";
            this.labelXCassetteSettings.Size = new System.Drawing.Size(196, 26);
            this.labelXCassetteSettings.TabIndex = 112;
            this.labelXCassetteSettings.Text = "Cassette Settings";
            // 
            // labelXCassetteBlackHeat
            // 
            this.labelXCassetteBlackHeat.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXCassetteBlackHeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCassetteBlackHeat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXCassetteBlackHeat.Location = new System.Drawing.Point(21, 93);
            this.labelXCassetteBlackHeat.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelXCassetteBlackHeat.Name = "labelXCassetteBlackHeat";
            this.labelXCassetteBlackHeat.Size = new System.Drawing.Size(196, 26);
            this.labelXCassetteBlackHeat.TabIndex = 107;
            this.labelXCassetteBlackHeat.Text = "Black Print Heat";
            this.labelXCassetteBlackHeat.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // integerInputCassetteBlackHeat
            // 
            this.integerInputCassetteBlackHeat.AutoOffFreeTextEntry = true;
            // 
            // 
            // 
            this.integerInputCassetteBlackHeat.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInputCassetteBlackHeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.integerInputCassetteBlackHeat.ButtonFreeText.Checked = true;
            this.integerInputCassetteBlackHeat.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInputCassetteBlackHeat.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.integerInputCassetteBlackHeat.FreeTextEntryMode = true;
            this.integerInputCassetteBlackHeat.Location = new System.Drawing.Point(224, 93);
            this.integerInputCassetteBlackHeat.MaxValue = 130;
            this.integerInputCassetteBlackHeat.MinValue = 1;
            this.integerInputCassetteBlackHeat.Name = "integerInputCassetteBlackHeat";
            this.integerInputCassetteBlackHeat.ShowUpDown = true;
            this.integerInputCassetteBlackHeat.Size = new System.Drawing.Size(80, 26);
            this.integerInputCassetteBlackHeat.TabIndex = 111;
            this.integerInputCassetteBlackHeat.Value = 1;
            // 
            // buttonXHopperDialog
            // 
            this.buttonXHopperDialog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXHopperDialog.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXHopperDialog.CustomColorName = "OEMColor";
            this.buttonXHopperDialog.Location = new System.Drawing.Point(224, 199);
            this.buttonXHopperDialog.Name = "buttonXHopperDialog";
            this.buttonXHopperDialog.Size = new System.Drawing.Size(172, 64);
            this.buttonXHopperDialog.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXHopperDialog.TabIndex = 0;
            this.buttonXHopperDialog.Text = "Hopper Settings";
            this.buttonXHopperDialog.Click += new System.EventHandler(this.buttonXHopperDialog_Click);
            // 
            // checkBoxXMoveAllLISJobsToPending
            // 
            this.checkBoxXMoveAllLISJobsToPending.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxXMoveAllLISJobsToPending.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXMoveAllLISJobsToPending.Location = new System.Drawing.Point(244, 235);
            this.checkBoxXMoveAllLISJobsToPending.Name = "checkBoxXMoveAllLISJobsToPending";
            this.checkBoxXMoveAllLISJobsToPending.Size = new System.Drawing.Size(464, 46);
            this.checkBoxXMoveAllLISJobsToPending.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXMoveAllLISJobsToPending.TabIndex = 108;
            this.checkBoxXMoveAllLISJobsToPending.Text = "Move all LIS jobs to pending queue";
            this.checkBoxXMoveAllLISJobsToPending.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.checkBoxXMoveAllLISJobsToPending.CheckedChanged += new System.EventHandler(this.checkBoxXMoveAllLISJobsToPending_CheckedChanged);
            // 
            // checkBoxXMoveAllScannedJobsToPending
            // 
            this.checkBoxXMoveAllScannedJobsToPending.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxXMoveAllScannedJobsToPending.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXMoveAllScannedJobsToPending.Location = new System.Drawing.Point(244, 194);
            this.checkBoxXMoveAllScannedJobsToPending.Name = "checkBoxXMoveAllScannedJobsToPending";
            this.checkBoxXMoveAllScannedJobsToPending.Size = new System.Drawing.Size(464, 46);
            this.checkBoxXMoveAllScannedJobsToPending.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXMoveAllScannedJobsToPending.TabIndex = 107;
            this.checkBoxXMoveAllScannedJobsToPending.Text = "Move all scanned jobs to pending queue";
            this.checkBoxXMoveAllScannedJobsToPending.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.checkBoxXMoveAllScannedJobsToPending.CheckedChanged += new System.EventHandler(this.checkBoxXMoveAllScannedJobsToPending_CheckedChanged);
            // 
            // checkBoxXShowSlideLevel
            // 
            this.checkBoxXShowSlideLevel.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxXShowSlideLevel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXShowSlideLevel.Location = new System.Drawing.Point(244, 128);
            this.checkBoxXShowSlideLevel.Name = "checkBoxXShowSlideLevel";
            this.checkBoxXShowSlideLevel.Size = new System.Drawing.Size(311, 23);
            this.checkBoxXShowSlideLevel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXShowSlideLevel.TabIndex = 99;
            this.checkBoxXShowSlideLevel.Text = "Show Slide Level";
            this.checkBoxXShowSlideLevel.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.checkBoxXShowSlideLevel.CheckedChanged += new System.EventHandler(this.checkBoxXShowSlideLevel_CheckedChanged);
            // 
            // comboBoxExLanguage
            // 
            this.comboBoxExLanguage.DisplayMember = "Text";
            this.comboBoxExLanguage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExLanguage.ItemHeight = 20;
            this.comboBoxExLanguage.Location = new System.Drawing.Point(244, 157);
            this.comboBoxExLanguage.Name = "comboBoxExLanguage";
            this.comboBoxExLanguage.Size = new System.Drawing.Size(311, 26);
            this.comboBoxExLanguage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxExLanguage.TabIndex = 96;
            this.comboBoxExLanguage.WatermarkEnabled = false;
            this.comboBoxExLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxExLanguage_SelectedIndexChanged);
            // 
            // labelXSoftwareSettings
            // 
            this.labelXSoftwareSettings.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXSoftwareSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXSoftwareSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXSoftwareSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXSoftwareSettings.Location = new System.Drawing.Point(20, 40);
            this.labelXSoftwareSettings.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelXSoftwareSettings.Name = "labelXSoftwareSettings";
            this.labelXSoftwareSettings.Size = new System.Drawing.Size(196, 26);
            this.labelXSoftwareSettings.TabIndex = 104;
            this.labelXSoftwareSettings.Text = "Software Settings";
            // 
            // checkBoxXFullScreen
            // 
            this.checkBoxXFullScreen.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxXFullScreen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXFullScreen.Location = new System.Drawing.Point(244, 70);
            this.checkBoxXFullScreen.Name = "checkBoxXFullScreen";
            this.checkBoxXFullScreen.Size = new System.Drawing.Size(311, 23);
            this.checkBoxXFullScreen.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXFullScreen.TabIndex = 78;
            this.checkBoxXFullScreen.Text = "Full Screen Mode";
            this.checkBoxXFullScreen.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.checkBoxXFullScreen.CheckedChanged += new System.EventHandler(this.checkBoxXFullScreen_CheckedChanged);
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelX1.Location = new System.Drawing.Point(53, 153);
            this.labelX1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(184, 30);
            this.labelX1.TabIndex = 97;
            this.labelX1.Text = "Language";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // checkBoxXRequireLogin
            // 
            this.checkBoxXRequireLogin.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxXRequireLogin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXRequireLogin.Location = new System.Drawing.Point(244, 99);
            this.checkBoxXRequireLogin.Name = "checkBoxXRequireLogin";
            this.checkBoxXRequireLogin.Size = new System.Drawing.Size(311, 23);
            this.checkBoxXRequireLogin.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXRequireLogin.TabIndex = 85;
            this.checkBoxXRequireLogin.Text = "Require Login";
            this.checkBoxXRequireLogin.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.checkBoxXRequireLogin.CheckedChanged += new System.EventHandler(this.checkBoxXRequireLogin_CheckedChanged);
            // 
            // panelExSlideSettings
            // 
            this.panelExSlideSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExSlideSettings.Controls.Add(this.integerInputColorPrintHeat);
            this.panelExSlideSettings.Controls.Add(this.buttonXSetBlackHeat);
            this.panelExSlideSettings.Controls.Add(this.labelXPreload);
            this.panelExSlideSettings.Controls.Add(this.labelXColorPrintHeat);
            this.panelExSlideSettings.Controls.Add(this.labelXCurrentSlidetype);
            this.panelExSlideSettings.Controls.Add(this.checkBoxXPreload);
            this.panelExSlideSettings.Controls.Add(this.buttonXSetColorHeat);
            this.panelExSlideSettings.Controls.Add(this.labelXSlideSettings);
            this.panelExSlideSettings.Controls.Add(this.labelXBlackPrintHeat);
            this.panelExSlideSettings.Controls.Add(this.integerInputCurrentSlideType);
            this.panelExSlideSettings.Controls.Add(this.buttonXSetSlideType);
            this.panelExSlideSettings.Controls.Add(this.integerInputBlackPrintHeat);
            this.panelExSlideSettings.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExSlideSettings.Location = new System.Drawing.Point(20, 284);
            this.panelExSlideSettings.Name = "panelExSlideSettings";
            this.panelExSlideSettings.Size = new System.Drawing.Size(672, 279);
            this.panelExSlideSettings.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExSlideSettings.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelExSlideSettings.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelExSlideSettings.Style.BorderColor.Color = System.Drawing.Color.White;
            this.panelExSlideSettings.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExSlideSettings.Style.GradientAngle = 90;
            this.panelExSlideSettings.TabIndex = 109;
            // 
            // integerInputColorPrintHeat
            // 
            this.integerInputColorPrintHeat.AutoOffFreeTextEntry = true;
            // 
            // 
            // 
            this.integerInputColorPrintHeat.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInputColorPrintHeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.integerInputColorPrintHeat.ButtonFreeText.Checked = true;
            this.integerInputColorPrintHeat.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInputColorPrintHeat.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.integerInputColorPrintHeat.FreeTextEntryMode = true;
            this.integerInputColorPrintHeat.Location = new System.Drawing.Point(224, 57);
            this.integerInputColorPrintHeat.MaxValue = 255;
            this.integerInputColorPrintHeat.MinValue = 1;
            this.integerInputColorPrintHeat.Name = "integerInputColorPrintHeat";
            this.integerInputColorPrintHeat.ShowUpDown = true;
            this.integerInputColorPrintHeat.Size = new System.Drawing.Size(80, 26);
            this.integerInputColorPrintHeat.TabIndex = 102;
            this.integerInputColorPrintHeat.Value = 1;
            // 
            // buttonXSetBlackHeat
            // 
            this.buttonXSetBlackHeat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSetBlackHeat.BackColor = System.Drawing.Color.Transparent;
            this.buttonXSetBlackHeat.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXSetBlackHeat.CustomColorName = "OEMColor";
            this.buttonXSetBlackHeat.Location = new System.Drawing.Point(310, 94);
            this.buttonXSetBlackHeat.Name = "buttonXSetBlackHeat";
            this.buttonXSetBlackHeat.Size = new System.Drawing.Size(86, 26);
            this.buttonXSetBlackHeat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXSetBlackHeat.TabIndex = 95;
            this.buttonXSetBlackHeat.Text = "Set";
            this.buttonXSetBlackHeat.Click += new System.EventHandler(this.buttonXSetBlackHeat_Click);
            // 
            // labelXPreload
            // 
            this.labelXPreload.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXPreload.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXPreload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXPreload.Location = new System.Drawing.Point(246, 176);
            this.labelXPreload.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelXPreload.Name = "labelXPreload";
            this.labelXPreload.Size = new System.Drawing.Size(327, 72);
            this.labelXPreload.TabIndex = 106;
            this.labelXPreload.Text = "Enable auto-feed mode.  This will load a slide so it is ready for immediate print" +
    "ing.";
            this.labelXPreload.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXPreload.WordWrap = true;
            // 
            // labelXColorPrintHeat
            // 
            this.labelXColorPrintHeat.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXColorPrintHeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXColorPrintHeat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXColorPrintHeat.Location = new System.Drawing.Point(21, 57);
            this.labelXColorPrintHeat.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelXColorPrintHeat.Name = "labelXColorPrintHeat";
            this.labelXColorPrintHeat.Size = new System.Drawing.Size(196, 26);
            this.labelXColorPrintHeat.TabIndex = 84;
            this.labelXColorPrintHeat.Text = "Color Print Heat";
            this.labelXColorPrintHeat.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelXCurrentSlidetype
            // 
            this.labelXCurrentSlidetype.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXCurrentSlidetype.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCurrentSlidetype.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXCurrentSlidetype.Location = new System.Drawing.Point(21, 131);
            this.labelXCurrentSlidetype.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelXCurrentSlidetype.Name = "labelXCurrentSlidetype";
            this.labelXCurrentSlidetype.Size = new System.Drawing.Size(196, 26);
            this.labelXCurrentSlidetype.TabIndex = 99;
            this.labelXCurrentSlidetype.Text = "Current Slide Type";
            this.labelXCurrentSlidetype.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // checkBoxXPreload
            // 
            this.checkBoxXPreload.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxXPreload.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXPreload.Location = new System.Drawing.Point(221, 176);
            this.checkBoxXPreload.Name = "checkBoxXPreload";
            this.checkBoxXPreload.Size = new System.Drawing.Size(30, 23);
            this.checkBoxXPreload.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXPreload.TabIndex = 105;
            this.checkBoxXPreload.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.checkBoxXPreload.CheckedChanged += new System.EventHandler(this.checkBoxXPreload_CheckedChanged);
            // 
            // buttonXSetColorHeat
            // 
            this.buttonXSetColorHeat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSetColorHeat.BackColor = System.Drawing.Color.Transparent;
            this.buttonXSetColorHeat.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXSetColorHeat.CustomColorName = "OEMColor";
            this.buttonXSetColorHeat.Location = new System.Drawing.Point(310, 57);
            this.buttonXSetColorHeat.Name = "buttonXSetColorHeat";
            this.buttonXSetColorHeat.Size = new System.Drawing.Size(86, 26);
            this.buttonXSetColorHeat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXSetColorHeat.TabIndex = 94;
            this.buttonXSetColorHeat.Text = "Set";
            this.buttonXSetColorHeat.Click += new System.EventHandler(this.buttonXSetColorHeat_Click);
            // 
            // labelXSlideSettings
            // 
            this.labelXSlideSettings.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXSlideSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXSlideSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXSlideSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXSlideSettings.Location = new System.Drawing.Point(0, 27);
            this.labelXSlideSettings.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelXSlideSettings.Name = "labelXSlideSettings";
            this.labelXSlideSettings.Size = new System.Drawing.Size(196, 26);
            this.labelXSlideSettings.TabIndex = 105;
            this.labelXSlideSettings.Text = "Slide Settings";
            // 
            // labelXBlackPrintHeat
            // 
            this.labelXBlackPrintHeat.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXBlackPrintHeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXBlackPrintHeat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXBlackPrintHeat.Location = new System.Drawing.Point(21, 94);
            this.labelXBlackPrintHeat.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelXBlackPrintHeat.Name = "labelXBlackPrintHeat";
            this.labelXBlackPrintHeat.Size = new System.Drawing.Size(196, 26);
            this.labelXBlackPrintHeat.TabIndex = 87;
            this.labelXBlackPrintHeat.Text = "Black Print Heat";
            this.labelXBlackPrintHeat.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // integerInputCurrentSlideType
            // 
            this.integerInputCurrentSlideType.AutoOffFreeTextEntry = true;
            // 
            // 
            // 
            this.integerInputCurrentSlideType.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInputCurrentSlideType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.integerInputCurrentSlideType.ButtonFreeText.Checked = true;
            this.integerInputCurrentSlideType.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInputCurrentSlideType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.integerInputCurrentSlideType.FreeTextEntryMode = true;
            this.integerInputCurrentSlideType.Location = new System.Drawing.Point(224, 131);
            this.integerInputCurrentSlideType.MaxValue = 100;
            this.integerInputCurrentSlideType.MinValue = 1;
            this.integerInputCurrentSlideType.Name = "integerInputCurrentSlideType";
            this.integerInputCurrentSlideType.ShowUpDown = true;
            this.integerInputCurrentSlideType.Size = new System.Drawing.Size(80, 26);
            this.integerInputCurrentSlideType.TabIndex = 104;
            this.integerInputCurrentSlideType.Value = 1;
            // 
            // buttonXSetSlideType
            // 
            this.buttonXSetSlideType.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSetSlideType.BackColor = System.Drawing.Color.Transparent;
            this.buttonXSetSlideType.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXSetSlideType.CustomColorName = "OEMColor";
            this.buttonXSetSlideType.Location = new System.Drawing.Point(310, 131);
            this.buttonXSetSlideType.Name = "buttonXSetSlideType";
            this.buttonXSetSlideType.Size = new System.Drawing.Size(86, 26);
            this.buttonXSetSlideType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXSetSlideType.TabIndex = 101;
            this.buttonXSetSlideType.Text = "Set";
            this.buttonXSetSlideType.Click += new System.EventHandler(this.buttonXSetSlideType_Click);
            // 
            // integerInputBlackPrintHeat
            // 
            this.integerInputBlackPrintHeat.AutoOffFreeTextEntry = true;
            // 
            // 
            // 
            this.integerInputBlackPrintHeat.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInputBlackPrintHeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.integerInputBlackPrintHeat.ButtonFreeText.Checked = true;
            this.integerInputBlackPrintHeat.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInputBlackPrintHeat.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.integerInputBlackPrintHeat.FreeTextEntryMode = true;
            this.integerInputBlackPrintHeat.Location = new System.Drawing.Point(224, 94);
            this.integerInputBlackPrintHeat.MaxValue = 255;
            this.integerInputBlackPrintHeat.MinValue = 1;
            this.integerInputBlackPrintHeat.Name = "integerInputBlackPrintHeat";
            this.integerInputBlackPrintHeat.ShowUpDown = true;
            this.integerInputBlackPrintHeat.Size = new System.Drawing.Size(80, 26);
            this.integerInputBlackPrintHeat.TabIndex = 103;
            this.integerInputBlackPrintHeat.Value = 1;
            // 
            // expandablePanelPrinterInfo
            // 
            this.expandablePanelPrinterInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanelPrinterInfo.Controls.Add(this.labelXPrinterInfo);
            this.expandablePanelPrinterInfo.Controls.Add(this.labelXStatus);
            this.expandablePanelPrinterInfo.Controls.Add(this.buttonXRefreshInfo);
            this.expandablePanelPrinterInfo.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanelPrinterInfo.Expanded = false;
            this.expandablePanelPrinterInfo.ExpandedBounds = new System.Drawing.Rectangle(47, 123, 717, 570);
            this.expandablePanelPrinterInfo.ExpandOnTitleClick = true;
            this.expandablePanelPrinterInfo.Location = new System.Drawing.Point(47, 123);
            this.expandablePanelPrinterInfo.Name = "expandablePanelPrinterInfo";
            this.expandablePanelPrinterInfo.Size = new System.Drawing.Size(717, 26);
            this.expandablePanelPrinterInfo.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelPrinterInfo.Style.BackColor1.Color = System.Drawing.Color.White;
            this.expandablePanelPrinterInfo.Style.BackColor2.Color = System.Drawing.Color.White;
            this.expandablePanelPrinterInfo.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanelPrinterInfo.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelPrinterInfo.Style.BorderWidth = 5;
            this.expandablePanelPrinterInfo.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanelPrinterInfo.Style.GradientAngle = 90;
            this.expandablePanelPrinterInfo.TabIndex = 93;
            // 
            // 
            // 
            this.expandablePanelPrinterInfo.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelPrinterInfo.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelPrinterInfo.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelPrinterInfo.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanelPrinterInfo.TitleStyle.ForeColor.Color = System.Drawing.Color.White;
            this.expandablePanelPrinterInfo.TitleStyle.GradientAngle = 90;
            this.expandablePanelPrinterInfo.TitleText = "Printer Info";
            this.expandablePanelPrinterInfo.ExpandedChanging += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.expandablePanel1_ExpandedChanging);
            // 
            // labelXPrinterInfo
            // 
            this.labelXPrinterInfo.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXPrinterInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXPrinterInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXPrinterInfo.Location = new System.Drawing.Point(50, 69);
            this.labelXPrinterInfo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelXPrinterInfo.Name = "labelXPrinterInfo";
            this.labelXPrinterInfo.Size = new System.Drawing.Size(620, 447);
            this.labelXPrinterInfo.TabIndex = 29;
            this.labelXPrinterInfo.Text = "Not connected...";
            this.labelXPrinterInfo.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXPrinterInfo.WordWrap = true;
            // 
            // labelXStatus
            // 
            this.labelXStatus.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXStatus.Location = new System.Drawing.Point(20, 40);
            this.labelXStatus.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelXStatus.Name = "labelXStatus";
            this.labelXStatus.Size = new System.Drawing.Size(196, 26);
            this.labelXStatus.TabIndex = 81;
            this.labelXStatus.Text = "Status";
            // 
            // buttonXRefreshInfo
            // 
            this.buttonXRefreshInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXRefreshInfo.BackColor = System.Drawing.Color.Transparent;
            this.buttonXRefreshInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonXRefreshInfo.BackgroundImage")));
            this.buttonXRefreshInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonXRefreshInfo.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXRefreshInfo.CustomColorName = "OEMColor";
            this.buttonXRefreshInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXRefreshInfo.Image = ((System.Drawing.Image)(resources.GetObject("buttonXRefreshInfo.Image")));
            this.buttonXRefreshInfo.Location = new System.Drawing.Point(643, 517);
            this.buttonXRefreshInfo.Name = "buttonXRefreshInfo";
            this.buttonXRefreshInfo.Size = new System.Drawing.Size(64, 45);
            this.buttonXRefreshInfo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXRefreshInfo.TabIndex = 32;
            this.buttonXRefreshInfo.Click += new System.EventHandler(this.buttonXRefreshInfo_Click);
            // 
            // expandablePanelTemplates
            // 
            this.expandablePanelTemplates.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanelTemplates.Controls.Add(this.buttonXClearScannerDefault);
            this.expandablePanelTemplates.Controls.Add(this.buttonXSetScannerDefault);
            this.expandablePanelTemplates.Controls.Add(this.buttonXClearLISDefault);
            this.expandablePanelTemplates.Controls.Add(this.buttonXLISDefault);
            this.expandablePanelTemplates.Controls.Add(this.buttonXRecoverDeletedTemplates);
            this.expandablePanelTemplates.Controls.Add(this.buttonXRemoveTemplates);
            this.expandablePanelTemplates.Controls.Add(this.buttonXAddTemplate);
            this.expandablePanelTemplates.Controls.Add(this.labelXCurrentTemplates);
            this.expandablePanelTemplates.Controls.Add(this.itemPanel1);
            this.expandablePanelTemplates.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanelTemplates.Expanded = false;
            this.expandablePanelTemplates.ExpandedBounds = new System.Drawing.Rectangle(47, 155, 717, 542);
            this.expandablePanelTemplates.ExpandOnTitleClick = true;
            this.expandablePanelTemplates.Location = new System.Drawing.Point(47, 155);
            this.expandablePanelTemplates.Name = "expandablePanelTemplates";
            this.expandablePanelTemplates.Size = new System.Drawing.Size(717, 26);
            this.expandablePanelTemplates.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelTemplates.Style.BackColor1.Color = System.Drawing.Color.White;
            this.expandablePanelTemplates.Style.BackColor2.Color = System.Drawing.Color.White;
            this.expandablePanelTemplates.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanelTemplates.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelTemplates.Style.BorderWidth = 5;
            this.expandablePanelTemplates.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanelTemplates.Style.GradientAngle = 90;
            this.expandablePanelTemplates.TabIndex = 94;
            // 
            // 
            // 
            this.expandablePanelTemplates.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelTemplates.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelTemplates.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelTemplates.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanelTemplates.TitleStyle.ForeColor.Color = System.Drawing.Color.White;
            this.expandablePanelTemplates.TitleStyle.GradientAngle = 90;
            this.expandablePanelTemplates.TitleText = "Templates";
            this.expandablePanelTemplates.ExpandedChanging += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.expandablePanelTemplates_ExpandedChanging);
            // 
            // buttonXClearScannerDefault
            // 
            this.buttonXClearScannerDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXClearScannerDefault.BackColor = System.Drawing.Color.Transparent;
            this.buttonXClearScannerDefault.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXClearScannerDefault.CustomColorName = "OEMColor";
            this.buttonXClearScannerDefault.Location = new System.Drawing.Point(50, 473);
            this.buttonXClearScannerDefault.Name = "buttonXClearScannerDefault";
            this.buttonXClearScannerDefault.Size = new System.Drawing.Size(205, 43);
            this.buttonXClearScannerDefault.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXClearScannerDefault.TabIndex = 101;
            this.buttonXClearScannerDefault.Text = "Clear Scanner Default";
            this.buttonXClearScannerDefault.Click += new System.EventHandler(this.buttonXClearScannerDefault_Click);
            // 
            // buttonXSetScannerDefault
            // 
            this.buttonXSetScannerDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSetScannerDefault.BackColor = System.Drawing.Color.Transparent;
            this.buttonXSetScannerDefault.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXSetScannerDefault.CustomColorName = "OEMColor";
            this.buttonXSetScannerDefault.Location = new System.Drawing.Point(261, 473);
            this.buttonXSetScannerDefault.Name = "buttonXSetScannerDefault";
            this.buttonXSetScannerDefault.Size = new System.Drawing.Size(205, 43);
            this.buttonXSetScannerDefault.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXSetScannerDefault.TabIndex = 100;
            this.buttonXSetScannerDefault.Text = "Set Scanner Default";
            this.buttonXSetScannerDefault.Click += new System.EventHandler(this.buttonXSetScannerDefault_Click);
            // 
            // buttonXClearLISDefault
            // 
            this.buttonXClearLISDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXClearLISDefault.BackColor = System.Drawing.Color.Transparent;
            this.buttonXClearLISDefault.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXClearLISDefault.CustomColorName = "OEMColor";
            this.buttonXClearLISDefault.Location = new System.Drawing.Point(50, 424);
            this.buttonXClearLISDefault.Name = "buttonXClearLISDefault";
            this.buttonXClearLISDefault.Size = new System.Drawing.Size(205, 43);
            this.buttonXClearLISDefault.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXClearLISDefault.TabIndex = 99;
            this.buttonXClearLISDefault.Text = "Clear LIS Default";
            this.buttonXClearLISDefault.Click += new System.EventHandler(this.buttonXClearLISDefault_Click);
            // 
            // buttonXLISDefault
            // 
            this.buttonXLISDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXLISDefault.BackColor = System.Drawing.Color.Transparent;
            this.buttonXLISDefault.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXLISDefault.CustomColorName = "OEMColor";
            this.buttonXLISDefault.Location = new System.Drawing.Point(261, 424);
            this.buttonXLISDefault.Name = "buttonXLISDefault";
            this.buttonXLISDefault.Size = new System.Drawing.Size(205, 43);
            this.buttonXLISDefault.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXLISDefault.TabIndex = 98;
            this.buttonXLISDefault.Text = "Set LIS Default";
            this.buttonXLISDefault.Click += new System.EventHandler(this.buttonXLISDefault_Click);
            // 
            // buttonXRecoverDeletedTemplates
            // 
            this.buttonXRecoverDeletedTemplates.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXRecoverDeletedTemplates.BackColor = System.Drawing.Color.Transparent;
            this.buttonXRecoverDeletedTemplates.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXRecoverDeletedTemplates.CustomColorName = "OEMColor";
            this.buttonXRecoverDeletedTemplates.Location = new System.Drawing.Point(472, 375);
            this.buttonXRecoverDeletedTemplates.Name = "buttonXRecoverDeletedTemplates";
            this.buttonXRecoverDeletedTemplates.Size = new System.Drawing.Size(205, 43);
            this.buttonXRecoverDeletedTemplates.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXRecoverDeletedTemplates.TabIndex = 97;
            this.buttonXRecoverDeletedTemplates.Text = "Recover Deleted Templates";
            this.buttonXRecoverDeletedTemplates.Click += new System.EventHandler(this.buttonXRecoverDeletedTemplates_Click);
            // 
            // buttonXRemoveTemplates
            // 
            this.buttonXRemoveTemplates.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXRemoveTemplates.BackColor = System.Drawing.Color.Transparent;
            this.buttonXRemoveTemplates.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXRemoveTemplates.CustomColorName = "OEMColor";
            this.buttonXRemoveTemplates.Location = new System.Drawing.Point(261, 375);
            this.buttonXRemoveTemplates.Name = "buttonXRemoveTemplates";
            this.buttonXRemoveTemplates.Size = new System.Drawing.Size(205, 43);
            this.buttonXRemoveTemplates.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXRemoveTemplates.TabIndex = 96;
            this.buttonXRemoveTemplates.Text = "Remove Templates";
            this.buttonXRemoveTemplates.Click += new System.EventHandler(this.buttonXRemoveTemplates_Click);
            // 
            // buttonXAddTemplate
            // 
            this.buttonXAddTemplate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXAddTemplate.BackColor = System.Drawing.Color.Transparent;
            this.buttonXAddTemplate.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXAddTemplate.CustomColorName = "OEMColor";
            this.buttonXAddTemplate.Location = new System.Drawing.Point(50, 375);
            this.buttonXAddTemplate.Name = "buttonXAddTemplate";
            this.buttonXAddTemplate.Size = new System.Drawing.Size(205, 43);
            this.buttonXAddTemplate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXAddTemplate.TabIndex = 95;
            this.buttonXAddTemplate.Text = "Add Template";
            this.buttonXAddTemplate.Click += new System.EventHandler(this.buttonXAddTemplate_Click);
            // 
            // labelXCurrentTemplates
            // 
            this.labelXCurrentTemplates.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXCurrentTemplates.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCurrentTemplates.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXCurrentTemplates.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXCurrentTemplates.Location = new System.Drawing.Point(20, 40);
            this.labelXCurrentTemplates.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelXCurrentTemplates.Name = "labelXCurrentTemplates";
            this.labelXCurrentTemplates.Size = new System.Drawing.Size(414, 26);
            this.labelXCurrentTemplates.TabIndex = 80;
            this.labelXCurrentTemplates.Text = "Current Templates";
            // 
            // itemPanel1
            // 
            this.itemPanel1.AutoScroll = true;
            // 
            // 
            // 
            this.itemPanel1.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel1.ContainerControlProcessDialogKey = true;
            this.itemPanel1.DragDropSupport = true;
            this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel1.Location = new System.Drawing.Point(50, 80);
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.Size = new System.Drawing.Size(627, 289);
            this.itemPanel1.TabIndex = 79;
            this.itemPanel1.Text = "itemPanel1";
            this.itemPanel1.SelectedIndexChanged += new System.EventHandler(this.itemPanel1_SelectedIndexChanged);
            this.itemPanel1.ItemClick += new System.EventHandler(this.itemPanel1_ItemClick);
            // 
            // expandablePanelSoftwareInfo
            // 
            this.expandablePanelSoftwareInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanelSoftwareInfo.Controls.Add(this.listViewExNewPlugin);
            this.expandablePanelSoftwareInfo.Controls.Add(this.labelXPlugins);
            this.expandablePanelSoftwareInfo.Controls.Add(this.buttonXTransferLicenseToComputer);
            this.expandablePanelSoftwareInfo.Controls.Add(this.buttonXTransferLicenseToUSB);
            this.expandablePanelSoftwareInfo.Controls.Add(this.labelXLicenseInfo);
            this.expandablePanelSoftwareInfo.Controls.Add(this.buttonXLearnMore);
            this.expandablePanelSoftwareInfo.Controls.Add(this.labelXLicenseInfoTitle);
            this.expandablePanelSoftwareInfo.Controls.Add(this.labelXVersion);
            this.expandablePanelSoftwareInfo.Controls.Add(this.buttonXCheckForUpdates);
            this.expandablePanelSoftwareInfo.Controls.Add(this.labelXVersionTitle);
            this.expandablePanelSoftwareInfo.Controls.Add(this.labelX_poweredBy);
            this.expandablePanelSoftwareInfo.Controls.Add(this.panelEx_TorlafenLogo);
            this.expandablePanelSoftwareInfo.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanelSoftwareInfo.Expanded = false;
            this.expandablePanelSoftwareInfo.ExpandedBounds = new System.Drawing.Rectangle(47, 187, 717, 507);
            this.expandablePanelSoftwareInfo.ExpandOnTitleClick = true;
            this.expandablePanelSoftwareInfo.Location = new System.Drawing.Point(47, 187);
            this.expandablePanelSoftwareInfo.Name = "expandablePanelSoftwareInfo";
            this.expandablePanelSoftwareInfo.Size = new System.Drawing.Size(717, 26);
            this.expandablePanelSoftwareInfo.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelSoftwareInfo.Style.BackColor1.Color = System.Drawing.Color.White;
            this.expandablePanelSoftwareInfo.Style.BackColor2.Color = System.Drawing.Color.White;
            this.expandablePanelSoftwareInfo.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanelSoftwareInfo.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelSoftwareInfo.Style.BorderWidth = 5;
            this.expandablePanelSoftwareInfo.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanelSoftwareInfo.Style.GradientAngle = 90;
            this.expandablePanelSoftwareInfo.TabIndex = 95;
            // 
            // 
            // 
            this.expandablePanelSoftwareInfo.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelSoftwareInfo.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelSoftwareInfo.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelSoftwareInfo.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanelSoftwareInfo.TitleStyle.ForeColor.Color = System.Drawing.Color.White;
            this.expandablePanelSoftwareInfo.TitleStyle.GradientAngle = 90;
            this.expandablePanelSoftwareInfo.TitleText = "Software Info";
            this.expandablePanelSoftwareInfo.ExpandedChanging += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.expandablePanelSoftwareInfo_ExpandedChanging);
            this.expandablePanelSoftwareInfo.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.expandablePanelSoftwareInfo_ExpandedChanged);
            // 
            // listViewExNewPlugin
            // 
            // 
            // 
            // 
            this.listViewExNewPlugin.Border.Class = "ListViewBorder";
            this.listViewExNewPlugin.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewExNewPlugin.DisabledBackColor = System.Drawing.Color.Empty;
            this.listViewExNewPlugin.Location = new System.Drawing.Point(63, 388);
            this.listViewExNewPlugin.Name = "listViewExNewPlugin";
            this.listViewExNewPlugin.Size = new System.Drawing.Size(590, 108);
            this.listViewExNewPlugin.TabIndex = 114;
            this.listViewExNewPlugin.UseCompatibleStateImageBehavior = false;
            this.listViewExNewPlugin.View = System.Windows.Forms.View.Details;
            // 
            // labelXPlugins
            // 
            this.labelXPlugins.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXPlugins.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXPlugins.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXPlugins.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXPlugins.Location = new System.Drawing.Point(12, 354);
            this.labelXPlugins.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelXPlugins.Name = "labelXPlugins";
            this.labelXPlugins.Size = new System.Drawing.Size(422, 26);
            this.labelXPlugins.TabIndex = 113;
            this.labelXPlugins.Text = "QuaroTro PE Plugins";
            // 
            // buttonXTransferLicenseToComputer
            // 
            this.buttonXTransferLicenseToComputer.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXTransferLicenseToComputer.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXTransferLicenseToComputer.CustomColorName = "OEMColor";
            this.buttonXTransferLicenseToComputer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXTransferLicenseToComputer.Location = new System.Drawing.Point(367, 288);
            this.buttonXTransferLicenseToComputer.Name = "buttonXTransferLicenseToComputer";
            this.buttonXTransferLicenseToComputer.Size = new System.Drawing.Size(286, 49);
            this.buttonXTransferLicenseToComputer.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXTransferLicenseToComputer.TabIndex = 112;
            this.buttonXTransferLicenseToComputer.Text = "Transfer License to Computer";
            this.buttonXTransferLicenseToComputer.Click += new System.EventHandler(this.buttonXTransferLicenseToComputer_Click);
            // 
            // buttonXTransferLicenseToUSB
            // 
            this.buttonXTransferLicenseToUSB.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXTransferLicenseToUSB.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXTransferLicenseToUSB.CustomColorName = "OEMColor";
            this.buttonXTransferLicenseToUSB.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXTransferLicenseToUSB.Location = new System.Drawing.Point(63, 288);
            this.buttonXTransferLicenseToUSB.Name = "buttonXTransferLicenseToUSB";
            this.buttonXTransferLicenseToUSB.Size = new System.Drawing.Size(286, 49);
            this.buttonXTransferLicenseToUSB.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXTransferLicenseToUSB.TabIndex = 111;
            this.buttonXTransferLicenseToUSB.Text = "Transfer License to USB Dongle";
            this.buttonXTransferLicenseToUSB.Click += new System.EventHandler(this.buttonXTransferLicenseToUSB_Click);
            // 
            // labelXLicenseInfo
            // 
            this.labelXLicenseInfo.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXLicenseInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXLicenseInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXLicenseInfo.Location = new System.Drawing.Point(39, 233);
            this.labelXLicenseInfo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelXLicenseInfo.Name = "labelXLicenseInfo";
            this.labelXLicenseInfo.Size = new System.Drawing.Size(318, 47);
            this.labelXLicenseInfo.TabIndex = 110;
            this.labelXLicenseInfo.Text = "Licenses on computer: 0<br/>Licenses on dongle: 0";
            this.labelXLicenseInfo.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXLicenseInfo.WordWrap = true;
            // 
            // buttonXLearnMore
            // 
            this.buttonXLearnMore.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXLearnMore.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXLearnMore.CustomColorName = "OEMColor";
            this.buttonXLearnMore.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXLearnMore.Location = new System.Drawing.Point(259, 132);
            this.buttonXLearnMore.Name = "buttonXLearnMore";
            this.buttonXLearnMore.Size = new System.Drawing.Size(212, 49);
            this.buttonXLearnMore.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXLearnMore.TabIndex = 109;
            this.buttonXLearnMore.Text = "Learn more about the Professional Edition (PE)";
            this.buttonXLearnMore.Click += new System.EventHandler(this.buttonXLearnMore_Click);
            // 
            // labelXLicenseInfoTitle
            // 
            this.labelXLicenseInfoTitle.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXLicenseInfoTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXLicenseInfoTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXLicenseInfoTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXLicenseInfoTitle.Location = new System.Drawing.Point(12, 200);
            this.labelXLicenseInfoTitle.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelXLicenseInfoTitle.Name = "labelXLicenseInfoTitle";
            this.labelXLicenseInfoTitle.Size = new System.Drawing.Size(422, 26);
            this.labelXLicenseInfoTitle.TabIndex = 108;
            this.labelXLicenseInfoTitle.Text = "QuaroTro PE License Information";
            // 
            // labelXVersion
            // 
            this.labelXVersion.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXVersion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXVersion.Location = new System.Drawing.Point(39, 62);
            this.labelXVersion.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelXVersion.Name = "labelXVersion";
            this.labelXVersion.Size = new System.Drawing.Size(318, 62);
            this.labelXVersion.TabIndex = 107;
            this.labelXVersion.Text = "QuaroTro Standard Edition (SE)<br/>Version X.X";
            this.labelXVersion.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXVersion.WordWrap = true;
            // 
            // buttonXCheckForUpdates
            // 
            this.buttonXCheckForUpdates.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXCheckForUpdates.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXCheckForUpdates.CustomColorName = "OEMColor";
            this.buttonXCheckForUpdates.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXCheckForUpdates.Location = new System.Drawing.Point(30, 132);
            this.buttonXCheckForUpdates.Name = "buttonXCheckForUpdates";
            this.buttonXCheckForUpdates.Size = new System.Drawing.Size(212, 49);
            this.buttonXCheckForUpdates.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXCheckForUpdates.TabIndex = 82;
            this.buttonXCheckForUpdates.Text = "Check for Updates";
            this.buttonXCheckForUpdates.Click += new System.EventHandler(this.buttonXCheckForUpdates_Click);
            // 
            // labelXVersionTitle
            // 
            this.labelXVersionTitle.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXVersionTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXVersionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXVersionTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXVersionTitle.Location = new System.Drawing.Point(12, 26);
            this.labelXVersionTitle.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelXVersionTitle.Name = "labelXVersionTitle";
            this.labelXVersionTitle.Size = new System.Drawing.Size(196, 26);
            this.labelXVersionTitle.TabIndex = 80;
            this.labelXVersionTitle.Text = "Current Version";
            // 
            // labelX_poweredBy
            // 
            this.labelX_poweredBy.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX_poweredBy.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_poweredBy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelX_poweredBy.Location = new System.Drawing.Point(236, 146);
            this.labelX_poweredBy.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelX_poweredBy.Name = "labelX_poweredBy";
            this.labelX_poweredBy.Size = new System.Drawing.Size(318, 27);
            this.labelX_poweredBy.TabIndex = 115;
            this.labelX_poweredBy.Text = "Designed by Torlafen Technology, Inc.";
            this.labelX_poweredBy.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX_poweredBy.WordWrap = true;
            // 
            // panelEx_TorlafenLogo
            // 
            this.panelEx_TorlafenLogo.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx_TorlafenLogo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx_TorlafenLogo.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx_TorlafenLogo.Location = new System.Drawing.Point(30, 130);
            this.panelEx_TorlafenLogo.Name = "panelEx_TorlafenLogo";
            this.panelEx_TorlafenLogo.Size = new System.Drawing.Size(200, 48);
            this.panelEx_TorlafenLogo.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx_TorlafenLogo.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelEx_TorlafenLogo.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelEx_TorlafenLogo.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelEx_TorlafenLogo.Style.BackgroundImage")));
            this.panelEx_TorlafenLogo.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Center;
            this.panelEx_TorlafenLogo.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx_TorlafenLogo.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx_TorlafenLogo.Style.GradientAngle = 90;
            this.panelEx_TorlafenLogo.TabIndex = 116;
            // 
            // expandablePanelLogging
            // 
            this.expandablePanelLogging.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanelLogging.Controls.Add(this.buttonXClearLog);
            this.expandablePanelLogging.Controls.Add(this.listViewCurrentLog);
            this.expandablePanelLogging.Controls.Add(this.buttonXRemove);
            this.expandablePanelLogging.Controls.Add(this.buttonXAdd);
            this.expandablePanelLogging.Controls.Add(this.buttonXLogFile);
            this.expandablePanelLogging.Controls.Add(this.labelXAvailFields);
            this.expandablePanelLogging.Controls.Add(this.listViewExAvaliableFields);
            this.expandablePanelLogging.Controls.Add(this.textBoxXLogFile);
            this.expandablePanelLogging.Controls.Add(this.labelXLoggedFields);
            this.expandablePanelLogging.Controls.Add(this.buttonXUp);
            this.expandablePanelLogging.Controls.Add(this.listViewExLoggedFields);
            this.expandablePanelLogging.Controls.Add(this.buttonXDown);
            this.expandablePanelLogging.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanelLogging.Expanded = false;
            this.expandablePanelLogging.ExpandedBounds = new System.Drawing.Rectangle(47, 219, 717, 478);
            this.expandablePanelLogging.ExpandOnTitleClick = true;
            this.expandablePanelLogging.Location = new System.Drawing.Point(47, 219);
            this.expandablePanelLogging.Name = "expandablePanelLogging";
            this.expandablePanelLogging.Size = new System.Drawing.Size(717, 26);
            this.expandablePanelLogging.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelLogging.Style.BackColor1.Color = System.Drawing.Color.White;
            this.expandablePanelLogging.Style.BackColor2.Color = System.Drawing.Color.White;
            this.expandablePanelLogging.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanelLogging.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelLogging.Style.BorderWidth = 5;
            this.expandablePanelLogging.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanelLogging.Style.GradientAngle = 90;
            this.expandablePanelLogging.TabIndex = 92;
            // 
            // 
            // 
            this.expandablePanelLogging.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelLogging.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelLogging.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelLogging.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanelLogging.TitleStyle.ForeColor.Color = System.Drawing.Color.White;
            this.expandablePanelLogging.TitleStyle.GradientAngle = 90;
            this.expandablePanelLogging.TitleText = "Logging";
            this.expandablePanelLogging.ExpandedChanging += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.expandablePanelLogging_ExpandedChanging);
            this.expandablePanelLogging.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.expandablePanelLogging_ExpandedChanged);
            // 
            // buttonXClearLog
            // 
            this.buttonXClearLog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXClearLog.BackColor = System.Drawing.Color.Transparent;
            this.buttonXClearLog.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXClearLog.CustomColorName = "OEMColor";
            this.buttonXClearLog.Location = new System.Drawing.Point(520, 438);
            this.buttonXClearLog.Name = "buttonXClearLog";
            this.buttonXClearLog.Size = new System.Drawing.Size(180, 34);
            this.buttonXClearLog.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXClearLog.TabIndex = 103;
            this.buttonXClearLog.Text = "Clear Log";
            this.buttonXClearLog.Click += new System.EventHandler(this.buttonXClearLog_Click);
            // 
            // listViewCurrentLog
            // 
            this.listViewCurrentLog.FullRowSelect = true;
            this.listViewCurrentLog.Location = new System.Drawing.Point(30, 274);
            this.listViewCurrentLog.MultiSelect = false;
            this.listViewCurrentLog.Name = "listViewCurrentLog";
            this.listViewCurrentLog.Size = new System.Drawing.Size(671, 161);
            this.listViewCurrentLog.TabIndex = 102;
            this.listViewCurrentLog.UseCompatibleStateImageBehavior = false;
            this.listViewCurrentLog.View = System.Windows.Forms.View.Details;
            // 
            // buttonXRemove
            // 
            this.buttonXRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXRemove.BackColor = System.Drawing.Color.Transparent;
            this.buttonXRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXRemove.CustomColorName = "OEMColor";
            this.buttonXRemove.Location = new System.Drawing.Point(294, 139);
            this.buttonXRemove.Name = "buttonXRemove";
            this.buttonXRemove.Size = new System.Drawing.Size(122, 46);
            this.buttonXRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXRemove.TabIndex = 100;
            this.buttonXRemove.Text = "Remove";
            this.buttonXRemove.Click += new System.EventHandler(this.panelExRemove_Click);
            // 
            // buttonXAdd
            // 
            this.buttonXAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXAdd.BackColor = System.Drawing.Color.Transparent;
            this.buttonXAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXAdd.CustomColorName = "OEMColor";
            this.buttonXAdd.Location = new System.Drawing.Point(294, 70);
            this.buttonXAdd.Name = "buttonXAdd";
            this.buttonXAdd.Size = new System.Drawing.Size(122, 46);
            this.buttonXAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXAdd.TabIndex = 99;
            this.buttonXAdd.Text = "Add";
            this.buttonXAdd.Click += new System.EventHandler(this.panelExAdd_Click);
            // 
            // buttonXLogFile
            // 
            this.buttonXLogFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXLogFile.BackColor = System.Drawing.Color.Transparent;
            this.buttonXLogFile.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXLogFile.CustomColorName = "OEMColor";
            this.buttonXLogFile.Location = new System.Drawing.Point(579, 245);
            this.buttonXLogFile.Name = "buttonXLogFile";
            this.buttonXLogFile.Size = new System.Drawing.Size(122, 23);
            this.buttonXLogFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXLogFile.TabIndex = 98;
            this.buttonXLogFile.Text = "Set";
            this.buttonXLogFile.Click += new System.EventHandler(this.panelExLogFile_Click);
            // 
            // labelXAvailFields
            // 
            this.labelXAvailFields.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXAvailFields.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXAvailFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXAvailFields.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXAvailFields.Location = new System.Drawing.Point(12, 33);
            this.labelXAvailFields.Name = "labelXAvailFields";
            this.labelXAvailFields.Size = new System.Drawing.Size(181, 25);
            this.labelXAvailFields.TabIndex = 89;
            this.labelXAvailFields.Text = "Available Fields";
            // 
            // listViewExAvaliableFields
            // 
            // 
            // 
            // 
            this.listViewExAvaliableFields.Border.Class = "ListViewBorder";
            this.listViewExAvaliableFields.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewExAvaliableFields.DisabledBackColor = System.Drawing.Color.Empty;
            this.listViewExAvaliableFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewExAvaliableFields.Location = new System.Drawing.Point(30, 61);
            this.listViewExAvaliableFields.Name = "listViewExAvaliableFields";
            this.listViewExAvaliableFields.Size = new System.Drawing.Size(218, 138);
            this.listViewExAvaliableFields.TabIndex = 87;
            this.listViewExAvaliableFields.UseCompatibleStateImageBehavior = false;
            this.listViewExAvaliableFields.View = System.Windows.Forms.View.List;
            // 
            // textBoxXLogFile
            // 
            // 
            // 
            // 
            this.textBoxXLogFile.Border.Class = "TextBoxBorder";
            this.textBoxXLogFile.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXLogFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXLogFile.Location = new System.Drawing.Point(30, 245);
            this.textBoxXLogFile.Multiline = true;
            this.textBoxXLogFile.Name = "textBoxXLogFile";
            this.textBoxXLogFile.Size = new System.Drawing.Size(543, 23);
            this.textBoxXLogFile.TabIndex = 95;
            this.textBoxXLogFile.WatermarkText = "Log File";
            // 
            // labelXLoggedFields
            // 
            this.labelXLoggedFields.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXLoggedFields.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXLoggedFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXLoggedFields.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXLoggedFields.Location = new System.Drawing.Point(460, 33);
            this.labelXLoggedFields.Name = "labelXLoggedFields";
            this.labelXLoggedFields.Size = new System.Drawing.Size(169, 25);
            this.labelXLoggedFields.TabIndex = 90;
            this.labelXLoggedFields.Text = "Logged Fields";
            // 
            // buttonXUp
            // 
            this.buttonXUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXUp.BackColor = System.Drawing.Color.Transparent;
            this.buttonXUp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXUp.CustomColorName = "OEMColor";
            this.buttonXUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonXUp.Image")));
            this.buttonXUp.Location = new System.Drawing.Point(653, 70);
            this.buttonXUp.Name = "buttonXUp";
            this.buttonXUp.Size = new System.Drawing.Size(47, 46);
            this.buttonXUp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXUp.TabIndex = 92;
            this.buttonXUp.Click += new System.EventHandler(this.buttonXUp_Click);
            // 
            // listViewExLoggedFields
            // 
            // 
            // 
            // 
            this.listViewExLoggedFields.Border.Class = "ListViewBorder";
            this.listViewExLoggedFields.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewExLoggedFields.DisabledBackColor = System.Drawing.Color.Empty;
            this.listViewExLoggedFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewExLoggedFields.Location = new System.Drawing.Point(451, 61);
            this.listViewExLoggedFields.Name = "listViewExLoggedFields";
            this.listViewExLoggedFields.Size = new System.Drawing.Size(196, 138);
            this.listViewExLoggedFields.TabIndex = 88;
            this.listViewExLoggedFields.UseCompatibleStateImageBehavior = false;
            this.listViewExLoggedFields.View = System.Windows.Forms.View.List;
            // 
            // buttonXDown
            // 
            this.buttonXDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXDown.BackColor = System.Drawing.Color.Transparent;
            this.buttonXDown.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXDown.CustomColorName = "OEMColor";
            this.buttonXDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonXDown.Image")));
            this.buttonXDown.Location = new System.Drawing.Point(654, 139);
            this.buttonXDown.Name = "buttonXDown";
            this.buttonXDown.Size = new System.Drawing.Size(47, 46);
            this.buttonXDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXDown.TabIndex = 91;
            this.buttonXDown.Click += new System.EventHandler(this.buttonXDown_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.labelXTitle);
            this.panelEx1.Controls.Add(this.buttonXClose);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(811, 53);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.panelEx1.Style.BorderColor.Color = System.Drawing.Color.Black;
            this.panelEx1.Style.ForeColor.Color = System.Drawing.Color.White;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 91;
            // 
            // labelXTitle
            // 
            // 
            // 
            // 
            this.labelXTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXTitle.ForeColor = System.Drawing.Color.White;
            this.labelXTitle.Location = new System.Drawing.Point(12, 8);
            this.labelXTitle.Name = "labelXTitle";
            this.labelXTitle.Size = new System.Drawing.Size(621, 31);
            this.labelXTitle.TabIndex = 77;
            this.labelXTitle.Text = "Settings";
            // 
            // buttonXClose
            // 
            this.buttonXClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.buttonXClose.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.buttonXClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXClose.Location = new System.Drawing.Point(769, 8);
            this.buttonXClose.Name = "buttonXClose";
            this.buttonXClose.Size = new System.Drawing.Size(39, 31);
            this.buttonXClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXClose.TabIndex = 75;
            this.buttonXClose.Text = "X";
            this.buttonXClose.TextColor = System.Drawing.Color.White;
            this.buttonXClose.Click += new System.EventHandler(this.buttonXClose_Click_1);
            // 
            // expandablePanelNetworkMode
            // 
            this.expandablePanelNetworkMode.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanelNetworkMode.Controls.Add(this.checkBoxXNetworkMode);
            this.expandablePanelNetworkMode.Controls.Add(this.checkBoxXServerOnlyMode);
            this.expandablePanelNetworkMode.Controls.Add(this.buttonXClientNameSet);
            this.expandablePanelNetworkMode.Controls.Add(this.textBoxXClientName);
            this.expandablePanelNetworkMode.Controls.Add(this.labelXClientName);
            this.expandablePanelNetworkMode.Controls.Add(this.buttonXBrowseNetwork);
            this.expandablePanelNetworkMode.Controls.Add(this.textBoxXNetworkPath);
            this.expandablePanelNetworkMode.Controls.Add(this.labelXWatchFolderLabel);
            this.expandablePanelNetworkMode.Controls.Add(this.checkBoxXClientOnlyMode);
            this.expandablePanelNetworkMode.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanelNetworkMode.Expanded = false;
            this.expandablePanelNetworkMode.ExpandedBounds = new System.Drawing.Rectangle(47, 252, 717, 305);
            this.expandablePanelNetworkMode.ExpandOnTitleClick = true;
            this.expandablePanelNetworkMode.HideControlsWhenCollapsed = true;
            this.expandablePanelNetworkMode.Location = new System.Drawing.Point(47, 252);
            this.expandablePanelNetworkMode.Name = "expandablePanelNetworkMode";
            this.expandablePanelNetworkMode.Size = new System.Drawing.Size(717, 26);
            this.expandablePanelNetworkMode.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelNetworkMode.Style.BackColor1.Color = System.Drawing.Color.White;
            this.expandablePanelNetworkMode.Style.BackColor2.Color = System.Drawing.Color.White;
            this.expandablePanelNetworkMode.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanelNetworkMode.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelNetworkMode.Style.BorderWidth = 5;
            this.expandablePanelNetworkMode.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanelNetworkMode.Style.GradientAngle = 90;
            this.expandablePanelNetworkMode.TabIndex = 109;
            // 
            // 
            // 
            this.expandablePanelNetworkMode.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelNetworkMode.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelNetworkMode.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelNetworkMode.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanelNetworkMode.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanelNetworkMode.TitleStyle.ForeColor.Color = System.Drawing.Color.White;
            this.expandablePanelNetworkMode.TitleStyle.GradientAngle = 90;
            this.expandablePanelNetworkMode.TitleText = "Network Mode Settings";
            this.expandablePanelNetworkMode.Visible = false;
            // 
            // checkBoxXNetworkMode
            // 
            this.checkBoxXNetworkMode.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.checkBoxXNetworkMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXNetworkMode.FocusCuesEnabled = false;
            this.checkBoxXNetworkMode.Location = new System.Drawing.Point(249, 37);
            this.checkBoxXNetworkMode.Name = "checkBoxXNetworkMode";
            this.checkBoxXNetworkMode.Size = new System.Drawing.Size(316, 23);
            this.checkBoxXNetworkMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXNetworkMode.TabIndex = 12;
            this.checkBoxXNetworkMode.Text = "Use Network Mode";
            this.checkBoxXNetworkMode.TextColor = System.Drawing.Color.Black;
            this.checkBoxXNetworkMode.CheckedChanged += new System.EventHandler(this.checkBoxXNetworkMode_CheckedChanged);
            // 
            // checkBoxXServerOnlyMode
            // 
            this.checkBoxXServerOnlyMode.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.checkBoxXServerOnlyMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXServerOnlyMode.FocusCuesEnabled = false;
            this.checkBoxXServerOnlyMode.Location = new System.Drawing.Point(249, 95);
            this.checkBoxXServerOnlyMode.Name = "checkBoxXServerOnlyMode";
            this.checkBoxXServerOnlyMode.Size = new System.Drawing.Size(316, 23);
            this.checkBoxXServerOnlyMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXServerOnlyMode.TabIndex = 11;
            this.checkBoxXServerOnlyMode.Text = "Server Only Mode";
            this.checkBoxXServerOnlyMode.TextColor = System.Drawing.Color.Black;
            this.checkBoxXServerOnlyMode.CheckedChanged += new System.EventHandler(this.checkBoxXServerOnlyMode_CheckedChanged);
            // 
            // buttonXClientNameSet
            // 
            this.buttonXClientNameSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXClientNameSet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXClientNameSet.Location = new System.Drawing.Point(413, 176);
            this.buttonXClientNameSet.Name = "buttonXClientNameSet";
            this.buttonXClientNameSet.Size = new System.Drawing.Size(100, 26);
            this.buttonXClientNameSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXClientNameSet.TabIndex = 10;
            this.buttonXClientNameSet.Text = "Set";
            this.buttonXClientNameSet.Click += new System.EventHandler(this.buttonXClientNameSet_Click);
            // 
            // textBoxXClientName
            // 
            // 
            // 
            // 
            this.textBoxXClientName.Border.Class = "TextBoxBorder";
            this.textBoxXClientName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXClientName.Location = new System.Drawing.Point(249, 176);
            this.textBoxXClientName.Name = "textBoxXClientName";
            this.textBoxXClientName.PreventEnterBeep = true;
            this.textBoxXClientName.Size = new System.Drawing.Size(145, 26);
            this.textBoxXClientName.TabIndex = 9;
            // 
            // labelXClientName
            // 
            this.labelXClientName.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.labelXClientName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXClientName.ForeColor = System.Drawing.Color.Black;
            this.labelXClientName.Location = new System.Drawing.Point(12, 178);
            this.labelXClientName.Name = "labelXClientName";
            this.labelXClientName.Size = new System.Drawing.Size(224, 23);
            this.labelXClientName.TabIndex = 8;
            this.labelXClientName.Text = "Client Name";
            this.labelXClientName.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // buttonXBrowseNetwork
            // 
            this.buttonXBrowseNetwork.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXBrowseNetwork.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXBrowseNetwork.Location = new System.Drawing.Point(607, 134);
            this.buttonXBrowseNetwork.Name = "buttonXBrowseNetwork";
            this.buttonXBrowseNetwork.Size = new System.Drawing.Size(100, 26);
            this.buttonXBrowseNetwork.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXBrowseNetwork.TabIndex = 7;
            this.buttonXBrowseNetwork.Text = "Browse";
            this.buttonXBrowseNetwork.Click += new System.EventHandler(this.buttonXBrowseNetwork_Click);
            // 
            // textBoxXNetworkPath
            // 
            // 
            // 
            // 
            this.textBoxXNetworkPath.Border.Class = "TextBoxBorder";
            this.textBoxXNetworkPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXNetworkPath.Location = new System.Drawing.Point(249, 134);
            this.textBoxXNetworkPath.Name = "textBoxXNetworkPath";
            this.textBoxXNetworkPath.PreventEnterBeep = true;
            this.textBoxXNetworkPath.Size = new System.Drawing.Size(344, 26);
            this.textBoxXNetworkPath.TabIndex = 6;
            // 
            // labelXWatchFolderLabel
            // 
            this.labelXWatchFolderLabel.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.labelXWatchFolderLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXWatchFolderLabel.ForeColor = System.Drawing.Color.Black;
            this.labelXWatchFolderLabel.Location = new System.Drawing.Point(12, 136);
            this.labelXWatchFolderLabel.Name = "labelXWatchFolderLabel";
            this.labelXWatchFolderLabel.Size = new System.Drawing.Size(224, 23);
            this.labelXWatchFolderLabel.TabIndex = 5;
            this.labelXWatchFolderLabel.Text = "Watch Folder Path";
            this.labelXWatchFolderLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // checkBoxXClientOnlyMode
            // 
            this.checkBoxXClientOnlyMode.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.checkBoxXClientOnlyMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXClientOnlyMode.FocusCuesEnabled = false;
            this.checkBoxXClientOnlyMode.Location = new System.Drawing.Point(249, 66);
            this.checkBoxXClientOnlyMode.Name = "checkBoxXClientOnlyMode";
            this.checkBoxXClientOnlyMode.Size = new System.Drawing.Size(316, 23);
            this.checkBoxXClientOnlyMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXClientOnlyMode.TabIndex = 4;
            this.checkBoxXClientOnlyMode.Text = "Client Only Mode";
            this.checkBoxXClientOnlyMode.TextColor = System.Drawing.Color.Black;
            this.checkBoxXClientOnlyMode.CheckedChanged += new System.EventHandler(this.checkBoxXClientOnlyMode_CheckedChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FormAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(811, 717);
            this.Controls.Add(this.panelEx2);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FormAdvanced";
            this.Text = "FormAdvanced";
            this.Load += new System.EventHandler(this.FormAdvanced_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormAdvanced_KeyDown);
            this.panelEx2.ResumeLayout(false);
            this.expandablePanelAdvSettings.ResumeLayout(false);
            this.panelExAutoloaderIdleString.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.integerInputBlackType2Offset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputColorType2Offset)).EndInit();
            this.expandablePanelSWSettings.ResumeLayout(false);
            this.panelExCassetteSettings.ResumeLayout(false);
            this.panelExCassetteSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doubleInput1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputCassetteColorHeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputCassetteBlackHeat)).EndInit();
            this.panelExSlideSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.integerInputColorPrintHeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputCurrentSlideType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputBlackPrintHeat)).EndInit();
            this.expandablePanelPrinterInfo.ResumeLayout(false);
            this.expandablePanelTemplates.ResumeLayout(false);
            this.expandablePanelSoftwareInfo.ResumeLayout(false);
            this.expandablePanelLogging.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.expandablePanelNetworkMode.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
