/*
 * Hands out the program's embedded PNG images and ICO icons, plus two English text constants. Each
 * getter opens the manifest resource named "draneRio.Properties." followed by the file name and
 * builds a new Bitmap or Icon from that stream, so every property read yields a fresh object.
 */
using System.Drawing;
using System.IO;

namespace draneRio.Properties
{
    /// <summary>
    /// The program's images and icons, embedded beside this file, and its English texts.
    /// </summary>
    internal class Resources
    {
        internal const string btnSaveEng = "Save";
        internal const string frmConnectionParameterTextEng = "Connection Parameters";

        /// <summary>
        /// Resource names are case-sensitive and must match the embedded file exactly, e.g.
        /// "draneRio.Properties.add.png".
        /// </summary>
        private static Stream stream(string name)
        {
            return typeof(Resources).Assembly.GetManifestResourceStream("draneRio.Properties." + name);
        }

        internal static Bitmap led_red { get { return new Bitmap(stream("led_red.png")); } }
        internal static Bitmap led_red_flu { get { return new Bitmap(stream("led_red_flu.png")); } }
        internal static Bitmap Refresh_h { get { return new Bitmap(stream("Refresh_h.png")); } }
        /// <summary>
        /// The @ only marks these as identifiers; the properties are still named add and remove.
        /// </summary>
        internal static Bitmap @add { get { return new Bitmap(stream("add.png")); } }
        internal static Bitmap @remove { get { return new Bitmap(stream("remove.png")); } }
        internal static Icon enda { get { return new Icon(stream("enda.ico")); } }
        internal static Icon lanvoza { get { return new Icon(stream("lanvoza.ico")); } }
    }
}
