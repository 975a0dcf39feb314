namespace QuaroTro
{
    partial class FormLogIn
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogIn));
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.expandablePanelManualLogin = new DevComponents.DotNetBar.ExpandablePanel();
            this.comboBoxEx1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelXError = new DevComponents.DotNetBar.LabelX();
            this.buttonXLogin = new DevComponents.DotNetBar.ButtonX();
            this.labelXUserName = new DevComponents.DotNetBar.LabelX();
            this.newPanel2 = new QuaroTro.NewPanel();
            this.panelExSlides = new DevComponents.DotNetBar.PanelEx();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.buttonXClose = new DevComponents.DotNetBar.ButtonX();
            this.labelXTitle = new DevComponents.DotNetBar.LabelX();
            this.labelXMessage = new DevComponents.DotNetBar.LabelX();
            this.panelEx2.SuspendLayout();
            this.expandablePanelManualLogin.SuspendLayout();
            this.newPanel2.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelEx2.Controls.Add(this.expandablePanelManualLogin);
            this.panelEx2.Controls.Add(this.newPanel2);
            this.panelEx2.Controls.Add(this.panelEx4);
            this.panelEx2.Controls.Add(this.labelXMessage);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(538, 406);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.LightGray;
            this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.Gainsboro;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.panelEx2.Style.BorderWidth = 12;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 65;
            // 
            // expandablePanelManualLogin
            // 
            this.expandablePanelManualLogin.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.expandablePanelManualLogin.Controls.Add(this.comboBoxEx1);
            this.expandablePanelManualLogin.Controls.Add(this.labelXError);
            this.expandablePanelManualLogin.Controls.Add(this.buttonXLogin);
            this.expandablePanelManualLogin.Controls.Add(this.labelXUserName);
            this.expandablePanelManualLogin.ExpandOnTitleClick = true;
            this.expandablePanelManualLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.expandablePanelManualLogin.Location = new System.Drawing.Point(100, 291);
            this.expandablePanelManualLogin.Name = "expandablePanelManualLogin";
            this.expandablePanelManualLogin.Size = new System.Drawing.Size(331, 91);
            this.expandablePanelManualLogin.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelManualLogin.Style.BackColor1.Color = System.Drawing.Color.White;
            this.expandablePanelManualLogin.Style.BackColor2.Color = System.Drawing.Color.White;
            this.expandablePanelManualLogin.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanelManualLogin.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelManualLogin.Style.BorderWidth = 5;
            this.expandablePanelManualLogin.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanelManualLogin.Style.GradientAngle = 90;
            this.expandablePanelManualLogin.TabIndex = 84;
            this.expandablePanelManualLogin.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelManualLogin.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelManualLogin.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.expandablePanelManualLogin.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanelManualLogin.TitleStyle.ForeColor.Color = System.Drawing.Color.White;
            this.expandablePanelManualLogin.TitleStyle.GradientAngle = 90;
            this.expandablePanelManualLogin.TitleText = "Manual Log In";
            // 
            // comboBoxEx1
            // 
            this.comboBoxEx1.DisplayMember = "Text";
            this.comboBoxEx1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx1.FormattingEnabled = true;
            this.comboBoxEx1.ItemHeight = 20;
            this.comboBoxEx1.Location = new System.Drawing.Point(105, 36);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.Size = new System.Drawing.Size(137, 26);
            this.comboBoxEx1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.comboBoxEx1.TabIndex = 9;
            // 
            // labelXError
            // 
            this.labelXError.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXError.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXError.ForeColor = System.Drawing.Color.Red;
            this.labelXError.Location = new System.Drawing.Point(105, 65);
            this.labelXError.Name = "labelXError";
            this.labelXError.Size = new System.Drawing.Size(185, 19);
            this.labelXError.TabIndex = 8;
            // 
            // buttonXLogin
            // 
            this.buttonXLogin.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXLogin.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXLogin.CustomColorName = "OEMColor";
            this.buttonXLogin.Location = new System.Drawing.Point(248, 38);
            this.buttonXLogin.Name = "buttonXLogin";
            this.buttonXLogin.Size = new System.Drawing.Size(73, 21);
            this.buttonXLogin.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.buttonXLogin.TabIndex = 7;
            this.buttonXLogin.Text = "Log In";
            this.buttonXLogin.Click += new System.EventHandler(this.buttonXLogin_Click);
            // 
            // labelXUserName
            // 
            this.labelXUserName.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXUserName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXUserName.Location = new System.Drawing.Point(20, 36);
            this.labelXUserName.Name = "labelXUserName";
            this.labelXUserName.Size = new System.Drawing.Size(79, 23);
            this.labelXUserName.TabIndex = 6;
            this.labelXUserName.Text = "User Name";
            this.labelXUserName.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // newPanel2
            // 
            this.newPanel2.BorderColor = System.Drawing.Color.Gray;
            this.newPanel2.Controls.Add(this.panelExSlides);
            this.newPanel2.GradientEndColor = System.Drawing.Color.White;
            this.newPanel2.GradientStartColor = System.Drawing.Color.White;
            this.newPanel2.Image = null;
            this.newPanel2.ImageLocation = new System.Drawing.Point(4, 4);
            this.newPanel2.Location = new System.Drawing.Point(100, 115);
            this.newPanel2.Name = "newPanel2";
            this.newPanel2.RoundCornerRadius = 10;
            this.newPanel2.Size = new System.Drawing.Size(331, 160);
            this.newPanel2.TabIndex = 79;
            // 
            // panelExSlides
            // 
            this.panelExSlides.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelExSlides.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExSlides.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelExSlides.Location = new System.Drawing.Point(10, 11);
            this.panelExSlides.Name = "panelExSlides";
            this.panelExSlides.Size = new System.Drawing.Size(305, 135);
            this.panelExSlides.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExSlides.Style.BackColor1.Alpha = ((byte)(0));
            this.panelExSlides.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelExSlides.Style.BackColor2.Alpha = ((byte)(0));
            this.panelExSlides.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelExSlides.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelExSlides.Style.BackgroundImage")));
            this.panelExSlides.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelExSlides.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExSlides.Style.CornerDiameter = 10;
            this.panelExSlides.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExSlides.Style.GradientAngle = 90;
            this.panelExSlides.TabIndex = 72;
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelEx4.Controls.Add(this.buttonXClose);
            this.panelEx4.Controls.Add(this.labelXTitle);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(538, 53);
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.panelEx4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx4.Style.ForeColor.Color = System.Drawing.Color.White;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.TabIndex = 78;
            // 
            // buttonXClose
            // 
            this.buttonXClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonXClose.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.buttonXClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXClose.Location = new System.Drawing.Point(487, 12);
            this.buttonXClose.Name = "buttonXClose";
            this.buttonXClose.Size = new System.Drawing.Size(39, 31);
            this.buttonXClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.buttonXClose.TabIndex = 78;
            this.buttonXClose.Text = "X";
            this.buttonXClose.Click += new System.EventHandler(this.buttonXClose_Click);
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
            this.labelXTitle.Size = new System.Drawing.Size(419, 31);
            this.labelXTitle.TabIndex = 77;
            this.labelXTitle.Text = "Log In";
            // 
            // labelXMessage
            // 
            this.labelXMessage.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelXMessage.Location = new System.Drawing.Point(31, 65);
            this.labelXMessage.Name = "labelXMessage";
            this.labelXMessage.Size = new System.Drawing.Size(474, 53);
            this.labelXMessage.TabIndex = 64;
            this.labelXMessage.Text = "Scan your badge to login";
            this.labelXMessage.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXMessage.WordWrap = true;
            // 
            // FormLogIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(538, 406);
            this.Controls.Add(this.panelEx2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormLogIn";
            this.Text = "FormLogIn";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormLogIn_FormClosing);
            this.Load += new System.EventHandler(this.FormLogIn_Load);
            this.panelEx2.ResumeLayout(false);
            this.expandablePanelManualLogin.ResumeLayout(false);
            this.newPanel2.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.LabelX labelXTitle;
        private DevComponents.DotNetBar.LabelX labelXMessage;
        private NewPanel newPanel2;
        private DevComponents.DotNetBar.PanelEx panelExSlides;
        private DevComponents.DotNetBar.ButtonX buttonXClose;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanelManualLogin;
        private DevComponents.DotNetBar.ButtonX buttonXLogin;
        private DevComponents.DotNetBar.LabelX labelXUserName;
        private DevComponents.DotNetBar.LabelX labelXError;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1;




    }
}
