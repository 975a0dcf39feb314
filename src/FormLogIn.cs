/*
 * Login dialog that identifies a User either from a scanned badge string or from the name chosen
 * or typed in the combo box, stores it in CurrentUser and closes with DialogResult.OK, while the X
 * button closes with Cancel. The constructor applies the colour settings, and Load, when the
 * UseScanner setting is on, subscribes to the shared scanner's BarcodeScanned event, then fills in
 * the localized strings and the list of user names. FormClosing removes that subscription under
 * the same setting. Scan events are handed to BarcodeScanExecute through Invoke, so the controls
 * are updated on the form's own thread.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using QuaroTro.Properties;

namespace QuaroTro
{
    public partial class FormLogIn : Form
    {
        private readonly UserListST _users;
        private readonly TracerST _trace;
        private readonly StringHandlerST _myStringHandler;
        /// <summary>
        /// Assigned only in FormLogIn_Load when UseScanner is true; FormClosing uses it under that
        /// same check.
        /// </summary>
        private BarcodeScannerST _scanner;
        /// <summary>
        /// Set by both login paths; after a failed attempt it holds null, so callers should read it
        /// only after a DialogResult of OK.
        /// </summary>
        public User CurrentUser { get; private set; }

        private delegate void BarcodeScanDelegate(string s);
        public FormLogIn()
        {

            InitializeComponent();
            _users = UserListST.Instance;
            _myStringHandler = StringHandlerST.Instance;
            _trace=TracerST.Instance;
            _trace.LogMsg("FormLogIn");
            UpdateBackgroundColor();
        }

        private void UpdateStrings()
        {
            labelXMessage.Text = _myStringHandler.GetString("ScanBadge");
            labelXUserName.Text = _myStringHandler.GetString("UserName");
            buttonXLogin.Text = _myStringHandler.GetString("LogIn");
            expandablePanelManualLogin.TitleText = _myStringHandler.GetString("ManualLogin");
            labelXTitle.Text = _myStringHandler.GetString("LogIn");
        }

        private void UpdateBackgroundColor()
        {
            panelEx4.Style.BackColor1.Color = Settings1.Default.OEMBackgroundColor;
            panelEx4.Style.BackColor2.Color = Settings1.Default.OEMBackgroundColor;
            panelEx2.Style.BorderColor.Color = Settings1.Default.OEMBackgroundColor;
            panelEx2.Style.BackColor1.Color = Settings1.Default.OEMDataPanelTop;
            panelEx2.Style.BackColor2.Color = Settings1.Default.OEMDataPanelBottom;
            buttonXClose.TextColor = Settings1.Default.OEMStatusText;
            labelXTitle.ForeColor = Settings1.Default.OEMStatusText;
            expandablePanelManualLogin.TitleStyle.BackColor1.Color = Settings1.Default.OEMBackgroundColor;
            expandablePanelManualLogin.TitleStyle.BackColor2.Color = Settings1.Default.OEMBackgroundColor;
            expandablePanelManualLogin.Style.BackColor1.Color = Settings1.Default.OEMDataPanelTop;
            expandablePanelManualLogin.Style.BackColor2.Color = Settings1.Default.OEMDataPanelBottom;
            expandablePanelManualLogin.Style.BorderColor.Color = Settings1.Default.OEMBackgroundColor;
            labelXUserName.ForeColor = Settings1.Default.OEMDataPanelText;
            labelXMessage.ForeColor = Settings1.Default.OEMDataPanelText;
        }

        void BarcodeScanEventHandler(object sender, EventArgs<string> e)
        {
            // Invoke is synchronous, so the thread that raised the event waits until
            // BarcodeScanExecute has finished.
            Invoke(new BarcodeScanDelegate(BarcodeScanExecute), new object[] { e.Value });
        }

        private void BarcodeScanExecute(string s)
        {
            // The marker may appear anywhere for this test to pass, but the next line always
            // strips the first four characters, e.g. "#ID#1234" gives the id "1234".
            if (s.Contains("#ID#"))
            {
                var userId = s.Remove(0, 4);
                CurrentUser = _users.GetUser(userId);
                // An unknown id keeps the dialog open and shows the error, so another scan can be
                // tried.
                if (CurrentUser == null)
                {
                    labelXError.Text = _myStringHandler.GetString("InvalidUser");
                    return;
                }
                // Setting DialogResult before Close is what lets a ShowDialog caller see OK.
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                labelXError.Text = _myStringHandler.GetString("InvalidUser");
            }
        }

        private void buttonXClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buttonXLogin_Click(object sender, EventArgs e)
        {
            // Text holds whatever is in the edit box, so a typed name that is not in the list is
            // still looked up.
            CurrentUser = _users.GetUser(comboBoxEx1.Text);
            if (CurrentUser == null)
            {
                labelXError.Text = _myStringHandler.GetString("InvalidUser");
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void FormLogIn_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Settings1.Default.UseScanner)
            {
                _scanner.BarcodeScanned -= BarcodeScanEventHandler;
            }
        }

        private void FormLogIn_Load(object sender, EventArgs e)
        {
            if (Settings1.Default.UseScanner)
            {
                _trace.LogMsg("FormLogIn:  Try to Create Scanner ");
                _scanner = BarcodeScannerST.Instance;
                _trace.LogMsg("FormLogIn:  Try to Create Scanner Finished ");
                _scanner.BarcodeScanned += BarcodeScanEventHandler;
            }
            UpdateStrings();
            // Only user names go into the list, and the manual login passes the selected name to
            // GetUser.
            foreach (var nextUser in _users.UserList)
            {
                comboBoxEx1.Items.Add(nextUser.UserName);
            }
        }

    }
}
