/*
 * Message body with one flag, which WidgetService.ConfigurationHandler copies into the saved
 * plugin configuration.
 */
namespace Plugin.App.Models.MQModel
{
    public class Configuration
    {
        public bool IsEnableSoundNotification { get; set; }
    }
}
