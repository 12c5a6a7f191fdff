using System.Drawing;
using Roman_Rhapsody.Properties;

namespace OptionsLib
{
    /// <summary>
    /// Colours of the scheme stored in Settings.ColorScheme, one-based in the order of RUIPanel's
    /// combo; any other value gives "Windows".
    /// </summary>
    public static class ColorsProperties
    {
        private static readonly Color[] paler = { Color.LightYellow, Color.MistyRose, Color.LemonChiffon,
            SystemColors.Window, Color.LightGoldenrodYellow, Color.LavenderBlush };
        private static readonly Color[] selected = { Color.Navy, Color.DarkRed, Color.MediumVioletRed,
            SystemColors.WindowText, Color.DarkGoldenrod, Color.DeepPink };

        private static int Scheme
        {
            get
            {
                int scheme = Settings.Default.ColorScheme - 1;
                return scheme >= 0 && scheme < paler.Length ? scheme : 3;
            }
        }

        public static Color PalerForeColor
        {
            get { return paler[Scheme]; }
        }

        public static Color SelectedForeColor
        {
            get { return selected[Scheme]; }
        }
    }
}
