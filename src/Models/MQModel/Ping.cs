/*
 * Message shape pairing terminal and plugin ids with a send timestamp that keeps its UTC offset.
 */
using System;

namespace Plugin.App.Models.MQModel
{
    public class Ping
    {
        public Guid TerminalId { get; set; }
        public Guid PluginId { get; set; }
        public DateTimeOffset TimeMsg { get; set; }
    }
}
