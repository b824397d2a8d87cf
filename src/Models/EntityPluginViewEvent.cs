/*
 * Immutable value carrying one navigation request: the entity, the target view state, an optional
 * cancel cause, a height and a comment. Every property is get-only and set once in the
 * constructor. T must be a reference type. A default instance has null Entity, CancelCause and
 * Comment, and zero height.
 */
using Plugin.App.Enums;

namespace Plugin.App.Models
{
    public struct EntityPluginViewEvent<T>
        where T : class
    {
        public T Entity { get; }
        public OrderViewState State { get; }
        public DeliveryCancelCauseDto CancelCause { get; }
        public double Height { get; }
        public string Comment { get; }

        public EntityPluginViewEvent(T entity, OrderViewState state, DeliveryCancelCauseDto cancelCause, double height, string comment)
        {
            Entity = entity;
            State = state;
            CancelCause = cancelCause;
            Height = height;
            Comment = comment;
        }
    }
}
