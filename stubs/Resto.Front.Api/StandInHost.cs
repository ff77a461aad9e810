// Stand-in for the Resto Front host program: keeps the plugins menu and the notifications, and
// writes what a cashier would see to a TextWriter. It neither grants nor checks a licence.
using System;
using System.Collections.Generic;
using System.IO;
using Resto.Front.Api.Data.Common;
using Resto.Front.Api.UI;

namespace Resto.Front.Api
{
    public sealed class StandInHost : IOperationService, ILog, IViewManager
    {
        private readonly TextWriter output;

        /// <summary>Sets <see cref="PluginContext"/> to this host.</summary>
        public StandInHost(TextWriter output)
        {
            this.output = output;
            PluginContext.Operations = this;
            PluginContext.Log = this;
        }

        public List<(string Message, string Source, TimeSpan Timeout)> Notifications { get; } = new List<(string, string, TimeSpan)>();

        public List<MenuButton> PluginsMenu { get; } = new List<MenuButton>();

        public void AddNotificationMessage(string message, string source, TimeSpan timeout)
        {
            Notifications.Add((message, source, timeout));
            output.WriteLine($"Notification from {source} for {timeout}: {message}");
        }

        public IDisposable AddButtonToPluginsMenu(string caption, Action<(IViewManager vm, IReceiptPrinter printer)> callback)
        {
            var button = new MenuButton(this, caption, callback);
            PluginsMenu.Add(button);
            output.WriteLine($"Plugins menu: added \"{caption}\"");
            return button;
        }

        /// <summary>Presses a plugins-menu button as a cashier would. This host has no receipt printer.</summary>
        public void Press(string caption)
        {
            var button = PluginsMenu.Find(b => b.Caption == caption);
            if (button == null)
            {
                output.WriteLine($"Plugins menu: no button \"{caption}\"");
                return;
            }
            output.WriteLine($"Plugins menu: pressed \"{caption}\"");
            button.Callback((this, null));
        }

        public void Info(string message) => output.WriteLine("INFO " + message);

        public void Error(string message) => output.WriteLine("ERROR " + message);

        public void ShowErrorPopup(string message) => output.WriteLine("Error popup: " + message);

        public sealed class MenuButton : IDisposable
        {
            private readonly StandInHost host;

            internal MenuButton(StandInHost host, string caption, Action<(IViewManager, IReceiptPrinter)> callback)
            {
                this.host = host;
                Caption = caption;
                Callback = callback;
            }

            public string Caption { get; }

            internal Action<(IViewManager, IReceiptPrinter)> Callback { get; }

            public void Dispose()
            {
                if (host.PluginsMenu.Remove(this))
                {
                    host.output.WriteLine($"Plugins menu: removed \"{Caption}\"");
                }
            }
        }
    }
}
