// A stand-in for the Eco server (Eco.Core): what the server calls on a plugin, its log and item attributes.
using System;
using Eco.Core.Utils;
using Eco.Shared.Localization;

namespace Eco.Core.Plugins.Interfaces
{
    public interface IModKitPlugin { }

    public interface IServerPlugin
    {
        string GetStatus();
    }

    public interface IInitializablePlugin
    {
        void Initialize(TimedTask timer);
    }

    // The server calls the static Initialize() of each type that has this interface.
    public interface IModInit { }
}

namespace Eco.Core.Utils
{
    public class TimedTask { }
}

namespace Eco.Core.Utils.Logging
{
    public static class Log
    {
        public static void WriteWarningLineLocStr(LocString line) => Console.WriteLine("[Warning] " + line);
    }
}

namespace Eco.Core.Items
{
    public interface IPersistentData
    {
        object PersistentData { get; set; }
    }

    public enum InPageTooltip { DynamicTooltip, Required }

    [AttributeUsage(AttributeTargets.Class)]
    public class EcopediaAttribute(string pageName, string subPageName, bool createAsSubPage, InPageTooltip tooltip) : Attribute
    {
        public string PageName { get; } = pageName;
        public string SubPageName { get; } = subPageName;
        public bool CreateAsSubPage { get; } = createAsSubPage;
        public InPageTooltip Tooltip { get; } = tooltip;
    }
}
