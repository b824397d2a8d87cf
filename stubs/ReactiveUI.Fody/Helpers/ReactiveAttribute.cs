// Stand-in for ReactiveUI.Fody's [Reactive] marker (not served); PropertyChanged.Fody weaves the notifications.
using System;

namespace ReactiveUI.Fody.Helpers
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ReactiveAttribute : Attribute
    {
    }
}
