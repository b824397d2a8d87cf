/*
 * Notification message in which terminal, organization, send time, receive time and level are each
 * nullable and may be absent. Both times keep their UTC offsets.
 */
using System;
using Plugin.App.Enums;

namespace Plugin.App.Models.Notification
{
    public class NotificationMessage
    {
        public Guid? TerminalId {get; set; }
        public Guid? OrganizationId { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public DateTimeOffset? SendAt {get; set; }
        public DateTimeOffset? ReceiveAt {get; set; }
        public NotificationLevel? Level { get; set; }
    }
}
