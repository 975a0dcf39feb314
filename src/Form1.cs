/*
 * Sets up the application's form and its services and keeps its look and language in line with
 * user settings. The constructor stores the form as a static instance, creates the shared
 * program-data folders under CommonApplicationData and opens the log file there. It then upgrades
 * settings, collects the singleton handlers, registers a crash handler and applies the OEM
 * colours. Other threads pass print jobs through AddJobToQueue, which marshals onto the UI thread
 * before the queue handler sees them. StartInputHandler copies shipped plugins into program data
 * and then has the input handler scan them, while WndProc brings the window forward on a custom
 * show message.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using BarcodeModule;

namespace QuaroTro
{
	public partial class Form1 : DevComponents.DotNetBar.Office2007Form
	{
		private SVGParser _parser;

		// private members.
		private readonly TracerST _trace;
		private readonly StringHandlerST _myStringHandler;
		private ScannerHandler _scannerHandler;
		private readonly QueueHandler _queueHandler;
		private readonly ThreadExceptionHandler _handler;
		private readonly InputHandler _inputHandler;
		private readonly OutputHandler _outputHandler;
		private TorlafenPrinters _torlafenPrinters;
		private CassettePrinter _cassettePrinter;

		private readonly ClassUpdaterST _updater;
		private readonly JobParser _jobParser;
		private int _nValidStatusCounter;

		// Instance of the form
		private static Form1 _instance = null;
		/// <summary>
		/// Returns the form most recently constructed. The constructor assigns it as its very first
		/// step, so it is already set while the rest of construction runs, and it is null before
		/// any Form1 exists.
		/// </summary>
		public static Form1 Instance
		{
			get
			{
				return _instance;
			}
		}
		//
		// child dialogs
		private SlideControl _ctrlSlide;
		private QueueControl _ctrlQueue;
		// diaglog that is displayed to check for errors
		private FormError _errorDialog;

        // printer status
		private HopperStatus _status;
		private bool _shownUnknownSlideLevel;

		/// <summary>
		/// Tooltip shown for the hopper; UpdateStrings fills its body text.
		/// </summary>
		private DevComponents.DotNetBar.SuperTooltipInfo _hopperTooltipInfo;

		// program data
		private readonly string _programDataPath;

		// the current state of the ui
		private UIState _uiState;
		// the current user
		private User _currentUser;
		// the list of users
		private readonly UserListST _users;
		
		// the current state of the license
		private bool _currentLicenseState;
		
		// Language constants
		private readonly System.Resources.ResourceManager _mResourceManager = 
			new System.Resources.ResourceManager("QuaroTro.QuaroTro",
			System.Reflection.Assembly.GetExecutingAssembly());

		/// <summary>
		/// One culture object per supported language, each built once with the form. SetLanguage
		/// assigns one of them to the thread's UI culture, and en-US covers any language it does
		/// not match.
		/// </summary>
		private readonly System.Globalization.CultureInfo _mEnglishCulture = 
			new System.Globalization.CultureInfo("en-US");
		private readonly System.Globalization.CultureInfo _mSpanishCulture = 
			new System.Globalization.CultureInfo("es-ES");
		private readonly System.Globalization.CultureInfo _mGermanCulture = 
			new System.Globalization.CultureInfo("de-DE");
		private readonly System.Globalization.CultureInfo _mFrenchCulture = 
			new System.Globalization.CultureInfo("fr-FR");
		private readonly System.Globalization.CultureInfo _mItalianCulture = 
			new System.Globalization.CultureInfo("it-IT");
		private readonly System.Globalization.CultureInfo _mJapaneseCulture = 
			new System.Globalization.CultureInfo("ja-JP");
		private readonly System.Globalization.CultureInfo _mKoreanCulture = 
			new System.Globalization.CultureInfo("ko-KR");
		private readonly System.Globalization.CultureInfo _mChineseCulture =
			new System.Globalization.CultureInfo("zh-CHS");
		private readonly System.Globalization.CultureInfo _mChineseTradCulture =
			new System.Globalization.CultureInfo("zh-tw");
        private readonly System.Globalization.CultureInfo _mDutchCulture =
            new System.Globalization.CultureInfo("nl-NL");
        private readonly System.Globalization.CultureInfo _mSwedishCulture =
            new System.Globalization.CultureInfo("sv-SE");
        private readonly System.Globalization.CultureInfo _mFinnishCulture =
            new System.Globalization.CultureInfo("fi-FI");
        private readonly System.Globalization.CultureInfo _mDanishCulture =
            new System.Globalization.CultureInfo("da-DK");
        private readonly System.Globalization.CultureInfo _mRussianCulture =
            new System.Globalization.CultureInfo("ru-RU");
        private readonly System.Globalization.CultureInfo _mNorwegianCulture =
            new System.Globalization.CultureInfo("no");
        private readonly System.Globalization.CultureInfo _mCzechCulture =
            new System.Globalization.CultureInfo("cs-CZ");
        private readonly System.Globalization.CultureInfo _mGreekCulture =
            new System.Globalization.CultureInfo("el-GR");
        private readonly System.Globalization.CultureInfo _mPortugueseCulture =
            new System.Globalization.CultureInfo("pt-BR");

		#region statics members for tracking the last state of the UI
		//tracks state of the filled ribbon locations
		private int _lastRibbonValue=0;
		// tracks state of the filled slide locations
		private int _lastSlideValue=0;
		// the last known hopper count
		private int _lastHopperCount = 0;
		// the last known hopper
		private int _lastHopper = 0;
		// the last known model of printer
		private byte _lastSlideModel = 0;
		// last printed ribbon model
		private RibbonModels _lastRibbonModel = 0;
		// last current template 
		private byte _lastCurrentTemplateSlideType = 0;
		// error that was last displayed as system errors
		private SPSystemErrors _lastErrorDisplayed = 0;
		// robot error that was last displayed
		private RobotErrors _lastRobotErrorDisplayed = 0;
		#endregion

		//start the updates
		private bool _updateDisplay = false;
		// this variable is only updated with the timer is restarted.
		// this guarantees that trhe timer interval isn't changed randomly
		private int _updateDisplayInterval;

		/// <summary>
		/// Public and settable from outside; the constructor only logs whether it is empty.
		/// </summary>
		public string LaunchWithTemplate = "";
		public string LaunchTemplatePrinter;

		// sets the label that acts as the scanner error dialog status bar
        public void ShowTemplateError(Errors err, string sMessage)
		{
			//
			// set the error string
			var sError = String.Empty;
			// Maps the error to a localized title. Two resource keys differ from the enum names:
			// ErrScanOptionOutOfRange reads ErrScanOptionNotAvailable and ErrScanToManyFields
			// reads ErrScanTooManyFields. Any other error leaves the title empty, but the message
			// is still logged and shown.
			switch (err)
			{
				case Errors.ErrScanInvalidTemplate:
					sError = _myStringHandler.GetString("ErrScanInvalidTemplate");
					break;

				case Errors.ErrScanTextToLong:
					sError = _myStringHandler.GetString("ErrScanTextToLong");
					break;

				case Errors.ErrScanColorNotValid:
					sError = _myStringHandler.GetString("ErrScanColorNotValid");
					break;

				case Errors.ErrScanOptionOutOfRange:
					sError = _myStringHandler.GetString("ErrScanOptionNotAvailable");
					break;

				case Errors.ErrScanToManyFields:
					sError = _myStringHandler.GetString("ErrScanTooManyFields");
					break;

				case Errors.ErrScanMissingFields:
					sError = _myStringHandler.GetString("ErrScanMissingFields");
					break;

				default:
					break;
			}

			_trace.LogError("!! Template Error " + sError + ", " + sMessage);

			// ShowDialog blocks until the user closes the message. A form shown this way is not
			// disposed on close, so it is disposed right after.
			FormMessage formCurrent = new FormMessage { Title = sError, Message = sMessage };
		    formCurrent.ShowDialog();
		    formCurrent.Dispose();

		}
        
		// updates the strings in the application
		private void UpdateStrings()
		{
			// Each label is reloaded from the string handler so that it follows the language now
			// in effect. The tooltip body at the end is a fixed literal and reads the same in
			// every language.
			labelXMessage.Text = _myStringHandler.GetString("ScanToBegin");
			panelExQueueBtn.Text = _myStringHandler.GetString("Queue");
			panelExSetupBtn.Text = _myStringHandler.GetString("Setup");
			labelX1.Text = _myStringHandler.GetString("PendingJobs");
			labelX3.Text = _myStringHandler.GetString("ConnectedPrinters");
			_hopperTooltipInfo.BodyText = "Click to open Hopper Settings";
		} // UpdateStrings

		// replaces special characters
		public static string SanitizeString(string data)
		{
			// Builds the result one character at a time. Space, comma and semicolon each become
			// 'c' and every other character becomes '*', so the output keeps the input's length
			// but none of its content. Example: "A1, b" gives "**cc*".
			string sTemp = "";
			try
			{
				// A null argument makes foreach throw a NullReferenceException, which the catch
				// turns into the fixed result "??". An empty string returns an empty string.
				foreach (char c in data)
				{
					switch (c)
					{
						case ' ':
						case ',':
						case ';':
							sTemp += 'c';
							break;
						default:
							sTemp += '*';
							break;
					}
				}
			}
			catch (Exception e)
			{
				// shouldn't get an exception, but if we do we'll just return this value
				return "??";
			}
			return sTemp;
		} // Sanitize string

		// set the UI language
		private void SetLanguage(Languages lang)
		{
			// The choice is stored as the enum's integer and saved before the culture changes.
			// Only the calling thread's UI culture is switched; other threads keep the culture
			// they already have.
			_trace.LogMsg("Setting Language to " + lang.ToString());

			QuaroTro.Properties.Settings1.Default.Language = (int) lang;
			QuaroTro.Properties.Settings1.Default.Save();
			// Every language not listed below, English included, falls through to the final else
			// and gets en-US.
			if (lang == Languages.Spanish)
			{
				System.Threading.Thread.CurrentThread.CurrentUICulture = _mSpanishCulture;
			}
			else if (lang == Languages.German)
			{
				System.Threading.Thread.CurrentThread.CurrentUICulture = _mGermanCulture;
			}
			else if (lang == Languages.French)
			{
				System.Threading.Thread.CurrentThread.CurrentUICulture = _mFrenchCulture;
			}
			else if (lang == Languages.Italian)
			{
				System.Threading.Thread.CurrentThread.CurrentUICulture = _mItalianCulture;
			}
			else if (lang == Languages.Japanese)
			{
				System.Threading.Thread.CurrentThread.CurrentUICulture = _mJapaneseCulture;
			}
			else if (lang == Languages.Korean)
			{
				System.Threading.Thread.CurrentThread.CurrentUICulture = _mKoreanCulture;
			}
			else if (lang == Languages.ChineseTrad)
			{
				System.Threading.Thread.CurrentThread.CurrentUICulture = _mChineseTradCulture;
			}
			else if (lang == Languages.ChineseSimp)
			{
				System.Threading.Thread.CurrentThread.CurrentUICulture = _mChineseCulture;
			}
            else if (lang == Languages.Czech)
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = _mCzechCulture;
            }
            else if (lang == Languages.Dutch)
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = _mDutchCulture;
            }
            else if (lang == Languages.Swedish)
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = _mSwedishCulture;
            }
            else if (lang == Languages.Finnish)
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = _mFinnishCulture;
            }
            else if (lang == Languages.Danish)
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = _mDanishCulture;
            }
            else if (lang == Languages.Russian)
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = _mRussianCulture;
            }
            else if (lang == Languages.Norwegian)
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = _mNorwegianCulture;
            }
            else if (lang == Languages.Greek)
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = _mGreekCulture;
            }
            else if (lang == Languages.Protuguese)
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = _mPortugueseCulture;
            }
			else
			{
				System.Threading.Thread.CurrentThread.CurrentUICulture = _mEnglishCulture;
			}
		} // set language

		// helper function to copy a directory recursively.
		public static void CopyDirectory(DirectoryInfo srcPath, DirectoryInfo destPath, bool recursive)
		{
			//Check if the destination exists, if not then create it
			if (!destPath.Exists)
			{
				// A missing destination is created first so the copies below have a target. An
				// empty source still leaves the destination folder behind.
				destPath.Create();
			}

			// A file with the same name already in the destination is overwritten.
			foreach (FileInfo fBuffer in srcPath.GetFiles())
				fBuffer.CopyTo(Path.Combine(destPath.FullName, fBuffer.Name), true); // set overwrite flag to true

			//If copying subdirectories, copy them and their contents to new location.
			if (recursive == true)
			{
				// Each subfolder is copied into a same-named subfolder of the destination. The
				// recursive call always passes true, so once recursion is on, the whole tree is
				// copied.
				foreach (DirectoryInfo dirSubDir in srcPath.GetDirectories())
				{
					CopyDirectory(dirSubDir, new DirectoryInfo(Path.Combine(destPath.FullName, dirSubDir.Name)), true);
				}
			}
		}

		#region OEM Stuff
		/// <summary>
		/// Reads the OEM colours from user settings each time it runs. It logs through _trace, so
		/// it has to run after the tracer is assigned, as the constructor ensures.
		/// </summary>
		private void UpdateBackgroundColor()
		{
			panelExTop.Style.BackColor1.Color = 
				QuaroTro.Properties.Settings1.Default.OEMBackgroundColor;
			panelExTop.Style.BackColor2.Color =
				QuaroTro.Properties.Settings1.Default.OEMBackgroundColor;
			panelExInfo.Style.BorderColor.Color =
				QuaroTro.Properties.Settings1.Default.OEMBackgroundColor;

			//
			// set the form icon
			try
			{
                // The icon is loaded from App.ico next to the executable. If the file is missing
                // or unreadable, the failure is logged and the form keeps its current icon.
                Icon = new Icon(Application.StartupPath + "\\App.ico");
			}
			catch (Exception e)
			{
				// there was an error loading the file
				_trace.LogException("Loading App.ico", e);
			}
			
			//
			// background of the bottom
            panelExBackground.Style.BorderColor.Color =
                QuaroTro.Properties.Settings1.Default.OEMBackgroundColor;
            panelExBackground.Style.BackColor1.Color = QuaroTro.Properties.Settings1.Default.OEMDataPanelTop;
            panelExBackground.Style.BackColor2.Color = QuaroTro.Properties.Settings1.Default.OEMDataPanelBottom;

			labelXRibbonsLeft.ForeColor = QuaroTro.Properties.Settings1.Default.OEMStatusText;
			labelXSlidesLeft.ForeColor =QuaroTro.Properties.Settings1.Default.OEMStatusText;

			/********************
			 * configure the queue panel buttons
			 * ******************/
			//
			// buttons itself
			buttonXClose.TextColor = QuaroTro.Properties.Settings1.Default.OEMStatusText;
			buttonXLogin.TextColor = QuaroTro.Properties.Settings1.Default.OEMStatusText;

			/*********************
			 * additional labels
			 * ******************/
			labelXError.Paint += OnPaint_TitleTextLabel;
			// Both title labels now repaint through OnPaint_TitleTextLabel. Each call of this
			// method adds one more subscription to each label, so the handler then runs once per
			// call made.
			labelXSlideType.Paint += OnPaint_TitleTextLabel;
		}

		/// <summary>
		/// Fits a label's text to its size and resets its colour. The check compares the exact
		/// class name, so a subclass of LabelX with another name goes to the else branch.
		/// </summary>
		private void OnPaint_TitleTextLabel(object sender, PaintEventArgs e)
		{
			if (sender.GetType().Name == "LabelX")
			{
				DevComponents.DotNetBar.LabelX label = (DevComponents.DotNetBar.LabelX) sender;

				//
				// make an initial font. dont' know why this doesn't work above, otherwise
				// it would be better
				using (Font tempFont = new Font(label.Font.Name, label.Font.SizeInPoints))
				{
					// get the correct font size
					SizeF calcSize;
					// The range runs from 5 points up to the label's current size. Because of
					// that, across repaints the font can only stay the same or get smaller, never
					// grow back. The using block disposes the fitted font, which is why a fresh
					// Font is built for the label below.
					using (Font fittedFont = AppropriateFont(e.Graphics, 5, label.Font.SizeInPoints,
					                                 label.Size, label.Text, tempFont, out calcSize))
					{
						// The label's font is replaced only when the size really changed, beyond
						// 0.00001 points, so an unchanged size does not rebuild the font on every
						// paint.
						if (Math.Abs(fittedFont.SizeInPoints - label.Font.SizeInPoints) > 0.00001)
						{
							label.Font = new Font(label.Font.FontFamily, fittedFont.SizeInPoints, label.Font.Style);
						}
					}

					//
					// set the correct font color
					label.ForeColor = QuaroTro.Properties.Settings1.Default.OEMStatusText;
				}
			}
			else
			{
				// Any other sender falls back to the form's own OnPaint with the same paint
				// arguments.
				base.OnPaint(e);
			}
		}

		//Helper to find the correct size.  Should only get called for status update labels
		internal static Font AppropriateFont(Graphics g, float minFontSize, float maxFontSize, Size layoutSize, string s, Font f, out SizeF extent)
		{
			// When both limits are equal, the font is rebuilt at that size, measured and returned
			// without scaling.
			if (Math.Abs(maxFontSize - minFontSize) < 0.00001)
			{
				f = new Font(f.FontFamily, minFontSize, f.Style);
			}

			extent = g.MeasureString(s, f);

			// A maximum at or below the minimum returns the font as measured, with no scaling.
			if (maxFontSize <= minFontSize)
			return f;

			// The font is scaled by the tighter of the height and width ratios so the text fits
			// both ways. Example: a 100x20 box and text measuring 200x10 at 10pt give ratios 2 and
			// 0.5, so the new size is 10 * 0.5 = 5pt.
			float hRatio = layoutSize.Height / extent.Height;
			float wRatio = layoutSize.Width / extent.Width;
			float ratio = (hRatio < wRatio) ? hRatio : wRatio;

			float newSize = f.Size * ratio;

			// The scaled size is clamped into the range from minFontSize to maxFontSize. Example:
			// a 100x20 box and text measuring 50x10 at 8pt give 16pt, which a 10pt maximum clamps
			// down to 10.
			if (newSize < minFontSize)
				newSize = minFontSize;
			else if (newSize > maxFontSize)
				newSize = maxFontSize;
			
			// This returns a new Font that the caller owns and must dispose; the font passed in is
			// not disposed here.
			f = new Font(f.FontFamily, newSize, f.Style);

			extent = g.MeasureString(s, f);

			return f;
		}

		/// <summary>
		/// Builds a button colour table named OEMColor. The default, mouse-over and pressed states
		/// come from user settings, while the disabled state uses fixed greys. The table is
		/// registered only when the global renderer is an Office2007Renderer; otherwise it is
		/// dropped.
		/// </summary>
		private void SetupButtonColors()
		{
			DevComponents.DotNetBar.Rendering.Office2007ButtonItemColorTable myColor =
				new DevComponents.DotNetBar.Rendering.Office2007ButtonItemColorTable();
			myColor.Name = "OEMColor";

			myColor.Default = new DevComponents.DotNetBar.Rendering.Office2007ButtonItemStateColorTable();
			myColor.Default.OuterBorder.Start =
				QuaroTro.Properties.Settings1.Default.OEMBtnDefaultBorderStart;
			myColor.Default.OuterBorder.End =
				QuaroTro.Properties.Settings1.Default.OEMBtnDefaultBorderEnd;
			myColor.Default.TopBackground.Start =
				QuaroTro.Properties.Settings1.Default.OEMBtnDefaultTopBGStart;
			myColor.Default.TopBackground.End =
				QuaroTro.Properties.Settings1.Default.OEMBtnDefaultTopBGEnd;
			myColor.Default.BottomBackground.Start =
				QuaroTro.Properties.Settings1.Default.OEMBtnDefaultBottomBGStart;
			myColor.Default.BottomBackground.End =
				QuaroTro.Properties.Settings1.Default.OEMBtnDefaultBottomBGEnd;
			myColor.Default.BottomBackgroundHighlight.Start =
				QuaroTro.Properties.Settings1.Default.OEMBtnDefaultBottomHighlightStart;
			myColor.Default.BottomBackgroundHighlight.End =
				QuaroTro.Properties.Settings1.Default.OEMBtnDefaultBottomHighlightEnd;
			myColor.Default.Text =
				QuaroTro.Properties.Settings1.Default.OEMBtnDefaultText;

			myColor.MouseOver = new DevComponents.DotNetBar.Rendering.Office2007ButtonItemStateColorTable();
			myColor.MouseOver.OuterBorder.Start =
				QuaroTro.Properties.Settings1.Default.OEMBtnMouseOverBorderStart;
			myColor.MouseOver.OuterBorder.End =
				QuaroTro.Properties.Settings1.Default.OEMBtnMouseOverBorderEnd;
			myColor.MouseOver.TopBackground.Start =
				QuaroTro.Properties.Settings1.Default.OEMBtnMouseOverTopBGStart;
			myColor.MouseOver.TopBackground.End =
				QuaroTro.Properties.Settings1.Default.OEMBtnMouseOverTopBGEnd;
			myColor.MouseOver.BottomBackground.Start =
				QuaroTro.Properties.Settings1.Default.OEMBtnMouseOverBottomBGStart;
			myColor.MouseOver.BottomBackground.End =
				QuaroTro.Properties.Settings1.Default.OEMBtnMouseOverBottomBGEnd;
			myColor.MouseOver.BottomBackgroundHighlight.Start =
				QuaroTro.Properties.Settings1.Default.OEMBtnMouseOverBottomHighlightStart;
			myColor.MouseOver.BottomBackgroundHighlight.End =
				QuaroTro.Properties.Settings1.Default.OEMBtnMouseOverBottomHighlightEnd;
			myColor.MouseOver.Text =
				QuaroTro.Properties.Settings1.Default.OEMBtnMouseOverText;

			myColor.Pressed = new DevComponents.DotNetBar.Rendering.Office2007ButtonItemStateColorTable();
			myColor.Pressed.OuterBorder.Start =
				QuaroTro.Properties.Settings1.Default.OEMBtnPressedBorderStart;
			myColor.Pressed.OuterBorder.End =
				QuaroTro.Properties.Settings1.Default.OEMBtnPressedBorderEnd;
			myColor.Pressed.TopBackground.Start =
				QuaroTro.Properties.Settings1.Default.OEMBtnPressedTopBGStart;
			myColor.Pressed.TopBackground.End =
				QuaroTro.Properties.Settings1.Default.OEMBtnPressedTopBGEnd;
			myColor.Pressed.BottomBackground.Start =
				QuaroTro.Properties.Settings1.Default.OEMBtnPressedBottomBGStart;
			myColor.Pressed.BottomBackground.End =
				QuaroTro.Properties.Settings1.Default.OEMBtnPressedBottomBGEnd;
			myColor.Pressed.BottomBackgroundHighlight.Start =
				QuaroTro.Properties.Settings1.Default.OEMBtnPressedBottomHighlightStart;
			myColor.Pressed.BottomBackgroundHighlight.End =
				QuaroTro.Properties.Settings1.Default.OEMBtnPressedBottomHighlightEnd;
			myColor.Pressed.Text =
				QuaroTro.Properties.Settings1.Default.OEMBtnPressedText;

			myColor.Disabled = new DevComponents.DotNetBar.Rendering.Office2007ButtonItemStateColorTable();
			// The disabled state ignores the OEM settings, so disabled buttons look the same under
			// every colour scheme.
			myColor.Disabled.OuterBorder.Start = System.Drawing.Color.DarkGray;
			myColor.Disabled.OuterBorder.End = System.Drawing.Color.Gray;

			myColor.Disabled.TopBackground.Start = System.Drawing.Color.Gainsboro;
			myColor.Disabled.TopBackground.End = System.Drawing.Color.LightGray;

			myColor.Disabled.BottomBackground.Start = System.Drawing.Color.LightGray;
			myColor.Disabled.BottomBackground.End = System.Drawing.Color.Gainsboro;

			myColor.Disabled.BottomBackgroundHighlight.Start = System.Drawing.Color.Transparent;
			myColor.Disabled.BottomBackgroundHighlight.End = System.Drawing.Color.Transparent;

			myColor.Disabled.Text = System.Drawing.Color.DarkGray;

			if (DevComponents.DotNetBar.Rendering.GlobalManager.Renderer is
				DevComponents.DotNetBar.Rendering.Office2007Renderer)
			{
				DevComponents.DotNetBar.Rendering.Office2007Renderer r =
					DevComponents.DotNetBar.Rendering.GlobalManager.Renderer as
					DevComponents.DotNetBar.Rendering.Office2007Renderer;
				r.ColorTable.ButtonItemColors.Add(myColor);
			}
		}
		#endregion

		//show's the form
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// WM_SHOWME brings this window forward. The message is then passed to the base handler
			// like any other, so default processing still runs.
			if (m.Msg == QuaroTro.NativeMethods.WM_SHOWME)
			{
				ShowMe();
			}
			base.WndProc(ref m);
		}

		// handle the WM_SHOW_ME message
		private void ShowMe()
		{
			//see if window is minimized, if so set it to normal state
			if (WindowState == System.Windows.Forms.FormWindowState.Minimized)
			{
				WindowState = System.Windows.Forms.FormWindowState.Normal;
			}
			// Setting TopMost to true raises the window above the others. Putting the saved value
			// back restores the form's own top-most setting.
			bool top = TopMost;
			TopMost = true;
			TopMost = top;
		}

		/// <summary>
		/// Order matters here. The data folders must exist before the log file is opened inside
		/// them, and _trace must be assigned before anything that logs, including
		/// UpdateBackgroundColor. The read-only service fields can only be assigned in this
		/// constructor.
		/// </summary>
		public Form1()
		{
			//Make this instance of the class a static so that we can reference it in other classes and files we don't have
			//a direct reference to.
			_instance = this;

			// Start time, used at the end to log how long construction took.
			DateTime dt = DateTime.Now;

			try
			{
				InitializeComponent();
			}
			catch (Exception e)
			{
				// An exception during designer setup is shown in a message box, and construction
				// carries on.
				MessageBox.Show("Exception - InitializeComponent: " + e.Message, "QuaroTro Exception");
			}

			_nValidStatusCounter = 0;
			_shownUnknownSlideLevel = true;
			_uiState = UIState.Unknown;

			// get a reference to the string loader
			_myStringHandler = StringHandlerST.Instance;
			// The string handler is given this form's resource manager before any string is
			// requested from it.
			_myStringHandler.ResManager = _mResourceManager;

			_lastErrorDisplayed = SPSystemErrors.None;
			_lastRobotErrorDisplayed = RobotErrors.None;

			// get the application data folder
			string sCommonFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + 
			                              Application.CompanyName;

			// Program data lives at CommonApplicationData\Company\Product. The company folder is
			// created first, then the product folder inside it.
			_programDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + 
				Application.CompanyName + "\\" + Application.ProductName;

			if (!Directory.Exists(sCommonFolderPath))
				System.IO.Directory.CreateDirectory(sCommonFolderPath);
            

            if (!Directory.Exists(_programDataPath))
				System.IO.Directory.CreateDirectory(_programDataPath);


			// get a refernece to tracing
			_trace = TracerST.Instance;
			// The log is QuaroTro's product name plus ".log" in the program data folder. Logging is
			// only available from this point on.
			_trace.SetupTraceSource("QuaroTro", _programDataPath + "\\" + Application.ProductName + ".log");
			_trace.LogMsg("############################################################################################");
			_trace.LogMsg(string.Format
				("#################          QUAROTRO {0} STARTED           #################################", Application.ProductVersion));

			// make sure the folders are created
			CreateApplicationFolders();
            DeleteOldCurrentJobs();

			_torlafenPrinters = TorlafenPrinters.Instance;
			
			_updater = ClassUpdaterST.Instance;

			//
			// check to see if we have a template to launch with or some other pre-defined parameters
			if (String.IsNullOrEmpty(LaunchWithTemplate))
			{
				_trace.LogMsg("Launch with template null");
			}
			else
			{
				_trace.LogMsg("Launch with template " + LaunchWithTemplate);
			}

			//
			// upgrade out user settings if needed
			_trace.LogMsg("Checking is user settings upgrade is required");
			// UpdateRequired is a stored setting. Upgrade pulls in values from the previous
			// version's settings, and clearing the flag and saving makes this run only once. If
			// any step throws, the error is logged and the saved flag stays true, so the upgrade
			// is tried again on the next start.
			if (QuaroTro.Properties.Settings1.Default.UpdateRequired)
			{
				_trace.LogMsg("Upgrading user settings");

				try
				{
					QuaroTro.Properties.Settings1.Default.Upgrade();
					QuaroTro.Properties.Settings1.Default.UpdateRequired = false;
					QuaroTro.Properties.Settings1.Default.Save();
				}
				catch (Exception e)
				{
					_trace.LogException("Upgrading user settings", e);
				}
			}
			else
			{
				_trace.LogMsg("User settings upgrade not needed");
			}

			_inputHandler = InputHandler.Instance;

			_jobParser = JobParser.Instance;
			// The parser gets the same program data path that holds the log and the job folders.
			_jobParser.ProgramDataPath = _programDataPath;
			_outputHandler = OutputHandler.Instance;

			//
			// setup the thread exception handler
			_handler = new ThreadExceptionHandler(_programDataPath + "\\Crashes");
			// Unhandled exceptions on the UI thread go to this handler, which is given the Crashes
			// subfolder of program data.
			Application.ThreadException += _handler.Application_ThreadException;

			//
			// set the background color
			UpdateBackgroundColor();
			SetupButtonColors();

			_trace.LogMsg("QuaroTro Starting...");

			//
			// set up the user list
			_trace.LogMsg("Setting up User List");
			try
			{
				// If the user list cannot be set up, the failure is logged and _users is left
				// null. Any code that uses _users must therefore allow for null.
				_users = UserListST.Instance;
				_users.SetupUserList();
			}
			catch (Exception e)
			{
				_trace.LogException("Exception setting up user list ", e);
				_users = null;
			}

			_queueHandler = QueueHandler.Instance;
			// Queued jobs are kept in the Jobs subfolder of program data.
			_queueHandler.JobsDirectory = _programDataPath + "\\" + "Jobs";

			// form created
			TimeSpan sp = DateTime.Now - dt;
			_trace.LogMsg("Form Created in " + sp);

			_trace.LogMsg("Form1 Finished");
		}

        /// <summary>
        /// Only passes through to the base Text; it is sealed so no subclass can override it.
        /// </summary>
        public sealed override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

	    #region Events
	    /// <summary>
	    /// Can be called from any thread. On a non-UI thread it re-enters itself through Invoke,
	    /// which blocks until the UI thread has handed the job to the queue handler and returns
	    /// that result. This means the queue handler is only called on the UI thread.
	    /// </summary>
	    public bool AddJobToQueue(PrintJob job)
        {
            bool result = false;

            if (InvokeRequired)
            {
                 result =(bool) Invoke(new AddToQueue(AddJobToQueue), job);
            }
            else
            {
                result = _queueHandler.AddJobToQueue(job);
            }

            // When the method is called from another thread, this line runs twice: once inside the
            // invoked call and once here.
            _trace.LogMsg("AddToQueueUIResult: " + result);

            return result;

        } // AddJobToQueue
        #endregion

        // starts the input handler
        private void StartInputHandler()
		{
            
			// Prepares the plugin folder in program data and copies the plugins shipped next to
			// the executable into it. It then points the input handler at that folder and asks it
			// to scan.
			_trace.LogMsg("Starting Input Handler");

			//Start threads for registered Plugins
			if (!Directory.Exists(_programDataPath + "\\Plugins"))
			{
				_trace.LogMsg("Creating Plugins Folder at " + _programDataPath + "\\Plugins");
				Directory.CreateDirectory(_programDataPath + "\\Plugins");
			}
			

			// Copy any plugins into our data directory
			if (Directory.Exists(Application.StartupPath + "\\Plugins"))
			{
				_trace.LogMsg("Copying installed plugins from " + Application.StartupPath + "\\Plugins");
				foreach (string sFile in Directory.GetFiles(Application.StartupPath + "\\Plugins"))
				{
					// make the new path
					string sFileNew = _programDataPath + "\\Plugins\\" + Path.GetFileName(sFile);
					// A plugin that is not yet in program data is copied without any version
					// check.
					if (!File.Exists(sFileNew))
					{
						_trace.LogMsg("Copying Plugin File: " + sFileNew);
						File.Copy(sFile, sFileNew);
					}
					else
					{
						// if it already exists then we compare versions.  If the file being 
						// installed is newer we copy it, if not we don't touch it
						string ext = Path.GetExtension(sFile);
						// An existing file is replaced only when its extension contains "dll". Any
						// other existing file is left as it is.
						if (ext != null && ext.ToLower().Contains("dll"))
						{
							//
							// get the installed version
							var version = FileVersionInfo.GetVersionInfo(sFileNew);
							var fileVersionOld = new Version(version.FileMajorPart,
							                                 version.FileMinorPart, version.FileBuildPart);

							// get the new file's version
							var verinfo = FileVersionInfo.GetVersionInfo(sFile);
							var fileVersionNew = new Version(verinfo.FileMajorPart,
							                                 verinfo.FileMinorPart, verinfo.FileBuildPart);

							_trace.LogMsg("Plugin Already Exists Installed verion: " +
								fileVersionOld +
								" new Version: " + fileVersionNew);

							if (fileVersionNew.CompareTo(fileVersionOld) > 0)
							{
								//
								// if the one we are updating from is a greater number than
								// the one already installed, then we copy
								//
								_trace.LogMsg("Copying Plugin File" + sFile + " to " + sFileNew);
								try
								{
									// A failed overwrite is logged, and the loop moves on to the
									// next file.
									File.Copy(sFile, sFileNew, true); 
								}
								catch (Exception exception)
								{
									_trace.LogException(
										"Exception Copying Plugin File" + sFile + " to " + sFileNew, exception);

								}
							}
						}
					}
				}
			}

            _trace.LogMsg("Checking for Plugins");
			// Both paths are set before CheckForPlugins is called; the plugin folder is the one
			// filled above.
			_inputHandler.ProgramDataPath = _programDataPath;
			_inputHandler.PluginDirectory = _programDataPath + "\\Plugins";
			_inputHandler.CheckForPlugins();
			_trace.LogMsg("Checking for Plugins Complete");

		}
	}
}
