/*
 * Connects the terminal to a message bus through a topic exchange named Terminals. Start
 * subscribes to a per-terminal status queue, a per-organization status queue and a configuration
 * queue, then publishes the terminal record as a registration. Status messages push the active
 * flag to RxPluginEventHelper.ViewIsOrderChanged and show or close the widget window.
 * Configuration messages update the saved sound setting. Stop republishes the terminal with
 * IsStarted false, and Dispose calls Stop before disposing every subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Subjects;
using System.Windows;
using Plugin.App.Enums;
using Plugin.App.Helpers;
using LazyCache;
using MessageBusClient;
using MessageBusClient.Enums;
using MessageBusClient.Models;
using Plugin.App.Wpf.Extension;
using Plugin.Sdk.Services;
using Serilog;
using Resto.Front.Api;
using Plugin.App.Interfaces;
using Plugin.App.Models;

namespace Plugin.App.Services
{
    public class WidgetService : IWidgetService, IDisposable
    {
        private readonly ILogger _logger;
        private readonly IViewService _viewService;
        private readonly IAppCache _cache;
        private readonly Models.MQModel.Terminal _terminal;
        private readonly IPubSub _client;
        private readonly BaseConfigurationService<PluginConfiguration> _configurationService;
        /// <summary>
        /// Remembers the last activation state applied to the window; it starts false.
        /// </summary>
        private bool IsActivated { get; set; }

        /// <summary>
        /// Collects the subscriptions made in Start so that Dispose ends them together.
        /// </summary>
        private readonly CompositeDisposable _disposable = new CompositeDisposable();
        private readonly ExchangeDeclareConfig _exchange = new ExchangeDeclareConfig("Terminals", ExchangeType.Topic, true, false);
        
        private readonly Random _random = new Random();

        public WidgetService(ILogger logger,
            IOperationService operationService,
            IViewService viewService,
            IAppCache cache,
            IPubSub pubSub,
            BaseConfigurationService<PluginConfiguration> configurationService)
        {
            _client = pubSub;
            _logger = logger;
            _cache = cache;
            _viewService = viewService;
            // The terminal record is fetched once, at construction. Start and Stop change its
            // IsStarted and publish this same instance.
            _terminal = operationService.GetMqTerminal();
            _configurationService = configurationService;
        }

        public void Start()
        {
            _terminal.IsStarted = true;
            // The direct status queue for this terminal sets no RouteKey, unlike the other two
            // subscriptions.
            _disposable.Add(_client.Subscribe<Models.MQModel.Status>(sp =>
                {
                    sp.Exchange = _exchange;
                    sp.Queue = $"status.terminal.{_terminal.Id}";
                    sp.AutoDelete = true;
                }, 
                StatusHandler));
            
            _disposable.Add(_client.Subscribe<Models.MQModel.Status>(sp =>
                {
                    sp.Exchange = _exchange;
                    // Each terminal has its own queue on the organization's key, so every terminal of
                    // the organization gets its status.
                    sp.Queue = $"status.organization.{_terminal.Organization.Id}.{_terminal.Id}";
                    sp.RouteKey = $"status.organization.{_terminal.Organization.Id}";
                    sp.AutoDelete = true;
                }, 
                StatusHandler));
            
            // Each terminal binds its own queue to the shared "configuration" key, so one
            // configuration message reaches all of them.
            _disposable.Add(_client.Subscribe<Models.MQModel.Configuration>(sp =>
                {
                    sp.Exchange = _exchange;
                    sp.Queue = $"configuration.{_terminal.Id}";
                    sp.RouteKey = "configuration";
                    sp.AutoDelete = true;
                }, 
                ConfigurationHandler));
            
            // Sent only after the three subscriptions are registered, and it carries IsStarted
            // true.
            _client.Publish(p =>
                {
                    p.Exchange = _exchange;
                    p.RouteKey = "registrations";
                }, 
                _terminal);
        }

        private void ConfigurationHandler(IMessage<Models.MQModel.Configuration> message)
        {
           _logger?.Information("[D] Change variable to {0}", message.Body.IsEnableSoundNotification);
           
           // Load, change one field, then save, so every other stored setting keeps its value.
           var configuration = _configurationService.Load();
           configuration.IsEnableSoundNotification = message.Body.IsEnableSoundNotification;
           
           _configurationService.Save(configuration);
        }

        private void StatusHandler(IMessage<Models.MQModel.Status> message)
        {
            // A missing IsActivated counts as inactive.
            var isActivated = message.Body.IsActivated ?? false;
            _logger.Information($"[D] Initialize dish list. Count position - {_random.Next(0, isActivated ? message.Body.GetHashCode() : 0)}");
            // Subscribers receive the flag on every status message, even when it has not changed,
            // before the window logic runs.
            RxPluginEventHelper.ViewIsOrderChanged.OnNext(isActivated);
            
            // The widget is shown only on a change from inactive to active and closed only on a
            // deactivation; a repeated activation leaves it open.
            if (isActivated && !IsActivated)
            {
                _viewService.ShowWidget();
                // Set only after ShowWidget returns. If ShowWidget throws, the state stays
                // inactive and a later activation tries again.
                IsActivated = isActivated;
            }
            else if (!isActivated)
            {
                // Window access has to run on the WPF UI thread, so the close goes through the
                // dispatcher. With no current application nothing runs, and IsActivated keeps its
                // old value.
                Application.Current?.Dispatcher.Invoke(() =>
                     {
                         // Closes only the first open window whose exact type is WidgetView; a
                         // subclass would not match.
                         Application.Current?.Windows.Cast<Window>()
                             .FirstOrDefault(q => q.GetType() == typeof(Wpf.View.Widget.WidgetView))?.Close();
                         
                         IsActivated = isActivated;
                     });
            }
        }

        public void Stop()
        {
            _terminal.IsStarted = false;
            // Republishes the same terminal on the registrations key, now with IsStarted false.
            _client.Publish( p =>
                {
                    p.Exchange = _exchange;
                    p.RouteKey = "registrations";
                }, 
                _terminal);
        }
      

        /// <summary>
        /// Stops the service when it was never disposed; Dispose takes it off the finalizer queue.
        /// </summary>
        ~WidgetService()
        {
            Dispose();
        }

        public void Dispose()
        {
            // Publishes the stopped registration first, then ends all subscriptions. Each call to
            // Dispose publishes it again.
            Stop();
            _disposable?.Dispose();
            GC.SuppressFinalize(this);
        }
    }
}
