/*
 * Ties an order id to the order object, its view state and a view model held as an untyped object.
 */
using Resto.Front.Api.Data.Orders;
using Plugin.App.Enums;
using System;

namespace Plugin.App.Models
{
    public class OrderDto
    {
        public Guid OrderId { get; set; }
        public IDeliveryOrder Order { get; set; }
        public OrderViewState State { get; set; }
        public object OrderVM { get; set; }
    }
}
