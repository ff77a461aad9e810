// Stand-in for the Resto Front host's SDK: only the members that the plug-in calls.
using System;
using Resto.Front.Api.Data.Common;
using Resto.Front.Api.UI;

namespace Resto.Front.Api
{
    public interface IFrontPlugin : IDisposable
    {
    }

    /// <summary>The host's services, set by the host before it creates a plug-in.</summary>
    public static class PluginContext
    {
        public static IOperationService Operations { get; set; }
        public static ILog Log { get; set; }
    }

    public interface IOperationService
    {
        void AddNotificationMessage(string message, string source, TimeSpan timeout);

        /// <returns>Disposing it takes the button off the menu.</returns>
        IDisposable AddButtonToPluginsMenu(string caption, Action<(IViewManager vm, IReceiptPrinter printer)> callback);
    }

    public interface ILog
    {
        void Info(string message);
        void Error(string message);
    }
}

namespace Resto.Front.Api.UI
{
    public interface IViewManager
    {
        void ShowErrorPopup(string message);
    }
}

namespace Resto.Front.Api.Data.Common
{
    public interface IReceiptPrinter
    {
    }
}

namespace Resto.Front.Api.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PluginLicenseModuleIdAttribute : Attribute
    {
        public PluginLicenseModuleIdAttribute(int moduleId)
        {
        }
    }
}

namespace Resto.Front.Api.Attributes.JetBrains
{
    public enum ImplicitUseTargetFlags
    {
        WithMembers
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
        public UsedImplicitlyAttribute(ImplicitUseTargetFlags targetFlags)
        {
        }
    }
}
