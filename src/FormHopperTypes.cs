/*
 * Lets the user name the cassette type held in each of the four autoloader hoppers. Load reads the
 * type strings from the printer's flash and selects each hopper's current type by its 1-based
 * position. On OK, FormClosed appends any newly typed names, writes the whole list back to the
 * flash and the autoloader when it grew, sends the four positions to the printer and saves
 * positions and names in Settings1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using QuaroTro.Properties;

namespace QuaroTro
{
    /// <summary>
    /// Chooses the cassette type in each of the four autoloader hoppers of the current printer.
    /// The types are the strings in the printer's flash; a name typed in adds a type. OK writes
    /// the types to the printer and the settings.
    /// </summary>
    public class FormHopperTypes : FormMessage
    {
        /// <summary>
        /// Follows every type name, the last one included: names A and B are sent as
        /// "A$\r\nB$\r\n".
        /// </summary>
        private const string Delimiter = "$\r\n";

        readonly StringHandlerST _myStringHandler;
        readonly TracerST _trace;
        readonly TorlafenPrinters _torlafenPrinters;

        private readonly LabelX[] _labels = new LabelX[4];
        private readonly ComboBoxEx[] _types = new ComboBoxEx[4];
        private CassettePrinter _cassettePrinter;
        /// <summary>
        /// Stays empty when there is no cassette printer or its status read fails, leaving every
        /// combo box without items.
        /// </summary>
        private List<string> _typeNames = new List<string>();

        /// <param name="canCancel">False for the first-time prompt, which has to be answered.</param>
        public FormHopperTypes(bool canCancel)
        {
            InitializeComponent();
            _myStringHandler = StringHandlerST.Instance;
            _trace = TracerST.Instance;
            _torlafenPrinters = TorlafenPrinters.Instance;
            buttonXCancel.Visible = canCancel;
        }

        private void FormHopperTypes_Load(object sender, EventArgs e)
        {
            Title = _myStringHandler.GetString("HopperTypesTitle");
            Message = _myStringHandler.GetString("HopperTypesMsg");
            for (int i = 0; i < 4; i++)
            {
                _labels[i].Text = _myStringHandler.GetString("CasHopper") + " " + (i + 1);
            }

            if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
            {
                // A separate CassettePrinter for the current printer's name is used for every
                // hopper call in this dialog.
                _cassettePrinter = new CassettePrinter(_torlafenPrinters.CurrentPrinter.PrinterName);
                if (_cassettePrinter.GetStatus(3, _torlafenPrinters.CurrentPrinter))
                {
                    _typeNames = new List<string>(_cassettePrinter.GetHopperTypeStringsFromFlash());
                }
            }

            for (int i = 0; i < 4; i++)
            {
                _types[i].Items.Clear();
                _types[i].Items.AddRange(_typeNames.ToArray());
                // Positions are 1-based; 0, or one beyond the list, leaves the hopper with no
                // selection.
                int position = _cassettePrinter != null ? _cassettePrinter.GetHopperStringPosition(i + 1) : 0;
                if (position > 0 && position <= _typeNames.Count)
                {
                    _types[i].SelectedIndex = position - 1;
                }
            }
        }

        /// <summary>
        /// On OK: new type names go to the printer's flash and the autoloader, each hopper gets the
        /// position of its type, and the settings keep the choice.
        /// </summary>
        private void FormHopperTypes_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cancel, or having no cassette printer, changes nothing on the printer or in the
            // settings.
            if (DialogResult != DialogResult.OK || _cassettePrinter == null)
            {
                return;
            }
            List<string> names = new List<string>(_typeNames);
            foreach (ComboBoxEx type in _types)
            {
                string name = type.Text.Trim();
                if (name.Length > 0 && !names.Contains(name))
                {
                    names.Add(name);
                }
            }
            // The list only grows, so a different count means a name was typed; the autoloader
            // copy is written only if the flash write succeeded.
            if (names.Count != _typeNames.Count)
            {
                string strings = "";
                foreach (string name in names)
                {
                    strings += name + Delimiter;
                }
                if (!_cassettePrinter.SetHopperTypeStringsInFlash(strings) || !_cassettePrinter.SetHopperTypeStrings(strings))
                {
                    _trace.LogError("Unable to store the hopper type strings");
                }
            }

            int[] positions = new int[_types.Length];
            for (int i = 0; i < _types.Length; i++)
            {
                // IndexOf gives -1 for an empty box, so its position becomes 0. Example: names [A,
                // B, C] and hopper texts B, empty, C, B give 2, 0, 3, 2.
                positions[i] = names.IndexOf(_types[i].Text.Trim()) + 1;
            }
            if (!_cassettePrinter.SetHopperType(positions[0], positions[1], positions[2], positions[3]))
            {
                _trace.LogError("Unable to set the hopper types");
            }

            Settings1.Default.Hopper1Type = positions[0];
            Settings1.Default.Hopper2Type = positions[1];
            Settings1.Default.Hopper3Type = positions[2];
            Settings1.Default.Hopper4Type = positions[3];
            // The typed text is saved as well as the position, so each description keeps its name
            // even where the position is 0.
            Settings1.Default.Hopper1Description = _types[0].Text.Trim();
            Settings1.Default.Hopper2Description = _types[1].Text.Trim();
            Settings1.Default.Hopper3Description = _types[2].Text.Trim();
            Settings1.Default.Hopper4Description = _types[3].Text.Trim();
            Settings1.Default.CassetteTypesConfigured = true;
            Settings1.Default.Save();
            _trace.LogMsg("Hopper types set to " + string.Join(", ", positions));
        }

        /// <summary>
        /// Builds four label and combo box rows 44 pixels apart from y = 115; DropDown style lets a
        /// type name be typed as well as picked.
        /// </summary>
        private void InitializeComponent()
        {
            panelEx2.SuspendLayout();
            SuspendLayout();
            for (int i = 0; i < 4; i++)
            {
                // 
                // labelXHopper and comboBoxExHopper, one row per hopper
                // 
                _labels[i] = new LabelX();
                _labels[i].BackgroundStyle.CornerType = eCornerType.Square;
                _labels[i].Font = new Font("Microsoft Sans Serif", 12F);
                _labels[i].Location = new Point(60, 115 + i * 44);
                _labels[i].Name = "labelXHopper" + (i + 1);
                _labels[i].Size = new Size(150, 30);
                _labels[i].TabIndex = 10 + i;
                _types[i] = new ComboBoxEx();
                _types[i].DropDownStyle = ComboBoxStyle.DropDown;
                _types[i].Font = new Font("Microsoft Sans Serif", 12F);
                _types[i].Location = new Point(220, 115 + i * 44);
                _types[i].Name = "comboBoxExHopper" + (i + 1);
                _types[i].Size = new Size(300, 30);
                _types[i].Style = eDotNetBarStyle.StyleManagerControlled;
                _types[i].TabIndex = 20 + i;
                panelEx2.Controls.Add(_labels[i]);
                panelEx2.Controls.Add(_types[i]);
            }
            // 
            // labelXMessage
            // 
            labelXMessage.Size = new Size(561, 45);
            // 
            // FormHopperTypes
            // 
            Name = "FormHopperTypes";
            Text = "FormHopperTypes";
            Load += new EventHandler(FormHopperTypes_Load);
            FormClosed += new FormClosedEventHandler(FormHopperTypes_FormClosed);
            panelEx2.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
