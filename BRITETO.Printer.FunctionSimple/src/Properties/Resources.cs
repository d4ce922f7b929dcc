using System.Drawing;

namespace BRITETO.Printer.FunctionSimple.Properties
{
    internal class Resources
    {
        /// <summary>The logo shown for KM models: a blank placeholder image.</summary>
        internal static Bitmap km_logo
        {
            get { return new Bitmap(150, 60); }
        }
    }
}
