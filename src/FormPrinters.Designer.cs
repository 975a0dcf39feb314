namespace QuaroTro
{
	partial class FormPrinters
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrinters));
			this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
			this.buttonXIDPrinter = new DevComponents.DotNetBar.ButtonX();
			this.buttonXChangePrinterName = new DevComponents.DotNetBar.ButtonX();
			this.buttonXAddPrinter = new DevComponents.DotNetBar.ButtonX();
			this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
			this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
			this.labelXTitle = new DevComponents.DotNetBar.LabelX();
			this.buttonXClose = new DevComponents.DotNetBar.ButtonX();
			this.buttonXRefreshPrinters = new DevComponents.DotNetBar.ButtonX();
			this.panelEx2.SuspendLayout();
			this.panelEx3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelEx2
			// 
			this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.panelEx2.Controls.Add(this.buttonXRefreshPrinters);
			this.panelEx2.Controls.Add(this.buttonXIDPrinter);
			this.panelEx2.Controls.Add(this.buttonXChangePrinterName);
			this.panelEx2.Controls.Add(this.buttonXAddPrinter);
			this.panelEx2.Controls.Add(this.itemPanel1);
			this.panelEx2.Controls.Add(this.panelEx3);
			this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx2.Location = new System.Drawing.Point(0, 0);
			this.panelEx2.Name = "panelEx2";
			this.panelEx2.Size = new System.Drawing.Size(939, 407);
			this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.White;
			this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.White;
			this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(0, 114, 198);
			this.panelEx2.Style.BorderWidth = 12;
			this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx2.Style.GradientAngle = 90;
			this.panelEx2.TabIndex = 66;
			// 
			// buttonXIDPrinter
			// 
			this.buttonXIDPrinter.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXIDPrinter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonXIDPrinter.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.buttonXIDPrinter.CustomColorName = "OEMColor";
			this.buttonXIDPrinter.FocusOnLeftMouseButtonDown = true;
			this.buttonXIDPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
			this.buttonXIDPrinter.Location = new System.Drawing.Point(640, 217);
			this.buttonXIDPrinter.Name = "buttonXIDPrinter";
			this.buttonXIDPrinter.Size = new System.Drawing.Size(262, 55);
			this.buttonXIDPrinter.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonXIDPrinter.TabIndex = 83;
			this.buttonXIDPrinter.Text = "Identify Printer";
			this.buttonXIDPrinter.Click += new System.EventHandler(this.buttonXIDPrinter_Click);
			// 
			// buttonXChangePrinterName
			// 
			this.buttonXChangePrinterName.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXChangePrinterName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonXChangePrinterName.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.buttonXChangePrinterName.CustomColorName = "OEMColor";
			this.buttonXChangePrinterName.FocusOnLeftMouseButtonDown = true;
			this.buttonXChangePrinterName.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
			this.buttonXChangePrinterName.Location = new System.Drawing.Point(640, 143);
			this.buttonXChangePrinterName.Name = "buttonXChangePrinterName";
			this.buttonXChangePrinterName.Size = new System.Drawing.Size(262, 55);
			this.buttonXChangePrinterName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonXChangePrinterName.TabIndex = 82;
			this.buttonXChangePrinterName.Text = "Rename Printer";
			this.buttonXChangePrinterName.Click += new System.EventHandler(this.buttonXChangePrinterName_Click);
			// 
			// buttonXAddPrinter
			// 
			this.buttonXAddPrinter.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXAddPrinter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonXAddPrinter.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.buttonXAddPrinter.CustomColorName = "OEMColor";
			this.buttonXAddPrinter.FocusOnLeftMouseButtonDown = true;
			this.buttonXAddPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
			this.buttonXAddPrinter.Location = new System.Drawing.Point(640, 69);
			this.buttonXAddPrinter.Name = "buttonXAddPrinter";
			this.buttonXAddPrinter.Size = new System.Drawing.Size(262, 55);
			this.buttonXAddPrinter.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonXAddPrinter.TabIndex = 80;
			this.buttonXAddPrinter.Text = "Add Printer";
			this.buttonXAddPrinter.Click += new System.EventHandler(this.buttonXAddPrinter_Click);
			// 
			// itemPanel1
			// 
			this.itemPanel1.AutoScroll = true;
			this.itemPanel1.BackgroundStyle.Class = "ItemPanel";
			this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemPanel1.ContainerControlProcessDialogKey = true;
			this.itemPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.itemPanel1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.itemPanel1.Location = new System.Drawing.Point(31, 68);
			this.itemPanel1.Name = "itemPanel1";
			this.itemPanel1.Size = new System.Drawing.Size(579, 303);
			this.itemPanel1.TabIndex = 78;
			this.itemPanel1.Text = "itemPanel1";
			this.itemPanel1.ItemClick += new System.EventHandler(this.itemPanel1_ItemClick);
			// 
			// panelEx3
			// 
			this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.panelEx3.Controls.Add(this.labelXTitle);
			this.panelEx3.Controls.Add(this.buttonXClose);
			this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelEx3.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panelEx3.Location = new System.Drawing.Point(0, 0);
			this.panelEx3.Name = "panelEx3";
			this.panelEx3.Size = new System.Drawing.Size(939, 53);
			this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(0, 114, 198);
			this.panelEx3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(0, 114, 198);
			this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelEx3.Style.ForeColor.Color = System.Drawing.Color.White;
			this.panelEx3.Style.GradientAngle = 90;
			this.panelEx3.TabIndex = 77;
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
			this.labelXTitle.Text = "Select a template";
			// 
			// buttonXClose
			// 
			this.buttonXClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonXClose.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
			this.buttonXClose.FocusOnLeftMouseButtonDown = true;
			this.buttonXClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonXClose.Location = new System.Drawing.Point(897, 8);
			this.buttonXClose.Name = "buttonXClose";
			this.buttonXClose.Size = new System.Drawing.Size(39, 31);
			this.buttonXClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonXClose.TabIndex = 75;
			this.buttonXClose.Text = "X";
			this.buttonXClose.TextColor = System.Drawing.Color.White;
			this.buttonXClose.Click += new System.EventHandler(this.buttonXClose_Click);
			// 
			// buttonXRefreshPrinters
			// 
			this.buttonXRefreshPrinters.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXRefreshPrinters.BackColor = System.Drawing.Color.Transparent;
			this.buttonXRefreshPrinters.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonXRefreshPrinters.BackgroundImage")));
			this.buttonXRefreshPrinters.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.buttonXRefreshPrinters.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.buttonXRefreshPrinters.CustomColorName = "OEMColor";
			this.buttonXRefreshPrinters.FocusOnLeftMouseButtonDown = true;
			this.buttonXRefreshPrinters.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonXRefreshPrinters.Image = ((System.Drawing.Image)(resources.GetObject("buttonXRefreshPrinters.Image")));
			this.buttonXRefreshPrinters.Location = new System.Drawing.Point(640, 326);
			this.buttonXRefreshPrinters.Name = "buttonXRefreshPrinters";
			this.buttonXRefreshPrinters.Size = new System.Drawing.Size(64, 45);
			this.buttonXRefreshPrinters.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonXRefreshPrinters.TabIndex = 84;
			this.buttonXRefreshPrinters.Click += new System.EventHandler(this.buttonXRefreshPrinters_Click);
			// 
			// FormPrinters
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(939, 407);
			this.Controls.Add(this.panelEx2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormPrinters";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FormChooseTemplate";
			this.Load += new System.EventHandler(this.FormPrinters_Load);
			this.panelEx2.ResumeLayout(false);
			this.panelEx3.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private DevComponents.DotNetBar.PanelEx panelEx2;
		private DevComponents.DotNetBar.PanelEx panelEx3;
		private DevComponents.DotNetBar.ButtonX buttonXClose;
		private DevComponents.DotNetBar.ItemPanel itemPanel1;
		private DevComponents.DotNetBar.LabelX labelXTitle;
		private DevComponents.DotNetBar.ButtonX buttonXAddPrinter;
		private DevComponents.DotNetBar.ButtonX buttonXIDPrinter;
		private DevComponents.DotNetBar.ButtonX buttonXChangePrinterName;
		private DevComponents.DotNetBar.ButtonX buttonXRefreshPrinters;
	}
}
