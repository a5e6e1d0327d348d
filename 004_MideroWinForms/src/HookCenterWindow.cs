/*
 * Centres a system dialog over its owner. Initialize installs a CBT hook for the calling thread
 * only, and the first window activation on that thread then runs OnHook. OnHook moves the
 * activating window to the middle of its parent's rectangle and removes the hook. The static hook
 * handle is shared by both methods. Initialize belongs on the UI thread right before the dialog is
 * shown, since any earlier activation would use up the hook.
 */
using System;
using System.Runtime.InteropServices;

namespace Midero.WinForms
{
    /// <summary>
    /// A one-shot CBT hook on this thread that centres the next window activated (the system
    /// message box) over its owner, then removes itself.
    /// </summary>
    public static class HookCenterWindow
    {
        delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        [StructLayout(LayoutKind.Sequential)]
        struct RECT { public int Left, Top, Right, Bottom; }

        const int WH_CBT = 5;
        /// <summary>
        /// For HCBT_ACTIVATE, wParam is the handle of the window about to be activated.
        /// </summary>
        const int HCBT_ACTIVATE = 5;

        [DllImport("user32.dll")]
        static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, int dwThreadId);

        [DllImport("user32.dll")]
        static extern bool UnhookWindowsHookEx(IntPtr hhk);

        [DllImport("user32.dll")]
        static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        static extern IntPtr GetParent(IntPtr hWnd);

        [DllImport("user32.dll")]
        static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll")]
        static extern bool MoveWindow(IntPtr hWnd, int x, int y, int width, int height, bool repaint);

        // Kept in a field so the delegate is not collected while the hook is set.
        static readonly HookProc proc = OnHook;
        /// <summary>
        /// Zero while no hook is installed; Initialize sets it and OnHook resets it.
        /// </summary>
        static IntPtr hook;

        public static void Initialize()
        {
            // While a hook is set, a repeated call does nothing, so a second hook never overwrites
            // the stored handle.
            if (hook == IntPtr.Zero)
#pragma warning disable CS0618 // the hook needs the native thread id
                hook = SetWindowsHookEx(WH_CBT, proc, IntPtr.Zero, AppDomain.GetCurrentThreadId());
#pragma warning restore CS0618
        }

        static IntPtr OnHook(int nCode, IntPtr wParam, IntPtr lParam)
        {
            // The rest of the hook chain is called first and its result returned at the end, so
            // other hooks still see every event.
            IntPtr next = CallNextHookEx(hook, nCode, wParam, lParam);
            if (nCode == HCBT_ACTIVATE)
            {
                // For an owned top-level window such as a message box, GetParent returns the
                // owner. Without one, the window stays where it is.
                IntPtr owner = GetParent(wParam);
                if (owner != IntPtr.Zero && GetWindowRect(wParam, out RECT box) && GetWindowRect(owner, out RECT parent))
                {
                    int width = box.Right - box.Left, height = box.Bottom - box.Top;
                    // x = (parent.Left + parent.Right − width) / 2; for example, a parent spanning
                    // 100..900 and a box 400 wide gives x 300. The size stays the same.
                    MoveWindow(wParam, (parent.Left + parent.Right - width) / 2, (parent.Top + parent.Bottom - height) / 2, width, height, false);
                }
                // The hook is removed on the first activation even when no owner or rectangle was
                // found.
                UnhookWindowsHookEx(hook);
                hook = IntPtr.Zero;
            }
            return next;
        }
    }
}
