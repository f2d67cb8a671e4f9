// A stand-in for the Eco server (Eco.Shared): only what QuariLor calls, each doing the plain thing.
using System;

namespace Eco.Shared.Localization
{
    public readonly struct LocString
    {
        private readonly string text;

        public LocString(string text) { this.text = text; }

        public static implicit operator string(LocString s) => s.text;

        public override string ToString() => text;
    }

    public static class Localizer
    {
        /// <summary>
        /// Returns the text unchanged, whereas Eco's Localizer translates it into the player's
        /// language.
        /// </summary>
        public static LocString DoStr(string s) => new LocString(s);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class LocDisplayNameAttribute(string name) : Attribute
    {
        public string Name { get; } = name;
    }
}

namespace Eco.Shared.Serialization
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field | AttributeTargets.Property)]
    public class SerializedAttribute : Attribute { }
}

namespace Eco.Shared.Math
{
    public record struct Vector3i(int X, int Y, int Z);

    public record struct Range(int Min, int Max);
}

namespace Eco.Shared.Services
{
    public enum DefaultChatTags { None, PopUp }

    public enum MessageCategory { SystemBlock, Errors, SystemPopup, UserBlock, PopUp, Notification }
}

namespace Eco.Shared.Items
{
    public enum TableTextureMode { Wood, Basic }
}
