/*
 * Notification record whose Level is required, while Create holds its creation moment as text
 * rather than a date type.
 */
using System;
using Plugin.App.Enums;

namespace Plugin.App.Models.Notification
{
    public class NotificationDto
    {
        public Guid Id { get; set; }
        public string Create { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public NotificationLevel Level { get; set; }
    }
}
