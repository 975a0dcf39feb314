using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuaroTro
{
    /// <summary>
    /// The scanner test: lists every barcode the scanner reads while the dialog is open. The main
    /// window turns the scanner handler's test mode on around it, so no scan becomes a job.
    /// </summary>
    public class FormSlideVerify : FormMessage
    {
        private delegate void ScanDelegate(string scan);

        readonly StringHandlerST _myStringHandler;
        private ListBox listBoxScans;

        public FormSlideVerify()
        {
            InitializeComponent();
            _myStringHandler = StringHandlerST.Instance;
        }

        private void FormSlideVerify_Load(object sender, EventArgs e)
        {
            Title = _myStringHandler.GetString("ScannerTest");
            Message = _myStringHandler.GetString("ScanToBegin");
            buttonXCancel.Visible = false;
            ScannerHandler.Instance.BarcodeScanned += ScannerHandler_BarcodeScanned;
        }

        private void FormSlideVerify_FormClosed(object sender, FormClosedEventArgs e)
        {
            ScannerHandler.Instance.BarcodeScanned -= ScannerHandler_BarcodeScanned;
        }

        /// <summary>
        /// Scans arrive on the scanner's thread and are listed on the dialog's.
        /// </summary>
        private void ScannerHandler_BarcodeScanned(object sender, EventArgs<string> e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new ScanDelegate(AddScan), e.Value);
            }
        }

        private void AddScan(string scan)
        {
            listBoxScans.Items.Insert(0, scan.Trim('\r', '\n'));
        }

        private void InitializeComponent()
        {
            listBoxScans = new ListBox();
            panelEx2.SuspendLayout();
            SuspendLayout();
            // 
            // listBoxScans
            // 
            listBoxScans.Font = new Font("Microsoft Sans Serif", 12F);
            listBoxScans.Location = new Point(26, 110);
            listBoxScans.Name = "listBoxScans";
            listBoxScans.Size = new Size(561, 175);
            listBoxScans.TabIndex = 1;
            panelEx2.Controls.Add(listBoxScans);
            // 
            // labelXMessage
            // 
            labelXMessage.Size = new Size(561, 40);
            // 
            // FormSlideVerify
            // 
            Name = "FormSlideVerify";
            Text = "FormSlideVerify";
            Load += new EventHandler(FormSlideVerify_Load);
            FormClosed += new FormClosedEventHandler(FormSlideVerify_FormClosed);
            panelEx2.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
