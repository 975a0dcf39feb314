/*
 * Holds one print job's settings and status, and keeps an HTML-like summary of it in DisplayString
 * for bound views. Most setters that change what the summary shows call CreateDisplayString, then
 * raise PropertyChanged, so listeners get a DisplayString notification before the one for the
 * property itself. The JobSource and State setters first store a text form of their value in
 * private fields, which CreateDisplayString reads; until they run, the summary shows "???" for the
 * source and no state line. Setting ImagePreview loads the named picture file into Preview.
 * CloneSlideJob copies one job into another through these same setters, so the destination's
 * summary and preview are rebuilt rather than shared.
 */
using System;

using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.ComponentModel;


namespace QuaroTro
{
    /// <summary>
    /// Represents a PrintTrak print job
    /// </summary>
    [Serializable]
    [System.Reflection.Obfuscation(Exclude=true)]
    public class PrintJob : INotifyPropertyChanged
    {
        #region ===========(private members)===========

        private string _jobData;
        private int _template;
        private string _jobID;             
        private int _copies;            
        private int _copyToStartFrom;    
        private int _copiesToPrint;      
        private JobSource _jobSource;               
        private bool _needsUIIntervention;           
        private string _imagePreview;
        private PTPluginInterface.PTJobType _jobType;
        private string _pluginFrom;
        private string _svgFile;
        private string _displayString;
        private string _printerToUse;

        /// <summary>
        /// Text form of JobSource, written only by the JobSource setter and read by
        /// CreateDisplayString; it stays null until that setter runs, which the summary renders as
        /// "from ???".
        /// </summary>
        private string _jobSourceString;

        /// <summary>
        /// Text form of State, written only by the State setter; while it is null,
        /// CreateDisplayString adds no state line.
        /// </summary>
        private string _jobStateString;
        private string _statusString;     
        private JobState _state;            
        private string _errorString;
        private int _slideType;
        private DateTime _timeCompleted;
        private System.Drawing.Image _preview;
        private string _incrementingField;

        private bool _reversePrintOrder;
        private bool _cassetteJob;
        private int _cassetteFormIndex;

        private int _cassetteTypeChosen;
        private int _hopperToLoadFrom;

        private bool _incrementingJob;

        #endregion

        /// <summary>
        /// the linked files to this job
        /// </summary>
        public List<string> LinkedFiles
        {
            get;
            set;
        }

        /// <summary>
        /// Create a new print job and initialize all members
        /// </summary>
        public PrintJob()
        {
            _reversePrintOrder = false;
            // LinkedFiles gets a list here so CloneSlideJob can clear and refill the destination's
            // list without a null check.
            LinkedFiles = new List<string>();
            _needsUIIntervention = false;
            _cassetteJob = false;
        }

        #region ===========(public properties)===========

        /// <summary>
        /// The contents from the LIS file
        /// </summary>
        public string JobData
        {
            get { return _jobData; }
            set { 
                _jobData = value;
                // The summary is rebuilt before the JobData notification is raised; JobData itself
                // only appears in it while NeedsUIIntervention is true.
                this.DisplayString = this.CreateDisplayString();
                this.NotifyPropertyChanged("JobData"); 
            }
        }

        /// <summary>
        /// Raises a notification but does not rebuild DisplayString, since the summary never shows
        /// this field.
        /// </summary>
        public string IncrementingField
        {
            get { return _incrementingField; }
            set { _incrementingField = value; this.NotifyPropertyChanged("IncrementingField"); }
        }

        /// <summary>
        /// This property and the cassette, hopper and print order properties below raise no
        /// PropertyChanged and do not touch DisplayString, so changing them refreshes nothing that
        /// is bound.
        /// </summary>
        public string PrinterToUse
        {
            get { return _printerToUse; }
            set { _printerToUse = value; }
        }

        public bool IsCassettePrinterJob
        {
            get { return _cassetteJob; }
            set { _cassetteJob = value; }
        }

        public int CassetteFormIndex
        {
            get { return _cassetteFormIndex; }
            set { _cassetteFormIndex = value; }
        }


        public int CassetteTypeToLoad
        {
            get { return _cassetteTypeChosen; }
            set { _cassetteTypeChosen = value; }
        }

        public int HopperToLoadFrom
        {
            get { return _hopperToLoadFrom; }
            set { _hopperToLoadFrom = value; }
        }


        public bool ReversePrintOrder
        {
            get { return _reversePrintOrder; }
            set { _reversePrintOrder = value; }
        }

