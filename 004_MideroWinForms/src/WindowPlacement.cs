/*
 * Parses a window placement saved as ten comma-separated integers and applies it to a window
 * through the user32 SetWindowPlacement. Parse fills Length with the struct's marshalled size,
 * which the API needs. A failure throws a Win32Exception built from the last error.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;

namespace Midero.WinForms
{
    /// <summary>
    /// Parse casts any integer to this enum, so showCmd values other than these two pass through
    /// unchanged.
    /// </summary>
    public enum ShowWindowCommands
    {
        ShowMinimized = 2,
        ShowDefault = 10,
    }

    /// <summary>
    /// The Win32 WINDOWPLACEMENT. Its text form is its fields in order, comma separated:
    /// flags,showCmd,minX,minY,maxX,maxY,left,top,right,bottom.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WindowPlacement
    {
        public int Length;
        public int Flags;
        public ShowWindowCommands ShowCmd;
        public Point MinPosition;
        public Point MaxPosition;
        /// <summary>
        /// The normal-position rectangle; its sequential layout after the two points matches the
        /// native WINDOWPLACEMENT.
        /// </summary>
        public int Left, Top, Right, Bottom;

        [DllImport("user32.dll", SetLastError = true)]
        static extern bool SetWindowPlacement(IntPtr hWnd, ref WindowPlacement lpwndpl);

        public static WindowPlacement Parse(string text)
        {
            // A piece that is not an integer makes int.Parse throw FormatException; for example,
            // "0,1,-1,-1,-1,-1,10,20,810,620" gives the ten values needed.
            int[] v = text.Split(',').Select(s => int.Parse(s.Trim())).ToArray();
            if (v.Length != 10)
                throw new FormatException("A window placement has 10 numbers.");

            return new WindowPlacement
            {
                Length = Marshal.SizeOf(typeof(WindowPlacement)),
                Flags = v[0],
                ShowCmd = (ShowWindowCommands)v[1],
                MinPosition = new Point(v[2], v[3]),
                MaxPosition = new Point(v[4], v[5]),
                Left = v[6], Top = v[7], Right = v[8], Bottom = v[9],
            };
        }

        public void SetWindowPlacement(IntPtr hWnd)
        {
            if (!SetWindowPlacement(hWnd, ref this))
                throw new System.ComponentModel.Win32Exception();
        }
    }
}
