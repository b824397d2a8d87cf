// Stand-in for the bus client library (MessageBusClient, not published): a received message.
namespace MessageBusClient.Models
{
    public interface IMessage<out T>
    {
        T Body { get; }
    }
}
