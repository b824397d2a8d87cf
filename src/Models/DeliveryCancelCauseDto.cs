/*
 * Describes a delivery cancellation cause: its id and name, two flags that start false, and the
 * view state to navigate to.
 */
using Plugin.App.Enums;
using System;

namespace Plugin.App.Models
{
    public class DeliveryCancelCauseDto
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public bool IsVisible { get; set; } = false;
        public bool IsVirtual { get; set; } = false;
        public OrderViewState NavigateTo { get; set; }
    }
}
