using System;
using System.Runtime.InteropServices;
using System.Text;

namespace VELRIVIA.BLL.ClientServices
{
    class Win32
    {
        /// <summary>
        /// Retrieve processid from a window handle
        /// </summary>
        [DllImport("user32", SetLastError = true)]
        private static extern UInt32 GetWindowThreadProcessId(Int32 hWnd, out Int32 lpdwProcessId);

        /// <summary>
        /// https://msdn.microsoft.com/en-us/library/windows/desktop/ms633582(v=vs.85).aspx
        /// </summary>
        [DllImport("user32", CharSet = CharSet.Ansi)]
        private static extern Int32 GetClassName(Int32 hWnd, StringBuilder lpClassName, Int32 nMaxCount);

        /// <summary>
        /// Retrieves process ID owning a given window
        /// </summary>
        public static bool GetWindowProcessID(int hwnd, out int pid)
        {
            //if the process was KIA...
            pid = 0;
            // A zero return means the handle is not a valid window, and a zero pid means no owning
            // process; either case returns false with pid 0.
            if (GetWindowThreadProcessId(hwnd, out pid) != 0 && pid != 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Retrieves the class name of a given hwnd
        /// </summary>
        public static string GetClassName(int hwnd)
        {
            //StringBuilder with enough room for any valid classname
            StringBuilder sb = new StringBuilder(1024);

            //get the classname
            if (GetClassName(hwnd, sb, sb.Capacity) != 0)
            {
                return sb.ToString();
            }

            return string.Empty;
        }
    }
}
