/*
 * Gives a window the current thread's UI culture as its language and text direction, through one
 * shared instance.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Markup;

namespace VELRIVIA.PL.CAPD
{
    /// <summary>
    /// Applies the current UI culture to windows of this component.
    /// </summary>
    internal class CAPDLocalizer
    {
        private static readonly CAPDLocalizer _instance = new CAPDLocalizer();

        public static CAPDLocalizer GetInstance()
        {
            return _instance;
        }

        public void ChangeWindowCulture(Window window)
        {
            CultureInfo culture = CultureInfo.CurrentUICulture;
            window.Language = XmlLanguage.GetLanguage(culture.IetfLanguageTag);
            // The culture is read at call time, so a later culture change needs another call; an
            // Arabic culture, for example, gives RightToLeft.
            window.FlowDirection = culture.TextInfo.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
        }
    }
}
