using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace VELRIVIA.PL.CAPD
{
    /// <summary>
    /// Registers a window as a shell app bar (SHAppBarMessage), so that docked to an edge of a work
    /// area it reserves that strip of the screen, and answers the shell's app-bar notifications.
    /// Registered with no edge, the window stays an app bar that reserves nothing.
    /// </summary>
    internal class AppBarHandler
    {
        private const int ABM_NEW = 0, ABM_REMOVE = 1, ABM_QUERYPOS = 2, ABM_SETPOS = 3, ABM_ACTIVATE = 6, ABM_WINDOWPOSCHANGED = 9;
        private const int ABN_POSCHANGED = 1;
        private const int ABE_LEFT = 0, ABE_RIGHT = 2;
        private const int WM_ACTIVATE = 0x0006, WM_WINDOWPOSCHANGED = 0x0047;

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int left, top, right, bottom;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct APPBARDATA
        {
            public int cbSize;
            public IntPtr hWnd;
            public int uCallbackMessage;
            public int uEdge;
            public RECT rc;
            public IntPtr lParam;
        }

        [DllImport("shell32.dll")]
        private static extern UIntPtr SHAppBarMessage(int dwMessage, ref APPBARDATA pData);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int RegisterWindowMessage(string msg);

        [DllImport("user32.dll")]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT rect);

        [DllImport("user32.dll")]
        private static extern bool MoveWindow(IntPtr hWnd, int x, int y, int width, int height, bool repaint);

        private readonly IntPtr _hwnd;
        private readonly int _callbackMessage;
        private System.Drawing.Rectangle _workArea;

        public AppBarHandler(IntPtr hwnd)
        {
            _hwnd = hwnd;
            _callbackMessage = RegisterWindowMessage("VELRIVIA.AppBarMessage");
            AppBarCurrentLocation = ScreenEdge.None;
        }

        public bool AppBarIsActive { get; private set; }

        public bool UsePrimaryMonitorOnly { get; set; }

        public ScreenEdge AppBarCurrentLocation { get; private set; }

        /// <summary>
        /// Registers the window as an app bar and docks it to the edge of the work area (device pixels).
        /// </summary>
        public bool ActivateAppBar(ScreenEdge edge, System.Drawing.Rectangle workArea)
        {
            if (!AppBarIsActive)
            {
                APPBARDATA data = NewData();
                data.uCallbackMessage = _callbackMessage;
                if (SHAppBarMessage(ABM_NEW, ref data) == UIntPtr.Zero)
                    return false;
                AppBarIsActive = true;
            }
            AppBarCurrentLocation = edge;
            _workArea = workArea;
            SetPosition();
            return true;
        }

        public void DeactivateAppBar()
        {
            if (AppBarIsActive)
            {
                APPBARDATA data = NewData();
                SHAppBarMessage(ABM_REMOVE, ref data);
                AppBarIsActive = false;
            }
            AppBarCurrentLocation = ScreenEdge.None;
        }

        /// <summary>
        /// The docked window was resized: reserve its new width.
        /// </summary>
        public void OnResizeEnd(SizeChangedEventArgs e)
        {
            if (AppBarIsActive && e.WidthChanged)
                SetPosition();
        }

        public IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == _callbackMessage)
            {
                if (wParam.ToInt32() == ABN_POSCHANGED)
                    SetPosition();
                handled = true;
            }
            else if (msg == WM_ACTIVATE || msg == WM_WINDOWPOSCHANGED)
            {
                APPBARDATA data = NewData();
                SHAppBarMessage(msg == WM_ACTIVATE ? ABM_ACTIVATE : ABM_WINDOWPOSCHANGED, ref data);
            }
            return IntPtr.Zero;
        }

        private APPBARDATA NewData()
        {
            return new APPBARDATA { cbSize = Marshal.SizeOf(typeof(APPBARDATA)), hWnd = _hwnd };
        }

        /// <summary>
        /// Asks the shell for the strip at the edge, as wide as the window, and moves the window there.
        /// </summary>
        private void SetPosition()
        {
            if (AppBarCurrentLocation == ScreenEdge.None)
                return;
            RECT window;
            GetWindowRect(_hwnd, out window);
            int width = window.right - window.left;

            APPBARDATA data = NewData();
            data.uEdge = AppBarCurrentLocation == ScreenEdge.Left ? ABE_LEFT : ABE_RIGHT;
            data.rc = new RECT { left = _workArea.Left, top = _workArea.Top, right = _workArea.Right, bottom = _workArea.Bottom };
            NarrowToEdge(ref data, width);
            // The shell may move the strip's edges away from space other app bars hold.
            SHAppBarMessage(ABM_QUERYPOS, ref data);
            NarrowToEdge(ref data, width);
            SHAppBarMessage(ABM_SETPOS, ref data);

            MoveWindow(_hwnd, data.rc.left, data.rc.top, data.rc.right - data.rc.left, data.rc.bottom - data.rc.top, true);
        }

        /// <summary>
        /// Makes the rectangle the strip of the given width along its docking edge.
        /// </summary>
        private static void NarrowToEdge(ref APPBARDATA data, int width)
        {
            if (data.uEdge == ABE_LEFT)
                data.rc.right = data.rc.left + width;
            else
                data.rc.left = data.rc.right - width;
        }
    }
}
