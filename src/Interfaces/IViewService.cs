/*
 * Opens the widget window; ViewService does it through the WPF dispatcher.
 */
namespace Plugin.App.Interfaces
{
    public interface IViewService
    {
        void ShowWidget();
    }
}
