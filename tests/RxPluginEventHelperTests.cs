/*
 * Checks that the helper's static event streams carry exactly what its calls put in. Each test
 * subscribes a list, makes the calls inside the subscription's using block, then asserts on what
 * arrived. Ending the subscription before the asserts keeps emissions from other tests, which
 * share the same static streams, out of the list.
 */
using System;
using System.Collections.Generic;
using Plugin.App.Enums;
using Plugin.App.Helpers;
using Plugin.App.Models;
using Resto.Front.Api.Data.Orders;
using Xunit;

namespace Plugin.App.Tests
{
    public class RxPluginEventHelperTests
    {
        /// <summary>
        /// An empty implementation is enough: the test only checks that the same instance comes
        /// back as Entity.
        /// </summary>
        private class DeliveryOrder : IDeliveryOrder
        {
        }

        [Fact]
        public void ChangeOrderStatusSendsNewByDefaultAndNoStatusForNull()
        {
            var events = new List<EntityOrderListEvent>();
            var orderId = Guid.NewGuid();
            using (RxPluginEventHelper.ChangeOrderStatusEvent.Subscribe(events.Add))
            {
                // One argument leaves the status at its default, which the asserts expect to be
                // DeliveryOrderStatus.New, while the explicit null on the next call must give no
                // status at all.
                orderId.ChangeOrderStatus((OrderListEventType)1);
                orderId.ChangeOrderStatus((OrderListEventType)2, null);
            }

            Assert.Equal(2, events.Count);
            Assert.Equal((OrderListEventType)1, events[0].EventType);
            Assert.Equal(orderId, events[0].OrderStatusInfo.OrderId);
            Assert.Equal(DeliveryOrderStatus.New, events[0].OrderStatusInfo.Status);
            Assert.Equal((OrderListEventType)2, events[1].EventType);
            Assert.Null(events[1].OrderStatusInfo.Status);
        }

        [Fact]
        public void StatusButtonSendsTheStatus()
        {
            var statuses = new List<DeliveryOrderStatus>();
            using (RxPluginEventHelper.StatusToWidgetButton.Subscribe(statuses.Add))
                RxPluginEventHelper.StatusButton(DeliveryOrderStatus.New);

            // Assert.Single also fails if the button sent the status more than once.
            Assert.Equal(DeliveryOrderStatus.New, Assert.Single(statuses));
        }

        [Fact]
        public void NavigateOrderViewCarriesEveryValue()
        {
            var views = new List<EntityPluginViewEvent<IDeliveryOrder>>();
            var order = new DeliveryOrder();
            var cancelCause = new DeliveryCancelCauseDto();
            using (RxPluginEventHelper.ChangeOrderView.Subscribe(views.Add))
                order.NavigateOrderView((OrderViewState)3, cancelCause, 120.5, "comment");

            var view = Assert.Single(views);
            Assert.Same(order, view.Entity);
            Assert.Equal((OrderViewState)3, view.State);
            Assert.Same(cancelCause, view.CancelCause);
            Assert.Equal(120.5, view.Height);
            Assert.Equal("comment", view.Comment);
        }
    }
}
