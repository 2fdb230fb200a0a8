using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VELRIVIA.PL.CAPD
{
    /// <summary>
    /// Square flat button of the advisor window's title bar. It takes no keyboard focus, so a
    /// click leaves the focus in the clinical application.
    /// </summary>
    public class CAPDCarreButton : Button
    {
        public CAPDCarreButton()
        {
            Focusable = false;
            BorderThickness = new Thickness(0);
            Background = Brushes.Transparent;
            Foreground = Brushes.White;
        }
    }
}