        public string ErrorString
        {
            get { return _errorString; }
            set { 
                _errorString = value;
                // Rebuilding here matters only for jobs in the CompletedError state, where the
                // summary shows this text in red.
                this.DisplayString = this.CreateDisplayString();
                this.NotifyPropertyChanged("ErrorString");
            }
        }

        /// <summary>
        /// The Template associated with this job
        /// </summary>
        public int Template
        {
            get { return _template; }
            set { 
                _template = value;
                this.NotifyPropertyChanged("Template");
            }
        }
        
        /// <summary>
        /// The number of copies to print
        /// </summary>
        public int Copies
        {
            get { return _copies; }
            set { 
                _copies = value;
                // Copies appears in the summary only for cancelled or successful jobs, but the
                // rebuild runs on every change.
                this.DisplayString = this.CreateDisplayString();
                this.NotifyPropertyChanged("Copies");
            }
        }

        public int SlideType
        {
            get { return _slideType; }
            set
            {
                _slideType = value;
                this.NotifyPropertyChanged("SlideType");
            }
        }

        public int CopyToStartFrom
        {
            get { return _copyToStartFrom; }
            set
            {
                _copyToStartFrom = value;
                this.NotifyPropertyChanged("CopyToStartFrom"); 
            }
        }

        /// <summary>
        /// CopiesToPrint does not rebuild DisplayString, so a change here shows up only after
        /// another rebuilding setter runs.
        /// </summary>
        public int CopiesToPrint
        {
            get { return _copiesToPrint; }
            set { 
                _copiesToPrint = value;
                this.NotifyPropertyChanged("CopiesToPrint");
            }
        }

        /// <summary>
        /// The Job ID for this print job
        /// </summary>
        public string JobID
        {
            get { return _jobID; }
            set { 
                _jobID = value;
                this.DisplayString = this.CreateDisplayString();
                this.NotifyPropertyChanged("JobID"); 
            }
        }

        /// <summary>
        /// Excluded from XML serialization; after deserialization the image comes back through the
        /// ImagePreview setter, which reloads it from the stored path.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Drawing.Image Preview
        {
            get { return _preview; }
            set
            {
                _preview = value;
                this.NotifyPropertyChanged("Preview"); 
            }
        }

        public string DisplayString
        {
            get { return _displayString; }
            set
            {
                _displayString = value;
                this.NotifyPropertyChanged("DisplayString"); //always update the UI
            }
        }

        /// <summary>
        /// where the job came from (plugin, barcode scanner or user)
        /// </summary>
        public JobSource JobSource
        {
            get { return _jobSource;}
            set { 
                _jobSource = value;
                // Any value other than Plugin or Scan, including the default, is shown as "User".
                if (_jobSource == JobSource.Plugin)
                {
                    this._jobSourceString = "LIS via Plugin";
                }
                else if (_jobSource == JobSource.Scan)
                {
                    this._jobSourceString = "Barcode Scanner";
                }
                else
                {
                    this._jobSourceString = "User";
                }

                // Must come after the text form is stored, because CreateDisplayString reads
                // _jobSourceString rather than _jobSource.
                this.DisplayString = this.CreateDisplayString();

                this.NotifyPropertyChanged("JobSource"); 
            }
        }

        /// <summary>
        /// whether or not this print job needs UI intervention
        /// </summary>
        public bool NeedsUIIntervention
        {
            get { return _needsUIIntervention; }
            set { 
                _needsUIIntervention = value;
                this.DisplayString = this.CreateDisplayString();
                this.NotifyPropertyChanged("NeedsUIIntervention");
            }
        }

        public string ImagePreview
        {
            get { return _imagePreview; }
            set
            {
                _imagePreview = value;

                // An empty or null path clears Preview instead of trying to open a file.
                if (!String.IsNullOrEmpty(value))
                {
                    try
                    {
                        // The picture is read through a stream and copied, so the file is not
                        // kept open and paths with backslashes work where GDI+ cannot map them.
                        using (var stream = System.IO.File.OpenRead(value))
                        using (var image = System.Drawing.Image.FromStream(stream))
                        {
                            this.Preview = new System.Drawing.Bitmap(image);
                        }
                    }
                    catch
                    {
                        this.Preview = null;
                    }
                }
                else
                {
                    this.Preview = null;
                }

                // The Preview setter has already raised its own notification, so listeners see
                // "Preview" before "ImagePreview".
                this.NotifyPropertyChanged("ImagePreview");
            }
        }

        public PTPluginInterface.PTJobType JobType
        {
            get { return this._jobType; }
            set
            {
                this._jobType = value;
                this.NotifyPropertyChanged("JobType");
            }
        }

