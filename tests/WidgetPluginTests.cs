using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using MessageBusClient;
using MessageBusClient.Enums;
using MessageBusClient.Models;
using Newtonsoft.Json.Linq;
using Plugin.App.Models;
using Plugin.App.Models.MQModel;
using Resto.Front.Api;
using Xunit;

namespace Plugin.App.Tests
{
    /// <summary>
    /// Runs against the broker that .ci/run starts, at MESSAGE_BUS_URI or the local default.
    /// </summary>
    public class WidgetPluginTests : IDisposable
    {
        private readonly ExchangeDeclareConfig _exchange = new ExchangeDeclareConfig("Terminals", ExchangeType.Topic, true, false);
        private readonly PubSub _bus = new PubSub(Environment.GetEnvironmentVariable("MESSAGE_BUS_URI") ?? "amqp://localhost");
        private readonly OperationService _host = new OperationService { TerminalId = Guid.NewGuid(), OrganizationId = Guid.NewGuid() };

        public void Dispose()
        {
            _bus.Dispose();
        }

        [Fact]
        public void RegistersOnStartAndOnceOnStop()
        {
            var registrations = new BlockingCollection<Terminal>();
            _bus.Subscribe<Terminal>(s =>
            {
                s.Exchange = _exchange;
                s.Queue = "registrations";
                s.AutoDelete = true;
            }, m =>
            {
                if (m.Body.Id == _host.TerminalId)
                    registrations.Add(m.Body);
            });

            Terminal started = null;
            StartAndDispose(() => registrations.TryTake(out started, 10000));

            Assert.True(started.IsStarted);
            Assert.Equal(_host.OrganizationId, started.Organization.Id);
            Assert.True(registrations.TryTake(out var stopped, 10000));
            Assert.False(stopped.IsStarted);
            Assert.False(registrations.TryTake(out _, 1000));
        }

        [Fact]
        public void ConfigurationChangesOnlyTheSoundFlag()
        {
            var path = Path.Combine(Path.GetDirectoryName(typeof(WidgetPlugin).Assembly.Location), "PluginConfiguration.json");
            File.WriteAllText(path, "{\"MinutesToChangeStatus\": 3}");
            StartAndDispose(() =>
            {
                _bus.Publish(p =>
                {
                    p.Exchange = _exchange;
                    p.RouteKey = "configuration";
                }, new Configuration { IsEnableSoundNotification = true });
                for (var i = 0; i < 100 && !File.ReadAllText(path).Contains("IsEnableSoundNotification"); i++)
                    Thread.Sleep(100);
            });

            var stored = JObject.Parse(File.ReadAllText(path));
            Assert.True((bool)stored["IsEnableSoundNotification"]);
            Assert.Equal(3, (int)stored["MinutesToChangeStatus"]);
            Assert.Equal(new PluginConfiguration().StepTimeTransferDelivery, (int)stored["StepTimeTransferDelivery"]);
        }

        private void StartAndDispose(Action whileRunning)
        {
            using (new WidgetPlugin(_host))
                whileRunning();
        }
    }
}
