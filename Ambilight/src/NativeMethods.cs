using System;
using System.Runtime.InteropServices;

namespace Ambilight
{
    /// <summary>
    /// Win32 and DWM entry points for reading screen pixels. Any device context obtained with
    /// GetDC, GetWindowDC or GetDCEx must be handed back with ReleaseDC for the same window handle,
    /// or the system runs short of common DCs. The window handles here are declared as Int32 rather
    /// than IntPtr, so on a 64-bit process a handle above the 32-bit range cannot be passed without
    /// truncation. GetPixel returns the colour packed as 0x00BBGGRR, with red in the lowest byte,
    /// so pure red comes back as 0x000000FF. A failed read yields CLR_INVALID rather than a colour
    /// and should be checked before splitting into channels. DwmEnableComposition is imported with
    /// PreserveSig set to false, so a failing HRESULT surfaces as a thrown exception instead of a
    /// return value, and callers need to catch it where composition control is unavailable. Turning
    /// composition off changes how the whole desktop is drawn for every application, not only this
    /// one.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// The GetPixel function retrieves the red, green, blue (RGB) color value of the pixel at the specified coordinates.
        /// </summary>
        /// <param name="hdc">handle to a device context</param>
        /// <param name="x">logical x-coordinate of the pixel to be examined</param>
        /// <param name="y">logical y-coordinate of the pixel to be examined</param>
        /// <returns>If the function succeeds, the return value is the RGB value of the pixel. If the function fails, the return value is CLR_INVALID.</returns>
        [DllImport("gdi32.dll")]
        public static extern uint GetPixel(IntPtr hdc, int x, int y);

        /// <summary>
        /// The GetDesktopWindow function returns a handle to the desktop window. 
        /// </summary>
        /// <returns>The return value is a handle to the desktop window.</returns>
        [DllImport("User32.dll")]
        public static extern IntPtr GetDesktopWindow();

        /// <summary>
        /// The GetWindowDC function retrieves the device context (DC) for the entire window, including title bar, menus, and scroll bars.
        /// </summary>
        /// <param name="hWnd">Handle to the window with a device content that is to be retrieved. </param>
        /// <returns>If the function succeeds, the return value is the handle to a device context for the specified window.</returns>
        [DllImport("User32.dll")]
        public static extern IntPtr GetWindowDC(Int32 hWnd);

        /// <summary>
        /// The GetDC function retrieves a handle to a device context (DC) for the client area of a specified window or for the entire screen.
        /// </summary>
        /// <param name="hWnd">Handle to the window with a device content that is to be retrieved.</param>
        /// <returns>If the function succeeds, the return value is the handle to a device context for the specified window's client area.</returns>
        [DllImport("User32.dll")]
        public static extern IntPtr GetDC(Int32 hWnd);

        /// <summary>
        /// The ReleaseDC function releases a device context (DC), freeing it for use by other applications. The effect of the ReleaseDC function depends on the type of DC. It frees only common and window DCs.
        /// </summary>
        /// <param name="hWnd">Handle to the window whose device context is to be released.</param>
        /// <param name="hDC">Identifies the device context to be released.</param>
        /// <returns>The return value indicates whether the device context is released. If the device context is released, the return value is 1.</returns>
        [DllImport("User32.dll")]
        public static extern Int32 ReleaseDC(Int32 hWnd, IntPtr hDC);

        /// <summary>
        /// The GetDCEx function retrieves a handle to a device context (DC) for the client area of a specified window or for the entire screen. You can use the returned handle in subsequent GDI functions to draw in the DC.
        /// </summary>
        /// <param name="hWnd">Handle to the window for which the DC is to be retrieved.</param>
        /// <param name="hrgnClip">Handle to a clip region that may be combined with the visible region of the DC. If flags does not have the DCX_INTERSECTRGN or DCX_EXCLUDERGN flags, this value is ignored.</param>
        /// <param name="flags">Specifies how the DC is created.</param>
        /// <returns>If the function succeeds, the return value is the handle to the DC for the specified window's client area. If the function fails, the return value is NULL.</returns>
        [DllImport("user32.dll")]
        public static extern IntPtr GetDCEx(Int32 hWnd, Int32 hrgnClip, Int32 flags);

        /// <summary>
        ///Enables or disables the composition of DWM windows.
        /// </summary>
        /// <param name="bEnable">True to enable composition; false to disable composition.</param>
        [DllImport("dwmapi.dll", PreserveSig = false)]
        public static extern void DwmEnableComposition(bool bEnable);
    }
}
