/*
 * A titled window that reports itself open on Loaded and closed on Closed through
 * RxWindowHelper.WidgetOpenStatus.
 */
using System.Windows;
using Plugin.App.Helpers;

namespace Plugin.App.Wpf.View.Widget
{
    public class WidgetView : Window
    {
        public WidgetView()
        {
            Title = "Widget";
            Loaded += (sender, args) => RxWindowHelper.WidgetOpenStatus.OnNext(true);
            Closed += (sender, args) => RxWindowHelper.WidgetOpenStatus.OnNext(false);
        }
    }
}
