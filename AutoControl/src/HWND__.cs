/*
 * Placeholder struct holding a single int, laid out to match a native window-handle type.
 */
using System.Runtime.InteropServices;

namespace AutoControl
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct HWND__
    {
        public int unused;
    }
}
