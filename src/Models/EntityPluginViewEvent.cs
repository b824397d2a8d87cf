using Plugin.App.Enums;

namespace Plugin.App.Models
{
    /// <summary>
    /// Payload for ChangeOrderView; Comment and CancelCause may be null, and Height defaults to
    /// zero.
    /// </summary>
    public struct EntityPluginViewEvent<T>
        where T : class
    {
        public T Entity { get; }
        public OrderViewState State { get; }
        public DeliveryCancelCauseDto CancelCause { get; }
        public double Height { get; }
        public string Comment { get; }
    }
}
