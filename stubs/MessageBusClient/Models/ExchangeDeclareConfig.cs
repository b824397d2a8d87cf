// Stand-in for the bus client library (MessageBusClient, not published): how an exchange is declared.
using MessageBusClient.Enums;

namespace MessageBusClient.Models
{
    public class ExchangeDeclareConfig
    {
        public string Name { get; }
        public ExchangeType Type { get; }
        public bool Durable { get; }
        public bool AutoDelete { get; }

        public ExchangeDeclareConfig(string name, ExchangeType type, bool durable, bool autoDelete)
        {
            Name = name;
            Type = type;
            Durable = durable;
            AutoDelete = autoDelete;
        }
    }
}
