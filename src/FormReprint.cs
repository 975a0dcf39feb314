/*
 * Reprint dialog that collects a starting slide, a count of slides to print and, optionally, the
 * total slides in the set, and shows a preview of the slides that will print. The caller sets
 * CopiesDefined, CopyDefined and EndNumber before showing the form, because the Load handler reads
 * them to decide which inputs are visible. While CopiesDefined is set, the three ValueChanged
 * handlers keep start + count - 1 within the ending value, and each refreshes the preview from
 * GetDescString. Print copies the input values into StartNumber, EndNumber and Copies and closes
 * with OK; the close button closes with Cancel.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using QuaroTro.Properties;

namespace QuaroTro
{
    public partial class FormReprint : Form
    {
        /// <summary>
        /// Shared string lookup instance that supplies the localized button, label and preview
        /// words.
        /// </summary>
        readonly StringHandlerST _myStringHandler;
        /// <summary>
        /// StartNumber and Copies are written only when Print is clicked, so they are meaningful
        /// only after an OK result.
        /// </summary>
        public int StartNumber { get; private set; }
        public int Copies { get; private set; }
        /// <summary>
        /// Read on Load as the initial total for the set, and overwritten with the ending input's
        /// value when Print is clicked.
        /// </summary>
        public int EndNumber { get; set; }

        /// <summary>
        /// When true, the ending-slide input is shown and the range clamps are applied. It also
        /// takes precedence over CopyDefined in GetDescString.
        /// </summary>
        public bool CopiesDefined { private get; set; }

        /// <summary>
        /// When true, the starting-slide input is shown and reset to 1 on Load. When false, the
        /// hidden input keeps its designer value of 1, and that value is still used in the preview
        /// and clamps.
        /// </summary>
        public bool CopyDefined { private get; set; }
        
        public FormReprint()
        {
            InitializeComponent();
            _myStringHandler = StringHandlerST.Instance;
            // Must run after InitializeComponent, because it overwrites the designer's colours on
            // controls that InitializeComponent creates.
            UpdateBackgroundColor();
        }

        private void UpdateBackgroundColor()
        {
            panelEx1.Style.BackColor1.Color = Settings1.Default.OEMBackgroundColor;
            panelEx1.Style.BackColor2.Color = Settings1.Default.OEMBackgroundColor;

            panelEx2.Style.BorderColor.Color = Settings1.Default.OEMBackgroundColor;

            panelEx2.Style.BackColor1.Color = Settings1.Default.OEMDataPanelTop;
            panelEx2.Style.BackColor2.Color = Settings1.Default.OEMDataPanelBottom;

            buttonXClose.TextColor = Settings1.Default.OEMStatusText;

            labelXTitle.ForeColor = Settings1.Default.OEMStatusText;
            
            groupPanelSupport.Style.BorderColor = Settings1.Default.OEMBackgroundColor;
        }

        private void UpdateStrings()
        {
            labelXTitle.Text = "Select the starting and ending slides\\cassettes for reprints";
            labelXStartingSlide.Text = "Start Printing Slide\\Cassette #";
            labelXEndingSlide.Text = "Total Slides\\Cassettes in Set";
            labelXTotalSlides.Text = "Slides\\Cassettes to Print";
            // Only the button, the "of" word and the group caption go through the string handler;
            // the other labels are fixed text, and "\\" shows a single backslash.
            buttonXPrint.Text = _myStringHandler.GetString("Print");
            labelXStartingSlideDesc.Text = "<b>X</b> " + _myStringHandler.GetString("of") + " Y";
            labelXEndingSlideDesc.Text = "X " + _myStringHandler.GetString("of") + " <b>Y</b>";
            panelEx2.Text = _myStringHandler.GetString("Printing");
            groupPanelSupport.Text = _myStringHandler.GetString("Printing");
        }

        private void labelXTitle_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Wired to the title label's Click event in the designer; it does nothing.
        /// </summary>
        private void labelX2_Click(object sender, EventArgs e)
        {

        }

        private void panelExPrint_Click(object sender, EventArgs e)
        {
            // If reading any input throws, the dialog still closes, but with Cancel, so the caller
            // should not use the properties.
            try
            {
                StartNumber = integerInputStartingSlide.Value;
                EndNumber = integerInputEndingSlides.Value;
                Copies = integerInputSlidesToPrint.Value; 
                DialogResult = DialogResult.OK;
            }
            catch
            {
                DialogResult = DialogResult.Cancel;
            }

            Close();
        }

        private void buttonXClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Builds DotNetBar markup: a bold heading, then one &lt;br/&gt;-terminated line per slide
        /// from start to start + count - 1. For example, start 3, count 2 and end 10 give "Slide 3
        /// of 10" and "Slide 4 of 10". If neither flag is set, it returns an empty string.
        /// </summary>
        private string GetDescString()
        {
            string desc = "<b>" + _myStringHandler.GetString("Print") + "</b><br/>";
            int start, end, copies;

            if (CopiesDefined)
            {
                start = integerInputStartingSlide.Value;
                end = integerInputEndingSlides.Value;
                copies = integerInputSlidesToPrint.Value;
                for (int i = start; i < (start + copies); i++)
                {
                    desc += _myStringHandler.GetString("Slide") + " " + i.ToString() + " " + _myStringHandler.GetString("of") + " " + end.ToString() + "<br/>";
                }


            }
            else if (CopyDefined)
            {
                int firstSlide;
                int slidecopies;
                firstSlide = integerInputStartingSlide.Value;
                slidecopies = integerInputSlidesToPrint.Value;
                for (int i = firstSlide; i < (firstSlide + slidecopies); i++)
                {
                    desc += _myStringHandler.GetString("Slide") + " " + i.ToString() + "<br/>";
                }
            }
            else
            {
                desc = "";
            }   // Nothing defined - Clear the slide print description

            return (desc);
        }
        private void FormReprint_Load(object sender, EventArgs e)
        {
            // If copies are defined, allow for the combination of starting and ending slides.
            if (CopiesDefined)
            {
                labelXEndingSlide.Visible = true;
                labelXEndingSlideDesc.Visible = true;
                integerInputEndingSlides.Visible = true;
                // Assigning the caller's total here can raise the ending input's ValueChanged,
                // whose clamp may raise it to at least 2.
                integerInputEndingSlides.Value = EndNumber;
            }
            else // ... otherwise hide that portion of the dialog.
            {
                labelXEndingSlide.Visible = false;
                labelXEndingSlideDesc.Visible = false;
                integerInputEndingSlides.Visible = false;
            }
            // If the copy number is known, display the starting slide portion of the dialog
            if (CopyDefined)
            {
                labelXStartingSlide.Visible = true;
                labelXStartingSlideDesc.Visible = true;
                integerInputStartingSlide.Visible = true;
                integerInputStartingSlide.Value = 1;
            }
            else  // Otherwise - hide the starting slide portion 
            {
                labelXStartingSlide.Visible = false;
                labelXStartingSlideDesc.Visible = false;
                integerInputStartingSlide.Visible = false;
            }

            UpdateStrings();
            // Resets the count to 1 on every load; only then is the preview built from the final
            // values.
            integerInputSlidesToPrint.Value = 1;
            
            panelExInfo.Text = GetDescString();
        }

        private void integerInputStartingSlide_ValueChanged(object sender, EventArgs e)
        {
            // If copies are defined - Protect against copies to print beyond the ending slide
            if (CopiesDefined)
            {
                // Highest allowed start is end - count + 1. With end 10 and count 3, a typed start
                // of 9 becomes 8, so slides 8–10 print.
                if (integerInputStartingSlide.Value > (integerInputEndingSlides.Value - integerInputSlidesToPrint.Value + 1))
                {
                    // This branch only writes the clamped value; the preview is refreshed here
                    // only when no clamp is needed.
                    integerInputStartingSlide.Value = integerInputEndingSlides.Value - integerInputSlidesToPrint.Value + 1;
                }
                else
                {
                    panelExInfo.Text = GetDescString();
                }
            }
                // Otherwise, just update the informational string
            else
            {
                panelExInfo.Text = GetDescString();
            }

        }

        private void integerInputSlidesToPrint_ValueChanged(object sender, EventArgs e)
        {
            // We will protect against printing beyond the specified starting and ending slides
            if (CopiesDefined)
            {

                // Highest allowed count is end - start + 1. With end 10 and start 4, a count of 9
                // becomes 7.
                if (integerInputSlidesToPrint.Value > (integerInputEndingSlides.Value - integerInputStartingSlide.Value + 1))
                {
                    integerInputSlidesToPrint.Value = integerInputEndingSlides.Value - integerInputStartingSlide.Value +1;
                }
                else
                {
                    panelExInfo.Text = GetDescString();
                }
            }
                // Otherwise, just update the informational string
            else
            {
                panelExInfo.Text = GetDescString();
            }

        }

        private void integerInputEndingSlides_ValueChanged(object sender, EventArgs e)
        {

            if (CopiesDefined)
            {

                // Lowest allowed end is count + start - 1. With start 4 and count 3, an end below
                // 6 is raised to 6.
                if (integerInputEndingSlides.Value < (integerInputSlidesToPrint.Value + integerInputStartingSlide.Value -1 ))
                {
                    integerInputEndingSlides.Value = integerInputSlidesToPrint.Value + integerInputStartingSlide.Value -1;
                }
                // Don't print if a range not specified
                if (integerInputEndingSlides.Value < 2)
                {
                    integerInputEndingSlides.Value = 2;
                }
                else
                {
                    panelExInfo.Text = GetDescString();
                }
            }
            else
            {
                panelExInfo.Text = GetDescString();
            }
        }
    }
}
