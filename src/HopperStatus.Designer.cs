namespace QuaroTro
{
    partial class HopperStatus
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HopperStatus));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.labelXHopper4Type = new DevComponents.DotNetBar.LabelX();
            this.labelXHopper3Type = new DevComponents.DotNetBar.LabelX();
            this.labelXHopper2Type = new DevComponents.DotNetBar.LabelX();
            this.labelXHopper1Type = new DevComponents.DotNetBar.LabelX();
            this.labelXHopper4Remaining = new DevComponents.DotNetBar.LabelX();
            this.labelXHopper3Remaining = new DevComponents.DotNetBar.LabelX();
            this.labelXHopper2Remaining = new DevComponents.DotNetBar.LabelX();
            this.labelXHopper1Remaining = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.panelExHopper4 = new DevComponents.DotNetBar.PanelEx();
            this.panelExHopper3 = new DevComponents.DotNetBar.PanelEx();
            this.panelExHopper2 = new DevComponents.DotNetBar.PanelEx();
            this.panelExHopper1 = new DevComponents.DotNetBar.PanelEx();
            this.panelExHopperStatusHeader = new DevComponents.DotNetBar.PanelEx();
            this.buttonXClose = new DevComponents.DotNetBar.ButtonX();
            this.labelXTitle = new DevComponents.DotNetBar.LabelX();
            this.panelEx1.SuspendLayout();
            this.panelExHopperStatusHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.labelXHopper4Type);
            this.panelEx1.Controls.Add(this.labelXHopper3Type);
            this.panelEx1.Controls.Add(this.labelXHopper2Type);
            this.panelEx1.Controls.Add(this.labelXHopper1Type);
            this.panelEx1.Controls.Add(this.labelXHopper4Remaining);
            this.panelEx1.Controls.Add(this.labelXHopper3Remaining);
            this.panelEx1.Controls.Add(this.labelXHopper2Remaining);
            this.panelEx1.Controls.Add(this.labelXHopper1Remaining);
            this.panelEx1.Controls.Add(this.labelX4);
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.panelExHopper4);
            this.panelEx1.Controls.Add(this.panelExHopper3);
            this.panelEx1.Controls.Add(this.panelExHopper2);
            this.panelEx1.Controls.Add(this.panelExHopper1);
            this.panelEx1.Controls.Add(this.panelExHopperStatusHeader);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(703, 325);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(0, 114, 198);
            this.panelEx1.Style.BackColor2.Alpha = ((byte)(140));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(0, 114, 198);
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(0, 114, 198);
            this.panelEx1.Style.BorderWidth = 10;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // labelXHopper4Type
            // 
            this.labelXHopper4Type.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXHopper4Type.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXHopper4Type.ForeColor = System.Drawing.Color.White;
            this.labelXHopper4Type.Location = new System.Drawing.Point(394, 117);
            this.labelXHopper4Type.Name = "labelXHopper4Type";
            this.labelXHopper4Type.Size = new System.Drawing.Size(186, 23);
            this.labelXHopper4Type.TabIndex = 13;
            this.labelXHopper4Type.Text = "Type: ";
            this.labelXHopper4Type.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelXHopper3Type
            // 
            this.labelXHopper3Type.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXHopper3Type.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXHopper3Type.ForeColor = System.Drawing.Color.White;
            this.labelXHopper3Type.Location = new System.Drawing.Point(350, 256);
            this.labelXHopper3Type.Name = "labelXHopper3Type";
            this.labelXHopper3Type.Size = new System.Drawing.Size(186, 23);
            this.labelXHopper3Type.TabIndex = 12;
            this.labelXHopper3Type.Text = "Type: ";
            this.labelXHopper3Type.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelXHopper2Type
            // 
            this.labelXHopper2Type.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXHopper2Type.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXHopper2Type.ForeColor = System.Drawing.Color.White;
            this.labelXHopper2Type.Location = new System.Drawing.Point(161, 256);
            this.labelXHopper2Type.Name = "labelXHopper2Type";
            this.labelXHopper2Type.Size = new System.Drawing.Size(186, 23);
            this.labelXHopper2Type.TabIndex = 11;
            this.labelXHopper2Type.Text = "Type: ";
            // 
            // labelXHopper1Type
            // 
            this.labelXHopper1Type.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXHopper1Type.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXHopper1Type.ForeColor = System.Drawing.Color.White;
            this.labelXHopper1Type.Location = new System.Drawing.Point(125, 117);
            this.labelXHopper1Type.Name = "labelXHopper1Type";
            this.labelXHopper1Type.Size = new System.Drawing.Size(186, 23);
            this.labelXHopper1Type.TabIndex = 10;
            this.labelXHopper1Type.Text = "Type: ";
            // 
            // labelXHopper4Remaining
            // 
            this.labelXHopper4Remaining.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXHopper4Remaining.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXHopper4Remaining.ForeColor = System.Drawing.Color.White;
            this.labelXHopper4Remaining.Location = new System.Drawing.Point(394, 88);
            this.labelXHopper4Remaining.Name = "labelXHopper4Remaining";
            this.labelXHopper4Remaining.Size = new System.Drawing.Size(186, 23);
            this.labelXHopper4Remaining.TabIndex = 9;
            this.labelXHopper4Remaining.Text = "Cassettes Remaining:";
            this.labelXHopper4Remaining.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelXHopper3Remaining
            // 
            this.labelXHopper3Remaining.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXHopper3Remaining.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXHopper3Remaining.ForeColor = System.Drawing.Color.White;
            this.labelXHopper3Remaining.Location = new System.Drawing.Point(350, 227);
            this.labelXHopper3Remaining.Name = "labelXHopper3Remaining";
            this.labelXHopper3Remaining.Size = new System.Drawing.Size(186, 23);
            this.labelXHopper3Remaining.TabIndex = 8;
            this.labelXHopper3Remaining.Text = "Cassettes Remaining:";
            this.labelXHopper3Remaining.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelXHopper2Remaining
            // 
            this.labelXHopper2Remaining.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXHopper2Remaining.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXHopper2Remaining.ForeColor = System.Drawing.Color.White;
            this.labelXHopper2Remaining.Location = new System.Drawing.Point(161, 227);
            this.labelXHopper2Remaining.Name = "labelXHopper2Remaining";
            this.labelXHopper2Remaining.Size = new System.Drawing.Size(186, 23);
            this.labelXHopper2Remaining.TabIndex = 7;
            this.labelXHopper2Remaining.Text = "Cassettes Remaining:";
            // 
            // labelXHopper1Remaining
            // 
            this.labelXHopper1Remaining.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXHopper1Remaining.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXHopper1Remaining.ForeColor = System.Drawing.Color.White;
            this.labelXHopper1Remaining.Location = new System.Drawing.Point(125, 88);
            this.labelXHopper1Remaining.Name = "labelXHopper1Remaining";
            this.labelXHopper1Remaining.Size = new System.Drawing.Size(186, 23);
            this.labelXHopper1Remaining.TabIndex = 6;
            this.labelXHopper1Remaining.Text = "Cassettes Remaining:";
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX4.ForeColor = System.Drawing.Color.White;
            this.labelX4.Location = new System.Drawing.Point(394, 59);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(186, 23);
            this.labelX4.TabIndex = 5;
            this.labelX4.Text = "Hopper 4";
            this.labelX4.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX3.ForeColor = System.Drawing.Color.White;
            this.labelX3.Location = new System.Drawing.Point(350, 198);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(186, 23);
            this.labelX3.TabIndex = 4;
            this.labelX3.Text = "Hopper 3";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX2.ForeColor = System.Drawing.Color.White;
            this.labelX2.Location = new System.Drawing.Point(161, 198);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(186, 23);
            this.labelX2.TabIndex = 3;
            this.labelX2.Text = "Hopper 2";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.ForeColor = System.Drawing.Color.White;
            this.labelX1.Location = new System.Drawing.Point(125, 59);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(186, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "Hopper 1";
            // 
            // panelExHopper4
            // 
            this.panelExHopper4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExHopper4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExHopper4.Location = new System.Drawing.Point(586, 59);
            this.panelExHopper4.Name = "panelExHopper4";
            this.panelExHopper4.Size = new System.Drawing.Size(100, 97);
            this.panelExHopper4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExHopper4.Style.BackColor1.Alpha = ((byte)(0));
            this.panelExHopper4.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelExHopper4.Style.BackColor2.Alpha = ((byte)(0));
            this.panelExHopper4.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelExHopper4.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelExHopper4.Style.BackgroundImage")));
            this.panelExHopper4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExHopper4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExHopper4.Style.GradientAngle = 90;
            this.panelExHopper4.TabIndex = 2;
            // 
            // panelExHopper3
            // 
            this.panelExHopper3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExHopper3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExHopper3.Location = new System.Drawing.Point(542, 198);
            this.panelExHopper3.Name = "panelExHopper3";
            this.panelExHopper3.Size = new System.Drawing.Size(100, 97);
            this.panelExHopper3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExHopper3.Style.BackColor1.Alpha = ((byte)(0));
            this.panelExHopper3.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelExHopper3.Style.BackColor2.Alpha = ((byte)(0));
            this.panelExHopper3.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelExHopper3.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelExHopper3.Style.BackgroundImage")));
            this.panelExHopper3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExHopper3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExHopper3.Style.GradientAngle = 90;
            this.panelExHopper3.TabIndex = 2;
            // 
            // panelExHopper2
            // 
            this.panelExHopper2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExHopper2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExHopper2.Location = new System.Drawing.Point(55, 198);
            this.panelExHopper2.Name = "panelExHopper2";
            this.panelExHopper2.Size = new System.Drawing.Size(100, 97);
            this.panelExHopper2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExHopper2.Style.BackColor1.Alpha = ((byte)(0));
            this.panelExHopper2.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelExHopper2.Style.BackColor2.Alpha = ((byte)(0));
            this.panelExHopper2.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelExHopper2.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelExHopper2.Style.BackgroundImage")));
            this.panelExHopper2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExHopper2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExHopper2.Style.GradientAngle = 90;
            this.panelExHopper2.TabIndex = 2;
            // 
            // panelExHopper1
            // 
            this.panelExHopper1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExHopper1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExHopper1.Location = new System.Drawing.Point(19, 59);
            this.panelExHopper1.Name = "panelExHopper1";
            this.panelExHopper1.Size = new System.Drawing.Size(100, 97);
            this.panelExHopper1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExHopper1.Style.BackColor1.Alpha = ((byte)(0));
            this.panelExHopper1.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelExHopper1.Style.BackColor2.Alpha = ((byte)(0));
            this.panelExHopper1.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelExHopper1.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelExHopper1.Style.BackgroundImage")));
            this.panelExHopper1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExHopper1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExHopper1.Style.GradientAngle = 90;
            this.panelExHopper1.TabIndex = 1;
            // 
            // panelExHopperStatusHeader
            // 
            this.panelExHopperStatusHeader.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExHopperStatusHeader.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExHopperStatusHeader.Controls.Add(this.buttonXClose);
            this.panelExHopperStatusHeader.Controls.Add(this.labelXTitle);
            this.panelExHopperStatusHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExHopperStatusHeader.Location = new System.Drawing.Point(0, 0);
            this.panelExHopperStatusHeader.Name = "panelExHopperStatusHeader";
            this.panelExHopperStatusHeader.Size = new System.Drawing.Size(703, 53);
            this.panelExHopperStatusHeader.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExHopperStatusHeader.Style.BackColor1.Color = System.Drawing.Color.FromArgb(0, 114, 198);
            this.panelExHopperStatusHeader.Style.BackColor2.Color = System.Drawing.Color.FromArgb(0, 114, 198);
            this.panelExHopperStatusHeader.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExHopperStatusHeader.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExHopperStatusHeader.Style.GradientAngle = 90;
            this.panelExHopperStatusHeader.TabIndex = 0;
            // 
            // buttonXClose
            // 
            this.buttonXClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonXClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXClose.Location = new System.Drawing.Point(652, 12);
            this.buttonXClose.Name = "buttonXClose";
            this.buttonXClose.Size = new System.Drawing.Size(39, 31);
            this.buttonXClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXClose.TabIndex = 81;
            this.buttonXClose.TabStop = false;
            this.buttonXClose.Text = "X";
            this.buttonXClose.TextColor = System.Drawing.Color.White;
            this.buttonXClose.Visible = false;
            this.buttonXClose.Click += new System.EventHandler(this.buttonXClose_Click);
            // 
            // labelXTitle
            // 
            this.labelXTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXTitle.ForeColor = System.Drawing.Color.White;
            this.labelXTitle.Location = new System.Drawing.Point(5, 1);
            this.labelXTitle.Name = "labelXTitle";
            this.labelXTitle.Size = new System.Drawing.Size(274, 50);
            this.labelXTitle.TabIndex = 80;
            this.labelXTitle.Text = "Hopper Status";
            // 
            // HopperStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(703, 325);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "HopperStatus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "HopperStatus";
            this.Load += new System.EventHandler(this.HopperStatus_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelExHopperStatusHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx panelExHopperStatusHeader;
        private DevComponents.DotNetBar.LabelX labelXTitle;
        private DevComponents.DotNetBar.ButtonX buttonXClose;
        private DevComponents.DotNetBar.LabelX labelXHopper4Remaining;
        private DevComponents.DotNetBar.LabelX labelXHopper3Remaining;
        private DevComponents.DotNetBar.LabelX labelXHopper2Remaining;
        private DevComponents.DotNetBar.LabelX labelXHopper1Remaining;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.PanelEx panelExHopper4;
        private DevComponents.DotNetBar.PanelEx panelExHopper3;
        private DevComponents.DotNetBar.PanelEx panelExHopper2;
        private DevComponents.DotNetBar.PanelEx panelExHopper1;
        private DevComponents.DotNetBar.LabelX labelXHopper4Type;
        private DevComponents.DotNetBar.LabelX labelXHopper3Type;
        private DevComponents.DotNetBar.LabelX labelXHopper2Type;
        private DevComponents.DotNetBar.LabelX labelXHopper1Type;
    }
}
