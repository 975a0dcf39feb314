namespace QuaroTro
{
    partial class FormAbout
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX buttonXInfo;
        private DevComponents.DotNetBar.LabelX labelXApplicationVersion;
        private DevComponents.DotNetBar.ButtonX buttonXCheckForUpdates;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.LabelX labelXTitle;
        private DevComponents.DotNetBar.ButtonX buttonXClose;
        private DevComponents.DotNetBar.PanelEx panelExBackground;
        private DevComponents.DotNetBar.ButtonX buttonXGenerateReport;
        private DevComponents.DotNetBar.ButtonX buttonXSupport;

        #region Windows Form Designer generated code
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAbout));
            this.labelXApplicationVersion = new DevComponents.DotNetBar.LabelX();
            this.buttonXInfo = new DevComponents.DotNetBar.ButtonX();
            this.buttonXCheckForUpdates = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.labelXTitle = new DevComponents.DotNetBar.LabelX();
            this.buttonXClose = new DevComponents.DotNetBar.ButtonX();
            this.panelExBackground = new DevComponents.DotNetBar.PanelEx();
            this.buttonXGenerateReport = new DevComponents.DotNetBar.ButtonX();
            this.buttonXSupport = new DevComponents.DotNetBar.ButtonX();
            this.panelEx4.SuspendLayout();
            this.panelExBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelXApplicationVersion
            // 
            this.labelXApplicationVersion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXApplicationVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXApplicationVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXApplicationVersion.Location = new System.Drawing.Point(214, 289);
            this.labelXApplicationVersion.Name = "labelXApplicationVersion";
            this.labelXApplicationVersion.Size = new System.Drawing.Size(359, 58);
            this.labelXApplicationVersion.TabIndex = 64;
            this.labelXApplicationVersion.Text = "Application Version";
            this.labelXApplicationVersion.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXApplicationVersion.WordWrap = true;
            // 
            // buttonXInfo
            // 
            this.buttonXInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXInfo.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.buttonXInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXInfo.Location = new System.Drawing.Point(37, 195);
            this.buttonXInfo.Name = "buttonXInfo";
            this.buttonXInfo.Size = new System.Drawing.Size(266, 23);
            this.buttonXInfo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXInfo.TabIndex = 84;
            this.buttonXInfo.Text = "Product Information";
            this.buttonXInfo.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.buttonXInfo.Click += new System.EventHandler(this.buttonXInfo_Click);
            // 
            // buttonXCheckForUpdates
            // 
            this.buttonXCheckForUpdates.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXCheckForUpdates.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXCheckForUpdates.CustomColorName = "OEMColor";
            this.buttonXCheckForUpdates.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXCheckForUpdates.Location = new System.Drawing.Point(58, 289);
            this.buttonXCheckForUpdates.Name = "buttonXCheckForUpdates";
            this.buttonXCheckForUpdates.Size = new System.Drawing.Size(141, 24);
            this.buttonXCheckForUpdates.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXCheckForUpdates.TabIndex = 79;
            this.buttonXCheckForUpdates.Text = "Check for Updates";
            this.buttonXCheckForUpdates.Click += new System.EventHandler(this.buttonXCheckForUpdates_Click);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelX1.Location = new System.Drawing.Point(37, 69);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(635, 120);
            this.labelX1.TabIndex = 82;
            this.labelX1.Text = "<b>Example Company</b><br/>\r\n555-0100\r\n(U.S. and Canada only)<br/>\r\nsales@company" +
    ".example";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelX1.WordWrap = true;
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx4.Controls.Add(this.labelXTitle);
            this.panelEx4.Controls.Add(this.buttonXClose);
            this.panelEx4.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(750, 53);
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.panelEx4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx4.Style.ForeColor.Color = System.Drawing.Color.White;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.TabIndex = 78;
            // 
            // labelXTitle
            // 
            this.labelXTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXTitle.ForeColor = System.Drawing.Color.White;
            this.labelXTitle.Location = new System.Drawing.Point(12, 12);
            this.labelXTitle.Name = "labelXTitle";
            this.labelXTitle.Size = new System.Drawing.Size(507, 31);
            this.labelXTitle.TabIndex = 77;
            this.labelXTitle.Text = "About QuaroTro...";
            // 
            // buttonXClose
            // 
            this.buttonXClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonXClose.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.buttonXClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXClose.Location = new System.Drawing.Point(708, 8);
            this.buttonXClose.Name = "buttonXClose";
            this.buttonXClose.Size = new System.Drawing.Size(39, 31);
            this.buttonXClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXClose.TabIndex = 75;
            this.buttonXClose.Text = "X";
            this.buttonXClose.TextColor = System.Drawing.Color.White;
            this.buttonXClose.Click += new System.EventHandler(this.buttonXClose_Click);
            // 
            // panelExBackground
            // 
            this.panelExBackground.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExBackground.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExBackground.Controls.Add(this.buttonXSupport);
            this.panelExBackground.Controls.Add(this.buttonXGenerateReport);
            this.panelExBackground.Controls.Add(this.labelXApplicationVersion);
            this.panelExBackground.Controls.Add(this.buttonXInfo);
            this.panelExBackground.Controls.Add(this.buttonXCheckForUpdates);
            this.panelExBackground.Controls.Add(this.labelX1);
            this.panelExBackground.Controls.Add(this.panelEx4);
            this.panelExBackground.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExBackground.Location = new System.Drawing.Point(0, 0);
            this.panelExBackground.Name = "panelExBackground";
            this.panelExBackground.Size = new System.Drawing.Size(750, 417);
            this.panelExBackground.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExBackground.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelExBackground.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelExBackground.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelExBackground.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.panelExBackground.Style.BorderWidth = 12;
            this.panelExBackground.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExBackground.Style.GradientAngle = 90;
            this.panelExBackground.TabIndex = 65;
            // 
            // buttonXGenerateReport
            // 
            this.buttonXGenerateReport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXGenerateReport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXGenerateReport.CustomColorName = "OEMColor";
            this.buttonXGenerateReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXGenerateReport.Location = new System.Drawing.Point(58, 332);
            this.buttonXGenerateReport.Name = "buttonXGenerateReport";
            this.buttonXGenerateReport.Size = new System.Drawing.Size(141, 24);
            this.buttonXGenerateReport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXGenerateReport.TabIndex = 86;
            this.buttonXGenerateReport.Text = "Generate Report";
            this.buttonXGenerateReport.Tooltip = "Press this button to generate a tech support report. Provides usefull information" +
    " that the developers can use to find and correct bugs.";
            this.buttonXGenerateReport.Click += new System.EventHandler(this.buttonXGenerateReport_Click);
            // 
            // buttonXSupport
            // 
            this.buttonXSupport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSupport.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.buttonXSupport.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXSupport.Location = new System.Drawing.Point(37, 224);
            this.buttonXSupport.Name = "buttonXSupport";
            this.buttonXSupport.Size = new System.Drawing.Size(266, 23);
            this.buttonXSupport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXSupport.TabIndex = 90;
            this.buttonXSupport.Text = "Support";
            this.buttonXSupport.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.buttonXSupport.Click += new System.EventHandler(this.buttonXContactSupport_Click);
            // 
            // FormAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(750, 417);
            this.Controls.Add(this.panelExBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAbout";
            this.Text = "FormAbout";
            this.Load += new System.EventHandler(this.FormAbout_Load);
            this.panelEx4.ResumeLayout(false);
            this.panelExBackground.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
