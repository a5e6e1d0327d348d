/*
 * Declares user32 imports: GetSystemMetrics, which takes a SystemMetric index, and two SendMessage
 * overloads. One overload marshals a string lParam as UTF-16; the other passes plain ints.
 */
using System;
using System.Runtime.InteropServices;

namespace Midero.WinForms
{
    /// <summary>
    /// Win32 functions of user32 used by the controls.
    /// </summary>
    public static class WinApi
    {
        [DllImport("user32.dll")]
        public static extern int GetSystemMetrics(SystemMetric smIndex);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, string lParam);

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
    }

    public enum SystemMetric
    {
        /// <summary>
        /// These are the Win32 SM_ indexes for the width and height of large and small icons.
        /// </summary>
        SM_CXICON = 11,
        SM_CYICON = 12,
        SM_CXSMICON = 49,
        SM_CYSMICON = 50,
    }
}
