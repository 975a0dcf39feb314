/*
 * Builds the advanced settings form, takes the shared printer, tracing, updater, string and input
 * singletons, and recolors its panels from the OEM colors in the application settings. Template
 * paths and template handlers are chosen by whether the current printer is a cassette printer.
 * UpdatePlugins fills the plugin list with one row per plugin from the input handler. Labels
 * hooked to OnPaint_BodyTextLabel get a fitted font size and the OEM text color each time they are
 * drawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using System.IO;

using ICSharpCode.SharpZipLib.Zip;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace QuaroTro
{
    public sealed partial class FormAdvanced : Office2007Form
    {
        public bool IsAdmin { get; set; }
        public bool CurrentLanguage { get; set; }
        /// <summary>
        /// Starts false in the constructor.
        /// </summary>
        public bool TemplatesChanged { get; set; }
        /// <summary>
        /// Set once from TorlafenPrinters.Instance in the constructor. Its CurrentPrinter decides
        /// whether the cassette or the slide template path and handler are used.
        /// </summary>
        readonly TorlafenPrinters _torlafenPrinters;

        #region XML LOGGING CONSTANTS
        //Log MetaData Tags
        public const string LogDate = "Date";
        public const string LogTime = "Time";
        public const string LogTemplateInfo = "Template Info";
        public const string LogBarcodeOut = "Output Barcode";
        public const string LogUserName = "User Name";
        public const string LogUserID = "User ID";

        //Legacy tags
        public const string LogDate_Old = "LogDate";
        public const string LogTime_Old = "LogTime";
        public const string LogTemplateInfo_Old = "LogTemplateInfo";
        public const string LogBarcodeOut_Old = "LogBarcodeOut";
        public const string LogUserName_Old = "LogUserName";
        public const string LogUserID_Old = "LogUserID";
        #endregion

        #region Variables

        private string _logFile;

        /// <summary>
        /// Assigned in the constructor before UpdateBackgroundColor runs, because that method logs
        /// through this tracer when the icon fails to load.
        /// </summary>
        private readonly TracerST _trace;
        /// <summary>
        /// Supplies the localized header texts for the plugin list columns.
        /// </summary>
        private readonly StringHandlerST _myStringHandler;

        public event LanguageChangedEventHandler LanguageChanged;

        /// <summary>
        /// Starts false in the constructor.
        /// </summary>
        public bool CloseAppOnClose;

        /// <summary>
        /// UpdatePlugins checks this for null before reading its PluginManager.
        /// </summary>
        private readonly InputHandler _inputHandler;

		private readonly ClassUpdaterST _updater;

        public event TemplateDeletedEventHandler TemplateDeleted;

        /// <summary>
        /// Set true as the very last step of the constructor, after every singleton is assigned and
        /// the colors are applied.
        /// </summary>
        private bool _fLoadingForm;
        private string _printer;
        
        public event UpdateMainUIEventHandler UpdateMainUI;

        public event AddTemplateEventHandler AddingTemplate;

        
        

        
        
        #endregion

        #region Forms Code
        
        
        #region AdminForm Methods
        /// <summary>
        /// InitializeComponent has to run first, because UpdateBackgroundColor writes to the
        /// controls it creates. The singletons are assigned before UpdateBackgroundColor because
        /// its catch block uses _trace.
        /// </summary>
        public FormAdvanced()
        {
            InitializeComponent();

            _torlafenPrinters = TorlafenPrinters.Instance;

            CloseAppOnClose = false;
            TemplatesChanged = false;
            _trace = TracerST.Instance;
            _updater = ClassUpdaterST.Instance;
            _myStringHandler = StringHandlerST.Instance;
            _inputHandler = InputHandler.Instance;

            UpdateBackgroundColor();

            _fLoadingForm = true;
        }

        #region Path Methods

        /// <summary>
        /// The test uses "is", so a null CurrentPrinter or any non-cassette printer falls through
        /// to the slide template path.
        /// </summary>
        private string GetPrinterTemplatePath()
        {
            return _torlafenPrinters.CurrentPrinter is CassettePrinter ? TemplateHandler.CassetteTemplatePath : TemplateHandler.SlideTemplatePath;
        }

        /// <summary>
        /// Uses the same cassette-versus-other rule as GetPrinterTemplatePath, so a path and a
        /// handler picked together always belong to the same printer family.
        /// </summary>
        private TemplateHandler GetTemplateHandler()
        {
            return _torlafenPrinters.CurrentPrinter is CassettePrinter ? TemplateHandler.CassetteTemplates : TemplateHandler.SlideTemplates;
        }
        #endregion

        #endregion

       

        /// <summary>
        /// Adds three localized columns, Name, Author and Description, at widths 150, 150 and 300,
        /// for 600 pixels in total. It then adds one row per plugin.
        /// </summary>
        private void UpdatePlugins()
        {
            ColumnHeader chHeader1 = new ColumnHeader();
            chHeader1.Text = _myStringHandler.GetString("Name");
            chHeader1.Width = 150;
            listViewExNewPlugin.Columns.Add(chHeader1);

            ColumnHeader chHeader2 = new ColumnHeader();
            chHeader2.Text = _myStringHandler.GetString("Author");
            chHeader2.Width = 150;
            listViewExNewPlugin.Columns.Add(chHeader2);

            ColumnHeader chHeader3 = new ColumnHeader();
            chHeader3.Text = _myStringHandler.GetString("Description");
            chHeader3.Width = 300;
            listViewExNewPlugin.Columns.Add(chHeader3);

            // An exception while enumerating plugins or reading their properties is logged. Rows
            // added before the failure stay in the list.
            try
            {
                if (_inputHandler != null)
                {
                    if (_inputHandler.PluginManager != null)
                    {
                        foreach (PTPluginInterface.IPTPlugin plugin in _inputHandler.PluginManager.Plugins)
                        {
                            // The cell order matches the column order added above: Name, Author,
                            // Description.
                            string[] splugin = new string[] { plugin.Name, plugin.Author, plugin.Description };
                            ListViewItem lvitem = new ListViewItem(splugin);
                            listViewExNewPlugin.Items.Add(lvitem);
                        }
                    }
                }
                listViewExNewPlugin.Refresh();
            }
            catch (Exception ex)
            {
                _trace.LogException("Trying to find plugins", ex);
            }
        }
        /// <summary>
        /// Loads the application icon and then replaces the designer's fixed blue and white styling
        /// with the OEM colors from Properties.Settings1.Default. At the end it attaches the paint
        /// handlers that resize label fonts.
        /// </summary>
        private void UpdateBackgroundColor()
        {
            #region Set Icon
            try
            {
                // Reads App.ico from the folder the executable started in. If the file is missing
                // or invalid, the error is logged and the icon set by InitializeComponent stays.
                Icon = new Icon(Application.StartupPath + @"\App.ico");
            }
            catch (Exception ex)
            {
                _trace.LogException("Error loading App.ico. ", ex);
            }
            #endregion

            #region Title Bar Color
            // Both gradient stops get the same color, so the title bar is drawn as a flat fill.
            panelEx1.Style.BackColor1.Color = Properties.Settings1.Default.OEMBackgroundColor;
            panelEx1.Style.BackColor2.Color = Properties.Settings1.Default.OEMBackgroundColor;

            // The outer panel's 12-pixel border takes the OEM background color, matching the title
            // bar.
            panelEx2.Style.BorderColor.Color = Properties.Settings1.Default.OEMBackgroundColor;

            buttonXClose.TextColor = Properties.Settings1.Default.OEMStatusText;
            labelXTitle.ForeColor = Properties.Settings1.Default.OEMStatusText;
            #endregion

            #region SW Settings
            // Every expandable panel follows the same scheme. The title bar gets the background
            // color with the status text color. The body gets a top-to-bottom gradient from
            // OEMDataPanelTop to OEMDataPanelBottom.
            expandablePanelSWSettings.TitleStyle.BackColor1.Color = Properties.Settings1.Default.OEMBackgroundColor;
            expandablePanelSWSettings.TitleStyle.BackColor2.Color = Properties.Settings1.Default.OEMBackgroundColor;
            expandablePanelSWSettings.TitleStyle.ForeColor.Color = Properties.Settings1.Default.OEMStatusText;
            expandablePanelSWSettings.Style.BorderColor.Color = Properties.Settings1.Default.OEMBackgroundColor;
            expandablePanelSWSettings.Style.ForeColor.Color = Properties.Settings1.Default.OEMStatusText;
            expandablePanelSWSettings.Style.BackColor1.Color = Properties.Settings1.Default.OEMDataPanelTop;
            expandablePanelSWSettings.Style.BackColor2.Color = Properties.Settings1.Default.OEMDataPanelBottom;
             #endregion

            #region SW Info
            expandablePanelSoftwareInfo.TitleStyle.BackColor1.Color = Properties.Settings1.Default.OEMBackgroundColor;
            expandablePanelSoftwareInfo.TitleStyle.BackColor2.Color = Properties.Settings1.Default.OEMBackgroundColor;
            expandablePanelSoftwareInfo.TitleStyle.ForeColor.Color = Properties.Settings1.Default.OEMStatusText;
            expandablePanelSoftwareInfo.Style.BorderColor.Color = Properties.Settings1.Default.OEMBackgroundColor;
            expandablePanelSoftwareInfo.Style.ForeColor.Color = Properties.Settings1.Default.OEMStatusText;
            expandablePanelSoftwareInfo.Style.BackColor1.Color = Properties.Settings1.Default.OEMDataPanelTop;
            expandablePanelSoftwareInfo.Style.BackColor2.Color = Properties.Settings1.Default.OEMDataPanelBottom;
            #endregion

            #region Printer Info
            expandablePanelPrinterInfo.TitleStyle.BackColor1.Color = Properties.Settings1.Default.OEMBackgroundColor;
            expandablePanelPrinterInfo.TitleStyle.BackColor2.Color = Properties.Settings1.Default.OEMBackgroundColor;
            expandablePanelPrinterInfo.Style.BorderColor.Color = Properties.Settings1.Default.OEMBackgroundColor;
            expandablePanelPrinterInfo.Style.ForeColor.Color = Properties.Settings1.Default.OEMStatusText;
            expandablePanelPrinterInfo.Style.BackColor1.Color = Properties.Settings1.Default.OEMDataPanelTop;
            expandablePanelPrinterInfo.Style.BackColor2.Color = Properties.Settings1.Default.OEMDataPanelBottom;
            expandablePanelPrinterInfo.TitleStyle.ForeColor.Color = Properties.Settings1.Default.OEMStatusText;
            #endregion

            #region Logging
            expandablePanelLogging.TitleStyle.BackColor1.Color = Properties.Settings1.Default.OEMBackgroundColor;
            expandablePanelLogging.TitleStyle.BackColor2.Color = Properties.Settings1.Default.OEMBackgroundColor;
            expandablePanelLogging.Style.BorderColor.Color = Properties.Settings1.Default.OEMBackgroundColor;
            expandablePanelLogging.Style.ForeColor.Color = Properties.Settings1.Default.OEMStatusText;
            expandablePanelLogging.Style.BackColor1.Color = Properties.Settings1.Default.OEMDataPanelTop;
            expandablePanelLogging.Style.BackColor2.Color = Properties.Settings1.Default.OEMDataPanelBottom;
            expandablePanelLogging.TitleStyle.ForeColor.Color = Properties.Settings1.Default.OEMStatusText;
            #endregion

            #region Advanced Settings
            expandablePanelAdvSettings.TitleStyle.BackColor1.Color = Properties.Settings1.Default.OEMBackgroundColor;
            expandablePanelAdvSettings.TitleStyle.BackColor2.Color = Properties.Settings1.Default.OEMBackgroundColor;
            expandablePanelAdvSettings.Style.BorderColor.Color = Properties.Settings1.Default.OEMBackgroundColor;
            expandablePanelAdvSettings.Style.ForeColor.Color = Properties.Settings1.Default.OEMStatusText;
            expandablePanelAdvSettings.Style.BackColor1.Color = Properties.Settings1.Default.OEMDataPanelTop;
            expandablePanelAdvSettings.Style.BackColor2.Color = Properties.Settings1.Default.OEMDataPanelBottom;
            expandablePanelAdvSettings.TitleStyle.ForeColor.Color = Properties.Settings1.Default.OEMStatusText;
            #endregion

            #region Templates
            expandablePanelTemplates.TitleStyle.BackColor1.Color = Properties.Settings1.Default.OEMBackgroundColor;
            expandablePanelTemplates.TitleStyle.BackColor2.Color = Properties.Settings1.Default.OEMBackgroundColor;
            expandablePanelTemplates.Style.BorderColor.Color = Properties.Settings1.Default.OEMBackgroundColor;
            expandablePanelTemplates.Style.ForeColor.Color = Properties.Settings1.Default.OEMStatusText;
            expandablePanelTemplates.Style.BackColor1.Color = Properties.Settings1.Default.OEMDataPanelTop;
            expandablePanelTemplates.Style.BackColor2.Color = Properties.Settings1.Default.OEMDataPanelBottom;
            expandablePanelTemplates.TitleStyle.ForeColor.Color = Properties.Settings1.Default.OEMStatusText;
            #endregion

            #region Form Compo Color
           
            // The outer panel body uses the same data panel gradient as the expandable panels.
            panelEx2.Style.BackColor1.Color = Properties.Settings1.Default.OEMDataPanelTop;
            panelEx2.Style.BackColor2.Color = Properties.Settings1.Default.OEMDataPanelBottom;
            
            labelXPrinterInfo.ForeColor = Properties.Settings1.Default.OEMDataPanelText;
            labelXPreload.ForeColor = Properties.Settings1.Default.OEMDataPanelText;


            // Only these four check boxes are recolored. The others keep the dark gray text set in
            // the designer.
            checkBoxXFullScreen.TextColor = Properties.Settings1.Default.OEMDataPanelText;
            checkBoxXPreload.TextColor = Properties.Settings1.Default.OEMDataPanelText;
            checkBoxXRequireLogin.TextColor = Properties.Settings1.Default.OEMDataPanelText;
            checkBoxXShowSlideLevel.TextColor = Properties.Settings1.Default.OEMDataPanelText;
            #endregion

            #region Label paint handlers

            //Body Text
            labelX1.Paint += OnPaint_BodyTextLabel;
            // Each label in this list gets its font size recomputed and its text color reset on
            // every paint.
            labelXPrintHeadSettings.Paint += OnPaint_BodyTextLabel;
            labelXPrintOffsets.Paint += OnPaint_BodyTextLabel;
            labelXSlideSettings.Paint += OnPaint_BodyTextLabel;
            labelXSoftwareSettings.Paint += OnPaint_BodyTextLabel;
            labelXStatus.Paint += OnPaint_BodyTextLabel;
            labelXAvailFields.Paint += OnPaint_BodyTextLabel;
            labelXBlackPrintHeat.Paint += OnPaint_BodyTextLabel;
            labelXColorPrintHeat.Paint += OnPaint_BodyTextLabel;
            // labelXBlackPrintHeat is subscribed twice in this list, so OnPaint_BodyTextLabel runs
            // twice for each of its paints.
            labelXBlackPrintHeat.Paint += OnPaint_BodyTextLabel;
            labelXCurrentSlidetype.Paint += OnPaint_BodyTextLabel;
            labelXCurrentTemplates.Paint += OnPaint_BodyTextLabel;
            labelXHeadResistance.Paint += OnPaint_BodyTextLabel;
            labelXHorzOffset.Paint += OnPaint_BodyTextLabel;
            labelXLoggedFields.Paint += OnPaint_BodyTextLabel;
            labelXVertOffset.Paint += OnPaint_BodyTextLabel;

            //Title Text
            labelXTitle.Paint += OnPaint_TitleTextLabel;

            #endregion
        }

        /// <summary>
        /// The sender is cast to LabelX, so this handler must only be attached to LabelX controls.
        /// It builds a font from the label's font name and point size and calls AppropriateFont
        /// with 5F, the current point size, the label size and the label text. When the returned
        /// size differs, the label's font is replaced.
        /// </summary>
        private void OnPaint_BodyTextLabel(object sender, PaintEventArgs e)
        {
            var labelText = (LabelX) sender;

           

            // The working font is created with the default style. The label's own style is applied
            // again only when a new font is assigned below.
            using (var font = new Font(labelText.Font.Name, labelText.Font.SizeInPoints))
            {
                SizeF realSize;
                using (var newSizeFont = AppropriateFont(e.Graphics, 5F, labelText.Font.SizeInPoints, labelText.Size, labelText.Text, font, out realSize))
                {
                    // Point sizes are floats, so they are compared with a small tolerance. For
                    // example, a 14.25-point label that comes back as 12 points gets a new
                    // 12-point font. A result of 14.25 leaves the font untouched, so an unchanged
                    // size does not create a new font on every paint.
                    if (Math.Abs(newSizeFont.SizeInPoints - labelText.Font.SizeInPoints) > 0.000001)
                    {
                        // Keeps the label's font family and style and changes only the size.
                        labelText.Font = new Font(labelText.Font.FontFamily, newSizeFont.SizeInPoints, labelText.Font.Style);
                    }
                }

                // The OEM text color is applied again on every paint, whether or not the font
                // changed.
                labelText.ForeColor = Properties.Settings1.Default.OEMDataPanelText;
            }
        }

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;

        #endregion
    }
}
