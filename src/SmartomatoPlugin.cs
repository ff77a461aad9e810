using System;
using System.Collections.Generic;
using System.Windows;
using Resto.Front.Api;
using Resto.Front.Api.Attributes;
using Resto.Front.Api.Attributes.JetBrains;
using Resto.Front.Api.UI;
using Resto.Front.Api.Data.Common;
using LormeDor.Front.UI;

namespace LormeDor.Front.LorvoVik
{
    [PluginLicenseModuleId(21016318)]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class SmartomatoPlugin : IFrontPlugin
    {
        /// <summary>
        /// Все подписки плагина хранятся в этом списке.
        /// Не удаляйте эту строку
        /// </summary>
        private Stack<IDisposable> _subscriptions { get; set; }
        private readonly string _source = $"Smartomato Plugin";
        
        public SmartomatoPlugin()
        {
            PluginContext.Operations.AddNotificationMessage(_source + " запущен", _source, TimeSpan.FromSeconds(30));
            _subscriptions = new Stack<IDisposable>();
            // The menu button's subscription is pushed onto the stack so Dispose releases it when
            // the plugin unloads.
            _subscriptions.Push(PluginContext.Operations.AddButtonToPluginsMenu("Смартомато", OpenUrlInBrowser));
        }
        
        private void OpenUrlInBrowser(ValueTuple<IViewManager, IReceiptPrinter> obj)
        {
            try
            {
                // The window is built on the UI dispatcher because WPF windows must be created on
                // a thread with a dispatcher. A window hidden by "Закрыть" is shown again rather than
                // built anew.
                UiDispatcher.DispatcherCallback(() =>
                {
                    var window = WebView2.Current ?? (WebView2.Current = new WebView2
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen
                    });
                    PluginContext.Log.Info($"Window inited");
                    // Setting Visibility shows the window without a modal loop, so the menu call
                    // returns at once.
                    window.Visibility = Visibility.Visible;
                    window.Topmost = true;
                    PluginContext.Log.Info($"Window shown!");
                });
            }
            catch (Exception exception)
            {
                // Item1 is the view manager passed with the button press and is used to show the
                // error to the cashier.
                obj.Item1.ShowErrorPopup("Error of opening site");
                PluginContext.Log.Error($"OpenUrlInBrowser error \n{exception}");
            }
        }
        
        /// <summary>
        /// Disposes every subscription on the stack, including the menu button added in the
        /// constructor.
        /// </summary>
        public void Dispose()
        {
            //очистка всех подписок
            foreach (var item in _subscriptions)
            {
                item.Dispose();
            }
        }
    }
}
