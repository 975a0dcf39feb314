/*
 * Shows a borderless, topmost dialog with a title, a message, an optional image and up to three
 * buttons whose labels the caller supplies, coloured from OEM settings. Callers set the properties
 * before showing it; Load copies them into the controls and hides any button whose title is empty.
 * Clicking a button records its number in ButtonPressed, raises its event, sets DialogResult to OK
 * and closes the form. For OutputFull and PaperOut errors, a checkbox lets the user turn off the
 * matching warning in the saved settings.
 */
namespace QuaroTro
{
    using DevComponents.DotNetBar;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;

    public class FormError : Form
    {
        /// <summary>
        /// Each is raised by its button's click handler before Close, so subscribers run while the
        /// dialog is still open.
        /// </summary>
        public event EventHandler Button1Pressed;
        public event EventHandler Button2Pressed;
        public event EventHandler Button3Pressed;

        private readonly StringHandlerST _myStringHandler;

        private IContainer components;
        private PanelEx panelEx2;
        private PanelEx panelEx4;
        private LabelX labelXTitle;
        private ButtonX buttonXClose;
        private LabelX labelXMessage;
        private PanelEx panelExImage;
        private ButtonX buttonXButton1;
        private ButtonX buttonXButton2;
        private ButtonX buttonXButton3;
        private PanelEx panelEx1;
        private CheckBox checkBoxDoNotShowAgain;

        /// <summary>
        /// Only callers outside the form can set this, and it is read only in FormError_Load, so it
        /// must be set before the form loads.
        /// </summary>
        public string Message { private get; set; }
        public string Title { get; set; }
        public string Button1Title { get; set; }
        public string Button2Title { get; set; }
        public string Button3Title { get; set; }
        public bool ShowWindow { get; set; }
        /// <summary>
        /// Holds 1, 2 or 3 for the button that was clicked; it stays -1 when the form is dismissed
        /// with the X button.
        /// </summary>
        public int ButtonPressed { get; set; }
        public SPSystemErrors Error { get; set; }
        /// <summary>
        /// Holds a manifest resource name in the executing assembly; a null or empty value leaves
        /// the image panel blank.
        /// </summary>
        public string ErrorImageResource { private get; set; }

        public delegate void Button1EventHandler(object sender, EventArgs e);

        public delegate void Button2EventHandler(object sender, EventArgs e);

        public delegate void Button3EventHandler(object sender, EventArgs e);

        public FormError()
        {
            _myStringHandler = StringHandlerST.Instance;
            InitializeComponent();
            ButtonPressed = -1;
            UpdateBackgroundColor();
        }

        /// <summary>
        /// Overwrites the designer colours with the OEM settings; the constructor calls it after
        /// InitializeComponent because the panels must exist first.
        /// </summary>
        private void UpdateBackgroundColor()
        {
            panelEx4.Style.BackColor1.Color = QuaroTro.Properties.Settings1.Default.OEMBackgroundColor;
            panelEx4.Style.BackColor2.Color = QuaroTro.Properties.Settings1.Default.OEMBackgroundColor;
            panelEx2.Style.BorderColor.Color = QuaroTro.Properties.Settings1.Default.OEMBackgroundColor;

            panelEx2.Style.BackColor1.Color = QuaroTro.Properties.Settings1.Default.OEMDataPanelTop;
            panelEx2.Style.BackColor2.Color = QuaroTro.Properties.Settings1.Default.OEMDataPanelBottom;
            
            buttonXClose.TextColor = QuaroTro.Properties.Settings1.Default.OEMStatusText;
            labelXTitle.ForeColor = QuaroTro.Properties.Settings1.Default.OEMStatusText;
            labelXMessage.ForeColor = QuaroTro.Properties.Settings1.Default.OEMDataPanelText;
        }

        private void FormError_Load(object sender, EventArgs e)
        {
            labelXTitle.Text = Title;
            labelXMessage.Text = Message;
            // A null or empty title hides the button, so a caller that sets only Button1Title gets
            // a single button at the right-hand side.
            if (string.IsNullOrEmpty(Button1Title))
            {
                buttonXButton1.Visible = false;
            }
            else
            {
                buttonXButton1.Visible = true;
                buttonXButton1.Text = Button1Title;
            }
            if (string.IsNullOrEmpty(Button2Title))
            {
                buttonXButton2.Visible = false;
            }
            else
            {
                buttonXButton2.Visible = true;
                buttonXButton2.Text = Button2Title;
            }
            if (string.IsNullOrEmpty(Button3Title))
            {
                buttonXButton3.Visible = false;
            }
            else
            {
                buttonXButton3.Visible = true;
                buttonXButton3.Text = Button3Title;
            }

            // Replaces the designer's default checkbox text with a string looked up by key.
            checkBoxDoNotShowAgain.Text = _myStringHandler.GetString("DoNotShowAgain");

            // Only these two errors have a saved setting that the checkbox can clear.
            if(Error == SPSystemErrors.OutputFull || Error == SPSystemErrors.PaperOut )
            {
                checkBoxDoNotShowAgain.Visible = true;
            }
            else
            {
                checkBoxDoNotShowAgain.Visible = false;
            }

            if (!string.IsNullOrEmpty(ErrorImageResource))
            {
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                try
                {

                    // A missing resource or a stream that is not a valid image throws here; the
                    // catch leaves the panel with no image instead of failing the load.
                    panelExImage.Style.BackgroundImage = new Bitmap(myAssembly.GetManifestResourceStream(ErrorImageResource));
                }
                catch (Exception)
                {

                    panelExImage.Style.BackgroundImage = null;
                }
                
            }
        }

