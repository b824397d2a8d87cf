using System;
using System.IO;
using LazyCache;
using MessageBusClient;
using Plugin.App.Models;
using Plugin.App.Services;
using Plugin.Sdk.Services;
using Resto.Front.Api;
using Serilog;

namespace Plugin.App
{
    /// <summary>
    /// The class the POS host creates: builds the widget service with its parts and starts it.
    /// </summary>
    public class WidgetPlugin : IDisposable
    {
        private readonly PubSub _pubSub;
        private readonly WidgetService _widgetService;

        public WidgetPlugin(IOperationService operationService)
        {
            var logger = new LoggerConfiguration().WriteTo.Console().CreateLogger();
            _pubSub = new PubSub(Environment.GetEnvironmentVariable("MESSAGE_BUS_URI") ?? "amqp://localhost");
            var configurationPath = Path.Combine(Path.GetDirectoryName(typeof(WidgetPlugin).Assembly.Location), "PluginConfiguration.json");
            _widgetService = new WidgetService(logger, operationService, new ViewService(), new CachingService(), _pubSub,
                new BaseConfigurationService<PluginConfiguration>(configurationPath));
            _widgetService.Start();
        }

        public void Dispose()
        {
            // Disposed before the bus because the tests expect a stop registration to arrive after
            // the plug-in is disposed, which needs the connection still open.
            _widgetService.Dispose();
            _pubSub.Dispose();
        }
    }
}
