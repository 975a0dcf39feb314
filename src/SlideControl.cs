/*
 * Runs the Setup pane, which turns a template into queued print jobs. ReloadTemplates lists the
 * templates for the current printer's kind. Choosing one loads it into the shared SVG parser,
 * BuildFields makes one input control for each fillable component and records it in _fields, and
 * ApplyFields writes every control's value back into the parser and redraws the preview. The same
 * _fields map feeds the slide type check that enables Print, the validation and QueueJob. QueueJob
 * writes the SVG, a small bitmap preview and a PrintJob into a queue folder and hands the job to
 * the queue. A pending job can be loaded with UpdateJobFromString, and printing then replaces it
 * under the same ID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using QuaroTro.Properties;

namespace QuaroTro
{
    /// <summary>
    /// The Setup pane: choose a template of the current printer's kind, fill its fields, look at
    /// the preview and print a number of copies, which queues a job.
    /// </summary>
    public class SlideControl : UserControl
    {
        private readonly TracerST _trace;
        private readonly StringHandlerST _myStringHandler;
        private readonly TorlafenPrinters _torlafenPrinters;
        private readonly SVGParser _parser;
        private readonly string _launchTemplatePrinter;
        /// <summary>
        /// Maps each input control made by BuildFields to the component it fills. ApplyFields,
        /// CurrentSlideType, FieldsAreValid and QueueJob all read it, so it must be rebuilt
        /// whenever the template changes.
        /// </summary>
        private readonly Dictionary<Control, SVGComponent> _fields = new Dictionary<Control, SVGComponent>();
        /// <summary>
        /// Kept in the same order as the items of comboBoxExTemplates, so a combo index is also an
        /// index into this list.
        /// </summary>
        private List<TemplateFile> _templates = new List<TemplateFile>();
        /// <summary>
        /// While true, selection and field change events are ignored, so that refilling controls
        /// does not rebuild fields or redraw the preview halfway through.
        /// </summary>
        private bool _loading;
        /// <summary>
        /// ID of the pending job shown in the fields. Printing reuses this ID and then deletes the
        /// pending job; choosing another template forgets it.
        /// </summary>
        private string _pendingJobID;
        private JobSource _pendingJobSource;
        /// <summary>
        /// ID of the job queued at launch. Queue_JobCompleted watches for it and sets ShutDownApp
        /// once it completes.
        /// </summary>
        private string _launchJobID;
        /// <summary>
        /// True only for a cassette printer with an autoloader attached; then the cassette type
        /// combo is shown and drives CurrentSlideType.
        /// </summary>
        private bool _cassetteTypes;

        private PanelEx panelExBackground;
        private LabelX labelXTemplate;
        private ComboBoxEx comboBoxExTemplates;
        private Panel panelFields;
        private PictureBox pictureBoxPreview;
        private LabelX labelXCopies;
        private IntegerInput integerInputCopies;
        private LabelX labelXCassetteType;
        private ComboBoxEx comboBoxExCassetteType;
        private ButtonX buttonXPrint;

        public SlideControl(string launchTemplatePrinter)
        {
            InitializeComponent();
            _trace = TracerST.Instance;
            _myStringHandler = StringHandlerST.Instance;
            _torlafenPrinters = TorlafenPrinters.Instance;
            _launchTemplatePrinter = launchTemplatePrinter;
            // One parser instance serves the whole pane: the template is loaded into it, fields
            // write into it, and it renders the preview and the job's SVG.
            _parser = new SVGParser(ParserType.UI)
            {
                UseTempFile = true,
                TemplateDelimiter = Settings1.Default.TemplateDelimiter,
                PrintMode = Settings1.Default.PrintMode
            };
            LaunchWithTemplate = "";
            // The pane stays subscribed to the queue handler's completion event for its whole
            // life, so it can spot the launch job when it finishes.
            QueueHandler.Instance.JobCompleted += Queue_JobCompleted;
        }

        /// <summary>
        /// A template file to open when the pane loads.
        /// </summary>
        public string LaunchWithTemplate { get; set; }

        /// <summary>
        /// Set once the job of a launch with template and printer has been printed: the main
        /// window then closes.
        /// </summary>
        public bool ShutDownApp { get; set; }

        /// <summary>
        /// Slide type the chosen template needs (0 for any); on a cassette printer the cassette
        /// type chosen.
        /// </summary>
        public int CurrentSlideType
        {
            get
            {
                if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
                {
                    // The combo is zero-based and cassette types are one-based. The second entry
                    // (index 1) gives type 2, and an empty combo (index -1) gives 0.
                    return _cassetteTypes ? comboBoxExCassetteType.SelectedIndex + 1 : 0;
                }
                // Otherwise the first option field met whose chosen option asks for a positive
                // slide type decides the result.
                foreach (KeyValuePair<Control, SVGComponent> field in _fields)
                {
                    if (field.Value.ComponentType != ComponentType.OptionText)
                    {
                        continue;
                    }
                    int index = ((ComboBox)field.Key).SelectedIndex;
                    // An option field with no choice (-1) or an index past the options list is
                    // skipped rather than read.
                    if (index >= 0 && index < field.Value.ComponentOptions.Count)
                    {
                        int slideType = ((TextOption)field.Value.ComponentOptions[index]).SlideType;
                        if (slideType > 0)
                        {
                            return slideType;
                        }
                    }
                }
                return 0;
            }
        }

        private TemplateFile SelectedTemplate
        {
            get
            {
                // Returns null while nothing is chosen, which most members treat as "no template":
                // nothing is applied and nothing can be printed.
                int index = comboBoxExTemplates.SelectedIndex;
                return index >= 0 && index < _templates.Count ? _templates[index] : null;
            }
        }

        private void SlideControl_Load(object sender, EventArgs e)
        {
            // The media UI is set up before the templates are listed, so that _cassetteTypes and
            // the hopper list are ready when the first template's slide type is read.
            UpdateStrings();
            UpdateMediaUI();
            ReloadTemplates();
            if (!string.IsNullOrEmpty(LaunchWithTemplate) && File.Exists(LaunchWithTemplate))
            {
                OpenTemplateFile(LaunchWithTemplate);
                // With a printer named at launch, the job is queued at once to that printer
                // without the Print button. Its ID is kept so its completion can close the app.
                if (!string.IsNullOrEmpty(_launchTemplatePrinter))
                {
                    _launchJobID = QueueJob(_torlafenPrinters.GetPrinter(_launchTemplatePrinter));
                }
            }
        }

        public void UpdateStrings()
        {
            labelXTemplate.Text = _myStringHandler.GetString("Template");
            labelXCopies.Text = _myStringHandler.GetString("Copies");
            labelXCassetteType.Text = _myStringHandler.GetString("CassetteType");
            buttonXPrint.Text = _myStringHandler.GetString("Print");
        }

        public void LanguageChangedEventHandler(object sender, EventArgs e)
        {
            UpdateStrings();
        }

        /// <summary>
        /// The cassette type choice is offered for a cassette printer with an autoloader.
        /// </summary>
        public void UpdateMediaUI()
        {
            // The combo's visibility and the _cassetteTypes flag are always set together, so
            // CurrentSlideType never reads a hidden combo.
            var cassettePrinter = _torlafenPrinters.CurrentPrinter as CassettePrinter;
            _cassetteTypes = cassettePrinter != null && cassettePrinter.IsAutoLoaderAttached;
            labelXCassetteType.Visible = _cassetteTypes;
            comboBoxExCassetteType.Visible = _cassetteTypes;
            if (_cassetteTypes)
            {
                UpdateHopperSelections();
            }
        }

        /// <summary>
        /// Offers the cassette types of the printer's hoppers.
        /// </summary>
        public void UpdateHopperSelections()
        {
            var current = _torlafenPrinters.CurrentPrinter as CassettePrinter;
            if (current == null)
            {
                return;
            }
            // Status is read through a new printer object made from the current printer's name.
            // When that read fails, the list is left empty.
            var printer = new CassettePrinter(current.PrinterName);
            string[] types = printer.GetStatus(3, current) ? printer.GetHopperTypeStringsFromFlash() : new string[0];
            int selected = comboBoxExCassetteType.SelectedIndex;
            comboBoxExCassetteType.Items.Clear();
            comboBoxExCassetteType.Items.AddRange(types);
            if (types.Length > 0)
            {
                // The earlier choice is kept when it still fits the new list, otherwise the first
                // type is taken. With three types and index 4 chosen before, the selection becomes
                // 0.
                comboBoxExCassetteType.SelectedIndex = selected >= 0 && selected < types.Length ? selected : 0;
            }
        }

        /// <summary>
        /// Printing is offered only while the loaded slides suit the template's slide type.
        /// </summary>
        public void UpdateSlideTypeCompatibleUI()
        {
            TorlafenPrinter printer = _torlafenPrinters.CurrentPrinter;
            // A slide printer needs a match. A template asking for slide type 2 while media type 3
            // is loaded disables Print, while a type 0 template prints on any media. Other
            // printers only need a template.
            buttonXPrint.Enabled = SelectedTemplate != null &&
                (!(printer is SlidePrinter) || CurrentSlideType == 0 || CurrentSlideType == printer.MediaType);
        }

        /// <summary>
        /// A printer stopped answering its status: printing stays offered, so jobs can wait in the
        /// queue until it answers again.
        /// </summary>
        public void EnableTrendnetPrinter(string printerName)
        {
            _trace.LogMsg("Printer " + printerName + " does not answer; printing stays enabled");
            // Unlike UpdateSlideTypeCompatibleUI, no slide type check is made here; only a chosen
            // template is needed.
            buttonXPrint.Enabled = SelectedTemplate != null;
        }

        /// <summary>
        /// Lists the templates of the current printer's kind and keeps the chosen one chosen.
        /// </summary>
        public void ReloadTemplates()
        {
            // Read before the list is replaced, while the combo index still points into the old
            // list.
            string chosen = SelectedTemplate != null ? SelectedTemplate.FullPath : null;
            // Cassette printers get the cassette template set and every other printer the slide
            // template set.
            TemplateHandler handler = _torlafenPrinters.CurrentPrinter is CassettePrinter ? TemplateHandler.CassetteTemplates : TemplateHandler.SlideTemplates;
            handler.RefreshTemplates();
            _templates = new List<TemplateFile>(handler.Templates);
            // Sorted by template name in the current culture's order, so the combo shows them
            // alphabetically.
            _templates.Sort(ByName);

            // Clearing the items resets the selection. The flag keeps the selection handler from
            // loading a template until the final choice below is made.
            _loading = true;
            comboBoxExTemplates.Items.Clear();
            int index = -1, last = -1;
            for (int i = 0; i < _templates.Count; i++)
            {
                comboBoxExTemplates.Items.Add(Path.GetFileNameWithoutExtension(_templates[i].TemplateName));
                // Only the first match is taken in both searches, so a duplicate path or name
                // further down never wins.
                if (index < 0 && _templates[i].FullPath == chosen)
                {
                    index = i;
                }
                if (last < 0 && _templates[i].TemplateName == Settings1.Default.LastTemplateSelected)
                {
                    last = i;
                }
            }
            _loading = false;

            // The order of preference is: the template chosen before the reload, then the one
            // saved as last used in the settings, then the first in the list.
            if (index < 0)
            {
                index = last;
            }
            if (index < 0 && _templates.Count > 0)
            {
                index = 0;
            }
            if (index >= 0)
            {
                // The items were just cleared, so setting any index here fires the selection
                // handler, which loads the template and builds its fields.
                comboBoxExTemplates.SelectedIndex = index;
            }
            else
            {
                ClearTemplate();
            }
        }

        /// <summary>
        /// No template chosen: no fields, no preview, nothing to print.
        /// </summary>
        public void ClearTemplate()
        {
            // The flag keeps the selection handler quiet while the combo is emptied.
            _loading = true;
            comboBoxExTemplates.SelectedIndex = -1;
            _loading = false;
            _pendingJobID = null;
            _fields.Clear();
            panelFields.Controls.Clear();
            // Passing null also disposes the image shown so far.
            SetPreview(null);
            buttonXPrint.Enabled = false;
        }

        /// <summary>
        /// The template of that name went away; it is no longer offered.
        /// </summary>
        public void TemplateDeleted(string templateName)
        {
            TemplateFile selected = SelectedTemplate;
            // The name may come with or without its file extension, so both forms of the chosen
            // template's name are compared.
            if (selected != null && (selected.TemplateName == templateName || Path.GetFileNameWithoutExtension(selected.TemplateName) == templateName))
            {
                // Clearing first means ReloadTemplates no longer finds a chosen path to keep. It
                // falls back to the saved last template or the first one.
                ClearTemplate();
            }
            ReloadTemplates();
        }

        /// <summary>
        /// Loads a pending job's data into the pane: its template, copies, cassette type and the
        /// template's input fields in order, read as the job parser reads a scan. Printing it then
        /// replaces the pending job.
        /// </summary>
        public void UpdateJobFromString(string jobID, string jobData, JobSource jobSource)
        {
            var job = new PrintJob();
            // A null job string is read as empty. The parser fills the job's template number,
            // copies and cassette type, and returns the input field values in order.
            ArrayList values = JobParser.Instance.ReadFields(jobData ?? "", ref job, jobSource);

            int index = -1;
            for (int i = 0; i < _templates.Count && index < 0; i++)
            {
                if (_templates[i].TemplateNumber == job.Template)
                {
                    index = i;
                }
            }
            // When the job's template number is not listed but only one template is, that template
            // is taken.
            if (index < 0 && _templates.Count == 1)
            {
                index = 0;
            }
            if (index >= 0)
            {
                // The template is chosen before the fields are filled, because choosing it
                // rebuilds the fields and clears _pendingJobID. The pending ID is therefore stored
                // only at the end.
                comboBoxExTemplates.SelectedIndex = index;
            }
            // A job with zero or negative copies is shown as 1 copy.
            integerInputCopies.Value = Math.Max(1, job.Copies);
            if (job.CassetteTypeToLoad > 0 && job.CassetteTypeToLoad <= comboBoxExCassetteType.Items.Count)
            {
                // Cassette types are one-based in the job and zero-based in the combo, so type 2
                // selects index 1. Types beyond the offered list are ignored.
                comboBoxExCassetteType.SelectedIndex = job.CassetteTypeToLoad - 1;
            }
            for (int i = 0; i < values.Count; i++)
            {
                foreach (KeyValuePair<Control, SVGComponent> field in _fields)
                {
                    // values[0] goes to the field numbered 1, values[1] to field 2, and so on.
                    // Values with no matching field are dropped, and only the first field with a
                    // number is filled.
                    if (field.Value.InputBarcodeField == i + 1)
                    {
                        SetFieldValue(field.Key, field.Value, values[i].ToString());
                        break;
                    }
                }
            }
            _pendingJobID = jobID;
            _pendingJobSource = jobSource;
            ApplyFields();
        }

        private void OpenTemplateFile(string path)
        {
            int index = -1;
            for (int i = 0; i < _templates.Count && index < 0; i++)
            {
                // Both paths are made absolute before comparing, so a relative launch path still
                // matches a listed template.
                if (Path.GetFullPath(_templates[i].FullPath) == Path.GetFullPath(path))
                {
                    index = i;
                }
            }
            if (index < 0)
            {
                var parser = new SVGParser(ParserType.Input);
                // A template file outside the handler's list is appended to both the list and the
                // combo, keeping their indexes aligned. Its template number is read by a separate
                // input-type parser.
                _templates.Add(new TemplateFile { TemplateNumber = parser.GetTemplateForFile(path), TemplateName = Path.GetFileName(path), FullPath = path });
                comboBoxExTemplates.Items.Add(Path.GetFileNameWithoutExtension(path));
                index = _templates.Count - 1;
            }
            // Setting the index fires the selection handler, which loads the file and builds its
            // fields.
            comboBoxExTemplates.SelectedIndex = index;
        }

        private void comboBoxExTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_loading || SelectedTemplate == null)
            {
                return;
            }
            // A new template means the fields no longer hold the pending job, so printing will
            // make a new job.
            _pendingJobID = null;
            _parser.FileSVG = SelectedTemplate.FullPath;
            _parser.Refresh();
            Settings1.Default.LastTemplateSelected = SelectedTemplate.TemplateName;
            // The choice is saved at once, so ReloadTemplates and the next start can fall back to
            // it.
            Settings1.Default.Save();
            BuildFields();
            ApplyFields();
        }

        /// <summary>
        /// One row for each component the user fills: text, numbers, dates, options, check boxes,
        /// pictures and colours; a component hidden by default gets a box that shows it.
        /// </summary>
        private void BuildFields()
        {
            _fields.Clear();
            panelFields.SuspendLayout();
            panelFields.Controls.Clear();
            // Rows start 4 px from the top and are 34 px apart. Labels sit at x 4 and are 130 px
            // wide, and inputs start at x 140.
            int y = 4;
            foreach (SVGComponent component in _parser.Components)
            {
                Control input = CreateInput(component);
                if (input == null)
                {
                    continue;
                }
                var label = new LabelX { Text = component.ComponentID, Location = new Point(4, y), Size = new Size(130, 26) };
                input.Location = new Point(140, y);
                // Inputs fill the panel less 160 px but never go below 120 px: a 400 px wide panel
                // gives 240 px, and a 250 px panel gives 120 px. SlideControl_Resize uses the same
                // rule.
                input.Width = Math.Max(120, panelFields.ClientSize.Width - 160);
                // A locked component still gets a row and is still applied, but its value cannot
                // be changed.
                input.Enabled = !component.ComponentLocked;
                panelFields.Controls.Add(label);
                panelFields.Controls.Add(input);
                _fields.Add(input, component);
                y += 34;
            }
            panelFields.ResumeLayout();
        }

        private Control CreateInput(SVGComponent component)
        {
            Control input = null;
            switch (component.ComponentType)
            {
                case ComponentType.EditText:
                    // The text is set in the initializer before the handler is hooked, so building
                    // the row does not redraw the preview.
                    var text = new TextBoxX { Text = component.Text ?? "" };
                    if (component.MaxNumberOfChars > 0)
                    {
                        // A limit of 0 or less leaves the text box with its default length.
                        text.MaxLength = component.MaxNumberOfChars;
                    }
                    text.TextChanged += Field_Changed;
                    input = text;
                    break;
                case ComponentType.NumericText:
                    int number;
                    // Text that is not a whole number leaves number at 0.
                    int.TryParse(component.Text, out number);
                    var numeric = new IntegerInput { MinValue = component.MinValue, MaxValue = component.MaxValue };
                    numeric.Value = number;
                    numeric.ValueChanged += Field_Changed;
                    input = numeric;
                    break;
                case ComponentType.DateText:
                    // The picker's display format is the component's date style. ApplyFields
                    // writes the date back in that same style.
                    var date = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = component.DateStyle };
                    date.ValueChanged += Field_Changed;
                    input = date;
                    break;
                case ComponentType.OptionText:
                    input = Choices(component, OptionNames(component, typeof(TextOption)), component.OptionTextIndex);
                    break;
                case ComponentType.Image:
                    input = Choices(component, OptionNames(component, typeof(ImageOption)), component.ImageIndex);
                    break;
                case ComponentType.Color:
                    input = Choices(component, OptionNames(component, typeof(ColorOption)), ColorIndex(component, component.ColorBlockString));
                    break;
                default:
                    // Components of any other type get a row only when they have a check box or
                    // are hidden by default; otherwise null is returned and BuildFields skips
                    // them.
                    if (component.EnableCheckBox || IsHiddenByDefault(component))
                    {
                        // A component hidden by default starts unchecked, and every other
                        // component starts checked.
                        var check = new CheckBoxX { Text = component.Text ?? "", Checked = !IsHiddenByDefault(component) };
                        check.CheckedChanged += Field_Changed;
                        input = check;
                    }
                    break;
            }
            return input;
        }

        private ComboBoxEx Choices(SVGComponent component, List<string> names, int selected)
        {
            var choices = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList };
            choices.Items.AddRange(names.ToArray());
            // An index outside the list leaves nothing chosen. The selection is set before the
            // handler is hooked, so preselecting does not fire ApplyFields.
            if (selected >= 0 && selected < choices.Items.Count)
            {
                choices.SelectedIndex = selected;
            }
            choices.SelectedIndexChanged += Field_Changed;
            return choices;
        }

        /// <summary>
        /// The names of the component's options of that kind.
        /// </summary>
        private static List<string> OptionNames(SVGComponent component, Type kind)
        {
            var names = new List<string>();
            foreach (object option in component.ComponentOptions)
            {
                // Options of other kinds are skipped, so the list holds only names of the asked
                // kind, in the component's order.
                if (option is TextOption && kind == typeof(TextOption))
                {
                    names.Add(((TextOption)option).Name);
                }
                else if (option is ImageOption && kind == typeof(ImageOption))
                {
                    names.Add(((ImageOption)option).Name);
                }
                else if (option is ColorOption && kind == typeof(ColorOption))
                {
                    names.Add(((ColorOption)option).Name);
                }
            }
            return names;
        }

        /// <summary>
        /// The index among the component's colour options of the colour written as that string, or
        /// -1.
        /// </summary>
        private static int ColorIndex(SVGComponent component, string value)
        {
            // Counts colour options only, so the result is an index among them and matches the
            // Color combo built from OptionNames. Options of other kinds do not move it.
            int index = 0;
            foreach (object option in component.ComponentOptions)
            {
                if (option is ColorOption)
                {
                    // With options 0xFF0000 and 0x0000FF and the value "001", the first gives
                    // "100" and the second "001", so 1 is returned.
                    if (ColorString(((ColorOption)option).ColorValue) == value)
                    {
                        return index;
                    }
                    index++;
                }
            }
            return -1;
        }

        private static int ByName(TemplateFile a, TemplateFile b)
        {
            // Used by ReloadTemplates to sort the list by name.
            return string.Compare(a.TemplateName, b.TemplateName);
        }

        /// <summary>
        /// A component the template marks HideByDefault="True".
        /// </summary>
        private static bool IsHiddenByDefault(SVGComponent component)
        {
            // A plain text search of the component's SVG markup: the attribute must appear with
            // exactly this case and quoting.
            return component.SVGString.Contains("HideByDefault=\"True\"");
        }

        private static string ColorString(uint color)
        {
            // This one colour value is written as "001" before the general rule is applied.
            if (color == 0x5F00BF)
            {
                return "001";
            }
            // Writes one digit for each of the red, green and blue bytes, 1 when that byte is
            // nonzero. 0xFF8000 gives "110", and 0x000000 gives "000".
            return ((color & 0xFF0000) > 0 ? "1" : "0") + ((color & 0xFF00) > 0 ? "1" : "0") + ((color & 0xFF) > 0 ? "1" : "0");
        }

        /// <summary>
        /// Puts a value in the form of a scanned field into a field's control.
        /// </summary>
        private static void SetFieldValue(Control input, SVGComponent component, string value)
        {
            int index;
            if (input is ComboBox)
            {
                var choices = (ComboBox)input;
                // Colour fields take the colour digits and look them up among the colour options.
                // Other choice fields take a zero-based index, and text that is not a number is
                // ignored.
                if (component.ComponentType == ComponentType.Color)
                {
                    index = ColorIndex(component, value);
                }
                else if (!int.TryParse(value, out index))
                {
                    index = -1;
                }
                if (index >= 0 && index < choices.Items.Count)
                {
                    choices.SelectedIndex = index;
                }
            }
            else if (input is CheckBox)
            {
                ((CheckBox)input).Checked = value.Contains("1");
            }
            else if (input is IntegerInput)
            {
                // Text that is not a number leaves the number unchanged.
                if (int.TryParse(value, out index))
                {
                    ((IntegerInput)input).Value = index;
                }
            }
            else if (!(input is DateTimePicker))
            {
                // Date pickers are left as they are; any other control gets the text itself.
                input.Text = value;
            }
        }

        private void Field_Changed(object sender, EventArgs e)
        {
            // Skips changes made while controls are being refilled under the _loading flag.
            if (!_loading)
            {
                ApplyFields();
            }
        }

        /// <summary>
        /// Reads the template again, puts every field's value in and shows the preview.
        /// </summary>
        private void ApplyFields()
        {
            if (SelectedTemplate == null)
            {
                return;
            }
            // The template is refreshed before any value is written, so each pass starts from the
            // template and applies the current values once.
            _parser.Refresh();
            foreach (KeyValuePair<Control, SVGComponent> field in _fields)
            {
                string id = field.Value.ComponentID;
                int index = field.Key is ComboBox ? ((ComboBox)field.Key).SelectedIndex : -1;
                switch (field.Value.ComponentType)
                {
                    case ComponentType.EditText:
                        _parser.UpdateXMLComponent(id, field.Key.Text);
                        break;
                    case ComponentType.NumericText:
                        _parser.UpdateXMLComponent(id, ((IntegerInput)field.Key).Value.ToString(CultureInfo.InvariantCulture));
                        break;
                    case ComponentType.DateText:
                        _parser.UpdateXMLComponent(id, ((DateTimePicker)field.Key).Value.ToString(field.Value.DateStyle, CultureInfo.InvariantCulture));
                        break;
                    case ComponentType.OptionText:
                        // A choice field with nothing chosen leaves that component as the template
                        // has it.
                        if (index >= 0)
                        {
                            _parser.UpdateXMLComponent(id, ((TextOption)field.Value.ComponentOptions[index]).Name);
                        }
                        break;
                    case ComponentType.Image:
                        if (index >= 0)
                        {
                            _parser.UpdateXMLImage(id, ((ImageOption)field.Value.ComponentOptions[index]).Path);
                        }
                        break;
                    case ComponentType.Color:
                        if (index >= 0)
                        {
                            _parser.UpdateXMLColor(id, ((ColorOption)field.Value.ComponentOptions[index]).ColorValue);
                        }
                        break;
                    default:
                        bool show = ((CheckBox)field.Key).Checked;
                        if (field.Value.EnableCheckBox)
                        {
                            // Components with a check box pass the check state and their type to
                            // the parser. Components hidden by default only have their visibility
                            // set.
                            _parser.UpdateXMLCheck(id, show, field.Value.ComponentType);
                        }
                        else
                        {
                            _parser.UpdateXMLVisible(id, show);
                        }
                        break;
                }
            }
            try
            {
                // A preview that fails to render is logged and replaced by an empty picture box
                // instead of stopping the pane.
                SetPreview(_parser.GeneratePreview());
            }
            catch (Exception ex)
            {
                _trace.LogException("Preview of " + _parser.TemplateName, ex);
                SetPreview(null);
            }
            // The chosen options may change the template's slide type, so the Print button is
            // checked again after every change.
            UpdateSlideTypeCompatibleUI();
        }

        private void SetPreview(Image image)
        {
            Image old = pictureBoxPreview.Image;
            // The new image is shown before the old one is disposed, so the picture box never
            // holds a disposed image. The pane owns every image passed here.
            pictureBoxPreview.Image = image;
            if (old != null)
            {
                old.Dispose();
            }
        }

        /// <summary>
        /// Refuses the job when a field the template takes input for is empty or its text is too
        /// long, with the message of that error.
        /// </summary>
        private bool FieldsAreValid()
        {
            foreach (KeyValuePair<Control, SVGComponent> field in _fields)
            {
                // Only text fields that take a scan field number are checked; other fields cannot
                // be empty or too long here.
                if (field.Value.InputBarcodeField <= 0 || field.Value.ComponentType != ComponentType.EditText)
                {
                    continue;
                }
                string value = field.Key.Text;
                // Text made only of spaces counts as empty. The first failing field stops the
                // check and names that field in the message.
                if (value.Trim().Length == 0)
                {
                    ShowError(Errors.ErrScanMissingFields, field.Value.ComponentID);
                    return false;
                }
                // The job parser's own check is used, so the pane rejects what a scanned job would
                // reject. Any message it returns is an error.
                string message = JobParser.Instance.ValidateBarcodeComponent(value, field.Value);
                if (!string.IsNullOrEmpty(message))
                {
                    ShowError(Errors.ErrScanTextToLong, message);
                    return false;
                }
            }
            return true;
        }

        private void ShowError(Errors error, string message)
        {
            // Errors go through the main window when there is one, and otherwise appear in a modal
            // message box titled with the error's localized name.
            if (Form1.Instance != null)
            {
                Form1.Instance.ShowTemplateError(error, message);
            }
            else
            {
                new FormMessage { Title = _myStringHandler.GetString(error.ToString()), Message = message }.ShowDialog();
            }
        }

        private void buttonXPrint_Click(object sender, EventArgs e)
        {
            if (SelectedTemplate != null && FieldsAreValid())
            {
                // Passing null queues the job for the current printer without naming a printer.
                QueueJob(null);
            }
        }

        /// <summary>
        /// Writes the filled label as a job of the chosen copies and queues it; returns its ID, or
        /// null when it could not be made.
        /// </summary>
        private string QueueJob(TorlafenPrinter printer)
        {
            // A pending job deleted since it was opened is gone: what is printed now is made by hand.
            bool stillPending = false;
            // If the pending job left the queue since it was loaded, its ID is dropped and the job
            // is made as a new one.
            foreach (PrintJob pending in QueueHandler.Instance.PendingJobs)
            {
                stillPending |= pending.JobID == _pendingJobID;
            }
            if (!stillPending)
            {
                _pendingJobID = null;
            }
            // A new job ID is "Setup_" followed by the date, an underscore, then hours, minutes,
            // seconds and milliseconds, so two prints in the same second get different IDs.
            string id = _pendingJobID ?? "Setup_" + DateTime.Now.ToString("yyyyMMdd_HHmmssfff", CultureInfo.InvariantCulture);
            // Each job gets its own folder named after its ID, under the shared application data
            // folder's Queue\Current.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + Application.CompanyName + "\\" +
                Application.ProductName + "\\Queue\\Current\\" + id;
            var job = new PrintJob
            {
                JobID = id,
                JobSource = _pendingJobID != null ? _pendingJobSource : JobSource.User,
                JobType = PTPluginInterface.PTJobType.PT,
                PluginFrom = "",
                Template = SelectedTemplate.TemplateNumber,
                Copies = integerInputCopies.Value,
                CopiesToPrint = integerInputCopies.Value,
                CopyToStartFrom = 1,
                SlideType = CurrentSlideType,
                IsCassettePrinterJob = (printer ?? _torlafenPrinters.CurrentPrinter) is CassettePrinter,
                PrinterToUse = printer != null ? printer.PrinterName : null
            };
            if (job.IsCassettePrinterJob)
            {
                // For cassette jobs the cassette type from the combo (one-based, 0 when none) is
                // also the type to load.
                job.CassetteTypeToLoad = CurrentSlideType;
            }
            var values = new List<string>();
            int lastField = 0;
            foreach (KeyValuePair<Control, SVGComponent> field in _fields)
            {
                lastField = Math.Max(lastField, field.Value.InputBarcodeField);
            }
            // Values are written in field number order, and numbers with no field add nothing.
            // Fields numbered 1 and 3 give two values, and two fields sharing a number both add
            // theirs.
            for (int number = 1; number <= lastField; number++)
            {
                foreach (KeyValuePair<Control, SVGComponent> field in _fields)
                {
                    if (field.Value.InputBarcodeField == number)
                    {
                        values.Add(field.Key.Text);
                    }
                }
            }
            job.JobData = string.Join(Settings1.Default.BarcodeInDelimiter.ToString(), values);
            try
            {
                Directory.CreateDirectory(folder);
                job.SVGFile = folder + "\\" + id + ".svg";
                // The parser writes the filled template as the job's SVG and may update the job as
                // it does. When it fails the job is dropped and null is returned.
                if (!_parser.OutputSVG(job.SVGFile, true, ref job))
                {
                    _trace.LogError("Unable to write " + job.SVGFile);
                    return null;
                }
                using (Image preview = _parser.GenerateImageFromSVG(job.SVGFile))
                using (var small = new Bitmap(preview, Math.Max(1, preview.Width / 3), Math.Max(1, preview.Height / 3)))
                {
                    SVGParser.SaveBitmap(small, folder + "\\" + id + ".bmp");
                }
                job.ImagePreview = folder + "\\" + id + ".bmp";
                job.State = JobState.Waiting;
                job.StatusString = _myStringHandler.GetString("Waiting");
            }
            catch (Exception ex)
            {
                _trace.LogException("Making job " + id, ex);
                return null;
            }

            // Adding is tried up to ten times, 100 ms apart, so the pane waits at most about a
            // second.
            for (int attempt = 0; attempt < 10 && !QueueHandler.Instance.AddJobToQueue(job); attempt++)
            {
                Thread.Sleep(100);
            }
            // The new job has already taken the pending job's ID and folder, so the old pending
            // entry is removed only after the new job is added.
            if (_pendingJobID != null)
            {
                QueueHandler.Instance.DeleteJobInPending(_pendingJobID);
                _pendingJobID = null;
            }
            _trace.LogMsg("Setup pane queued " + job);
            return id;
        }

        private void Queue_JobCompleted(object sender, EventArgs e)
        {
            foreach (PrintJob completed in QueueHandler.Instance.CompletedJobs)
            {
                // Only the job queued at launch matters here. Its ID is cleared so a later
                // completion event cannot set ShutDownApp again.
                if (_launchJobID != null && completed.JobID == _launchJobID)
                {
                    _launchJobID = null;
                    ShutDownApp = true;
                }
            }
        }

        private void SlideControl_Resize(object sender, EventArgs e)
        {
            // Uses the same width rule as BuildFields to keep every input fitting the panel after
            // a resize.
            foreach (Control input in _fields.Keys)
            {
                input.Width = Math.Max(120, panelFields.ClientSize.Width - 160);
            }
        }

        /// <summary>
        /// Builds the fixed controls. Copies range from 1 to 999, and Print starts disabled until a
        /// template has been applied.
        /// </summary>
        private void InitializeComponent()
        {
            panelExBackground = new PanelEx();
            labelXTemplate = new LabelX();
            comboBoxExTemplates = new ComboBoxEx();
            panelFields = new Panel();
            pictureBoxPreview = new PictureBox();
            labelXCopies = new LabelX();
            integerInputCopies = new IntegerInput();
            labelXCassetteType = new LabelX();
            comboBoxExCassetteType = new ComboBoxEx();
            buttonXPrint = new ButtonX();
            panelExBackground.SuspendLayout();
            SuspendLayout();
            // 
            // panelExBackground
            // 
            panelExBackground.CanvasColor = SystemColors.Control;
            panelExBackground.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            panelExBackground.Controls.Add(labelXTemplate);
            panelExBackground.Controls.Add(comboBoxExTemplates);
            panelExBackground.Controls.Add(panelFields);
            panelExBackground.Controls.Add(pictureBoxPreview);
            panelExBackground.Controls.Add(labelXCopies);
            panelExBackground.Controls.Add(integerInputCopies);
            panelExBackground.Controls.Add(labelXCassetteType);
            panelExBackground.Controls.Add(comboBoxExCassetteType);
            panelExBackground.Controls.Add(buttonXPrint);
            panelExBackground.Dock = DockStyle.Fill;
            panelExBackground.Name = "panelExBackground";
            panelExBackground.Size = new Size(843, 595);
            panelExBackground.Style.BackColor1.Color = Color.White;
            panelExBackground.Style.BackColor2.Color = Color.White;
            panelExBackground.TabIndex = 0;
            // 
            // labelXTemplate
            // 
            labelXTemplate.Font = new Font("Microsoft Sans Serif", 12F);
            labelXTemplate.Location = new Point(12, 12);
            labelXTemplate.Name = "labelXTemplate";
            labelXTemplate.Size = new Size(120, 28);
            labelXTemplate.Text = "Template";
            // 
            // comboBoxExTemplates
            // 
            comboBoxExTemplates.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxExTemplates.Font = new Font("Microsoft Sans Serif", 12F);
            comboBoxExTemplates.Location = new Point(140, 12);
            comboBoxExTemplates.Name = "comboBoxExTemplates";
            comboBoxExTemplates.Size = new Size(300, 28);
            comboBoxExTemplates.Style = eDotNetBarStyle.StyleManagerControlled;
            comboBoxExTemplates.TabIndex = 1;
            comboBoxExTemplates.SelectedIndexChanged += new EventHandler(comboBoxExTemplates_SelectedIndexChanged);
            // 
            // panelFields
            // 
            panelFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            panelFields.AutoScroll = true;
            panelFields.BackColor = Color.White;
            panelFields.Location = new Point(12, 52);
            panelFields.Name = "panelFields";
            panelFields.Size = new Size(400, 460);
            panelFields.TabIndex = 2;
            // 
            // pictureBoxPreview
            // 
            pictureBoxPreview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pictureBoxPreview.BackColor = Color.WhiteSmoke;
            pictureBoxPreview.BorderStyle = BorderStyle.FixedSingle;
            pictureBoxPreview.Location = new Point(424, 52);
            pictureBoxPreview.Name = "pictureBoxPreview";
            pictureBoxPreview.Size = new Size(407, 460);
            pictureBoxPreview.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxPreview.TabStop = false;
            // 
            // labelXCopies
            // 
            labelXCopies.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelXCopies.Font = new Font("Microsoft Sans Serif", 12F);
            labelXCopies.Location = new Point(12, 536);
            labelXCopies.Name = "labelXCopies";
            labelXCopies.Size = new Size(80, 28);
            labelXCopies.Text = "Copies";
            // 
            // integerInputCopies
            // 
            integerInputCopies.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            integerInputCopies.Font = new Font("Microsoft Sans Serif", 12F);
            integerInputCopies.Location = new Point(96, 536);
            integerInputCopies.MaxValue = 999;
            integerInputCopies.MinValue = 1;
            integerInputCopies.Name = "integerInputCopies";
            integerInputCopies.ShowUpDown = true;
            integerInputCopies.Size = new Size(80, 28);
            integerInputCopies.TabIndex = 3;
            integerInputCopies.Value = 1;
            // 
            // labelXCassetteType
            // 
            labelXCassetteType.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelXCassetteType.Font = new Font("Microsoft Sans Serif", 12F);
            labelXCassetteType.Location = new Point(196, 536);
            labelXCassetteType.Name = "labelXCassetteType";
            labelXCassetteType.Size = new Size(120, 28);
            labelXCassetteType.Text = "Cassette Type";
            // 
            // comboBoxExCassetteType
            // 
            comboBoxExCassetteType.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            comboBoxExCassetteType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxExCassetteType.Font = new Font("Microsoft Sans Serif", 12F);
            comboBoxExCassetteType.Location = new Point(320, 536);
            comboBoxExCassetteType.Name = "comboBoxExCassetteType";
            comboBoxExCassetteType.Size = new Size(200, 28);
            comboBoxExCassetteType.Style = eDotNetBarStyle.StyleManagerControlled;
            comboBoxExCassetteType.TabIndex = 4;
            // 
            // buttonXPrint
            // 
            buttonXPrint.AccessibleRole = AccessibleRole.PushButton;
            buttonXPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonXPrint.ColorTable = eButtonColor.BlueWithBackground;
            buttonXPrint.CustomColorName = "OEMColor";
            buttonXPrint.Enabled = false;
            buttonXPrint.Font = new Font("Microsoft Sans Serif", 16F);
            buttonXPrint.Location = new Point(629, 524);
            buttonXPrint.Name = "buttonXPrint";
            buttonXPrint.Size = new Size(202, 56);
            buttonXPrint.Style = eDotNetBarStyle.StyleManagerControlled;
            buttonXPrint.TabIndex = 5;
            buttonXPrint.Text = "Print";
            buttonXPrint.Click += new EventHandler(buttonXPrint_Click);
            // 
            // SlideControl
            // 
            Controls.Add(panelExBackground);
            Name = "SlideControl";
            Size = new Size(843, 595);
            Load += new EventHandler(SlideControl_Load);
            Resize += new EventHandler(SlideControl_Resize);
            panelExBackground.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
