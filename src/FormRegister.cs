/*
 * Shows a borderless registration prompt whose texts come from the string handler by key and whose
 * colors come from the OEM values in Settings1. On load it checks for an internet connection with
 * the argument 500 and picks the normal or the no-internet message. The Register button checks
 * again with 200 and opens the configured registration link only if that check succeeds. Both the
 * Register button and the do-not-show-again checkbox write the three registration flags in
 * Settings1 and save them, so later sessions see the user's choice.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using QuaroTro.Properties;

namespace QuaroTro
{
    public class FormRegister : Form
    {
        readonly StringHandlerST _myStringHandler;
        readonly TracerST _trace;

        private IContainer components;
        private PanelEx panelEx2;
        private ButtonX buttonXRegister;
        private PanelEx panelEx4;
        private LabelX labelXTitle;
        private ButtonX buttonXClose;
        private LabelX labelXMessage;
        private CheckBoxX checkBoxXDoNotShowAgain;

        public FormRegister()
        {
            InitializeComponent();
            _myStringHandler = StringHandlerST.Instance;
            _trace = TracerST.Instance;
            // Must run after InitializeComponent, because the panels, labels and buttons it
            // recolors are created there and would still be null before it.
            UpdateBackgroundColor();
        }

        void UpdateBackgroundColor()
        {
            panelEx4.Style.BackColor1.Color = Settings1.Default.OEMBackgroundColor;
            panelEx4.Style.BackColor2.Color = Settings1.Default.OEMBackgroundColor;

            panelEx2.Style.BorderColor.Color = Settings1.Default.OEMBackgroundColor;
            panelEx2.Style.BackColor1.Color = Settings1.Default.OEMDataPanelTop;
            panelEx2.Style.BackColor2.Color = Settings1.Default.OEMDataPanelBottom;

            buttonXClose.TextColor  = Settings1.Default.OEMStatusText;
            labelXTitle.ForeColor   = Settings1.Default.OEMStatusText;

            checkBoxXDoNotShowAgain.TextColor   = Settings1.Default.OEMDataPanelText;
            labelXMessage.ForeColor             = Settings1.Default.OEMDataPanelText;
        }

        private void buttonXRegister_Click(object sender, EventArgs e)
        {
            _trace.LogMsg("User Clicked Register");

            if (UtilityFunctions.CheckForInternetConnection(200))
            {
                Process.Start(Settings1.Default.RegistrationLink);
            }
            else
            {
                _trace.LogMsg("Connect to internet FAILED on registration button press");
                labelXMessage.Text = _myStringHandler.GetString("RegistrationNoInternetMsg");
            }
            
            // no matter what we want to not show the registration form the next time they open a session cassette
            Settings1.Default.ShowRegistration = false;
            Settings1.Default.ShowCassetteRegistration = false;
            Settings1.Default.ShowCassetteAutoloaderRegistration = false;
            // Save persists the cleared flags, so the next start reads false instead of the
            // previously stored values.
            Settings1.Default.Save();
        
            Close();
        }

        /// <summary>
        /// A checked box sets all three flags to false and an unchecked box sets them to true,
        /// saving on every toggle, so the last state is kept even if the form is then closed with
        /// X.
        /// </summary>
        private void checkBoxX1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxXDoNotShowAgain.Checked)
            {
                _trace.LogMsg("Do Not Show Again Checked");
                Settings1.Default.ShowRegistration = false;
                Settings1.Default.ShowCassetteRegistration = false;
                Settings1.Default.ShowCassetteAutoloaderRegistration = false;
            }
            else
            {
                _trace.LogMsg("Do Not Show Again Unchecked");
                Settings1.Default.ShowRegistration = true;
                Settings1.Default.ShowCassetteRegistration = true;
                Settings1.Default.ShowCassetteAutoloaderRegistration = true;
            }
            Settings1.Default.Save();
        }

        /// <summary>
        /// Load fires after the constructor, so these key-based strings replace the designer's
        /// default English texts.
        /// </summary>
        private void FormRegister_Load(object sender, EventArgs e)
        {
            labelXTitle.Text                = _myStringHandler.GetString("RegistrationTitle");
            checkBoxXDoNotShowAgain.Text    = _myStringHandler.GetString("DoNotShowAgain");

            if (UtilityFunctions.CheckForInternetConnection(500))
            {
                _trace.LogMsg("Connect to internet OK");
                labelXMessage.Text   = _myStringHandler.GetString("RegistrationMsg");
            }
            else
            {
                _trace.LogMsg("Connect to internet FAILED");
                labelXMessage.Text = _myStringHandler.GetString("RegistrationNoInternetMsg");
            }
        }

        /// <summary>
        /// Closing with X leaves the stored flags unchanged, so the prompt still shows next time
        /// unless the checkbox was ticked.
        /// </summary>
        private void buttonXClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Nests the header panel (title and X button), the message label, the checkbox and the
        /// Register button inside panelEx2, which fills the form, and wires the Click,
        /// CheckedChanged and Load handlers; the colors set here are replaced by
        /// UpdateBackgroundColor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormRegister));
            panelEx2 = new PanelEx();
            checkBoxXDoNotShowAgain = new CheckBoxX();
            buttonXRegister = new ButtonX();
            panelEx4 = new PanelEx();
            labelXTitle = new LabelX();
            buttonXClose = new ButtonX();
            labelXMessage = new LabelX();
            panelEx2.SuspendLayout();
            panelEx4.SuspendLayout();
            SuspendLayout();
            // 
            // panelEx2
            // 
            panelEx2.CanvasColor = SystemColors.Control;
            panelEx2.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            panelEx2.Controls.Add(checkBoxXDoNotShowAgain);
            panelEx2.Controls.Add(buttonXRegister);
            panelEx2.Controls.Add(panelEx4);
            panelEx2.Controls.Add(labelXMessage);
            panelEx2.Dock = DockStyle.Fill;
            panelEx2.Location = new Point(0, 0);
            panelEx2.Name = "panelEx2";
            panelEx2.Size = new Size(613, 435);
            panelEx2.Style.Alignment = StringAlignment.Center;
            panelEx2.Style.BackColor1.Color = Color.White;
            panelEx2.Style.BackColor2.Color = Color.White;
            panelEx2.Style.Border = eBorderType.SingleLine;
            panelEx2.Style.BorderColor.Color = Color.FromArgb(0, 114, 198);
            panelEx2.Style.BorderWidth = 12;
            panelEx2.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            panelEx2.Style.GradientAngle = 90;
            panelEx2.TabIndex = 65;
            // 
            // checkBoxXDoNotShowAgain
            // 
            checkBoxXDoNotShowAgain.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            checkBoxXDoNotShowAgain.BackgroundStyle.CornerType = eCornerType.Square;
            checkBoxXDoNotShowAgain.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkBoxXDoNotShowAgain.Location = new Point(26, 361);
            checkBoxXDoNotShowAgain.Name = "checkBoxXDoNotShowAgain";
            checkBoxXDoNotShowAgain.Size = new Size(159, 44);
            checkBoxXDoNotShowAgain.Style = eDotNetBarStyle.StyleManagerControlled;
            checkBoxXDoNotShowAgain.TabIndex = 90;
            checkBoxXDoNotShowAgain.Text = "Do not Show Again";
            checkBoxXDoNotShowAgain.CheckedChanged += new EventHandler(checkBoxX1_CheckedChanged);
            // 
            // buttonXRegister
            // 
            buttonXRegister.AccessibleRole = AccessibleRole.PushButton;
            buttonXRegister.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonXRegister.ColorTable = eButtonColor.BlueWithBackground;
            buttonXRegister.CustomColorName = "OEMColor";
            buttonXRegister.Font = new Font("Microsoft Sans Serif", 16F);
            buttonXRegister.Location = new Point(205, 349);
            buttonXRegister.Name = "buttonXRegister";
            buttonXRegister.Size = new Size(202, 56);
            buttonXRegister.Style = eDotNetBarStyle.StyleManagerControlled;
            buttonXRegister.TabIndex = 89;
            buttonXRegister.Text = "Register";
            buttonXRegister.Click += new EventHandler(buttonXRegister_Click);
            // 
            // panelEx4
            // 
            panelEx4.CanvasColor = SystemColors.Control;
            panelEx4.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            panelEx4.Controls.Add(labelXTitle);
            panelEx4.Controls.Add(buttonXClose);
            panelEx4.Dock = DockStyle.Top;
            panelEx4.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            panelEx4.Location = new Point(0, 0);
            panelEx4.Name = "panelEx4";
            panelEx4.Size = new Size(613, 53);
            panelEx4.Style.Alignment = StringAlignment.Center;
            panelEx4.Style.BackColor1.Color = Color.FromArgb(0, 114, 198);
            panelEx4.Style.BackColor2.Color = Color.FromArgb(0, 114, 198);
            panelEx4.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            panelEx4.Style.ForeColor.Color = Color.White;
            panelEx4.Style.GradientAngle = 90;
            panelEx4.TabIndex = 78;
            // 
            // labelXTitle
            // 
            labelXTitle.BackgroundStyle.CornerType = eCornerType.Square;
            labelXTitle.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelXTitle.ForeColor = Color.White;
            labelXTitle.Location = new Point(12, 12);
            labelXTitle.Name = "labelXTitle";
            labelXTitle.Size = new Size(507, 31);
            labelXTitle.TabIndex = 77;
            labelXTitle.Text = "Register your product";
            // 
            // buttonXClose
            // 
            buttonXClose.AccessibleRole = AccessibleRole.PushButton;
            buttonXClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonXClose.ColorTable = eButtonColor.OrangeWithBackground;
            buttonXClose.Font = new Font("Microsoft Sans Serif", 26.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonXClose.Location = new Point(571, 8);
            buttonXClose.Name = "buttonXClose";
            buttonXClose.Size = new Size(39, 31);
            buttonXClose.Style = eDotNetBarStyle.StyleManagerControlled;
            buttonXClose.TabIndex = 75;
            buttonXClose.Text = "X";
            buttonXClose.TextColor = Color.White;
            buttonXClose.Click += new EventHandler(buttonXClose_Click);
            // 
            // labelXMessage
            // 
            labelXMessage.BackgroundStyle.CornerType = eCornerType.Square;
            labelXMessage.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelXMessage.ForeColor = Color.FromArgb(64, 64, 64);
            labelXMessage.Location = new Point(26, 63);
            labelXMessage.Name = "labelXMessage";
            labelXMessage.Size = new Size(561, 237);
            labelXMessage.TabIndex = 64;
            labelXMessage.Text = "Click the link below to register your product.  In order to get technical support and product updates click the \"Register\" button below";
            labelXMessage.TextLineAlignment = StringAlignment.Near;
            labelXMessage.WordWrap = true;
            // 
            // FormRegister
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(613, 435);
            Controls.Add(panelEx2);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FormRegister";
            Text = "FormRegister";
            Load += new EventHandler(FormRegister_Load);
            panelEx2.ResumeLayout(false);
            panelEx4.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
