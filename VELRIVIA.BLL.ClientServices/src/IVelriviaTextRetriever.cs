using System;
using System.Runtime.InteropServices;

namespace VELRIVIA.BLL.ClientServices
{
    /// <summary>
    /// This is a COM vtable interface, so the order of these methods must match the native object
    /// exactly; reordering breaks the calls.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("4141DC4D-37B2-4FE0-BBFA-128A8E87C666")]
    public interface IVelriviaTextRetriever
    {
        /// <summary>
        /// Sets the configuration of the retriever.
        /// </summary>
        /// <param name="cfg"></param>
        void put_Config(IVelriviaTextRetrieverConfig cfg);
        /// <summary>
        /// Sets HWND of the window to inspect
        /// </summary>
        /// <param name="hWnd">HWND of the window</param>
        void put_Hwnd(IntPtr hWnd);
        /// <summary>
        /// Returns the text of the current accessible element
        /// </summary>
        /// <returns></returns>
        string get_Text();
        /// <summary>
        /// Gets the text of the accessible element of the given window
        /// </summary>
        /// <param name="hWnd"></param>
        /// <returns></returns>
        string GetText(IntPtr hWnd);
    }
}
