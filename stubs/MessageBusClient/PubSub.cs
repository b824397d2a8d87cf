// Stand-in for the bus client library (MessageBusClient, not published): real messaging through
// RabbitMQ.Client, with JSON bodies.
using System;
using System.Reactive.Disposables;
using System.Text;
using MessageBusClient.Models;
using Newtonsoft.Json;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;

namespace MessageBusClient
{
    public class PubSub : IPubSub, IDisposable
    {
        private readonly IConnection _connection;
        private readonly IModel _channel;

        public PubSub(string uri)
        {
            _connection = new ConnectionFactory { Uri = new Uri(uri) }.CreateConnection();
            _channel = _connection.CreateModel();
        }

        public IDisposable Subscribe<T>(Action<SubscribeConfig> configure, Action<IMessage<T>> handler)
        {
            var config = new SubscribeConfig();
            configure(config);
            Declare(config.Exchange);
            _channel.QueueDeclare(config.Queue, false, false, config.AutoDelete, null);
            _channel.QueueBind(config.Queue, config.Exchange.Name, config.RouteKey ?? config.Queue);
            var consumer = new EventingBasicConsumer(_channel);
            consumer.Received += (sender, args) =>
                handler(new Message<T>(JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(args.Body.ToArray()))));
            var consumerTag = _channel.BasicConsume(config.Queue, true, consumer);
            return Disposable.Create(() => _channel.BasicCancel(consumerTag));
        }

        public void Publish<T>(Action<PublishConfig> configure, T message)
        {
            var config = new PublishConfig();
            configure(config);
            Declare(config.Exchange);
            _channel.BasicPublish(config.Exchange.Name, config.RouteKey, null,
                Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(message)));
        }

        private void Declare(ExchangeDeclareConfig exchange)
        {
            _channel.ExchangeDeclare(exchange.Name, exchange.Type.ToString().ToLowerInvariant(), exchange.Durable, exchange.AutoDelete);
        }

        public void Dispose()
        {
            _channel.Dispose();
            _connection.Dispose();
        }
    }
}
