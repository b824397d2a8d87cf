// Stand-in for the bus client library (MessageBusClient, not published): the exchange kinds.
namespace MessageBusClient.Enums
{
    public enum ExchangeType
    {
        Topic
    }
}
