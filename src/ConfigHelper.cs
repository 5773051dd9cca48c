/*
 * Tells a 64-bit process by its eight-byte pointer size.
 */
using System;

class ConfigHelper
{
    public static bool Is64BitProcess()
    {
        return IntPtr.Size == 8;
    }
}
