/*
 * Activation message for a terminal's plugin; WidgetService treats a null IsActivated as false.
 */
using System;

namespace Plugin.App.Models.MQModel
{
    public class Status
    {
        public Guid TerminalId { get; set; }
        public Guid PluginId { get; set; }
        public bool? IsActivated { get; set; }
    }
}
