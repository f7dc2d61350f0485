/*
 * Finds the display scale of the monitor that shows a window and keeps it in the static
 * ScaleDpiEnum for other code to read. GetFormScale asks Windows for the window's monitor and its
 * DPI, then maps that DPI to a Scales step. When the native calls throw, the DPI comes from a
 * Graphics object for the window instead. ScaleDpiEnum stays Scale100 until GetFormScale is
 * called.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace BI.Controller
{
    public static class ScalingController
    {
        public enum Scales
        {
            Scale100,
            Scale125,
            Scale150,
            Scale175,
            Scale200,
            Scale225,
            Scale250
        }

        /// <summary>
        /// Shared by all callers; each GetFormScale call overwrites it.
        /// </summary>
        public static Scales ScaleDpiEnum { get; private set; } = Scales.Scale100;

        [DllImport("user32.dll")]
        private static extern IntPtr MonitorFromWindow(IntPtr hwnd, uint dwFlags);

        [DllImport("Shcore.dll")]
        [return: MarshalAs(UnmanagedType.Error)]
        private static extern int GetDpiForMonitor(IntPtr hmonitor, int dpiType, out uint dpiX, out uint dpiY);

        public static void GetFormScale(IntPtr handle) => GetScaleFactor(handle);

        private static void GetScaleFactor(IntPtr handle)
        {
            uint dpi = GetMonitorDpi(handle);

            // Thresholds are 96 dpi times 1.25, 1.5, 1.75 and 2. Below 120, including the 0
            // returned on failure, the scale is Scale100.
            ScaleDpiEnum = dpi switch
            {
                >= 192 => Scales.Scale200,
                >= 168 => Scales.Scale175,
                >= 144 => Scales.Scale150,
                >= 120 => Scales.Scale125,
                _ => Scales.Scale100
            };
        }

        private static uint GetMonitorDpi(IntPtr handle)
        {
            IntPtr monitor;
            int result;
            uint dpiX;
            uint dpiY;

            try
            {
                monitor = MonitorFromWindow(handle, 2);
                if (monitor != IntPtr.Zero)
                {
                    result = GetDpiForMonitor(monitor, 0, out dpiX, out dpiY);
                    // A non-zero result means failure and yields 0. On success the horizontal DPI
                    // is returned, with dpiY reused as the result variable.
                    dpiY = (uint)(result == 0 ? dpiX : 0);
                    return dpiY;
                }
            }
            catch
            {
                // Fallback when the native calls throw, for example when Shcore.dll cannot be
                // loaded.
                using var g = Graphics.FromHwnd(handle);
                return (uint)g.DpiY;
            }

            // Reached when no monitor handle is found; 0 maps to Scale100.
            return 0;
        }
    }
}
