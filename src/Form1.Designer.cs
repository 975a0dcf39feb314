using System.Collections.Generic;
using System.Threading;

namespace QuaroTro
{
    public partial class Form1 : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.labelXCopies = new DevComponents.DotNetBar.LabelX();
            this.panelExTop = new DevComponents.DotNetBar.PanelEx();
            this.labelXPrinter = new DevComponents.DotNetBar.LabelX();
            this.panelExBackground = new DevComponents.DotNetBar.PanelEx();
            this.buttonXUser = new DevComponents.DotNetBar.ButtonX();
            this.labelXClientStatusLabel = new DevComponents.DotNetBar.LabelX();
            this.buttonXLXPRNPrint = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_SetupPrinters = new DevComponents.DotNetBar.ButtonX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.buttonX_refreshPrinters = new DevComponents.DotNetBar.ButtonX();
            this.itemPanelPrinters = new DevComponents.DotNetBar.ItemPanel();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.buttonXRemovePending = new DevComponents.DotNetBar.ButtonX();
            this.itemPanelPendingJobs = new DevComponents.DotNetBar.ItemPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.buttonXScanner = new DevComponents.DotNetBar.ButtonX();
            this.panelExSetupBtn = new DevComponents.DotNetBar.PanelEx();
            this.panelExQueueBtn = new DevComponents.DotNetBar.PanelEx();
            this.buttonXSettings = new DevComponents.DotNetBar.ButtonX();
            this.panelExLogo = new DevComponents.DotNetBar.PanelEx();
            this.buttonXClose = new DevComponents.DotNetBar.ButtonX();
            this.panelExSupplyStatus = new DevComponents.DotNetBar.PanelEx();
            this.panelExCassettes = new DevComponents.DotNetBar.PanelEx();
            this.labelXHopperNumber = new DevComponents.DotNetBar.LabelX();
            this.labelXHopperType = new DevComponents.DotNetBar.LabelX();
            this.panelExRibbon = new DevComponents.DotNetBar.PanelEx();
            this.panelExSlides = new DevComponents.DotNetBar.PanelEx();
            this.labelXSlideType = new DevComponents.DotNetBar.LabelX();
            this.panelExInError = new DevComponents.DotNetBar.PanelEx();
            this.labelXRibbonsLeft = new DevComponents.DotNetBar.LabelX();
            this.labelXCassettesRemaining = new DevComponents.DotNetBar.LabelX();
            this.labelXSlidesLeft = new DevComponents.DotNetBar.LabelX();
            this.labelXStatus = new DevComponents.DotNetBar.LabelX();
            this.labelXSlideTypeRequired = new DevComponents.DotNetBar.LabelX();
            this.labelXTemplateWarning = new DevComponents.DotNetBar.LabelX();
            this.buttonXClearTemplate = new DevComponents.DotNetBar.ButtonX();
            this.panelExInfo = new DevComponents.DotNetBar.PanelEx();
            this.expandablePanelSWSettings = new DevComponents.DotNetBar.ExpandablePanel();
            this.labelXError = new DevComponents.DotNetBar.LabelX();
            this.buttonXLogin = new DevComponents.DotNetBar.ButtonX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.textBoxXUserName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelXMessage = new DevComponents.DotNetBar.LabelX();
            this.panelExInfoLabel = new DevComponents.DotNetBar.PanelEx();
            this.svgPictureBox3 = new SvgComponents.SvgPictureBox();
            this.timerMonitorStatus = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorkerCloseQuaroTro = new System.ComponentModel.BackgroundWorker();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.timerCheckLicense = new System.Windows.Forms.Timer(this.components);
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.superTooltipHopperStatus = new DevComponents.DotNetBar.SuperTooltip();
            this.timerHopperStatus = new System.Windows.Forms.Timer(this.components);
            this.timerNetworkClientOnlyStatus = new System.Windows.Forms.Timer(this.components);
            this.panelExTop.SuspendLayout();
            this.panelExBackground.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelExSupplyStatus.SuspendLayout();
            this.panelExCassettes.SuspendLayout();
            this.panelExSlides.SuspendLayout();
            this.panelExInfo.SuspendLayout();
            this.expandablePanelSWSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerColorTint = System.Drawing.Color.DimGray;
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2007Black;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(163)))), ((int)(((byte)(26))))));
            // 
            // labelXCopies
            // 
            this.labelXCopies.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            // 
            // 
            // 
            this.labelXCopies.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCopies.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXCopies.Location = new System.Drawing.Point(740, 1003);
            this.labelXCopies.Name = "labelXCopies";
            this.labelXCopies.Size = new System.Drawing.Size(61, 26);
            this.labelXCopies.TabIndex = 11;
            this.labelXCopies.Text = "Copies";
            // 
            // panelExTop
            // 
            this.panelExTop.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExTop.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelExTop.Controls.Add(this.labelXPrinter);
            this.panelExTop.Controls.Add(this.labelXClientStatusLabel);
            this.panelExTop.Controls.Add(this.panelExBackground);
            this.panelExTop.Controls.Add(this.buttonXUser);
            this.panelExTop.Controls.Add(this.buttonXLXPRNPrint);
            this.panelExTop.Controls.Add(this.buttonX_SetupPrinters);
            this.panelExTop.Controls.Add(this.labelX3);
            this.panelExTop.Controls.Add(this.buttonX_refreshPrinters);
            this.panelExTop.Controls.Add(this.itemPanelPrinters);
            this.panelExTop.Controls.Add(this.panelEx1);
            this.panelExTop.Controls.Add(this.buttonXScanner);
            this.panelExTop.Controls.Add(this.panelExSetupBtn);
            this.panelExTop.Controls.Add(this.panelExQueueBtn);
            this.panelExTop.Controls.Add(this.buttonXSettings);
            this.panelExTop.Controls.Add(this.panelExLogo);
            this.panelExTop.Controls.Add(this.buttonXClose);
            this.panelExTop.Controls.Add(this.panelExSupplyStatus);
            this.panelExTop.Controls.Add(this.labelXStatus);
            this.panelExTop.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExTop.Location = new System.Drawing.Point(0, 0);
            this.panelExTop.Name = "panelExTop";
            this.panelExTop.Size = new System.Drawing.Size(1074, 738);
            this.panelExTop.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExTop.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.panelExTop.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.panelExTop.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExTop.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExTop.Style.GradientAngle = 90;
            this.panelExTop.TabIndex = 50;
            // 
            // labelXPrinter
            // 
            this.labelXPrinter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.labelXPrinter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXPrinter.ForeColor = System.Drawing.Color.White;
            this.labelXPrinter.Location = new System.Drawing.Point(587, 701);
            this.labelXPrinter.Name = "labelXPrinter";
            this.labelXPrinter.Size = new System.Drawing.Size(256, 29);
            this.labelXPrinter.TabIndex = 86;
            this.labelXPrinter.Text = "Printer: ";
            this.labelXPrinter.TextAlignment = System.Drawing.StringAlignment.Far;
            this.labelXPrinter.Visible = false;
            // 
            // panelExBackground
            // 
            this.panelExBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelExBackground.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExBackground.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.panelExBackground.Controls.Add(this.labelXCopies);
            this.panelExBackground.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExBackground.Location = new System.Drawing.Point(12, 61);
            this.panelExBackground.Name = "panelExBackground";
            this.panelExBackground.Size = new System.Drawing.Size(843, 595);
            this.panelExBackground.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExBackground.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelExBackground.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelExBackground.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExBackground.Style.CornerDiameter = 12;
            this.panelExBackground.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExBackground.Style.GradientAngle = 90;
            this.panelExBackground.TabIndex = 0;
            // 
            // buttonXUser
            // 
            this.buttonXUser.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonXUser.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.buttonXUser.FocusCuesEnabled = false;
            this.buttonXUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXUser.Image = ((System.Drawing.Image)(resources.GetObject("buttonXUser.Image")));
            this.buttonXUser.ImageFixedSize = new System.Drawing.Size(30, 30);
            this.buttonXUser.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
            this.buttonXUser.Location = new System.Drawing.Point(781, 4);
            this.buttonXUser.Name = "buttonXUser";
            this.buttonXUser.Size = new System.Drawing.Size(62, 55);
            this.buttonXUser.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.buttonXUser.TabIndex = 1;
            this.buttonXUser.Text = "None";
            this.buttonXUser.TextColor = System.Drawing.Color.White;
            this.buttonXUser.Visible = false;
            this.buttonXUser.Click += new System.EventHandler(this.buttonXUser_Click);
            // 
            // labelXClientStatusLabel
            // 
            this.labelXClientStatusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.labelXClientStatusLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXClientStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXClientStatusLabel.ForeColor = System.Drawing.Color.White;
            this.labelXClientStatusLabel.Location = new System.Drawing.Point(549, 670);
            this.labelXClientStatusLabel.Name = "labelXClientStatusLabel";
            this.labelXClientStatusLabel.Size = new System.Drawing.Size(294, 29);
            this.labelXClientStatusLabel.TabIndex = 109;
            this.labelXClientStatusLabel.Text = "Client Only No Status";
            this.labelXClientStatusLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            this.labelXClientStatusLabel.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXClientStatusLabel.Visible = false;
            // 
            // buttonXLXPRNPrint
            // 
            this.buttonXLXPRNPrint.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXLXPRNPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonXLXPRNPrint.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.buttonXLXPRNPrint.Image = global::QuaroTro.Properties.Resources.PrintLabel;
            this.buttonXLXPRNPrint.Location = new System.Drawing.Point(766, 3);
            this.buttonXLXPRNPrint.Name = "buttonXLXPRNPrint";
            this.buttonXLXPRNPrint.Size = new System.Drawing.Size(86, 64);
            this.buttonXLXPRNPrint.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.buttonXLXPRNPrint.TabIndex = 90;
            this.buttonXLXPRNPrint.Click += new System.EventHandler(this.buttonXLXPRNPrint_Click);
            // 
            // buttonX_SetupPrinters
            // 
            this.buttonX_SetupPrinters.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_SetupPrinters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonX_SetupPrinters.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.buttonX_SetupPrinters.FocusCuesEnabled = false;
            this.buttonX_SetupPrinters.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonX_SetupPrinters.Image = ((System.Drawing.Image)(resources.GetObject("buttonX_SetupPrinters.Image")));
            this.buttonX_SetupPrinters.ImageFixedSize = new System.Drawing.Size(18, 18);
            this.buttonX_SetupPrinters.Location = new System.Drawing.Point(986, 546);
            this.buttonX_SetupPrinters.Name = "buttonX_SetupPrinters";
            this.buttonX_SetupPrinters.Size = new System.Drawing.Size(18, 18);
            this.buttonX_SetupPrinters.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.buttonX_SetupPrinters.TabIndex = 89;
            this.buttonX_SetupPrinters.Click += new System.EventHandler(this.buttonX_SetupPrinters_Click);
            // 
            // labelX3
            // 
            this.labelX3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX3.ForeColor = System.Drawing.Color.White;
            this.labelX3.Location = new System.Drawing.Point(839, 547);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(138, 20);
            this.labelX3.TabIndex = 87;
            this.labelX3.Text = "Connected Printers";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Far;
            this.labelX3.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // buttonX_refreshPrinters
            // 
            this.buttonX_refreshPrinters.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_refreshPrinters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonX_refreshPrinters.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.buttonX_refreshPrinters.FocusCuesEnabled = false;
            this.buttonX_refreshPrinters.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonX_refreshPrinters.Image = ((System.Drawing.Image)(resources.GetObject("buttonX_refreshPrinters.Image")));
            this.buttonX_refreshPrinters.ImageFixedSize = new System.Drawing.Size(17, 19);
            this.buttonX_refreshPrinters.Location = new System.Drawing.Point(1010, 546);
            this.buttonX_refreshPrinters.Name = "buttonX_refreshPrinters";
            this.buttonX_refreshPrinters.Size = new System.Drawing.Size(17, 19);
            this.buttonX_refreshPrinters.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.buttonX_refreshPrinters.TabIndex = 86;
            this.buttonX_refreshPrinters.Click += new System.EventHandler(this.buttonX_refreshPrinters_Click);
            // 
            // itemPanelPrinters
            // 
            this.itemPanelPrinters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.itemPanelPrinters.AutoScroll = true;
            // 
            // 
            // 
            this.itemPanelPrinters.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanelPrinters.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelPrinters.BackgroundStyle.BorderColor = System.Drawing.Color.Transparent;
            this.itemPanelPrinters.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelPrinters.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelPrinters.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelPrinters.BackgroundStyle.Class = "ItemPanel";
            this.itemPanelPrinters.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelPrinters.ContainerControlProcessDialogKey = true;
            this.itemPanelPrinters.DragDropSupport = true;
            this.itemPanelPrinters.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemPanelPrinters.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelPrinters.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanelPrinters.Location = new System.Drawing.Point(864, 570);
            this.itemPanelPrinters.Margin = new System.Windows.Forms.Padding(0);
            this.itemPanelPrinters.Name = "itemPanelPrinters";
            this.itemPanelPrinters.Size = new System.Drawing.Size(198, 159);
            this.itemPanelPrinters.TabIndex = 84;
            this.itemPanelPrinters.Text = "itemPanel1";
            // 
            // panelEx1
            // 
            this.panelEx1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.panelEx1.Controls.Add(this.buttonXRemovePending);
            this.panelEx1.Controls.Add(this.itemPanelPendingJobs);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Location = new System.Drawing.Point(864, 61);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(198, 475);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 83;
            // 
            // buttonXRemovePending
            // 
            this.buttonXRemovePending.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXRemovePending.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonXRemovePending.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.buttonXRemovePending.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXRemovePending.Location = new System.Drawing.Point(161, 435);
            this.buttonXRemovePending.Name = "buttonXRemovePending";
            this.buttonXRemovePending.Size = new System.Drawing.Size(34, 37);
            this.buttonXRemovePending.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.buttonXRemovePending.TabIndex = 83;
            this.buttonXRemovePending.Text = "X";
            this.buttonXRemovePending.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.buttonXRemovePending.Tooltip = "Clear Pending Job";
            this.buttonXRemovePending.Click += new System.EventHandler(this.buttonXRemovePendingJob_Click);
            // 
            // itemPanelPendingJobs
            // 
            this.itemPanelPendingJobs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.itemPanelPendingJobs.AutoScroll = true;
            // 
            // 
            // 
            this.itemPanelPendingJobs.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelPendingJobs.BackgroundStyle.BorderColor = System.Drawing.Color.White;
            this.itemPanelPendingJobs.BackgroundStyle.BorderColor2 = System.Drawing.Color.White;
            this.itemPanelPendingJobs.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelPendingJobs.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelPendingJobs.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelPendingJobs.BackgroundStyle.Class = "ItemPanel";
            this.itemPanelPendingJobs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelPendingJobs.ContainerControlProcessDialogKey = true;
            this.itemPanelPendingJobs.DragDropSupport = true;
            this.itemPanelPendingJobs.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelPendingJobs.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanelPendingJobs.Location = new System.Drawing.Point(3, 32);
            this.itemPanelPendingJobs.Name = "itemPanelPendingJobs";
            this.itemPanelPendingJobs.Size = new System.Drawing.Size(192, 397);
            this.itemPanelPendingJobs.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.itemPanelPendingJobs.TabIndex = 81;
            this.itemPanelPendingJobs.Text = "itemPanel1";
            this.itemPanelPendingJobs.ItemClick += new System.EventHandler(this.itemPanelPendingJobs_ItemClick);
            this.itemPanelPendingJobs.ItemAdded += new System.EventHandler(this.itemPanelPendingJobs_ItemAdded);
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelX1.Location = new System.Drawing.Point(3, 3);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(192, 26);
            this.labelX1.TabIndex = 82;
            this.labelX1.Text = "Pending Jobs";
            // 
            // buttonXScanner
            // 
            this.buttonXScanner.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXScanner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonXScanner.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.buttonXScanner.FocusCuesEnabled = false;
            this.buttonXScanner.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXScanner.Image = ((System.Drawing.Image)(resources.GetObject("buttonXScanner.Image")));
            this.buttonXScanner.ImageFixedSize = new System.Drawing.Size(45, 45);
            this.buttonXScanner.Location = new System.Drawing.Point(864, 3);
            this.buttonXScanner.Name = "buttonXScanner";
            this.buttonXScanner.Size = new System.Drawing.Size(62, 55);
            this.buttonXScanner.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.buttonXScanner.TabIndex = 81;
            this.buttonXScanner.Click += new System.EventHandler(this.buttonXScanner_Click);
            // 
            // panelExSetupBtn
            // 
            this.panelExSetupBtn.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExSetupBtn.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.panelExSetupBtn.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExSetupBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelExSetupBtn.Location = new System.Drawing.Point(360, 5);
            this.panelExSetupBtn.MarkupUsesStyleAlignment = true;
            this.panelExSetupBtn.Name = "panelExSetupBtn";
            this.panelExSetupBtn.Size = new System.Drawing.Size(181, 59);
            this.panelExSetupBtn.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExSetupBtn.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelExSetupBtn.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelExSetupBtn.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExSetupBtn.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelExSetupBtn.Style.GradientAngle = 90;
            this.panelExSetupBtn.Style.WordWrap = true;
            this.panelExSetupBtn.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExSetupBtn.StyleMouseDown.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelExSetupBtn.TabIndex = 78;
            this.panelExSetupBtn.Text = "Setup";
            this.panelExSetupBtn.Click += new System.EventHandler(this.panelExSetupBtn_Click);
            // 
            // panelExQueueBtn
            // 
            this.panelExQueueBtn.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExQueueBtn.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.panelExQueueBtn.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExQueueBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelExQueueBtn.Location = new System.Drawing.Point(541, 5);
            this.panelExQueueBtn.MarkupUsesStyleAlignment = true;
            this.panelExQueueBtn.Name = "panelExQueueBtn";
            this.panelExQueueBtn.Size = new System.Drawing.Size(181, 59);
            this.panelExQueueBtn.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExQueueBtn.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(241)))), ((int)(((byte)(242)))));
            this.panelExQueueBtn.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(194)))), ((int)(((byte)(201)))));
            this.panelExQueueBtn.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExQueueBtn.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelExQueueBtn.Style.GradientAngle = 90;
            this.panelExQueueBtn.Style.WordWrap = true;
            this.panelExQueueBtn.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExQueueBtn.StyleMouseDown.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelExQueueBtn.TabIndex = 79;
            this.panelExQueueBtn.Text = "Queue";
            this.panelExQueueBtn.Click += new System.EventHandler(this.panelExQueueBtn_Click);
            // 
            // buttonXSettings
            // 
            this.buttonXSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonXSettings.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.buttonXSettings.FocusCuesEnabled = false;
            this.buttonXSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXSettings.Image = ((System.Drawing.Image)(resources.GetObject("buttonXSettings.Image")));
            this.buttonXSettings.Location = new System.Drawing.Point(932, 3);
            this.buttonXSettings.Name = "buttonXSettings";
            this.buttonXSettings.Size = new System.Drawing.Size(62, 55);
            this.buttonXSettings.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.buttonXSettings.TabIndex = 66;
            this.buttonXSettings.Click += new System.EventHandler(this.buttonXSettings_Click);
            // 
            // panelExLogo
            // 
            this.panelExLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelExLogo.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExLogo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.panelExLogo.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExLogo.Location = new System.Drawing.Point(12, 4);
            this.panelExLogo.Name = "panelExLogo";
            this.panelExLogo.Size = new System.Drawing.Size(150, 55);
            this.panelExLogo.Style.BackColor1.Alpha = ((byte)(0));
            this.panelExLogo.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelExLogo.Style.BackColor2.Alpha = ((byte)(0));
            this.panelExLogo.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelExLogo.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelExLogo.Style.BackgroundImage")));
            this.panelExLogo.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExLogo.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExLogo.Style.GradientAngle = 90;
            this.panelExLogo.TabIndex = 18;
            this.panelExLogo.Visible = false;
            this.panelExLogo.Click += new System.EventHandler(this.panelExLogo_Click);
            // 
            // buttonXClose
            // 
            this.buttonXClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonXClose.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.buttonXClose.FocusCuesEnabled = false;
            this.buttonXClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXClose.Image = ((System.Drawing.Image)(resources.GetObject("buttonXClose.Image")));
            this.buttonXClose.Location = new System.Drawing.Point(1010, 3);
            this.buttonXClose.Name = "buttonXClose";
            this.buttonXClose.Size = new System.Drawing.Size(36, 55);
            this.buttonXClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.buttonXClose.TabIndex = 16;
            this.buttonXClose.TextColor = System.Drawing.Color.White;
            this.buttonXClose.Click += new System.EventHandler(this.buttonXClose_Click);
            // 
            // panelExSupplyStatus
            // 
            this.panelExSupplyStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelExSupplyStatus.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExSupplyStatus.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.panelExSupplyStatus.Controls.Add(this.panelExCassettes);
            this.panelExSupplyStatus.Controls.Add(this.panelExRibbon);
            this.panelExSupplyStatus.Controls.Add(this.panelExSlides);
            this.panelExSupplyStatus.Controls.Add(this.panelExInError);
            this.panelExSupplyStatus.Controls.Add(this.labelXRibbonsLeft);
            this.panelExSupplyStatus.Controls.Add(this.labelXCassettesRemaining);
            this.panelExSupplyStatus.Controls.Add(this.labelXSlidesLeft);
            this.panelExSupplyStatus.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExSupplyStatus.Location = new System.Drawing.Point(12, 657);
            this.panelExSupplyStatus.Name = "panelExSupplyStatus";
            this.panelExSupplyStatus.Size = new System.Drawing.Size(534, 78);
            this.panelExSupplyStatus.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExSupplyStatus.Style.BackColor1.Alpha = ((byte)(0));
            this.panelExSupplyStatus.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelExSupplyStatus.Style.BackColor2.Alpha = ((byte)(0));
            this.panelExSupplyStatus.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelExSupplyStatus.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExSupplyStatus.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExSupplyStatus.Style.GradientAngle = 90;
            this.panelExSupplyStatus.TabIndex = 85;
            this.panelExSupplyStatus.Visible = false;
            // 
            // panelExCassettes
            // 
            this.panelExCassettes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelExCassettes.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExCassettes.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.panelExCassettes.Controls.Add(this.labelXHopperNumber);
            this.panelExCassettes.Controls.Add(this.labelXHopperType);
            this.panelExCassettes.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExCassettes.Location = new System.Drawing.Point(268, 7);
            this.panelExCassettes.Name = "panelExCassettes";
            this.panelExCassettes.Size = new System.Drawing.Size(85, 65);
            this.panelExCassettes.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExCassettes.Style.BackColor1.Alpha = ((byte)(0));
            this.panelExCassettes.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelExCassettes.Style.BackColor2.Alpha = ((byte)(0));
            this.panelExCassettes.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelExCassettes.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelExCassettes.Style.BackgroundImage")));
            this.panelExCassettes.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExCassettes.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExCassettes.Style.GradientAngle = 90;
            this.panelExCassettes.TabIndex = 87;
            this.panelExCassettes.TabStop = true;
            this.panelExCassettes.Visible = false;
            this.panelExCassettes.Click += new System.EventHandler(this.panelExCassettes_Click);
            // 
            // labelXHopperNumber
            // 
            this.labelXHopperNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.labelXHopperNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXHopperNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXHopperNumber.ForeColor = System.Drawing.Color.White;
            this.labelXHopperNumber.Location = new System.Drawing.Point(-1, 5);
            this.labelXHopperNumber.Name = "labelXHopperNumber";
            this.labelXHopperNumber.SingleLineColor = System.Drawing.Color.White;
            this.labelXHopperNumber.Size = new System.Drawing.Size(25, 26);
            this.labelXHopperNumber.TabIndex = 79;
            this.labelXHopperNumber.Text = "H1";
            this.labelXHopperNumber.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelXHopperType
            // 
            this.labelXHopperType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.labelXHopperType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXHopperType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXHopperType.ForeColor = System.Drawing.Color.White;
            this.labelXHopperType.Location = new System.Drawing.Point(87, 39);
            this.labelXHopperType.Name = "labelXHopperType";
            this.labelXHopperType.Size = new System.Drawing.Size(25, 26);
            this.labelXHopperType.TabIndex = 78;
            this.labelXHopperType.Text = "1";
            this.labelXHopperType.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // panelExRibbon
            // 
            this.panelExRibbon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelExRibbon.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExRibbon.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.panelExRibbon.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExRibbon.Location = new System.Drawing.Point(13, 6);
            this.panelExRibbon.Name = "panelExRibbon";
            this.panelExRibbon.Size = new System.Drawing.Size(65, 70);
            this.panelExRibbon.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExRibbon.Style.BackColor1.Alpha = ((byte)(0));
            this.panelExRibbon.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelExRibbon.Style.BackColor2.Alpha = ((byte)(0));
            this.panelExRibbon.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelExRibbon.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelExRibbon.Style.BackgroundImage")));
            this.panelExRibbon.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExRibbon.Style.CornerDiameter = 10;
            this.panelExRibbon.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExRibbon.Style.GradientAngle = 90;
            this.panelExRibbon.TabIndex = 70;
            this.panelExRibbon.Visible = false;
            // 
            // panelExSlides
            // 
            this.panelExSlides.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelExSlides.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExSlides.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.panelExSlides.Controls.Add(this.labelXSlideType);
            this.panelExSlides.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExSlides.Location = new System.Drawing.Point(268, 7);
            this.panelExSlides.Name = "panelExSlides";
            this.panelExSlides.Size = new System.Drawing.Size(85, 65);
            this.panelExSlides.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExSlides.Style.BackColor1.Alpha = ((byte)(0));
            this.panelExSlides.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelExSlides.Style.BackColor2.Alpha = ((byte)(0));
            this.panelExSlides.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelExSlides.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelExSlides.Style.BackgroundImage")));
            this.panelExSlides.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExSlides.Style.CornerDiameter = 10;
            this.panelExSlides.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExSlides.Style.GradientAngle = 90;
            this.panelExSlides.TabIndex = 71;
            this.panelExSlides.Visible = false;
            this.panelExSlides.Click += new System.EventHandler(this.panelExSlides_Click);
            // 
            // labelXSlideType
            // 
            this.labelXSlideType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.labelXSlideType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXSlideType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXSlideType.ForeColor = System.Drawing.Color.Silver;
            this.labelXSlideType.Location = new System.Drawing.Point(76, 42);
            this.labelXSlideType.Name = "labelXSlideType";
            this.labelXSlideType.Size = new System.Drawing.Size(25, 26);
            this.labelXSlideType.TabIndex = 77;
            this.labelXSlideType.Text = "1";
            this.labelXSlideType.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // panelExInError
            // 
            this.panelExInError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelExInError.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExInError.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.panelExInError.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExInError.Location = new System.Drawing.Point(-106, -61);
            this.panelExInError.Name = "panelExInError";
            this.panelExInError.Size = new System.Drawing.Size(32, 32);
            this.panelExInError.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExInError.Style.BackColor1.Alpha = ((byte)(0));
            this.panelExInError.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelExInError.Style.BackColor2.Alpha = ((byte)(0));
            this.panelExInError.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelExInError.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelExInError.Style.BackgroundImage")));
            this.panelExInError.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExInError.Style.CornerDiameter = 10;
            this.panelExInError.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExInError.Style.GradientAngle = 90;
            this.panelExInError.TabIndex = 71;
            this.panelExInError.Visible = false;
            this.panelExInError.DoubleClick += new System.EventHandler(this.panelExInError_DoubleClick);
            // 
            // labelXRibbonsLeft
            // 
            this.labelXRibbonsLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.labelXRibbonsLeft.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXRibbonsLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXRibbonsLeft.ForeColor = System.Drawing.Color.White;
            this.labelXRibbonsLeft.Location = new System.Drawing.Point(84, 8);
            this.labelXRibbonsLeft.Name = "labelXRibbonsLeft";
            this.labelXRibbonsLeft.Size = new System.Drawing.Size(126, 67);
            this.labelXRibbonsLeft.TabIndex = 72;
            this.labelXRibbonsLeft.Text = "<div align=\"center\">Prints Remaining</div>";
            this.labelXRibbonsLeft.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelXRibbonsLeft.Visible = false;
            // 
            // labelXCassettesRemaining
            // 
            this.labelXCassettesRemaining.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.labelXCassettesRemaining.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCassettesRemaining.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXCassettesRemaining.ForeColor = System.Drawing.Color.White;
            this.labelXCassettesRemaining.Location = new System.Drawing.Point(358, 8);
            this.labelXCassettesRemaining.Name = "labelXCassettesRemaining";
            this.labelXCassettesRemaining.Size = new System.Drawing.Size(140, 68);
            this.labelXCassettesRemaining.TabIndex = 88;
            this.labelXCassettesRemaining.Text = "<div align=\"center\">Cassettes Remaining</div>";
            this.labelXCassettesRemaining.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelXCassettesRemaining.Visible = false;
            this.labelXCassettesRemaining.MouseEnter += new System.EventHandler(this.labelXCassettesRemaining_MouseEnter);
            // 
            // labelXSlidesLeft
            // 
            this.labelXSlidesLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.labelXSlidesLeft.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXSlidesLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXSlidesLeft.ForeColor = System.Drawing.Color.White;
            this.labelXSlidesLeft.Location = new System.Drawing.Point(358, 8);
            this.labelXSlidesLeft.Name = "labelXSlidesLeft";
            this.labelXSlidesLeft.Size = new System.Drawing.Size(140, 68);
            this.labelXSlidesLeft.TabIndex = 73;
            this.labelXSlidesLeft.Text = "<div align=\"center\">Slides Remaining</div>";
            this.labelXSlidesLeft.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelXSlidesLeft.Visible = false;
            this.labelXSlidesLeft.Click += new System.EventHandler(this.panelExSlides_Click);
            // 
            // labelXStatus
            // 
            this.labelXStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.labelXStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXStatus.ForeColor = System.Drawing.Color.White;
            this.labelXStatus.Location = new System.Drawing.Point(547, 670);
            this.labelXStatus.Name = "labelXStatus";
            this.labelXStatus.Size = new System.Drawing.Size(294, 29);
            this.labelXStatus.TabIndex = 80;
            this.labelXStatus.Text = "Idle";
            this.labelXStatus.TextAlignment = System.Drawing.StringAlignment.Far;
            this.labelXStatus.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXStatus.Visible = false;
            // 
            // labelXSlideTypeRequired
            // 
            this.labelXSlideTypeRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.labelXSlideTypeRequired.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXSlideTypeRequired.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXSlideTypeRequired.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXSlideTypeRequired.Location = new System.Drawing.Point(283, 338);
            this.labelXSlideTypeRequired.Name = "labelXSlideTypeRequired";
            this.labelXSlideTypeRequired.Size = new System.Drawing.Size(344, 26);
            this.labelXSlideTypeRequired.TabIndex = 78;
            this.labelXSlideTypeRequired.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelXTemplateWarning
            // 
            this.labelXTemplateWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.labelXTemplateWarning.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXTemplateWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXTemplateWarning.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXTemplateWarning.Location = new System.Drawing.Point(3, 338);
            this.labelXTemplateWarning.Name = "labelXTemplateWarning";
            this.labelXTemplateWarning.Size = new System.Drawing.Size(280, 26);
            this.labelXTemplateWarning.TabIndex = 77;
            // 
            // buttonXClearTemplate
            // 
            this.buttonXClearTemplate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXClearTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonXClearTemplate.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.buttonXClearTemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXClearTemplate.Location = new System.Drawing.Point(601, 5);
            this.buttonXClearTemplate.Name = "buttonXClearTemplate";
            this.buttonXClearTemplate.Size = new System.Drawing.Size(26, 26);
            this.buttonXClearTemplate.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.buttonXClearTemplate.TabIndex = 76;
            this.buttonXClearTemplate.Text = "X";
            // 
            // panelExInfo
            // 
            this.panelExInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelExInfo.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.panelExInfo.Controls.Add(this.expandablePanelSWSettings);
            this.panelExInfo.Controls.Add(this.labelXMessage);
            this.panelExInfo.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExInfo.Location = new System.Drawing.Point(64, 106);
            this.panelExInfo.Name = "panelExInfo";
            this.panelExInfo.Size = new System.Drawing.Size(510, 162);
            this.panelExInfo.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExInfo.Style.BackColor1.Color = System.Drawing.Color.LightGray;
            this.panelExInfo.Style.BackColor2.Color = System.Drawing.Color.Gainsboro;
            this.panelExInfo.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelExInfo.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.panelExInfo.Style.BorderWidth = 12;
            this.panelExInfo.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExInfo.Style.GradientAngle = 90;
            this.panelExInfo.TabIndex = 69;
            // 
            // expandablePanelSWSettings
            // 
            this.expandablePanelSWSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.expandablePanelSWSettings.Controls.Add(this.labelXError);
            this.expandablePanelSWSettings.Controls.Add(this.buttonXLogin);
            this.expandablePanelSWSettings.Controls.Add(this.labelX2);
            this.expandablePanelSWSettings.Controls.Add(this.textBoxXUserName);
            this.expandablePanelSWSettings.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanelSWSettings.Expanded = false;
            this.expandablePanelSWSettings.ExpandedBounds = new System.Drawing.Rectangle(100, 291, 331, 87);
            this.expandablePanelSWSettings.ExpandOnTitleClick = true;
            this.expandablePanelSWSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.expandablePanelSWSettings.Location = new System.Drawing.Point(100, 291);
            this.expandablePanelSWSettings.Name = "expandablePanelSWSettings";
            this.expandablePanelSWSettings.Size = new System.Drawing.Size(331, 26);
            this.expandablePanelSWSettings.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelSWSettings.Style.BackColor1.Color = System.Drawing.Color.White;
            this.expandablePanelSWSettings.Style.BackColor2.Color = System.Drawing.Color.White;
            this.expandablePanelSWSettings.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanelSWSettings.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelSWSettings.Style.BorderWidth = 5;
            this.expandablePanelSWSettings.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanelSWSettings.Style.GradientAngle = 90;
            this.expandablePanelSWSettings.TabIndex = 84;
            this.expandablePanelSWSettings.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelSWSettings.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelSWSettings.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelSWSettings.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.expandablePanelSWSettings.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanelSWSettings.TitleStyle.ForeColor.Color = System.Drawing.Color.White;
            this.expandablePanelSWSettings.TitleStyle.GradientAngle = 90;
            this.expandablePanelSWSettings.TitleText = "Manual Login";
            // 
            // labelXError
            // 
            // 
            // 
            // 
            this.labelXError.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXError.ForeColor = System.Drawing.Color.Red;
            this.labelXError.Location = new System.Drawing.Point(115, 61);
            this.labelXError.Name = "labelXError";
            this.labelXError.Size = new System.Drawing.Size(189, 23);
            this.labelXError.TabIndex = 8;
            // 
            // buttonXLogin
            // 
            this.buttonXLogin.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXLogin.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXLogin.Location = new System.Drawing.Point(231, 35);
            this.buttonXLogin.Name = "buttonXLogin";
            this.buttonXLogin.Size = new System.Drawing.Size(73, 21);
            this.buttonXLogin.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.buttonXLogin.TabIndex = 7;
            this.buttonXLogin.Text = "Login";
            this.buttonXLogin.Visible = false;
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX2.Location = new System.Drawing.Point(30, 34);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(79, 23);
            this.labelX2.TabIndex = 6;
            this.labelX2.Text = "User Name";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            this.labelX2.Visible = false;
            // 
            // textBoxXUserName
            // 
            // 
            // 
            // 
            this.textBoxXUserName.Border.Class = "TextBoxBorder";
            this.textBoxXUserName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXUserName.Location = new System.Drawing.Point(115, 35);
            this.textBoxXUserName.Name = "textBoxXUserName";
            this.textBoxXUserName.Size = new System.Drawing.Size(100, 22);
            this.textBoxXUserName.TabIndex = 5;
            this.textBoxXUserName.Visible = false;
            // 
            // labelXMessage
            // 
            // 
            // 
            // 
            this.labelXMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXMessage.Location = new System.Drawing.Point(24, 22);
            this.labelXMessage.Name = "labelXMessage";
            this.labelXMessage.Size = new System.Drawing.Size(267, 119);
            this.labelXMessage.TabIndex = 64;
            this.labelXMessage.Text = "Scan a Specimen or choose a template below to begin.";
            this.labelXMessage.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelXMessage.WordWrap = true;
            // 
            // panelExInfoLabel
            // 
            this.panelExInfoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelExInfoLabel.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExInfoLabel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.panelExInfoLabel.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExInfoLabel.Location = new System.Drawing.Point(14, 9);
            this.panelExInfoLabel.Name = "panelExInfoLabel";
            this.panelExInfoLabel.Size = new System.Drawing.Size(144, 72);
            this.panelExInfoLabel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExInfoLabel.Style.BackColor1.Alpha = ((byte)(0));
            this.panelExInfoLabel.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelExInfoLabel.Style.BackColor2.Alpha = ((byte)(0));
            this.panelExInfoLabel.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelExInfoLabel.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelExInfoLabel.Style.BackgroundImage")));
            this.panelExInfoLabel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExInfoLabel.Style.CornerDiameter = 10;
            this.panelExInfoLabel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExInfoLabel.Style.GradientAngle = 90;
            this.panelExInfoLabel.TabIndex = 72;
            // 
            // svgPictureBox3
            // 
            this.svgPictureBox3.BackColor = System.Drawing.Color.White;
            this.svgPictureBox3.Location = new System.Drawing.Point(12, 8);
            this.svgPictureBox3.Name = "svgPictureBox3";
            this.svgPictureBox3.Size = new System.Drawing.Size(231, 117);
            this.svgPictureBox3.Surface = null;
            this.svgPictureBox3.TabIndex = 62;
            this.svgPictureBox3.Text = "svgPictureBox3";
            // 
            // timerMonitorStatus
            // 
            this.timerMonitorStatus.Interval = 1000;
            this.timerMonitorStatus.Tick += new System.EventHandler(this.timerMonitorStatus_Tick);
            // 
            // backgroundWorkerCloseQuaroTro
            // 
            this.backgroundWorkerCloseQuaroTro.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerCloseQuaroTro_DoWork);
            this.backgroundWorkerCloseQuaroTro.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerCloseQuaroTro_RunWorkerCompleted);
            // 
            // tabItem2
            // 
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "tabItem2";
            // 
            // tabItem1
            // 
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "tabItem1";
            // 
            // timerCheckLicense
            // 
            this.timerCheckLicense.Interval = 30000;
            this.timerCheckLicense.Tick += new System.EventHandler(this.timerCheckLicense_Tick);
            // 
            // labelItem1
            // 
            this.labelItem1.GlobalItem = false;
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.WordWrap = true;
            // 
            // superTooltipHopperStatus
            // 
            this.superTooltipHopperStatus.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon);
            this.superTooltipHopperStatus.DelayTooltipHideDuration = 5;
            this.superTooltipHopperStatus.HoverDelayMultiplier = 1;
            this.superTooltipHopperStatus.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.superTooltipHopperStatus.MinimumTooltipSize = new System.Drawing.Size(0, 0);
            this.superTooltipHopperStatus.PositionBelowControl = false;
            this.superTooltipHopperStatus.TooltipDuration = 5;
            // 
            // timerHopperStatus
            // 
            this.timerHopperStatus.Interval = 500;
            this.timerHopperStatus.Tick += new System.EventHandler(this.timerHopperStatus_Tick);
            // 
            // timerNetworkClientOnlyStatus
            // 
            this.timerNetworkClientOnlyStatus.Interval = 2000;
            this.timerNetworkClientOnlyStatus.Tick += new System.EventHandler(this.timerNetworkClientOnlyStatus_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1074, 738);
            this.Controls.Add(this.panelExTop);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Form1";
            this.Text = "QuaroTro";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.panelExTop.ResumeLayout(false);
            this.panelExBackground.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelExSupplyStatus.ResumeLayout(false);
            this.panelExCassettes.ResumeLayout(false);
            this.panelExSlides.ResumeLayout(false);
            this.panelExInfo.ResumeLayout(false);
            this.expandablePanelSWSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private string[] args;
        private Thread threadScan;
        private SemaphoreSlim ReadQUAROTROSettings = null;
        private DevComponents.DotNetBar.StyleManager styleManager1;
        private DevComponents.DotNetBar.LabelX labelXPrinter;
        private DevComponents.DotNetBar.PanelEx panelExBackground;
        private DevComponents.DotNetBar.ButtonX buttonXUser;
        private DevComponents.DotNetBar.LabelX labelXClientStatusLabel;
        private DevComponents.DotNetBar.ButtonX buttonXLXPRNPrint;
        private DevComponents.DotNetBar.ButtonX buttonX_SetupPrinters;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.ButtonX buttonX_refreshPrinters;
        private DevComponents.DotNetBar.ItemPanel itemPanelPrinters;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX buttonXRemovePending;
        private DevComponents.DotNetBar.ItemPanel itemPanelPendingJobs;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX buttonXScanner;
        private DevComponents.DotNetBar.PanelEx panelExSetupBtn;
        private DevComponents.DotNetBar.PanelEx panelExQueueBtn;
        private DevComponents.DotNetBar.ButtonX buttonXSettings;
        private DevComponents.DotNetBar.PanelEx panelExLogo;
        private DevComponents.DotNetBar.ButtonX buttonXClose;
        private DevComponents.DotNetBar.PanelEx panelExSupplyStatus;
        private DevComponents.DotNetBar.PanelEx panelExCassettes;
        private DevComponents.DotNetBar.LabelX labelXHopperNumber;
        private DevComponents.DotNetBar.LabelX labelXHopperType;
        private DevComponents.DotNetBar.PanelEx panelExRibbon;
        private DevComponents.DotNetBar.PanelEx panelExSlides;
        private DevComponents.DotNetBar.LabelX labelXSlideType;
        private DevComponents.DotNetBar.PanelEx panelExInError;
        private DevComponents.DotNetBar.LabelX labelXRibbonsLeft;
        private DevComponents.DotNetBar.LabelX labelXCassettesRemaining;
        private DevComponents.DotNetBar.LabelX labelXSlidesLeft;
        private DevComponents.DotNetBar.LabelX labelXStatus;
        private DevComponents.DotNetBar.LabelX labelXSlideTypeRequired;
        private DevComponents.DotNetBar.LabelX labelXTemplateWarning;
        private DevComponents.DotNetBar.ButtonX buttonXClearTemplate;
        private DevComponents.DotNetBar.PanelEx panelExInfo;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanelSWSettings;
        private DevComponents.DotNetBar.LabelX labelXError;
        private DevComponents.DotNetBar.ButtonX buttonXLogin;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXUserName;
        private DevComponents.DotNetBar.LabelX labelXMessage;
        private DevComponents.DotNetBar.PanelEx panelExInfoLabel;
        private SvgComponents.SvgPictureBox svgPictureBox3;
        private DevComponents.DotNetBar.LabelX labelXCopies;
        private DevComponents.DotNetBar.PanelEx panelExTop;
        private System.Windows.Forms.Timer timerMonitorStatus;
        private System.ComponentModel.BackgroundWorker backgroundWorkerCloseQuaroTro;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private System.Windows.Forms.Timer timerCheckLicense;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.SuperTooltip superTooltipHopperStatus;
        private System.Windows.Forms.Timer timerHopperStatus;
        private System.Windows.Forms.Timer timerNetworkClientOnlyStatus;
    }
}
