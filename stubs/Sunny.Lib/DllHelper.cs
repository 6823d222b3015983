/*
 * Stand-in for the author's library Sunny.Lib (not served by any registry): the user32.dll hot key
 * calls and the window message numbers that the program uses. On Linux, stubs/user32 provides the
 * library.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Sunny.Lib.DllHelper
{
    public static class User32
    {
        public const int WM_HOTKEY = 0x0312;

        [Flags]
        public enum KeyModifiers
        {
            None = 0,
            Alt = 1,
            Control = 2,
            Shift = 4,
            Windows = 8
        }

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);
    }

    public static class WinMessage
    {
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_CLOSE = 0xF060;
        public const int SC_MINIMIZE = 0xF020;
    }
}
