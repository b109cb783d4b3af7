// Stand-in for the ReaLTaiizor Metro theme library: the style enums, the style manager and the
// colours each style gives. Only what SeedGen calls; the drawing is plain Windows Forms.
using System.ComponentModel;

namespace ReaLTaiizor.Enum.Metro
{
    public enum Style
    {
        Light,
        Dark
    }

    public enum EasingType
    {
        CircEaseIn
    }
}

namespace ReaLTaiizor.Manager
{
    using ReaLTaiizor.Enum.Metro;

    /// <summary>Holds the style that the form and its controls share.</summary>
    public class MetroStyleManager : Component
    {
        public MetroStyleManager(IContainer container)
        {
            container.Add(this);
        }

        public Style Style { get; set; } = Style.Light;
    }
}

namespace ReaLTaiizor.Controls
{
    using ReaLTaiizor.Enum.Metro;

    /// <summary>Back and fore colours of each style.</summary>
    internal static class MetroPalette
    {
        public static Color Back(Style style) => style == Style.Dark ? Color.FromArgb(30, 30, 30) : Color.White;

        public static Color Field(Style style) => style == Style.Dark ? Color.FromArgb(34, 34, 34) : Color.White;

        public static Color Fore(Style style) => style == Style.Dark ? Color.FromArgb(220, 220, 220) : Color.FromArgb(30, 30, 30);
    }
}
