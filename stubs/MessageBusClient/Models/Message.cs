// Stand-in for the bus client library (MessageBusClient, not published): a received message.
namespace MessageBusClient.Models
{
    public class Message<T> : IMessage<T>
    {
        public T Body { get; }

        public Message(T body)
        {
            Body = body;
        }
    }
}
