/*
 * Shows a borderless form with a message, an optional one-line text entry, an OK button and an
 * optional Cancel button. The constructor fills the label, applies colors from settings and hides
 * the parts not asked for. On load the button captions are replaced by localized strings and the
 * text box gets focus. OK copies the typed text into SText and closes with DialogResult.OK; Cancel
 * clears SText and closes with DialogResult.Cancel.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;

namespace QuaroTro
{
    public class MessageTextBox : DevComponents.DotNetBar.Office2007Form
    {
        private TextBox _textBox1;
        private DevComponents.DotNetBar.PanelEx _panelEx1;
        private Label _labelMessage;
        private DevComponents.DotNetBar.PanelEx _panelEx2;
        private DevComponents.DotNetBar.ButtonX _buttonXOk;
        private DevComponents.DotNetBar.ButtonX _buttonXCancel;
        /// <summary>
        /// Holds the result text: the text box contents after OK, an empty string after Cancel, and
        /// null if the form closes any other way.
        /// </summary>
        public string SText;
        private readonly StringHandlerST _myStringHandler;
                

        public MessageTextBox(string sMessage, bool showTextBox, bool showCancel)
        {
            // Fetched before the form loads because MessageTextBox_Load reads captions through it.
            _myStringHandler = StringHandlerST.Instance;
            InitializeComponent();
            
            _labelMessage.Text = sMessage;
            // Runs after InitializeComponent so the settings colors replace the designer's white
            // panel and blue border.
            UpdateBackgroundColor();

            if (!showTextBox)
            {
                // When hidden, OK still copies the text box contents, which stay empty because
                // nothing else sets them.
                _textBox1.Visible = false;
            }

            if (!showCancel)
            {
                _buttonXCancel.Visible = false;
            }

            
        }

        #region designer

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MessageTextBox));
            this._textBox1 = new System.Windows.Forms.TextBox();
            this._panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this._panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this._buttonXOk = new DevComponents.DotNetBar.ButtonX();
            this._buttonXCancel = new DevComponents.DotNetBar.ButtonX();
            this._labelMessage= new System.Windows.Forms.Label();
            this._panelEx1.SuspendLayout();
            this._panelEx2.SuspendLayout();
            this.SuspendLayout();
            //
            // textBox1
            //
            this._textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBox1.Location = new System.Drawing.Point(69, 150);
            this._textBox1.Name = "_textBox1";
            this._textBox1.Size = new System.Drawing.Size(352, 26);
            this._textBox1.TabIndex = 0;
            this._textBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox1_MouseClick);
            this._textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);  
            //
            // _panelEx1
            //
            this._panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this._panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._panelEx1.Controls.Add(this._panelEx2);
            this._panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelEx1.Location = new System.Drawing.Point(0, 0);
            this._panelEx1.Name = "_panelEx1";
            this._panelEx1.Size = new System.Drawing.Size(490, 271);
            this._panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this._panelEx1.Style.BackColor1.Color = System.Drawing.Color.White;
            this._panelEx1.Style.BackColor2.Color = System.Drawing.Color.White;
            this._panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this._panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this._panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this._panelEx1.Style.GradientAngle = 90;
            this._panelEx1.TabIndex = 1;
            //
            // panelEx2
            //
            this._panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeMobile2014;
            this._panelEx2.Controls.Add(this._buttonXOk);
            this._panelEx2.Controls.Add(this._buttonXCancel);
            this._panelEx2.Controls.Add(this._textBox1);
            this._panelEx2.Controls.Add(this._labelMessage);
            this._panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelEx2.Location = new System.Drawing.Point(0, 0);
            this._panelEx2.Name = "_panelEx2";
            this._panelEx2.Size = new System.Drawing.Size(490, 271);
            this._panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this._panelEx2.Style.BackColor1.Color = System.Drawing.Color.White;
            this._panelEx2.Style.BackColor2.Color = System.Drawing.Color.White;
            this._panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this._panelEx2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this._panelEx2.Style.BorderWidth = 12;
            this._panelEx2.Style.CornerDiameter = 0;
            this._panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this._panelEx2.Style.GradientAngle = 90;
            this._panelEx2.TabIndex = 63;
            //
            // buttonXOk
            //
            this._buttonXOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._buttonXOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._buttonXOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this._buttonXOk.CustomColorName = "OEMColor";
            this._buttonXOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this._buttonXOk.Location = new System.Drawing.Point(40, 191);
            this._buttonXOk.Name = "_buttonXOk";
            this._buttonXOk.Size = new System.Drawing.Size(202, 56);
            this._buttonXOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeMobile2014;
            this._buttonXOk.TabIndex = 87;
            this._buttonXOk.Text = "Ok";
            this._buttonXOk.Click += new System.EventHandler(this.buttonXOk_Click);
            //
            // _buttonXCancel
            //
            this._buttonXCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._buttonXCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._buttonXCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this._buttonXCancel.CustomColorName = "OEMColor";
            this._buttonXCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this._buttonXCancel.Location = new System.Drawing.Point(248, 191);
            this._buttonXCancel.Name = "_buttonXCancel";
            this._buttonXCancel.Size = new System.Drawing.Size(202, 56);
            this._buttonXCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeMobile2014;
            this._buttonXCancel.TabIndex = 86;
            this._buttonXCancel.Text = "Cancel";
            this._buttonXCancel.Click += new System.EventHandler(this.buttonXCancel_Click);
            //
            // labelMessage
            //
            this._labelMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelMessage.ForeColor = System.Drawing.SystemColors.ControlText;
            this._labelMessage.Location = new System.Drawing.Point(24, 23);
            this._labelMessage.Name = "_labelMessage";
            this._labelMessage.Size = new System.Drawing.Size(442, 116);
            this._labelMessage.TabIndex = 10;
            this._labelMessage.Click += new System.EventHandler(this.labelMessage_Click);
            //
            // MessageTextBox
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(490, 271);
            this.Controls.Add(this._panelEx1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MessageTextBox";
            this.Load += new System.EventHandler(this.MessageTextBox_Load);
            this._panelEx1.ResumeLayout(false);
            this._panelEx2.ResumeLayout(false);
            this._panelEx2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion designer

        

        #region form events

        private void buttonXOk_Click(object sender, EventArgs e)
        {
            SText = _textBox1.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonXCancel_Click(object sender, EventArgs e)
        {
            SText = "";
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void labelMessage_Click(object sender, EventArgs e)
        {
        }

        private void MessageTextBox_Load(object sender, EventArgs e)
        {
            // The English captions serve as lookup keys, overwriting the designer's "Ok" and
            // "Cancel" text.
            _buttonXCancel.Text = _myStringHandler.GetString("Cancel");
            _buttonXOk.Text = _myStringHandler.GetString("Ok");
            _textBox1.Focus();
        }

        #endregion form events

        #region methods
        void UpdateBackgroundColor()
        {
            _panelEx2.Style.BorderColor.Color = QuaroTro.Properties.Settings1.Default.OEMBackgroundColor;
            _panelEx2.Style.BackColor1.Color = QuaroTro.Properties.Settings1.Default.OEMDataPanelTop;
            _panelEx2.Style.BackColor2.Color = QuaroTro.Properties.Settings1.Default.OEMDataPanelBottom;
        }

        #endregion methods

        private void textBox1_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
        }

        private void _textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
    }
}
