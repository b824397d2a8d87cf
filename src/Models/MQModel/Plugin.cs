/*
 * Plugin identity sent inside the Terminal message: id, name and a version string.
 */
using System;

namespace Plugin.App.Models.MQModel
{
    public class Plugin
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
    }
}
