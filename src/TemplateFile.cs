namespace QuaroTro
{
    /// <summary>
    /// One label template found in a template folder.
    /// </summary>
    public class TemplateFile
    {
        public int TemplateNumber { get; set; }
        public string TemplateName { get; set; }
        public string FullPath { get; set; }
        public int NumberInputFields { get; set; }
    }
}
