/*
 * Carries an order id with a nullable delivery status, so the status may be absent.
 */
using System;
using Plugin.App.Enums;

namespace Plugin.App.Models
{
    public class EntityOrderStatus
    {
        public Guid OrderId { get; set; }
        public DeliveryOrderStatus? Status { get; set; }
    }
}
