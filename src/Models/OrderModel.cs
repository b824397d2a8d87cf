/*
 * Reactive view state for one order. Fody weaves each [Reactive] auto-property into a ReactiveUI
 * property that notifies on set, so bound views update when a value changes. Replacing DishList
 * raises a property change. Adding or removing dishes is reported instead by the
 * ObservableCollection's own collection events.
 */
using System;
using System.Collections.ObjectModel;
using Plugin.App.Enums;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Resto.Front.Api.Data.Organization;

namespace Plugin.App.Models
{
    public class OrderModel : ReactiveObject
    {
        [Reactive] public DeliveryOrderStatus Status { get; set; }
        [Reactive] public decimal OrderSum { get; set; }
        [Reactive] public bool IsPaymentOrder { get; set; }
        [Reactive] public OrderServiceTypes DeliveryType { get; set; }
        [Reactive] public Uri DeliverySource { get; set; }
        [Reactive] public bool IsOwnDelivery { get; set; }
        [Reactive] public DateTime CreateTimeOrder { get; set; }
        [Reactive] public string DeliveryZone { get; set; }
        [Reactive] public string Comment { get; set; }
        [Reactive] public int OrderNumber { get; set; }
        [Reactive] public TimeSpan Duration { get; set; }
        [Reactive] public int StepTimeTransfer { get; set; }
        [Reactive] public Guid OrderId { get; set; }
        [Reactive] public ObservableCollection<OrderDishDto> DishList { get; set; }
        [Reactive] public TimeSpan TimeTransfer { get; set; }
        [Reactive] public DateTime ExpectedDeliverTime { get; set; }

        public OrderModel()
        {
            // With an empty collection from the start, callers and bindings can add dishes without
            // a null check.
            DishList = new ObservableCollection<OrderDishDto>();
        }
    }
}
