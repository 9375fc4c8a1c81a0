/*
 * Holds a fixed color palette as static readonly fields: base, text, accent, border and control
 * colors parsed from HTML hex strings, plus four status colors.
 */
using System.Drawing;

namespace AutoUpdater.Classes
{
    /// <summary>
    /// The fields are read-only and set once, when the type is first initialized.
    /// </summary>
    internal static class Theme
    {
        // Core palette.
        public static readonly Color Bg0 = ColorTranslator.FromHtml("#1E1E2C");
        public static readonly Color Bg1 = ColorTranslator.FromHtml("#2D2D44");
        public static readonly Color Bg2 = ColorTranslator.FromHtml("#141422");
        public static readonly Color Text = ColorTranslator.FromHtml("#FFFFFF");
        public static readonly Color Accent = ColorTranslator.FromHtml("#256efe");
        public static readonly Color Border = ColorTranslator.FromHtml("#3A3A58");
        public static readonly Color ControlBg = ColorTranslator.FromHtml("#26263A");
        public static readonly Color ControlBgHot = ColorTranslator.FromHtml("#2F2F48");

        // Status / accent paints.
        public static readonly Color StatusOk = Color.FromArgb(110, 200, 140);
        public static readonly Color StatusWarn = Color.FromArgb(235, 190, 90);
        public static readonly Color StatusBad = Color.FromArgb(230, 110, 110);
        public static readonly Color StatusNeutral = Color.FromArgb(170, 170, 185);
    }
}
