/*
 * These integration tests run against a live broker on the shared "Terminals" topic exchange. Each
 * test starts a plug-in or bare widget services, drives them through the bus, then waits with
 * timeouts or polling for the effect. xUnit makes a new instance per test, so each test gets a
 * fresh connection and new terminal and organization ids. The terminal filter then separates a
 * test's messages from other runs. Dispose closes that connection.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using LazyCache;
using MessageBusClient;
using MessageBusClient.Enums;
using MessageBusClient.Models;
using Newtonsoft.Json.Linq;
using Plugin.App.Models;
using Plugin.App.Models.MQModel;
using Plugin.App.Services;
using Plugin.Sdk.Services;
using Resto.Front.Api;
using Xunit;

namespace Plugin.App.Tests
{
    /// <summary>
    /// Runs against the broker that .ci/run starts, at MESSAGE_BUS_URI or the local default.
    /// </summary>
    public class WidgetPluginTests : IDisposable
    {
        /// <summary>
        /// Declared with the same settings everywhere, because the broker rejects redeclaring an
        /// existing exchange with a different type, durable or auto-delete flag.
        /// </summary>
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
            // With no RouteKey the queue binds under its own name, so only messages published with
            // key "registrations" arrive; AutoDelete drops the queue once its consumer is gone.
            _bus.Subscribe<Terminal>(s =>
            {
                s.Exchange = _exchange;
                s.Queue = "registrations";
                s.AutoDelete = true;
            }, m =>
            {
                // Registrations from other terminals on the same exchange, such as other tests'
                // hosts, are ignored.
                if (m.Body.Id == _host.TerminalId)
                    registrations.Add(m.Body);
            });

            Terminal started = null;
            // Waits up to 10 seconds for the start registration while the plug-in runs; the stop
            // registration is expected only once disposal begins.
            StartAndDispose(() => registrations.TryTake(out started, 10000));

            Assert.True(started.IsStarted);
            Assert.Equal(_host.OrganizationId, started.Organization.Id);
            Assert.True(registrations.TryTake(out var stopped, 10000));
            Assert.False(stopped.IsStarted);
            // A third message within one second would mean the stop was registered twice.
            Assert.False(registrations.TryTake(out _, 1000));
        }

        [Fact]
        public void ConfigurationChangesOnlyTheSoundFlag()
        {
            var path = Path.Combine(Path.GetDirectoryName(typeof(WidgetPlugin).Assembly.Location), "PluginConfiguration.json");
            // Only MinutesToChangeStatus is preset, so the asserts can show the saved file keeps
            // 3, gains the sound flag and takes the remaining values from PluginConfiguration
            // defaults.
            File.WriteAllText(path, "{\"MinutesToChangeStatus\": 3}");
            StartAndDispose(() =>
            {
                PublishSoundOn();
                // Polls at most 100 times, 100 ms apart (about 10 seconds), until the service
                // rewrites the file with the flag.
                for (var i = 0; i < 100 && !File.ReadAllText(path).Contains("IsEnableSoundNotification"); i++)
                    Thread.Sleep(100);
            });

            var stored = JObject.Parse(File.ReadAllText(path));
            Assert.True((bool)stored["IsEnableSoundNotification"]);
            Assert.Equal(3, (int)stored["MinutesToChangeStatus"]);
            Assert.Equal(new PluginConfiguration().StepTimeTransferDelivery, (int)stored["StepTimeTransferDelivery"]);
        }

        [Fact]
        public void ConfigurationReachesEveryTerminal()
        {
            var paths = new[] { Path.GetTempFileName(), Path.GetTempFileName() };
            // GetTempFileName creates the files; deleting them makes each file's existence the
            // sign that its service saved the configuration.
            Array.ForEach(paths, File.Delete);
            // Two services with their own files and terminal ids share one organization and this
            // test's bus connection.
            var services = paths.Select(path => new WidgetService(null, new OperationService { TerminalId = Guid.NewGuid(), OrganizationId = _host.OrganizationId },
                new ViewService(), new CachingService(), _bus, new BaseConfigurationService<PluginConfiguration>(path))).ToList();
            services.ForEach(s => s.Start());
            PublishSoundOn();
            for (var i = 0; i < 100 && !paths.All(File.Exists); i++)
                Thread.Sleep(100);
            services.ForEach(s => s.Dispose());

            Assert.All(paths, path => Assert.True(File.Exists(path)));
        }

        private void PublishSoundOn()
        {
            _bus.Publish(p =>
            {
                p.Exchange = _exchange;
                // The "configuration" key is what the widget services must receive settings on;
                // one message is expected to reach every running terminal.
                p.RouteKey = "configuration";
            }, new Configuration { IsEnableSoundNotification = true });
        }

        private void StartAndDispose(Action whileRunning)
        {
            using (new WidgetPlugin(_host))
                whileRunning();
        }
    }
}
