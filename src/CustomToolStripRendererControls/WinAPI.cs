/*
 * Declares user32 functions through P/Invoke, together with the Win32 message, style and flag
 * constants used with them. The tab designer fills POINTAPI with GetCursorPos, and WndProc
 * overrides compare incoming messages against WM_PAINT and WM_LBUTTONUP.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

#endregion

namespace CustomToolStripRendererControls
{
    /// <summary>
    /// Used to make API calls to underlying functions in the windows API
    /// </summary>
    class WinAPI
    {
        #region Declarations
        /// <summary>
        /// Two ints in declared order, matching the Win32 POINT layout that GetCursorPos fills with
        /// screen coordinates.
        /// </summary>
        public struct POINTAPI
        {
            internal int x;
            internal int y;
        }

        [DllImport("user32.dll", EntryPoint = "GetCursorPos")]
        public static extern int GetCursorPos(ref POINTAPI lpPoint);

        /// <summary>
        /// Alpha applies only to a window whose extended style includes WS_EX_LAYERED, which is set
        /// through SetWindowLong with GWL_EXSTYLE. LWA_ALPHA selects alpha mode, and bAlpha runs
        /// from 0 to 255.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetLayeredWindowAttributes")]
        public static extern int SetLayeredWindowAttributes(IntPtr hwnd, int crKey, int bAlpha, int dwFlags);

        /// <summary>
        /// The ANSI entry points take and return 32-bit values, which fit in int here.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowLongA")]
        public static extern int SetWindowLong(IntPtr hwnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll", EntryPoint = "GetWindowLongA")]
        public static extern int GetWindowLong(IntPtr hwnd, int nIndex);

        /// <summary>
        /// Each device context obtained from GetWindowDC must be returned with ReleaseDC for the
        /// same window.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowDC")]
        public static extern IntPtr GetWindowDC(IntPtr hwnd);

        [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
        public static extern IntPtr ReleaseDC(IntPtr hwnd, IntPtr hdc);

        [DllImport("user32.dll", EntryPoint = "SendMessageA")]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        public const int WS_EX_LAYERED = 0x00080000;
        public const int WM_ERASEBKGND = 0x0014;
        public const int WM_NCPAINT = 0x0085;
        public const int WM_PAINT = 0x000F;
        public const int WM_PRINTCLIENT = 0x0318;
        public const int WM_MOUSEMOVE = 0x0200;
        public const int WM_LBUTTONUP = 0x0202;
        public const int LWA_ALPHA = 0x2;
        public const int GWL_EXSTYLE = -20;
        #endregion
    }
}