        /// <summary>
        /// the lis plugin that provided this job
        /// </summary>
        public string PluginFrom
        {
            get { return _pluginFrom; }
            set { 
                _pluginFrom = value;
                this.DisplayString = this.CreateDisplayString();
                this.NotifyPropertyChanged("PluginFrom");
            }
        }

        public string SVGFile
        {
            get { return _svgFile; }
            set
            {
                _svgFile = value;
                this.NotifyPropertyChanged("SVGFile");
            }
        }

        public string StatusString
        {
            get { return _statusString; }
            set
            {
                _statusString = value;
                this.DisplayString = this.CreateDisplayString();
                this.NotifyPropertyChanged("StatusString");
            }
        }

        public JobState State
        {
            get { return _state; }
            set
            {
                _state = value;

                // Each named state maps to fixed text; only states not listed here reach the
                // settings check below.
                if (this._state == JobState.CompletedCancelled)
                {
                    this._jobStateString = "Job Cancelled";
                }
                else if (this._state == JobState.CompletedError)
                {
                    this._jobStateString = "Job Failed";
                }
                else if (this._state == JobState.CompletedSuccessfully)
                {
                    this._jobStateString = "Job Completed Successfully";
                }
                else if (this._state == JobState.Running)
                {
                    this._jobStateString = "Printing";
                }
                else if (this._state == JobState.Waiting)
                {
                    this._jobStateString = "Waiting";
                }
                else if (!QuaroTro.Properties.Settings1.Default.ClientOnlyMode)
                {
                        this._jobStateString = "Unknown";
                }
                else
                {
                    this._jobStateString = "Waiting";
                }

                // Runs after _jobStateString is updated, because the summary uses that text and
                // not _state directly.
                this.DisplayString = this.CreateDisplayString();
                this.NotifyPropertyChanged("State");
            }
        }

        public DateTime TimeCompleted
        {
            get { return _timeCompleted; }
            set
            {
                _timeCompleted = value;
                this.DisplayString = this.CreateDisplayString();
                this.NotifyPropertyChanged("TimeCompleted");
            }
        }

        #endregion

        public bool IncrementingJob
        {
            get { return _incrementingJob; }
            set { _incrementingJob = value; }
        }

        #region ============(INotifyPropertyChanged)============
        /// <summary>
        /// Event that gets raised when a property changes
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        
        #region ============(NotifyPropertyChanged)============
        /// <summary>
        /// Raises the PropertyChanged event for the given property
        /// </summary>
        /// <param name="name">name of the changed property</param>
        private void NotifyPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion


        /// <summary>
        /// Builds markup with b, br and font tags: an optional header with the job ID and source,
        /// then either the raw job data (when UI intervention is needed) or the state text followed
        /// by copies and completion time, the error text, or the status string. For example, JobID
        /// "A1" from Scan, no intervention, CompletedSuccessfully with Copies 3 and CopiesToPrint 0
        /// gives "&lt;b&gt;A1 from Barcode Scanner&lt;/b&gt;&lt;br/&gt;Job Completed
        /// Successfully&lt;br/&gt;3 Copies&lt;br/&gt;" then the completion time.
        /// </summary>
        private string CreateDisplayString()
        {
            string ds = "";
            
            try
            {
                // With no JobID the header is left out entirely, so the summary starts directly
                // with job data or state text.
                if (!String.IsNullOrEmpty(JobID))
                {
                    ds += "<b>" + JobID;

                    // Without intervention the source stays on the bold ID line; with it, the bold
                    // tag closes right after the ID and the source moves to its own line.
                    if (!this._needsUIIntervention)
                    {
                        if (!String.IsNullOrEmpty(this._jobSourceString))
                        {
                            ds += " from " + this._jobSourceString + "</b><br/>";
                        }
                        else
                        {
                            ds += " from ???</b><br/>";
                        }
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(this._jobSourceString))
                        {
                            ds += "</b><br/> from " + this._jobSourceString + "<br/>";
                        }
                        else
                        {
                            ds += "</b><br/> from ???<br/>";
                        }
                    }
                }

                // A job awaiting UI intervention shows its raw JobData in place of state, copies
                // and times.
                if (this._needsUIIntervention)
                {
                    ds += _jobData + "<br/>";
                }
                else
                {
                    if (!String.IsNullOrEmpty(this._jobStateString))
                    {
                        ds += this._jobStateString + "<br/>";
                    }

                    if (this.State == JobState.CompletedCancelled || this.State == JobState.CompletedSuccessfully)
                    {
                        // CopiesToPrint of 0 is read as printing all copies. With Copies 5,
                        // CopiesToPrint 2 and CopyToStartFrom 3, the else branch gives "2 of 5
                        // Copies (Starting at 3)<br/>".
                        if (this._copies == this.CopiesToPrint || this.CopiesToPrint == 0)
                        {
                            ds += this.Copies.ToString() + " Copies<br/>";   
                        }
                        else
                        {
                            ds += this.CopiesToPrint.ToString() + " of " +
                                this.Copies.ToString() + " Copies (Starting at " +
                                this.CopyToStartFrom.ToString() + ")<br/>";
                        }

                        // TimeCompleted is formatted with DateTime.ToString, so it follows the
                        // current culture and shows DateTime.MinValue if it was never set.
                        ds += this.TimeCompleted.ToString();
                    }
                    else if (this.State == JobState.CompletedError)
                    {
                        ds += "<font Color = \"Red\">" + this._errorString + "</font><br/>";
                        ds += this.TimeCompleted.ToString();
                    }
                    else
                    {
                        // Waiting, running and unlisted states end with StatusString, which may be
                        // null and then adds nothing.
                        ds += this.StatusString;
                    }
                }
            }
            catch
            {
                // Any exception while building yields an empty summary instead of propagating into
                // a property setter.
                ds = "";
            }
        
