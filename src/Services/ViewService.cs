using System.Windows;
using Plugin.App.Interfaces;
using Plugin.App.Wpf.View.Widget;

namespace Plugin.App.Services
{
    public class ViewService : IViewService
    {
        /// <summary>
        /// Bus handlers run off the UI thread, so the window is opened through the dispatcher.
        /// </summary>
        public void ShowWidget()
        {
            Application.Current?.Dispatcher.Invoke(() => new WidgetView().Show());
        }
    }
}