        private void panelExButton1_Click(object sender, EventArgs e)
        {
            ButtonPressed = 1;
            // The null check skips the raise when nobody has subscribed.
            if (Button1Pressed != null)
                Button1Pressed(this, e);
            // Setting DialogResult before Close makes ShowDialog return OK for each of the three
            // buttons.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void panelExButton2_Click(object sender, EventArgs e)
        {
            ButtonPressed = 2;
            if (Button2Pressed != null)
                Button2Pressed(this, e);
            DialogResult = DialogResult.OK;

            Close(); 
        }

        private void panelExButton3_Click(object sender, EventArgs e)
        {
            ButtonPressed = 3;
            if (Button3Pressed != null)
                Button3Pressed(this, e);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonXClose_Click(object sender, EventArgs e)
        {
            // Leaves ButtonPressed at -1 and sets no DialogResult, so callers can tell a dismissal
            // from a button choice.
            Close();
        }

        private void checkBoxDoNotShowAgain_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking the box clears a flag, and the setting is saved at once; unchecking it
            // again does not restore the flag.
            if(checkBoxDoNotShowAgain.Checked)
            {
                if (Error == SPSystemErrors.OutputFull)
                {
                    QuaroTro.Properties.Settings1.Default.ShowCassetteOutputFull = false;
                    QuaroTro.Properties.Settings1.Default.Save();
                }
                else if(Error == SPSystemErrors.PaperOut) 
                {
                    QuaroTro.Properties.Settings1.Default.ShowCassettePaperOut = false;
                    QuaroTro.Properties.Settings1.Default.Save();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormError));
            this.panelEx2 = new PanelEx();
            this.buttonXButton1 = new ButtonX();
            this.buttonXButton2 = new ButtonX();
            this.buttonXButton3 = new ButtonX();
            this.panelExImage = new PanelEx();
            this.panelEx4 = new PanelEx();
            this.panelEx1 = new PanelEx();
            this.labelXTitle = new LabelX();
            this.buttonXClose = new ButtonX();
            this.labelXMessage = new LabelX();
            this.checkBoxDoNotShowAgain = new CheckBox();
            this.panelEx2.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.checkBoxDoNotShowAgain);
            this.panelEx2.Controls.Add(this.buttonXButton1);
            this.panelEx2.Controls.Add(this.buttonXButton2);
            this.panelEx2.Controls.Add(this.buttonXButton3);
            this.panelEx2.Controls.Add(this.panelExImage);
            this.panelEx2.Controls.Add(this.panelEx4);
            this.panelEx2.Controls.Add(this.labelXMessage);
            this.panelEx2.Dock = DockStyle.Fill;
            this.panelEx2.Location = new Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(796, 655);
            this.panelEx2.Style.Alignment = StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = Color.White;
            this.panelEx2.Style.BackColor2.Color = Color.White;
            this.panelEx2.Style.Border = eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.Color = Color.FromArgb(0, 114, 198);
            this.panelEx2.Style.BorderWidth = 12;
            this.panelEx2.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 65;
            // 
            // buttonXButton1
            // 
            this.buttonXButton1.AccessibleRole = AccessibleRole.PushButton;
            this.buttonXButton1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonXButton1.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonXButton1.CustomColorName = "OEMColor";
            this.buttonXButton1.Font = new Font("Microsoft Sans Serif", 16F);
            this.buttonXButton1.Location = new Point(556, 559);
            this.buttonXButton1.Name = "buttonXButton1";
            this.buttonXButton1.Size = new Size(202, 56);
            this.buttonXButton1.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonXButton1.TabIndex = 85;
            this.buttonXButton1.Text = "Button1";
            this.buttonXButton1.Click += new EventHandler(this.panelExButton1_Click);
            // 
            // buttonXButton2
            // 
            this.buttonXButton2.AccessibleRole = AccessibleRole.PushButton;
            this.buttonXButton2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonXButton2.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonXButton2.CustomColorName = "OEMColor";
            this.buttonXButton2.Font = new Font("Microsoft Sans Serif", 16F);
            this.buttonXButton2.Location = new Point(328, 559);
            this.buttonXButton2.Name = "buttonXButton2";
            this.buttonXButton2.Size = new Size(202, 56);
            this.buttonXButton2.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonXButton2.TabIndex = 84;
            this.buttonXButton2.Text = "Button2";
            this.buttonXButton2.Click += new EventHandler(this.panelExButton2_Click);
            // 
            // buttonXButton3
            // 
            this.buttonXButton3.AccessibleRole = AccessibleRole.PushButton;
            this.buttonXButton3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonXButton3.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonXButton3.CustomColorName = "OEMColor";
            this.buttonXButton3.Font = new Font("Microsoft Sans Serif", 16F);
            this.buttonXButton3.Location = new Point(104, 559);
            this.buttonXButton3.Name = "buttonXButton3";
            this.buttonXButton3.Size = new Size(202, 56);
            this.buttonXButton3.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonXButton3.TabIndex = 83;
            this.buttonXButton3.Text = "Button3";
            this.buttonXButton3.Click += new EventHandler(this.panelExButton3_Click);
            // 
            // panelExImage
            // 
            this.panelExImage.CanvasColor = SystemColors.Control;
            this.panelExImage.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelExImage.Location = new Point(38, 168);
            this.panelExImage.Name = "panelExImage";
            this.panelExImage.Size = new Size(720, 383);
            this.panelExImage.Style.Alignment = StringAlignment.Center;
            this.panelExImage.Style.BackColor1.Color = Color.White;
            this.panelExImage.Style.BackColor2.Color = Color.White;
            this.panelExImage.Style.BackgroundImagePosition = eBackgroundImagePosition.Center;
            this.panelExImage.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelExImage.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelExImage.Style.GradientAngle = 90;
            this.panelExImage.TabIndex = 79;
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx4.Controls.Add(this.panelEx1);
            this.panelEx4.Controls.Add(this.labelXTitle);
            this.panelEx4.Controls.Add(this.buttonXClose);
            this.panelEx4.Dock = DockStyle.Top;
            this.panelEx4.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.panelEx4.Location = new Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new Size(796, 53);
            this.panelEx4.Style.Alignment = StringAlignment.Center;
            this.panelEx4.Style.BackColor1.Color = Color.FromArgb(0, 114, 198);
            this.panelEx4.Style.BackColor2.Color = Color.FromArgb(0, 114, 198);
            this.panelEx4.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx4.Style.ForeColor.Color = Color.White;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.TabIndex = 78;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Location = new Point(12, 3);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(54, 47);
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Alpha = ((byte)(0));
            this.panelEx1.Style.BackColor1.Color = Color.Transparent;
            this.panelEx1.Style.BackColor2.Alpha = ((byte)(0));
            this.panelEx1.Style.BackColor2.Color = Color.Transparent;
            this.panelEx1.Style.BackgroundImage = ((Image)(resources.GetObject("panelEx1.Style.BackgroundImage")));
            this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 86;
            // 
            // labelXTitle
            // 
            this.labelXTitle.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelXTitle.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelXTitle.ForeColor = Color.White;
            this.labelXTitle.Location = new Point(72, 12);
            this.labelXTitle.Name = "labelXTitle";
            this.labelXTitle.Size = new Size(507, 31);
            this.labelXTitle.TabIndex = 77;
            this.labelXTitle.Text = "Error";
            // 
            // buttonXClose
            // 
            this.buttonXClose.AccessibleRole = AccessibleRole.PushButton;
            this.buttonXClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonXClose.ColorTable = eButtonColor.Blue;
            this.buttonXClose.Font = new Font("Microsoft Sans Serif", 26.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonXClose.Location = new Point(754, 8);
            this.buttonXClose.Name = "buttonXClose";
            this.buttonXClose.Size = new Size(39, 31);
            this.buttonXClose.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonXClose.TabIndex = 75;
            this.buttonXClose.Text = "X";
            this.buttonXClose.TextColor = Color.White;
            this.buttonXClose.Click += new EventHandler(this.buttonXClose_Click);
            // 
            // labelXMessage
            // 
            this.labelXMessage.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelXMessage.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelXMessage.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelXMessage.Location = new Point(40, 67);
            this.labelXMessage.Name = "labelXMessage";
            this.labelXMessage.Size = new Size(714, 95);
            this.labelXMessage.TabIndex = 64;
            this.labelXMessage.Text = "Message";
            this.labelXMessage.TextLineAlignment = StringAlignment.Near;
            this.labelXMessage.WordWrap = true;
            // 
            // checkBoxDoNotShowAgain
            // 
            this.checkBoxDoNotShowAgain.AutoSize = true;
            this.checkBoxDoNotShowAgain.Location = new Point(38, 621);
            this.checkBoxDoNotShowAgain.Name = "checkBoxDoNotShowAgain";
            this.checkBoxDoNotShowAgain.Size = new Size(115, 17);
            this.checkBoxDoNotShowAgain.TabIndex = 86;
            this.checkBoxDoNotShowAgain.Text = "Do not show again";
            this.checkBoxDoNotShowAgain.UseVisualStyleBackColor = true;
            this.checkBoxDoNotShowAgain.CheckedChanged += new EventHandler(this.checkBoxDoNotShowAgain_CheckedChanged);
            // 
            // FormError
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(796, 655);
            this.Controls.Add(this.panelEx2);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormError";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FormError";
            this.TopMost = true;
            this.Load += new EventHandler(this.FormError_Load);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
