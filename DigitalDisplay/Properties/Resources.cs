using System.Drawing;

namespace DigitalDisplay.Properties
{
    /// <summary>
    /// The library's images, embedded beside this file (Properties\*.png).
    /// </summary>
    internal class Resources
    {
        internal static Bitmap led_green
        {
            get { return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("DigitalDisplay.Properties.led_green.png")); }
        }
    }
}
