/*
 * Static Rx subjects serve as an in-process event bus. The helper methods wrap their arguments
 * into event objects and push them with OnNext to whoever is subscribed at that moment. Nothing is
 * queued for later subscribers, except on the BehaviorSubject.
 */
using Plugin.App.Enums;
using Plugin.App.Models;
using System;
using System.Reactive.Subjects;
using ReactiveUI;
using Resto.Front.Api.Data.Orders;

namespace Plugin.App.Helpers
{
    public static class RxPluginEventHelper
    {
        public static readonly ISubject<EntityPluginViewEvent<IDeliveryOrder>> ChangeOrderView = new Subject<EntityPluginViewEvent<IDeliveryOrder>>();
        public static readonly ISubject<EntityOrderListEvent> ChangeOrderStatusEvent = new Subject<EntityOrderListEvent>();
        /// <summary>
        /// Starts with false and replays its latest value to each new subscriber. The plain Subject
        /// fields deliver only to subscribers present when OnNext runs.
        /// </summary>
        public static readonly ISubject<bool> ViewIsOrderChanged = new BehaviorSubject<bool>(false);
        public static readonly ISubject<DeliveryOrderStatus> StatusToWidgetButton = new Subject<DeliveryOrderStatus>();

        public static void StatusButton(DeliveryOrderStatus deliveryOrderStatus)
        {
            StatusToWidgetButton.OnNext(deliveryOrderStatus);
        }

        /// <summary>
        /// When status is omitted it defaults to New, but an explicit null is passed through
        /// unchanged into EntityOrderStatus.
        /// </summary>
        public static void ChangeOrderStatus(this Guid orderId, OrderListEventType eventType, DeliveryOrderStatus? status = DeliveryOrderStatus.New)
        {
            ChangeOrderStatusEvent.OnNext(new EntityOrderListEvent
            {
                OrderStatusInfo = new EntityOrderStatus
                {
                    OrderId = orderId,
                    Status = status
                },
                EventType = eventType
            });
        }

        /// <summary>
        /// The optional arguments default to no cancel cause, a height of 0 and no comment.
        /// </summary>
        public static void NavigateOrderView(this IDeliveryOrder order,
            OrderViewState state,
            DeliveryCancelCauseDto cancelCause = null,
            double height = 0,
            string comment = null)
        {
            ChangeOrderView.OnNext(new EntityPluginViewEvent<IDeliveryOrder>(order, state, cancelCause, height, comment));
        }
    }
}
