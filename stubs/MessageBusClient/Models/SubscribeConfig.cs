// Stand-in for the bus client library (MessageBusClient, not published): where a subscription listens.
namespace MessageBusClient.Models
{
    public class SubscribeConfig
    {
        public ExchangeDeclareConfig Exchange { get; set; }
        public string Queue { get; set; }
        // The key the queue is bound with; where it is unset, the queue's name.
        public string RouteKey { get; set; }
        public bool AutoDelete { get; set; }
    }
}
