using System.Drawing;

namespace Components.Properties
{
    /// <summary>
    /// Images embedded in the assembly. close.png is a blank placeholder: the art is missing.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap close
        {
            get
            {
                using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("Components.Properties.close.png"))
                {
                    return new Bitmap(new Bitmap(stream));
                }
            }
        }
    }
}
