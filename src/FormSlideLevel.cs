using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Editors;

namespace QuaroTro
{
    /// <summary>
    /// Asks how many slides are in the cartridge of the current printer, for example after a
    /// cartridge was taken out and put back; OK sends the count to the printer.
    /// </summary>
    public class FormSlideLevel : FormMessage
    {
        readonly StringHandlerST _myStringHandler;
        readonly TracerST _trace;
        readonly TorlafenPrinters _torlafenPrinters;

        private IntegerInput integerInputSlides;

        public FormSlideLevel()
        {
            InitializeComponent();
            _myStringHandler = StringHandlerST.Instance;
            _trace = TracerST.Instance;
            _torlafenPrinters = TorlafenPrinters.Instance;
        }

        private void FormSlideLevel_Load(object sender, EventArgs e)
        {
            Title = _myStringHandler.GetString("SlideLevelTitle");
            Message = _myStringHandler.GetString("SlideLevelMsg");

            // The printer's own count is offered first.
            if (_torlafenPrinters.CurrentPrinter != null)
            {
                integerInputSlides.Value = _torlafenPrinters.CurrentPrinter.SlidesRemaining;
            }
        }

        private void FormSlideLevel_FormClosed(object sender, FormClosedEventArgs e)
        {
            TorlafenPrinter printer = _torlafenPrinters.CurrentPrinter;
            if (DialogResult == DialogResult.OK && printer != null)
            {
                _trace.LogMsg("Slide level set to " + integerInputSlides.Value + " on " + printer.PrinterName);
                if (!printer.SetSlideCount((byte)integerInputSlides.Value))
                {
                    _trace.LogError("Unable to set the slide count on " + printer.PrinterName);
                }
            }
        }

        private void InitializeComponent()
        {
            integerInputSlides = new IntegerInput();
            panelEx2.SuspendLayout();
            SuspendLayout();
            // 
            // integerInputSlides
            // 
            integerInputSlides.Font = new Font("Microsoft Sans Serif", 14F);
            integerInputSlides.Location = new Point(236, 200);
            integerInputSlides.MaxValue = 255;
            integerInputSlides.MinValue = 0;
            integerInputSlides.Name = "integerInputSlides";
            integerInputSlides.ShowUpDown = true;
            integerInputSlides.Size = new Size(140, 29);
            integerInputSlides.TabIndex = 1;
            panelEx2.Controls.Add(integerInputSlides);
            // 
            // labelXMessage
            // 
            labelXMessage.Size = new Size(561, 120);
            // 
            // FormSlideLevel
            // 
            Name = "FormSlideLevel";
            Text = "FormSlideLevel";
            Load += new EventHandler(FormSlideLevel_Load);
            FormClosed += new FormClosedEventHandler(FormSlideLevel_FormClosed);
            panelEx2.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
