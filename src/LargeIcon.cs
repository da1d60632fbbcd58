/*
 * Loads the shell icon of a file path as a managed Icon. Win32 wraps the shell32 call and its flag
 * constants, and GetLargeIcon calls it, copies the returned handle into a managed Icon and
 * releases the native one.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;


namespace PrivoRio
{
    class Win32
    {
        public const uint SHGFI_ICON = 0x100;     // get icon
        public const uint SHGFI_LARGEICON = 0x0;      // get large icon
        public const uint SHGFI_SMALLICON = 0x1; // get small icon
        public const uint SHGFIL_JUMBO = 0x4;
        public const uint SHGFIL_EXTRALARGE = 0x2;

        [DllImport("shell32.dll")]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref	SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);
    }

    class LargeIcon
    {
        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);
        public static System.Drawing.Icon GetLargeIcon(String filename)
        {
            SHFILEINFO shinfo = new SHFILEINFO();
            Win32.SHGetFileInfo(filename, 0,
                        ref shinfo, (uint)Marshal.SizeOf(shinfo),
                        (Win32.SHGFI_ICON | Win32.SHGFI_LARGEICON | Win32.SHGFIL_JUMBO));

            Icon icon;
            using (Icon shellIcon = System.Drawing.Icon.FromHandle(shinfo.hIcon))
            {
                // Clone yields an Icon independent of shinfo.hIcon, so the native handle can be
                // destroyed straight after while the returned copy stays usable. The flags passed
                // above combine to 0x104.
                icon = (Icon)shellIcon.Clone();
            }
            DestroyIcon(shinfo.hIcon);

            return icon;
        }
    }
}
