/*
 * Holds one string setting, IikoWebServer, with no default value.
 */
namespace Plugin.App.Models
{
    public class PluginExtensionConfig
    {
        public string IikoWebServer { get; set; }
    }
}
