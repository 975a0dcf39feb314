namespace QuaroTro
{
    /// <summary>
    /// How a plug-in's job is doing, as the queue reports it to the plug-in.
    /// </summary>
    public class PTPluginJobStatus : PTPluginInterface.IPTPluginJobStatus
    {
        public string JobName { get; set; }
        public string PluginFrom { get; set; }
        public string StatusString { get; set; }
        public string JobState { get; set; }
    }
}
