/*
 * Pairs an order-list event type with the order id and status it concerns, as ChangeOrderStatus
 * builds it.
 */
using Plugin.App.Enums;

namespace Plugin.App.Models
{
    public class EntityOrderListEvent
    {
        public OrderListEventType EventType { get; set; }
        public EntityOrderStatus OrderStatusInfo { get; set; }
    }
}
