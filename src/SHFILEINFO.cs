/*
 * Managed mirror of the Windows shell file-information record, with inline 260- and 80-character
 * strings, for P/Invoke calls.
 */
using System;
using System.Runtime.InteropServices;

namespace PrivoRio
{
    public struct SHFILEINFO
    {
        public IntPtr hIcon;
        public IntPtr iIcon;
        public uint dwAttributes;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    }
}
