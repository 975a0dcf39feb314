namespace QuaroTro
{
    partial class FormReprint
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReprint));
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.groupPanelSupport = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.panelExInfo = new DevComponents.DotNetBar.PanelEx();
            this.buttonXPrint = new DevComponents.DotNetBar.ButtonX();
            this.integerInputEndingSlides = new DevComponents.Editors.IntegerInput();
            this.integerInputStartingSlide = new DevComponents.Editors.IntegerInput();
            this.integerInputSlidesToPrint = new DevComponents.Editors.IntegerInput();
            this.labelXEndingSlideDesc = new DevComponents.DotNetBar.LabelX();
            this.labelXStartingSlideDesc = new DevComponents.DotNetBar.LabelX();
            this.labelXTotalSlides = new DevComponents.DotNetBar.LabelX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.labelXTitle = new DevComponents.DotNetBar.LabelX();
            this.buttonXClose = new DevComponents.DotNetBar.ButtonX();
            this.labelXEndingSlide = new DevComponents.DotNetBar.LabelX();
            this.labelXStartingSlide = new DevComponents.DotNetBar.LabelX();
            this.panelEx2.SuspendLayout();
            this.groupPanelSupport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputEndingSlides)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputStartingSlide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputSlidesToPrint)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.groupPanelSupport);
            this.panelEx2.Controls.Add(this.buttonXPrint);
            this.panelEx2.Controls.Add(this.integerInputEndingSlides);
            this.panelEx2.Controls.Add(this.integerInputStartingSlide);
            this.panelEx2.Controls.Add(this.integerInputSlidesToPrint);
            this.panelEx2.Controls.Add(this.labelXEndingSlideDesc);
            this.panelEx2.Controls.Add(this.labelXStartingSlideDesc);
            this.panelEx2.Controls.Add(this.labelXTotalSlides);
            this.panelEx2.Controls.Add(this.panelEx1);
            this.panelEx2.Controls.Add(this.labelXEndingSlide);
            this.panelEx2.Controls.Add(this.labelXStartingSlide);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(754, 528);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.panelEx2.Style.BorderWidth = 12;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 68;
            // 
            // groupPanelSupport
            // 
            this.groupPanelSupport.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelSupport.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelSupport.Controls.Add(this.panelExInfo);
            this.groupPanelSupport.DrawTitleBox = false;
            this.groupPanelSupport.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupPanelSupport.Location = new System.Drawing.Point(32, 259);
            this.groupPanelSupport.Name = "groupPanelSupport";
            this.groupPanelSupport.Size = new System.Drawing.Size(682, 186);
            this.groupPanelSupport.Style.BackColor = System.Drawing.Color.White;
            this.groupPanelSupport.Style.BackColor2 = System.Drawing.Color.White;
            this.groupPanelSupport.Style.BackColorGradientAngle = 90;
            this.groupPanelSupport.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSupport.Style.BorderBottomWidth = 1;
            this.groupPanelSupport.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.groupPanelSupport.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSupport.Style.BorderLeftWidth = 1;
            this.groupPanelSupport.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSupport.Style.BorderRightWidth = 1;
            this.groupPanelSupport.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSupport.Style.BorderTopWidth = 1;
            this.groupPanelSupport.Style.CornerDiameter = 4;
            this.groupPanelSupport.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelSupport.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelSupport.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelSupport.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelSupport.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelSupport.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelSupport.TabIndex = 88;
            this.groupPanelSupport.Text = "Printing";
            // 
            // panelExInfo
            // 
            this.panelExInfo.AutoScroll = true;
            this.panelExInfo.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelExInfo.Location = new System.Drawing.Point(3, -5);
            this.panelExInfo.Name = "panelExInfo";
            this.panelExInfo.Size = new System.Drawing.Size(670, 162);
            this.panelExInfo.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelExInfo.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelExInfo.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExInfo.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panelExInfo.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExInfo.Style.GradientAngle = 90;
            this.panelExInfo.Style.LineAlignment = System.Drawing.StringAlignment.Near;
            this.panelExInfo.TabIndex = 86;
            this.panelExInfo.Text = "panelEx3";
            // 
            // buttonXPrint
            // 
            this.buttonXPrint.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonXPrint.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonXPrint.CustomColorName = "OEMColor";
            this.buttonXPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.buttonXPrint.Location = new System.Drawing.Point(276, 451);
            this.buttonXPrint.Name = "buttonXPrint";
            this.buttonXPrint.Size = new System.Drawing.Size(202, 56);
            this.buttonXPrint.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXPrint.TabIndex = 87;
            this.buttonXPrint.Text = "Print";
            this.buttonXPrint.Click += new System.EventHandler(this.panelExPrint_Click);
            // 
            // integerInputEndingSlides
            // 
            this.integerInputEndingSlides.AutoOffFreeTextEntry = true;
            this.integerInputEndingSlides.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInputEndingSlides.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerInputEndingSlides.ButtonFreeText.Checked = true;
            this.integerInputEndingSlides.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInputEndingSlides.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.integerInputEndingSlides.FreeTextEntryMode = true;
            this.integerInputEndingSlides.Location = new System.Drawing.Point(341, 213);
            this.integerInputEndingSlides.MinValue = 1;
            this.integerInputEndingSlides.Name = "integerInputEndingSlides";
            this.integerInputEndingSlides.ShowUpDown = true;
            this.integerInputEndingSlides.Size = new System.Drawing.Size(68, 26);
            this.integerInputEndingSlides.TabIndex = 85;
            this.integerInputEndingSlides.Value = 1;
            this.integerInputEndingSlides.ValueChanged += new System.EventHandler(this.integerInputEndingSlides_ValueChanged);
            // 
            // integerInputStartingSlide
            // 
            this.integerInputStartingSlide.AutoOffFreeTextEntry = true;
            this.integerInputStartingSlide.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInputStartingSlide.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerInputStartingSlide.ButtonFreeText.Checked = true;
            this.integerInputStartingSlide.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInputStartingSlide.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.integerInputStartingSlide.FreeTextEntryMode = true;
            this.integerInputStartingSlide.Location = new System.Drawing.Point(341, 101);
            this.integerInputStartingSlide.MinValue = 1;
            this.integerInputStartingSlide.Name = "integerInputStartingSlide";
            this.integerInputStartingSlide.ShowUpDown = true;
            this.integerInputStartingSlide.Size = new System.Drawing.Size(68, 26);
            this.integerInputStartingSlide.TabIndex = 84;
            this.integerInputStartingSlide.Value = 1;
            this.integerInputStartingSlide.ValueChanged += new System.EventHandler(this.integerInputStartingSlide_ValueChanged);
            // 
            // integerInputSlidesToPrint
            // 
            this.integerInputSlidesToPrint.AutoOffFreeTextEntry = true;
            this.integerInputSlidesToPrint.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInputSlidesToPrint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerInputSlidesToPrint.ButtonFreeText.Checked = true;
            this.integerInputSlidesToPrint.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInputSlidesToPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.integerInputSlidesToPrint.FreeTextEntryMode = true;
            this.integerInputSlidesToPrint.Location = new System.Drawing.Point(341, 157);
            this.integerInputSlidesToPrint.MinValue = 1;
            this.integerInputSlidesToPrint.Name = "integerInputSlidesToPrint";
            this.integerInputSlidesToPrint.ShowUpDown = true;
            this.integerInputSlidesToPrint.Size = new System.Drawing.Size(68, 26);
            this.integerInputSlidesToPrint.TabIndex = 83;
            this.integerInputSlidesToPrint.Value = 1;
            this.integerInputSlidesToPrint.ValueChanged += new System.EventHandler(this.integerInputSlidesToPrint_ValueChanged);
            // 
            // labelXEndingSlideDesc
            // 
            this.labelXEndingSlideDesc.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXEndingSlideDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXEndingSlideDesc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXEndingSlideDesc.Location = new System.Drawing.Point(420, 211);
            this.labelXEndingSlideDesc.Name = "labelXEndingSlideDesc";
            this.labelXEndingSlideDesc.Size = new System.Drawing.Size(212, 31);
            this.labelXEndingSlideDesc.TabIndex = 81;
            this.labelXEndingSlideDesc.Text = "( X of <b>Y</b>)";
            // 
            // labelXStartingSlideDesc
            // 
            this.labelXStartingSlideDesc.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXStartingSlideDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXStartingSlideDesc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXStartingSlideDesc.Location = new System.Drawing.Point(420, 99);
            this.labelXStartingSlideDesc.Name = "labelXStartingSlideDesc";
            this.labelXStartingSlideDesc.Size = new System.Drawing.Size(109, 31);
            this.labelXStartingSlideDesc.TabIndex = 80;
            this.labelXStartingSlideDesc.Text = "( <b>X</b> of Y)";
            // 
            // labelXTotalSlides
            // 
            this.labelXTotalSlides.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXTotalSlides.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXTotalSlides.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXTotalSlides.Location = new System.Drawing.Point(38, 155);
            this.labelXTotalSlides.Name = "labelXTotalSlides";
            this.labelXTotalSlides.Size = new System.Drawing.Size(297, 31);
            this.labelXTotalSlides.TabIndex = 77;
            this.labelXTotalSlides.Text = "Slides to Print";
            this.labelXTotalSlides.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.labelXTitle);
            this.panelEx1.Controls.Add(this.buttonXClose);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(754, 53);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.Color = System.Drawing.Color.White;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 76;
            // 
            // labelXTitle
            // 
            this.labelXTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXTitle.ForeColor = System.Drawing.Color.White;
            this.labelXTitle.Location = new System.Drawing.Point(12, 8);
            this.labelXTitle.Name = "labelXTitle";
            this.labelXTitle.Size = new System.Drawing.Size(621, 31);
            this.labelXTitle.TabIndex = 77;
            this.labelXTitle.Text = "Select the starting and ending slides for reprints";
            this.labelXTitle.Click += new System.EventHandler(this.labelX2_Click);
            // 
            // buttonXClose
            // 
            this.buttonXClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonXClose.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.buttonXClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXClose.Location = new System.Drawing.Point(712, 8);
            this.buttonXClose.Name = "buttonXClose";
            this.buttonXClose.Size = new System.Drawing.Size(39, 31);
            this.buttonXClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXClose.TabIndex = 75;
            this.buttonXClose.Text = "X";
            this.buttonXClose.TextColor = System.Drawing.Color.White;
            this.buttonXClose.Click += new System.EventHandler(this.buttonXClose_Click);
            // 
            // labelXEndingSlide
            // 
            this.labelXEndingSlide.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXEndingSlide.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXEndingSlide.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXEndingSlide.Location = new System.Drawing.Point(32, 211);
            this.labelXEndingSlide.Name = "labelXEndingSlide";
            this.labelXEndingSlide.Size = new System.Drawing.Size(303, 31);
            this.labelXEndingSlide.TabIndex = 73;
            this.labelXEndingSlide.Text = "Total Slides in Set";
            this.labelXEndingSlide.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelXStartingSlide
            // 
            this.labelXStartingSlide.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXStartingSlide.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXStartingSlide.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXStartingSlide.Location = new System.Drawing.Point(32, 99);
            this.labelXStartingSlide.Name = "labelXStartingSlide";
            this.labelXStartingSlide.Size = new System.Drawing.Size(303, 31);
            this.labelXStartingSlide.TabIndex = 72;
            this.labelXStartingSlide.Text = "Start Printing Slide #";
            this.labelXStartingSlide.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // FormReprint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 528);
            this.Controls.Add(this.panelEx2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormReprint";
            this.Text = "FormReprint";
            this.Load += new System.EventHandler(this.FormReprint_Load);
            this.panelEx2.ResumeLayout(false);
            this.groupPanelSupport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.integerInputEndingSlides)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputStartingSlide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputSlidesToPrint)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.LabelX labelXEndingSlide;
        private DevComponents.DotNetBar.LabelX labelXStartingSlide;
        private DevComponents.DotNetBar.ButtonX buttonXClose;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.LabelX labelXTitle;
        private DevComponents.DotNetBar.LabelX labelXTotalSlides;
        private DevComponents.DotNetBar.LabelX labelXEndingSlideDesc;
        private DevComponents.DotNetBar.LabelX labelXStartingSlideDesc;
        private DevComponents.Editors.IntegerInput integerInputEndingSlides;
        private DevComponents.Editors.IntegerInput integerInputStartingSlide;
        private DevComponents.Editors.IntegerInput integerInputSlidesToPrint;
        private DevComponents.DotNetBar.PanelEx panelExInfo;
        private DevComponents.DotNetBar.ButtonX buttonXPrint;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelSupport;
    }
}
