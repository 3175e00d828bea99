/*
 * Gives the window icon, building a new Icon from the embedded AppIcon.ico resource stream on
 * every read of the property.
 */
using System.Drawing;

namespace C17MultiProgrammer.Properties
{
    internal class Resources
    {
        /// <summary>
        /// Window icon, embedded from Properties/AppIcon.ico
        /// </summary>
        internal static Icon AppIcon
        {
            get
            {
                return new Icon(typeof(Resources).Assembly.GetManifestResourceStream("C17MultiProgrammer.Properties.AppIcon.ico"));
            }
        }
    }
}
