// Stand-in for the bus client library (MessageBusClient, not published): publish and subscribe.
using System;
using MessageBusClient.Models;

namespace MessageBusClient
{
    public interface IPubSub
    {
        IDisposable Subscribe<T>(Action<SubscribeConfig> configure, Action<IMessage<T>> handler);
        void Publish<T>(Action<PublishConfig> configure, T message);
    }
}
