/*
 * Plugin settings loaded and saved through BaseConfigurationService. A new instance holds 10 for
 * MinutesToChangeStatus, 15 for both transfer steps, and false for sound and debug. The four
 * source strings start null.
 */
namespace Plugin.App.Models
{
    public class PluginConfiguration
    {
        public int MinutesToChangeStatus { get; set; } = 10;
        public int StepTimeTransferDelivery { get; set; } = 15;
        public int StepTimeTransferPreorder { get; set; } = 15;
        public string YandexEatSource { get; set; }
        public string DeliveryClubSource { get; set; }
        public string OwnDeliverySource { get; set; }
        public string OtherSource { get; set; }
        public bool IsEnableSoundNotification { get; set; } = false;
        public bool IsDebug { get; set; } = false;
    }
}
