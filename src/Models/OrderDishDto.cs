/*
 * One dish line of an order, ready for binding. Fody weaves each [Reactive] auto-property into a
 * ReactiveUI property that raises a change notification when set. ResultSum is stored on its own
 * and is not derived here from Count and Price, so whoever fills the object must set it.
 */
using System;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace Plugin.App.Models
{
    public class OrderDishDto: ReactiveObject
    {
        [Reactive] public Guid PositionId { get; set; }
        [Reactive] public Guid ProductId { get; set; }
        [Reactive] public bool IsCheckedDish { get; set; }
        [Reactive] public string NameDish { get; set; }
        [Reactive] public string Modifications { get; set; }
        [Reactive] public decimal Count { get; set; }
        [Reactive] public string MeasuringUnitName { get; set; }
        [Reactive] public decimal Price { get; set; }
        [Reactive] public decimal ResultSum { get; set; }
    }
}
