using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using QuaroTro.Properties;

namespace QuaroTro
{
    /// <summary>
    /// Modal message with a title bar, a message in DotNetBar markup and OK / Cancel buttons;
    /// ShowDialog returns OK or Cancel.
    /// </summary>
    public class FormMessage : Office2007Form
    {
        readonly StringHandlerST _myStringHandler;

        private IContainer components;
        /// <summary>
        /// Protected so that derived forms can add rows to the panel, resize the message and hide
        /// Cancel.
        /// </summary>
        protected PanelEx panelEx2;
        private PanelEx panelEx4;
        private LabelX labelXTitle;
        protected LabelX labelXMessage;
        private ButtonX buttonXOk;
        protected ButtonX buttonXCancel;

        public FormMessage()
        {
            InitializeComponent();
            _myStringHandler = StringHandlerST.Instance;
            // Needs the controls created by InitializeComponent. The colors from the settings
            // replace the designer colors once, at construction.
            UpdateBackgroundColor();
        }

        /// <summary>
        /// Text of the title bar.
        /// </summary>
        public string Title
        {
            get { return labelXTitle.Text; }
            set { labelXTitle.Text = value; }
        }

        /// <summary>
        /// The message, in DotNetBar markup (&lt;b&gt;, &lt;br/&gt;).
        /// </summary>
        public string Message
        {
            get { return labelXMessage.Text; }
            set { labelXMessage.Text = value; }
        }

        void UpdateBackgroundColor()
        {
            panelEx4.Style.BackColor1.Color = Settings1.Default.OEMBackgroundColor;
            panelEx4.Style.BackColor2.Color = Settings1.Default.OEMBackgroundColor;

            panelEx2.Style.BorderColor.Color = Settings1.Default.OEMBackgroundColor;
            panelEx2.Style.BackColor1.Color = Settings1.Default.OEMDataPanelTop;
            panelEx2.Style.BackColor2.Color = Settings1.Default.OEMDataPanelBottom;

            labelXTitle.ForeColor = Settings1.Default.OEMStatusText;
            labelXMessage.ForeColor = Settings1.Default.OEMDataPanelText;
        }

        private void FormMessage_Load(object sender, EventArgs e)
        {
            // Replaces the designer texts "Ok" and "Cancel" with the string handler's texts.
            buttonXOk.Text = _myStringHandler.GetString("Ok");
            buttonXCancel.Text = _myStringHandler.GetString("Cancel");
        }

        private void buttonXOk_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close, so FormClosed handlers, such as the hopper
            // dialog's, see OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonXCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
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
        /// The title bar is docked at the top and is 53 high. The buttons sit at y 300 in the
        /// 380-high client, inside the 12-wide border.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMessage));
            panelEx2 = new PanelEx();
            panelEx4 = new PanelEx();
            labelXTitle = new LabelX();
            labelXMessage = new LabelX();
            buttonXOk = new ButtonX();
            buttonXCancel = new ButtonX();
            panelEx2.SuspendLayout();
            panelEx4.SuspendLayout();
            SuspendLayout();
            // 
            // panelEx2
            // 
            panelEx2.CanvasColor = SystemColors.Control;
            panelEx2.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            panelEx2.Controls.Add(buttonXOk);
            panelEx2.Controls.Add(buttonXCancel);
            panelEx2.Controls.Add(panelEx4);
            panelEx2.Controls.Add(labelXMessage);
            panelEx2.Dock = DockStyle.Fill;
            panelEx2.Location = new Point(0, 0);
            panelEx2.Name = "panelEx2";
            panelEx2.Size = new Size(613, 380);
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
            // panelEx4
            // 
            panelEx4.CanvasColor = SystemColors.Control;
            panelEx4.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            panelEx4.Controls.Add(labelXTitle);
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
            labelXTitle.Size = new Size(589, 31);
            labelXTitle.TabIndex = 77;
            // 
            // labelXMessage
            // 
            labelXMessage.BackgroundStyle.CornerType = eCornerType.Square;
            labelXMessage.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelXMessage.ForeColor = Color.FromArgb(64, 64, 64);
            labelXMessage.Location = new Point(26, 63);
            labelXMessage.Name = "labelXMessage";
            labelXMessage.Size = new Size(561, 222);
            labelXMessage.TabIndex = 64;
            labelXMessage.TextLineAlignment = StringAlignment.Near;
            labelXMessage.WordWrap = true;
            // 
            // buttonXOk
            // 
            buttonXOk.AccessibleRole = AccessibleRole.PushButton;
            buttonXOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonXOk.ColorTable = eButtonColor.BlueWithBackground;
            buttonXOk.CustomColorName = "OEMColor";
            buttonXOk.Font = new Font("Microsoft Sans Serif", 16F);
            buttonXOk.Location = new Point(92, 300);
            buttonXOk.Name = "buttonXOk";
            buttonXOk.Size = new Size(202, 56);
            buttonXOk.Style = eDotNetBarStyle.StyleManagerControlled;
            buttonXOk.TabIndex = 89;
            buttonXOk.Text = "Ok";
            buttonXOk.Click += new EventHandler(buttonXOk_Click);
            // 
            // buttonXCancel
            // 
            buttonXCancel.AccessibleRole = AccessibleRole.PushButton;
            buttonXCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonXCancel.ColorTable = eButtonColor.BlueWithBackground;
            buttonXCancel.CustomColorName = "OEMColor";
            buttonXCancel.Font = new Font("Microsoft Sans Serif", 16F);
            buttonXCancel.Location = new Point(319, 300);
            buttonXCancel.Name = "buttonXCancel";
            buttonXCancel.Size = new Size(202, 56);
            buttonXCancel.Style = eDotNetBarStyle.StyleManagerControlled;
            buttonXCancel.TabIndex = 90;
            buttonXCancel.Text = "Cancel";
            buttonXCancel.Click += new EventHandler(buttonXCancel_Click);
            // 
            // FormMessage
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(613, 380);
            Controls.Add(panelEx2);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FormMessage";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "FormMessage";
            Load += new EventHandler(FormMessage_Load);
            panelEx2.ResumeLayout(false);
            panelEx4.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