            return ds;
        }

        /// <summary>
        /// Clone a print job
        /// </summary>
        /// <param name="source">The original PrintJopb</param>
        /// <param name="dest">The clone PrintJob</param>
        public static void CloneSlideJob(PrintJob source, PrintJob dest)
        {
            // Every value goes through the destination's public setters, so dest raises a
            // notification for each property and rebuilds its summary several times along the way.
            dest.JobData = source.JobData;
            dest.Template = source.Template;
            dest.JobID = source.JobID;
            dest.Copies = source.Copies;

            dest.CopiesToPrint = source.CopiesToPrint;
            dest.CopyToStartFrom = source.CopyToStartFrom;
            dest.JobSource = source.JobSource;
            dest.NeedsUIIntervention = source.NeedsUIIntervention;
            // The preview is reloaded from the path rather than taken from source.Preview, so dest
            // gets its own Bitmap, or null if the file can no longer be read.
            dest.ImagePreview = source.ImagePreview;
            dest.JobType = source.JobType;
            dest.PluginFrom = source.PluginFrom;
            dest.SVGFile = source.SVGFile;
            // This copied summary does not last: the ErrorString, StatusString, State and
            // TimeCompleted setters below each rebuild it from dest's own fields.
            dest.DisplayString = source.DisplayString;
            dest.ErrorString = source.ErrorString;
            dest.SlideType = source.SlideType;
            dest.IncrementingField = source.IncrementingField;
            dest.PrinterToUse = source.PrinterToUse;
            dest.ReversePrintOrder = source.ReversePrintOrder;
            dest.IsCassettePrinterJob = source.IsCassettePrinterJob;
            dest.CassetteFormIndex = source.CassetteFormIndex;
            dest.CassetteTypeToLoad = source.CassetteTypeToLoad;
            dest.HopperToLoadFrom = source.HopperToLoadFrom;
            dest.IncrementingJob = source.IncrementingJob;
            dest.StatusString = source.StatusString;
            // State is copied near the end so that dest's state text is set before the last
            // rebuild by TimeCompleted.
            dest.State = source.State;
            dest.TimeCompleted = source.TimeCompleted;

            // Entries are copied into dest's existing list, so the two jobs never share one list
            // object.
            dest.LinkedFiles.Clear();
            foreach (string s in source.LinkedFiles)
            {
                dest.LinkedFiles.Add(s);
            }
        }

        public override string ToString()
        {
            string s;

            // The plugin segment is added only when PluginFrom is non-empty; the rest of the text
            // is the same in both branches.
            if (!String.IsNullOrEmpty(PluginFrom))
            {
                s = this.JobID + ": " +
                    this.SVGFile + "  Template: " + this.Template.ToString() +
                    "  Copies: " + this.Copies.ToString() +
                    "  JobSource: " + this.JobSource.ToString() +
                    "  Plugin: " + this.PluginFrom +
                    "  Printer: " + this.PrinterToUse;
            }
            else
            {
                s = this.JobID + ": " +
                        this.SVGFile + "  Template: " + this.Template.ToString() +
                        "  Copies: " + this.Copies.ToString() +
                        "  JobSource: " + this.JobSource.ToString() +
                        "  Printer: " + this.PrinterToUse;
            }

            return s;
        }
    }
}
