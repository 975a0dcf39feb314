/*
 * Shows the fill state of four hoppers on the currently selected printer. This only happens when
 * that printer is a CassettePrinter. On load, UpdateStatus builds a fresh CassettePrinter from the
 * current printer's name and asks it for status. If that succeeds, it stores the installed hopper
 * type strings, then UpdateStrings fills the labels and UpdateImages sets each hopper's level
 * picture. If the printer is not a cassette printer, or the status call returns false, every label
 * and image keeps its designer default.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

using DevComponents.DotNetBar;

namespace QuaroTro
{
    public partial class HopperStatus : Form
    {
        /// <summary>
        /// Shared singletons, fetched once in the constructor and used by the update methods.
        /// </summary>
        private readonly TorlafenPrinters _torlafenPrinters;
        private readonly StringHandlerST _myStringHandler;
        private readonly TracerST _trace;

        /// <summary>
        /// Assigned only in UpdateStatus; UpdateStrings and UpdateImages dereference it, so they
        /// must run after that assignment.
        /// </summary>
        private CassettePrinter _cassettePrinter;
        /// <summary>
        /// Entries 0 to 3 hold the type strings for hoppers 1 to 4; null makes UpdateStrings fall
        /// back to the values stored in settings.
        /// </summary>
        private string[] _hopperStrings;

        public HopperStatus()
        {
            InitializeComponent();

            _torlafenPrinters = TorlafenPrinters.Instance;
            _myStringHandler = StringHandlerST.Instance;
            _trace = TracerST.Instance;
        }

        private void HopperStatus_Load(object sender, EventArgs e)
        {
            // Status is read once, when the form loads; nothing here refreshes it afterwards.
            UpdateStatus();
        }

        private void buttonXClose_Click(object sender, EventArgs e)
        {
            // The designer creates this button hidden.
            Close();
        }

        private void UpdateStatus()
        {
            // Check printer object type
            if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
            {
                // A new instance is built from the printer name instead of using CurrentPrinter
                // itself, so the status read below lands in this form's own object.
                _cassettePrinter = new CassettePrinter(_torlafenPrinters.CurrentPrinter.PrinterName);

                // Update cassette printer with current status
                if (_cassettePrinter.GetStatus(3, _cassettePrinter))
                {
                    // Must be set before UpdateStrings runs, because that method chooses its
                    // type-label source from this array.
                    _hopperStrings = _cassettePrinter.GetInstalledHopperTypeStrings();
                    UpdateStrings();
                    UpdateImages();
                }
            }
        }

        private void UpdateStrings()
        {
            // Replaces the designer's fixed texts with strings from the string handler; each
            // hopper heading is that string plus a space and the hopper number.
            labelXTitle.Text = _myStringHandler.GetString("CasHopperStatus");
            labelX1.Text = _myStringHandler.GetString("CasHopper") + " " + 1;
            labelX2.Text = _myStringHandler.GetString("CasHopper") + " " + 2;
            labelX3.Text = _myStringHandler.GetString("CasHopper") + " " + 3;
            labelX4.Text = _myStringHandler.GetString("CasHopper") + " " + 4;

            // The %CAS% placeholder is replaced with the hopper's count; for a count of 12, "%CAS%
            // left" would become "12 left".
            labelXHopper1Remaining.Text =
                _myStringHandler.GetString("StatusCassettesRemaining").Replace("%CAS%", _cassettePrinter.GetHopperCount(1).ToString());
            labelXHopper2Remaining.Text =
                _myStringHandler.GetString("StatusCassettesRemaining").Replace("%CAS%", _cassettePrinter.GetHopperCount(2).ToString());
            labelXHopper3Remaining.Text =
                _myStringHandler.GetString("StatusCassettesRemaining").Replace("%CAS%", _cassettePrinter.GetHopperCount(3).ToString());
            labelXHopper4Remaining.Text =
                _myStringHandler.GetString("StatusCassettesRemaining").Replace("%CAS%", _cassettePrinter.GetHopperCount(4).ToString());

            // Use a string array with the installed hopper type strings
            if (_hopperStrings != null)
            {
                // Produces "<Type>: <position> (<type string>)" and assumes the array has at least
                // four entries.
                labelXHopper1Type.Text =
                    _myStringHandler.GetString("Type") + ": " + _cassettePrinter.GetHopperStringPosition(1) + " (" + _hopperStrings[0] + ")";
                labelXHopper2Type.Text =
                    _myStringHandler.GetString("Type") + ": " + _cassettePrinter.GetHopperStringPosition(2) + " (" + _hopperStrings[1] + ")";
                labelXHopper3Type.Text =
                    _myStringHandler.GetString("Type") + ": " + _cassettePrinter.GetHopperStringPosition(3) + " (" + _hopperStrings[2] + ")";
                labelXHopper4Type.Text =
                    _myStringHandler.GetString("Type") + ": " + _cassettePrinter.GetHopperStringPosition(4) + " (" + _hopperStrings[3] + ")";
            }
            else
            {
                // Same label format as above, but the position and description come from saved
                // settings.
                labelXHopper1Type.Text =
                    _myStringHandler.GetString("Type") + ": " + Properties.Settings1.Default.Hopper1Type + " (" +
                    Properties.Settings1.Default.Hopper1Description + ")";
                labelXHopper2Type.Text =
                    _myStringHandler.GetString("Type") + ": " + Properties.Settings1.Default.Hopper2Type + " (" +
                    Properties.Settings1.Default.Hopper2Description + ")";
                labelXHopper3Type.Text =
                    _myStringHandler.GetString("Type") + ": "  + Properties.Settings1.Default.Hopper3Type + " (" +
                    Properties.Settings1.Default.Hopper3Description + ")";
                labelXHopper4Type.Text =
                    _myStringHandler.GetString("Type") + ": " + Properties.Settings1.Default.Hopper4Type + " (" +
                    Properties.Settings1.Default.Hopper4Description + ")";
            }

            // Check for missing hoppers
            if (_cassettePrinter.HoppersMissing.Count > 0)
            {
                foreach (int i in _cassettePrinter.HoppersMissing)
                {
                    Control c = panelEx1.Controls.Find("labelXHopper" + i + "Remaining", false).FirstOrDefault();
                    c.Text = "Hopper Missing";

                    c = panelEx1.Controls.Find("labelXHopper" + i + "Type", false).FirstOrDefault();
                    c.Text = "";
                }
            }
        }

        /// <summary>
        /// Update hopper images
        /// </summary>
        private void UpdateImages()
        {
            // Every hopper uses image type 2, the only type GetImageForLevel loads.
            panelExHopper1.Style.BackgroundImage = GetImageForLevel(2, _cassettePrinter.GetHopperPercentRemaining(1));
            panelExHopper2.Style.BackgroundImage = GetImageForLevel(2, _cassettePrinter.GetHopperPercentRemaining(2));
            panelExHopper3.Style.BackgroundImage = GetImageForLevel(2, _cassettePrinter.GetHopperPercentRemaining(3));
            panelExHopper4.Style.BackgroundImage = GetImageForLevel(2, _cassettePrinter.GetHopperPercentRemaining(4));
        }

        /// <summary>
        /// Gets the correct level indicator image for a hopper
        /// </summary>
        /// <param name="nImageType">hopper (2)</param>
        /// <param name="nPercent">percentage remaining</param>
        private Bitmap GetImageForLevel(int nImageType, int nPercent)
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            Bitmap bitmap = null;
            int nLevel;

            // Percent is mapped to six levels in bands of 20: 0 gives 0, 1–19 gives 1, 45 gives 3,
            // and 80 or more gives 5. Negative values give 0.
            if (nPercent == 0)
            {
                nLevel = 0;
            }
            else if (nPercent > 0 && nPercent < 20)
            {
                nLevel = 1;
            }
            else if (nPercent >= 20 && nPercent < 40)
            {
                nLevel = 2;
            }
            else if (nPercent >= 40 && nPercent < 60)
            {
                nLevel = 3;
            }
            else if (nPercent >= 60 && nPercent < 80)
            {
                nLevel = 4;
            }
            else if (nPercent >= 80 && nPercent <= 100)
            {
                nLevel = 5;
            }
            else if (nPercent > 100)
            {
                nLevel = 5;
            }
            else
            {
                nLevel = 0;
            }

            // For any other image type no image is loaded and null is returned.
            if (nImageType == 2)
            {
                // For example, level 3 selects the embedded resource ending in "_L3.png".
                string strImageName = "QuaroTro.Resources.Cassettes.cartridge_level_icons_L" + nLevel + ".png";

                try
                {
                    // If loading throws, the exception is logged and null is returned, which
                    // clears the panel's background image.
                    bitmap = new Bitmap(assembly.GetManifestResourceStream(strImageName));
                }
                catch (Exception ex)
                {
                    _trace.LogException("GetImageForLevel", ex);
                }
            }

            return bitmap;
        }

    }
}
