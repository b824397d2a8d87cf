/*
 * Holds one shared Subject<bool> for publishing the widget's open state; it keeps no last value
 * for late subscribers.
 */
using ReactiveUI;
using System.Reactive.Subjects;

namespace Plugin.App.Helpers
{
    public static class RxWindowHelper
    {
        public static readonly ISubject<bool> WidgetOpenStatus = new Subject<bool>();
    }
}
