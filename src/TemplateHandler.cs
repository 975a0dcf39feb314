using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;


namespace QuaroTro {
    /// <summary>
    /// This class handles the seperate template classes 
    /// </summary>
    public class TemplateHandler {

        public readonly List<TemplateFile> Templates;
        private readonly TracerST _trace;

        private List<string> _templatePaths;
        private bool _singleTemplateMode;

        private static readonly object SyncRoot = new object();

        /// <summary>
        /// Path to currently used cassette templates
        /// </summary>
        public static string CassetteTemplatePath {
            get {
                // The path ends in a backslash so callers can append a file or folder name
                // directly.
                return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\" +
            Application.CompanyName + @"\" + Application.ProductName + @"\" + Properties.Settings1.Default.CassetteTemplateDirectory + @"\";
            }
        }

        /// <summary>
        /// Path to currently used slide templates
        /// </summary>
        public static string SlideTemplatePath {
            get {
                return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\" +
            Application.CompanyName + @"\" + Application.ProductName + @"\" + Properties.Settings1.Default.SlideTemplateDirectory + @"\";
            }
        }

        /// <summary>
        /// Path to deleted slide templates
        /// </summary>
        public static string DeletedSlideTemplatePath
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\" +
                    Application.CompanyName + @"\" + Application.ProductName + @"\_deletedTemplates\";
            }
        }

        /// <summary>
        /// Path to deleted cassette templates
        /// </summary>
        public static string DeletedCassetteTemplatePath
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\" +
                    Application.CompanyName + @"\" + Application.ProductName + @"\_deletedTemplates\";
            }
        }

        /// <summary>
        /// Full path to currently single template
        /// </summary>
        public static string LaunchTemplateFilePath { get; set; }

        /// <summary>
        /// Every access returns a new handler with no paths. Its Templates list stays empty until
        /// AddTemplate is called.
        /// </summary>
        public static TemplateHandler GetInstance {
            get { return new TemplateHandler(new List<string>()); }
        }

        #region Cassette templates

        private static volatile TemplateHandler _cassetteInstance;

        public static TemplateHandler CassetteTemplates {
            get {
                // The instance is created lazily, once per process. All four collections share
                // SyncRoot for creation.
                if (_cassetteInstance == null) {
                    lock (SyncRoot) {
                        if (_cassetteInstance == null) {
                            var templatePath = new List<string>();
                            templatePath.Add(CassetteTemplatePath);
                            // Published only once filled, so no other thread sees an empty list.
                            var handler = new TemplateHandler(templatePath);
                            handler.RefreshTemplates();
                            _cassetteInstance = handler;
                        }
                    }
                }
                return _cassetteInstance;
            }
        }
        #endregion

        #region Slide templates

        private static volatile TemplateHandler _slideInstance;

        public static TemplateHandler SlideTemplates {
            get {
                if (_slideInstance == null) {
                    lock (SyncRoot) {
                        if (_slideInstance == null) {
                            var templatePath = new List<string>();
                            templatePath.Add(SlideTemplatePath);
                            // Published only once filled, so no other thread sees an empty list.
                            var handler = new TemplateHandler(templatePath);
                            handler.RefreshTemplates();
                            _slideInstance = handler;
                        }
                    }
                }
                return _slideInstance;
            }
        }
        #endregion

        #region All templates

        /// <summary>
        /// The slide path is added before the cassette path, so slide templates come first in the
        /// combined list.
        /// </summary>
        private static volatile TemplateHandler _allInstance;

        public static TemplateHandler AllTemplates {
            get {
                if (_allInstance == null) {
                    lock (SyncRoot) {
                        if (_allInstance == null) {
                            var templatePath = new List<string>();
                            templatePath.Add(SlideTemplatePath);
                            templatePath.Add(CassetteTemplatePath);
                            // Published only once filled, so no other thread sees an empty list.
                            var handler = new TemplateHandler(templatePath);
                            handler.RefreshTemplates();
                            _allInstance = handler;
                        }
                    }
                }
                return _allInstance;
            }
        }
        #endregion

        #region Single launch template

        private static volatile TemplateHandler _singleTemplateInstance;

        /// <summary>
        /// LaunchTemplateFilePath must be set before the first access. The instance is built once,
        /// so later changes to the path do not affect it.
        /// </summary>
        public static TemplateHandler LaunchTemplate {
            get {
                if (_singleTemplateInstance == null) {
                    lock (SyncRoot) {
                        if (_singleTemplateInstance == null)
                            _singleTemplateInstance = new TemplateHandler(LaunchTemplateFilePath);
                    }
                }
                return _singleTemplateInstance;
            }
        }

        #endregion

        /// <summary>
        /// Creates a handler for the templates in the given paths
        /// </summary>
        private TemplateHandler(List<string> templatePaths) {
            // The list passed in is kept by reference, not copied.
            _templatePaths = templatePaths;
            _trace = TracerST.Instance;

            Templates = new List<TemplateFile>();
            _singleTemplateMode = false;

            _trace.LogMsg("TemplateHandler: Starting");
        }

        /// <summary>
        /// Creates a handler for a single template file
        /// </summary>
        private TemplateHandler(string templateFilePath) {
            _templatePaths = new List<string>();
            _trace = TracerST.Instance;

            Templates = new List<TemplateFile>();
            _singleTemplateMode = true;

            var parser = new SVGParser(ParserType.Input);
            var templateNumber = parser.GetTemplateForFile(templateFilePath);
            // The field count is taken from the same parser right after it has read the file.
            var numberOfFields = parser.GetLastField(0);

            var info = new FileInfo(templateFilePath);
            var x = new TemplateFile { NumberInputFields = numberOfFields, TemplateNumber = templateNumber, TemplateName = info.Name, FullPath = info.FullName };
            this.AddTemplate(x);
        }

        /// <summary>
        /// Re-/parse every file in template path
        /// </summary>
        public void RefreshTemplates() {
            // In single template mode, refreshing does nothing. The one template read by the
            // constructor stays as it is.
            if (!_singleTemplateMode) {
                // The list is cleared first so that files removed from disk drop out and
                // re-scanning does not add duplicates.
                RemoveAllTemplates();
                foreach (var templatePath in _templatePaths) {
                    RefreshTemplates(templatePath);
                }
            }
        }

        /// <summary>
        /// Re-/parse every file in given template path
        /// </summary>
        /// <param name="templatePath">Path for template(s) </param>
        private void RefreshTemplates(string templatePath) {
            // A missing template folder makes GetDirectories throw. That is logged here, and the
            // collection keeps whatever was added before the failure.
            try {
                _trace.LogMsg("Refreshing templates");

                var parser = new SVGParser(ParserType.Input);
                var info = new DirectoryInfo(templatePath);
                foreach (var dir in info.GetDirectories()) {
                    // Only files one level below the template path are read; files directly in the
                    // path are not. Subfolders named "temp", in any letter case, are ignored.
                    if (dir.Name.ToLower() != "temp") {
                        foreach (var file in dir.GetFiles()) {
                            var ext = Path.GetExtension(file.Name);
                            // Any extension containing "svg" is accepted. Working copies whose
                            // names end in "_tmp.svg" are skipped so they never appear as layouts.
                            if (ext != null && ext.Contains("svg") && !file.Name.EndsWith("_tmp.svg")) {
                                // Each file gets its own try block, so one unreadable layout is
                                // logged and the scan carries on with the rest.
                                try {
                                    var templateNumber = parser.GetTemplateForFile(file.FullName);
                                    // Scanned templates get zero input fields. Only the single
                                    // launch template has its field count read.
                                    var x = new TemplateFile { NumberInputFields = 0, TemplateNumber = templateNumber, TemplateName = file.Name, FullPath = file.FullName };
                                    this.AddTemplate(x);
                                } catch (Exception ex) {
                                    this._trace.LogException("Adding Template: ", ex);
                                }
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                this._trace.LogException("Refreshing Templates: ", ex);
            }
        }

        /// <summary>
        /// Add a new template to the collection
        /// </summary>
        /// <param name="template"></param>
        public void AddTemplate(TemplateFile template) {
            Templates.Add(template);
        }

        /// <summary>
        /// Delete a template from collection
        /// </summary>
        /// <param name="templateFile">Full path of the template file</param>
        public bool DeleteTemplate(string templateFile) {
            TemplateFile foundTemplate = null;
            // The loop does not stop at the first match. Only the last entry with this path is
            // removed, and one call removes at most one entry.
            foreach (var template in Templates) {
                if (template.FullPath == templateFile) {
                    foundTemplate = template;
                }
            }
            if (foundTemplate != null) {
                Templates.Remove(foundTemplate);
            }
            return true;
        }

        /// <summary>
        /// Clear the complete (current) template collection
        /// </summary>
        public void RemoveAllTemplates() {
            Templates.Clear();
        }

        /// <summary>
        /// Returns true if given template is a cassette template
        /// </summary>
        public static bool IsCassetteTemplate(TemplateFile template) {
            // This is a case-sensitive substring test against the full folder path. Because the
            // path ends in a backslash, a sibling folder whose name merely starts the same way
            // does not match.
            if (template.FullPath.Contains(CassetteTemplatePath)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true if given template is a slide template
        /// </summary>
        public static bool IsSlideTemplate(TemplateFile template) {
            if (template.FullPath.Contains(SlideTemplatePath)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the template number for the given file
        /// </summary>
        /// <param name="templateFile">Full path and name of template file</param>
        /// <returns></returns>
        public int GetTemplateForFile(string templateFile) {
            var parser = new SVGParser(ParserType.Input);
            return parser.GetTemplateForFile(templateFile);
        }
    }
}
