/*
 * Registration message published by WidgetService, whose Start sets IsStarted true and Stop sets
 * it false. Organization must be non-null before Start reads its Id.
 */
using System;

namespace Plugin.App.Models.MQModel
{
    public class Terminal
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool? IsStarted { get; set; }
        
        public Organization Organization { get; set; }
        public Plugin Plugin { get; set; }
    }
}
