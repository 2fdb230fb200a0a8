using System;
using System.Windows;

namespace VELRIVIA.PL.CAPD
{
    /// <summary>
    /// Window bounds in WPF units.
    /// </summary>
    internal static class WindowExtensions
    {
        public static Rect GetBounds(this Window window)
        {
            return new Rect(window.Left, window.Top, window.Width, window.Height);
        }

        public static void SetBounds(this Window window, Rect bounds)
        {
            window.Left = bounds.Left;
            window.Top = bounds.Top;
            window.Width = bounds.Width;
            window.Height = bounds.Height;
        }

        /// <summary>
        /// The bounds as laid out, which differ from Width and Height while these are unset or clamped.
        /// </summary>
        public static Rect GetActualBounds(this Window window)
        {
            return new Rect(window.Left, window.Top, window.ActualWidth, window.ActualHeight);
        }
    }

    internal static class RectExtensions
    {
        /// <summary>
        /// Fits the rectangle (WPF units) into a work area given in device pixels: the work area is
        /// divided by the DPI factor, the rectangle shrinks to fit it and then moves inside it.
        /// </summary>
        public static Rect AsEnclosedIn(this Rect bounds, System.Drawing.Rectangle workArea, double dpiScalingFactor)
        {
            double left = workArea.Left / dpiScalingFactor;
            double top = workArea.Top / dpiScalingFactor;
            double width = Math.Min(bounds.Width, workArea.Width / dpiScalingFactor);
            double height = Math.Min(bounds.Height, workArea.Height / dpiScalingFactor);
            double right = left + workArea.Width / dpiScalingFactor;
            double bottom = top + workArea.Height / dpiScalingFactor;

            return new Rect(Math.Max(left, Math.Min(bounds.Left, right - width)),
                            Math.Max(top, Math.Min(bounds.Top, bottom - height)),
                            width, height);
        }
    }
}
