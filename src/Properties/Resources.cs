// The button images of the two dialogs. The art is missing: Copy.png and Paste1.png are blank
// placeholders, embedded beside this file.
using System.Drawing;

namespace Utilities.Properties
{
    internal static class Resources
    {
        internal static Bitmap Copy => new Bitmap(typeof(Resources), "Copy.png");

        internal static Bitmap Paste1 => new Bitmap(typeof(Resources), "Paste1.png");
    }
}
