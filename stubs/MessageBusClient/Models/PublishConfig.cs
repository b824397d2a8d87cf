// Stand-in for the bus client library (MessageBusClient, not published): where a message is published.
namespace MessageBusClient.Models
{
    public class PublishConfig
    {
        public ExchangeDeclareConfig Exchange { get; set; }
        public string RouteKey { get; set; }
    }
}
